namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {


        /// <summary>
        ///   Looks up a localized string similar to Regelanlagen.
        /// </summary>
        internal static string C78___600131___SubGroup {
            get {
                return ResourceManager.GetString("C78___600131___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600132___MainGroup {
            get {
                return ResourceManager.GetString("C78___600132___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STEU_KRAFT.
        /// </summary>
        internal static string C78___600132___Name {
            get {
                return ResourceManager.GetString("C78___600132___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regelanlagen.
        /// </summary>
        internal static string C78___600132___SubGroup {
            get {
                return ResourceManager.GetString("C78___600132___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600133___MainGroup {
            get {
                return ResourceManager.GetString("C78___600133___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hauptsteuerung_UMW.
        /// </summary>
        internal static string C78___600133___Name {
            get {
                return ResourceManager.GetString("C78___600133___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regelanlagen.
        /// </summary>
        internal static string C78___600133___SubGroup {
            get {
                return ResourceManager.GetString("C78___600133___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600134___MainGroup {
            get {
                return ResourceManager.GetString("C78___600134___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hauptsteuerung_KWK.
        /// </summary>
        internal static string C78___600134___Name {
            get {
                return ResourceManager.GetString("C78___600134___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regelanlagen.
        /// </summary>
        internal static string C78___600134___SubGroup {
            get {
                return ResourceManager.GetString("C78___600134___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600135___MainGroup {
            get {
                return ResourceManager.GetString("C78___600135___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hauptsteuerung_Trafo.
        /// </summary>
        internal static string C78___600135___Name {
            get {
                return ResourceManager.GetString("C78___600135___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regelanlagen.
        /// </summary>
        internal static string C78___600135___SubGroup {
            get {
                return ResourceManager.GetString("C78___600135___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600136___MainGroup {
            get {
                return ResourceManager.GetString("C78___600136___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hauptsteuerung_WL.
        /// </summary>
        internal static string C78___600136___Name {
            get {
                return ResourceManager.GetString("C78___600136___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regelanlagen.
        /// </summary>
        internal static string C78___600136___SubGroup {
            get {
                return ResourceManager.GetString("C78___600136___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600137___MainGroup {
            get {
                return ResourceManager.GetString("C78___600137___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hauptsteuerung_Fernw.
        /// </summary>
        internal static string C78___600137___Name {
            get {
                return ResourceManager.GetString("C78___600137___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regelanlagen.
        /// </summary>
        internal static string C78___600137___SubGroup {
            get {
                return ResourceManager.GetString("C78___600137___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600150___MainGroup {
            get {
                return ResourceManager.GetString("C78___600150___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font1.
        /// </summary>
        internal static string C78___600150___Name {
            get {
                return ResourceManager.GetString("C78___600150___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konstanten.
        /// </summary>
        internal static string C78___600150___SubGroup {
            get {
                return ResourceManager.GetString("C78___600150___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600151___MainGroup {
            get {
                return ResourceManager.GetString("C78___600151___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font2.
        /// </summary>
        internal static string C78___600151___Name {
            get {
                return ResourceManager.GetString("C78___600151___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konstanten.
        /// </summary>
        internal static string C78___600151___SubGroup {
            get {
                return ResourceManager.GetString("C78___600151___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600152___MainGroup {
            get {
                return ResourceManager.GetString("C78___600152___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font05.
        /// </summary>
        internal static string C78___600152___Name {
            get {
                return ResourceManager.GetString("C78___600152___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konstanten.
        /// </summary>
        internal static string C78___600152___SubGroup {
            get {
                return ResourceManager.GetString("C78___600152___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600153___MainGroup {
            get {
                return ResourceManager.GetString("C78___600153___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font15.
        /// </summary>
        internal static string C78___600153___Name {
            get {
                return ResourceManager.GetString("C78___600153___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konstanten.
        /// </summary>
        internal static string C78___600153___SubGroup {
            get {
                return ResourceManager.GetString("C78___600153___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600154___MainGroup {
            get {
                return ResourceManager.GetString("C78___600154___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font25.
        /// </summary>
        internal static string C78___600154___Name {
            get {
                return ResourceManager.GetString("C78___600154___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konstanten.
        /// </summary>
        internal static string C78___600154___SubGroup {
            get {
                return ResourceManager.GetString("C78___600154___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600155___MainGroup {
            get {
                return ResourceManager.GetString("C78___600155___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font4.
        /// </summary>
        internal static string C78___600155___Name {
            get {
                return ResourceManager.GetString("C78___600155___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konstanten.
        /// </summary>
        internal static string C78___600155___SubGroup {
            get {
                return ResourceManager.GetString("C78___600155___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600156___MainGroup {
            get {
                return ResourceManager.GetString("C78___600156___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font40.
        /// </summary>
        internal static string C78___600156___Name {
            get {
                return ResourceManager.GetString("C78___600156___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konstanten.
        /// </summary>
        internal static string C78___600156___SubGroup {
            get {
                return ResourceManager.GetString("C78___600156___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600157___MainGroup {
            get {
                return ResourceManager.GetString("C78___600157___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font6.
        /// </summary>
        internal static string C78___600157___Name {
            get {
                return ResourceManager.GetString("C78___600157___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konstanten.
        /// </summary>
        internal static string C78___600157___SubGroup {
            get {
                return ResourceManager.GetString("C78___600157___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600170___MainGroup {
            get {
                return ResourceManager.GetString("C78___600170___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to line1.
        /// </summary>
        internal static string C78___600170___Name {
            get {
                return ResourceManager.GetString("C78___600170___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linien.
        /// </summary>
        internal static string C78___600170___SubGroup {
            get {
                return ResourceManager.GetString("C78___600170___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600171___MainGroup {
            get {
                return ResourceManager.GetString("C78___600171___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to line2.
        /// </summary>
        internal static string C78___600171___Name {
            get {
                return ResourceManager.GetString("C78___600171___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linien.
        /// </summary>
        internal static string C78___600171___SubGroup {
            get {
                return ResourceManager.GetString("C78___600171___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600172___MainGroup {
            get {
                return ResourceManager.GetString("C78___600172___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to line001.
        /// </summary>
        internal static string C78___600172___Name {
            get {
                return ResourceManager.GetString("C78___600172___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linien.
        /// </summary>
        internal static string C78___600172___SubGroup {
            get {
                return ResourceManager.GetString("C78___600172___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600173___MainGroup {
            get {
                return ResourceManager.GetString("C78___600173___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to line01.
        /// </summary>
        internal static string C78___600173___Name {
            get {
                return ResourceManager.GetString("C78___600173___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linien.
        /// </summary>
        internal static string C78___600173___SubGroup {
            get {
                return ResourceManager.GetString("C78___600173___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600174___MainGroup {
            get {
                return ResourceManager.GetString("C78___600174___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to line05.
        /// </summary>
        internal static string C78___600174___Name {
            get {
                return ResourceManager.GetString("C78___600174___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linien.
        /// </summary>
        internal static string C78___600174___SubGroup {
            get {
                return ResourceManager.GetString("C78___600174___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600175___MainGroup {
            get {
                return ResourceManager.GetString("C78___600175___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to line015.
        /// </summary>
        internal static string C78___600175___Name {
            get {
                return ResourceManager.GetString("C78___600175___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linien.
        /// </summary>
        internal static string C78___600175___SubGroup {
            get {
                return ResourceManager.GetString("C78___600175___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600176___MainGroup {
            get {
                return ResourceManager.GetString("C78___600176___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to line04.
        /// </summary>
        internal static string C78___600176___Name {
            get {
                return ResourceManager.GetString("C78___600176___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linien.
        /// </summary>
        internal static string C78___600176___SubGroup {
            get {
                return ResourceManager.GetString("C78___600176___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600177___MainGroup {
            get {
                return ResourceManager.GetString("C78___600177___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line04.
        /// </summary>
        internal static string C78___600177___Name {
            get {
                return ResourceManager.GetString("C78___600177___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linien.
        /// </summary>
        internal static string C78___600177___SubGroup {
            get {
                return ResourceManager.GetString("C78___600177___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600190___MainGroup {
            get {
                return ResourceManager.GetString("C78___600190___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DrehschalterWichtung.
        /// </summary>
        internal static string C78___600190___Name {
            get {
                return ResourceManager.GetString("C78___600190___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Knoepfe.
        /// </summary>
        internal static string C78___600190___SubGroup {
            get {
                return ResourceManager.GetString("C78___600190___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600191___MainGroup {
            get {
                return ResourceManager.GetString("C78___600191___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to buttonStart.
        /// </summary>
        internal static string C78___600191___Name {
            get {
                return ResourceManager.GetString("C78___600191___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Knoepfe.
        /// </summary>
        internal static string C78___600191___SubGroup {
            get {
                return ResourceManager.GetString("C78___600191___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600192___MainGroup {
            get {
                return ResourceManager.GetString("C78___600192___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to buttonStop.
        /// </summary>
        internal static string C78___600192___Name {
            get {
                return ResourceManager.GetString("C78___600192___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Knoepfe.
        /// </summary>
        internal static string C78___600192___SubGroup {
            get {
                return ResourceManager.GetString("C78___600192___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600193___MainGroup {
            get {
                return ResourceManager.GetString("C78___600193___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to buttonRefresh.
        /// </summary>
        internal static string C78___600193___Name {
            get {
                return ResourceManager.GetString("C78___600193___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Knoepfe.
        /// </summary>
        internal static string C78___600193___SubGroup {
            get {
                return ResourceManager.GetString("C78___600193___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600194___MainGroup {
            get {
                return ResourceManager.GetString("C78___600194___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to buttonMinus.
        /// </summary>
        internal static string C78___600194___Name {
            get {
                return ResourceManager.GetString("C78___600194___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Knoepfe.
        /// </summary>
        internal static string C78___600194___SubGroup {
            get {
                return ResourceManager.GetString("C78___600194___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600195___MainGroup {
            get {
                return ResourceManager.GetString("C78___600195___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to buttonPlus.
        /// </summary>
        internal static string C78___600195___Name {
            get {
                return ResourceManager.GetString("C78___600195___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Knoepfe.
        /// </summary>
        internal static string C78___600195___SubGroup {
            get {
                return ResourceManager.GetString("C78___600195___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600196___MainGroup {
            get {
                return ResourceManager.GetString("C78___600196___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to buttonOK.
        /// </summary>
        internal static string C78___600196___Name {
            get {
                return ResourceManager.GetString("C78___600196___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Knoepfe.
        /// </summary>
        internal static string C78___600196___SubGroup {
            get {
                return ResourceManager.GetString("C78___600196___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600197___MainGroup {
            get {
                return ResourceManager.GetString("C78___600197___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to buttonClothing.
        /// </summary>
        internal static string C78___600197___Name {
            get {
                return ResourceManager.GetString("C78___600197___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Knoepfe.
        /// </summary>
        internal static string C78___600197___SubGroup {
            get {
                return ResourceManager.GetString("C78___600197___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600210___MainGroup {
            get {
                return ResourceManager.GetString("C78___600210___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to circle1.
        /// </summary>
        internal static string C78___600210___Name {
            get {
                return ResourceManager.GetString("C78___600210___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kreisbewegungen.
        /// </summary>
        internal static string C78___600210___SubGroup {
            get {
                return ResourceManager.GetString("C78___600210___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600211___MainGroup {
            get {
                return ResourceManager.GetString("C78___600211___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to circle2.
        /// </summary>
        internal static string C78___600211___Name {
            get {
                return ResourceManager.GetString("C78___600211___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kreisbewegungen.
        /// </summary>
        internal static string C78___600211___SubGroup {
            get {
                return ResourceManager.GetString("C78___600211___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600212___MainGroup {
            get {
                return ResourceManager.GetString("C78___600212___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to circle1_out.
        /// </summary>
        internal static string C78___600212___Name {
            get {
                return ResourceManager.GetString("C78___600212___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kreisbewegungen.
        /// </summary>
        internal static string C78___600212___SubGroup {
            get {
                return ResourceManager.GetString("C78___600212___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600213___MainGroup {
            get {
                return ResourceManager.GetString("C78___600213___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to circle2_out.
        /// </summary>
        internal static string C78___600213___Name {
            get {
                return ResourceManager.GetString("C78___600213___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kreisbewegungen.
        /// </summary>
        internal static string C78___600213___SubGroup {
            get {
                return ResourceManager.GetString("C78___600213___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600214___MainGroup {
            get {
                return ResourceManager.GetString("C78___600214___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to M1_override_value.
        /// </summary>
        internal static string C78___600214___Name {
            get {
                return ResourceManager.GetString("C78___600214___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konstanten.
        /// </summary>
        internal static string C78___600214___SubGroup {
            get {
                return ResourceManager.GetString("C78___600214___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600215___MainGroup {
            get {
                return ResourceManager.GetString("C78___600215___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to M2_override_value.
        /// </summary>
        internal static string C78___600215___Name {
            get {
                return ResourceManager.GetString("C78___600215___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konstanten.
        /// </summary>
        internal static string C78___600215___SubGroup {
            get {
                return ResourceManager.GetString("C78___600215___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600216___MainGroup {
            get {
                return ResourceManager.GetString("C78___600216___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ESStopHigh.
        /// </summary>
        internal static string C78___600216___Name {
            get {
                return ResourceManager.GetString("C78___600216___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konstanten.
        /// </summary>
        internal static string C78___600216___SubGroup {
            get {
                return ResourceManager.GetString("C78___600216___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600217___MainGroup {
            get {
                return ResourceManager.GetString("C78___600217___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ESStartLow.
        /// </summary>
        internal static string C78___600217___Name {
            get {
                return ResourceManager.GetString("C78___600217___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konstanten.
        /// </summary>
        internal static string C78___600217___SubGroup {
            get {
                return ResourceManager.GetString("C78___600217___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600230___MainGroup {
            get {
                return ResourceManager.GetString("C78___600230___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RueckspuelH_Ventil.
        /// </summary>
        internal static string C78___600230___Name {
            get {
                return ResourceManager.GetString("C78___600230___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lampen.
        /// </summary>
        internal static string C78___600230___SubGroup {
            get {
                return ResourceManager.GetString("C78___600230___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600231___MainGroup {
            get {
                return ResourceManager.GetString("C78___600231___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RueckspuelkH.
        /// </summary>
        internal static string C78___600231___Name {
            get {
                return ResourceManager.GetString("C78___600231___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lampen.
        /// </summary>
        internal static string C78___600231___SubGroup {
            get {
                return ResourceManager.GetString("C78___600231___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600232___MainGroup {
            get {
                return ResourceManager.GetString("C78___600232___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DimmerStation.
        /// </summary>
        internal static string C78___600232___Name {
            get {
                return ResourceManager.GetString("C78___600232___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lampen.
        /// </summary>
        internal static string C78___600232___SubGroup {
            get {
                return ResourceManager.GetString("C78___600232___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600233___MainGroup {
            get {
                return ResourceManager.GetString("C78___600233___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DimmerRelais.
        /// </summary>
        internal static string C78___600233___Name {
            get {
                return ResourceManager.GetString("C78___600233___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lampen.
        /// </summary>
        internal static string C78___600233___SubGroup {
            get {
                return ResourceManager.GetString("C78___600233___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600234___MainGroup {
            get {
                return ResourceManager.GetString("C78___600234___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DimmerHalle.
        /// </summary>
        internal static string C78___600234___Name {
            get {
                return ResourceManager.GetString("C78___600234___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lampen.
        /// </summary>
        internal static string C78___600234___SubGroup {
            get {
                return ResourceManager.GetString("C78___600234___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600235___MainGroup {
            get {
                return ResourceManager.GetString("C78___600235___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DimmerFernw.
        /// </summary>
        internal static string C78___600235___Name {
            get {
                return ResourceManager.GetString("C78___600235___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lampen.
        /// </summary>
        internal static string C78___600235___SubGroup {
            get {
                return ResourceManager.GetString("C78___600235___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600236___MainGroup {
            get {
                return ResourceManager.GetString("C78___600236___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DimmerTrafo.
        /// </summary>
        internal static string C78___600236___Name {
            get {
                return ResourceManager.GetString("C78___600236___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lampen.
        /// </summary>
        internal static string C78___600236___SubGroup {
            get {
                return ResourceManager.GetString("C78___600236___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600237___MainGroup {
            get {
                return ResourceManager.GetString("C78___600237___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DimmerHTrafo.
        /// </summary>
        internal static string C78___600237___Name {
            get {
                return ResourceManager.GetString("C78___600237___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lampen.
        /// </summary>
        internal static string C78___600237___SubGroup {
            get {
                return ResourceManager.GetString("C78___600237___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600250___MainGroup {
            get {
                return ResourceManager.GetString("C78___600250___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A.
        /// </summary>
        internal static string C78___600250___Name {
            get {
                return ResourceManager.GetString("C78___600250___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter.
        /// </summary>
        internal static string C78___600250___SubGroup {
            get {
                return ResourceManager.GetString("C78___600250___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600251___MainGroup {
            get {
                return ResourceManager.GetString("C78___600251___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DrDs.
        /// </summary>
        internal static string C78___600251___Name {
            get {
                return ResourceManager.GetString("C78___600251___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter.
        /// </summary>
        internal static string C78___600251___SubGroup {
            get {
                return ResourceManager.GetString("C78___600251___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600252___MainGroup {
            get {
                return ResourceManager.GetString("C78___600252___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DrM.
        /// </summary>
        internal static string C78___600252___Name {
            get {
                return ResourceManager.GetString("C78___600252___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter.
        /// </summary>
        internal static string C78___600252___SubGroup {
            get {
                return ResourceManager.GetString("C78___600252___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600253___MainGroup {
            get {
                return ResourceManager.GetString("C78___600253___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ESDr.
        /// </summary>
        internal static string C78___600253___Name {
            get {
                return ResourceManager.GetString("C78___600253___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter.
        /// </summary>
        internal static string C78___600253___SubGroup {
            get {
                return ResourceManager.GetString("C78___600253___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600254___MainGroup {
            get {
                return ResourceManager.GetString("C78___600254___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to F.
        /// </summary>
        internal static string C78___600254___Name {
            get {
                return ResourceManager.GetString("C78___600254___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter.
        /// </summary>
        internal static string C78___600254___SubGroup {
            get {
                return ResourceManager.GetString("C78___600254___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600255___MainGroup {
            get {
                return ResourceManager.GetString("C78___600255___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QSoll_h.
        /// </summary>
        internal static string C78___600255___Name {
            get {
                return ResourceManager.GetString("C78___600255___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter.
        /// </summary>
        internal static string C78___600255___SubGroup {
            get {
                return ResourceManager.GetString("C78___600255___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600256___MainGroup {
            get {
                return ResourceManager.GetString("C78___600256___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SuMsum_m3pro1_2.
        /// </summary>
        internal static string C78___600256___Name {
            get {
                return ResourceManager.GetString("C78___600256___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter.
        /// </summary>
        internal static string C78___600256___SubGroup {
            get {
                return ResourceManager.GetString("C78___600256___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600257___MainGroup {
            get {
                return ResourceManager.GetString("C78___600257___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SuMsum_m3pro3.
        /// </summary>
        internal static string C78___600257___Name {
            get {
                return ResourceManager.GetString("C78___600257___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meter.
        /// </summary>
        internal static string C78___600257___SubGroup {
            get {
                return ResourceManager.GetString("C78___600257___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600270___MainGroup {
            get {
                return ResourceManager.GetString("C78___600270___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rectangle1.
        /// </summary>
        internal static string C78___600270___Name {
            get {
                return ResourceManager.GetString("C78___600270___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechteck.
        /// </summary>
        internal static string C78___600270___SubGroup {
            get {
                return ResourceManager.GetString("C78___600270___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600271___MainGroup {
            get {
                return ResourceManager.GetString("C78___600271___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rectangle2.
        /// </summary>
        internal static string C78___600271___Name {
            get {
                return ResourceManager.GetString("C78___600271___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechteck.
        /// </summary>
        internal static string C78___600271___SubGroup {
            get {
                return ResourceManager.GetString("C78___600271___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600272___MainGroup {
            get {
                return ResourceManager.GetString("C78___600272___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rectangle3.
        /// </summary>
        internal static string C78___600272___Name {
            get {
                return ResourceManager.GetString("C78___600272___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechteck.
        /// </summary>
        internal static string C78___600272___SubGroup {
            get {
                return ResourceManager.GetString("C78___600272___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600273___MainGroup {
            get {
                return ResourceManager.GetString("C78___600273___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rectangle01.
        /// </summary>
        internal static string C78___600273___Name {
            get {
                return ResourceManager.GetString("C78___600273___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechteck.
        /// </summary>
        internal static string C78___600273___SubGroup {
            get {
                return ResourceManager.GetString("C78___600273___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600274___MainGroup {
            get {
                return ResourceManager.GetString("C78___600274___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rectangle005.
        /// </summary>
        internal static string C78___600274___Name {
            get {
                return ResourceManager.GetString("C78___600274___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechteck.
        /// </summary>
        internal static string C78___600274___SubGroup {
            get {
                return ResourceManager.GetString("C78___600274___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600275___MainGroup {
            get {
                return ResourceManager.GetString("C78___600275___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rectangle01.
        /// </summary>
        internal static string C78___600275___Name {
            get {
                return ResourceManager.GetString("C78___600275___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechteck.
        /// </summary>
        internal static string C78___600275___SubGroup {
            get {
                return ResourceManager.GetString("C78___600275___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600276___MainGroup {
            get {
                return ResourceManager.GetString("C78___600276___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rectangle04.
        /// </summary>
        internal static string C78___600276___Name {
            get {
                return ResourceManager.GetString("C78___600276___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechteck.
        /// </summary>
        internal static string C78___600276___SubGroup {
            get {
                return ResourceManager.GetString("C78___600276___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600277___MainGroup {
            get {
                return ResourceManager.GetString("C78___600277___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rectangle04.
        /// </summary>
        internal static string C78___600277___Name {
            get {
                return ResourceManager.GetString("C78___600277___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechteck.
        /// </summary>
        internal static string C78___600277___SubGroup {
            get {
                return ResourceManager.GetString("C78___600277___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600290___MainGroup {
            get {
                return ResourceManager.GetString("C78___600290___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to progressbarApp1.
        /// </summary>
        internal static string C78___600290___Name {
            get {
                return ResourceManager.GetString("C78___600290___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fortschrittsbalken.
        /// </summary>
        internal static string C78___600290___SubGroup {
            get {
                return ResourceManager.GetString("C78___600290___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600291___MainGroup {
            get {
                return ResourceManager.GetString("C78___600291___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to progressbarApp2.
        /// </summary>
        internal static string C78___600291___Name {
            get {
                return ResourceManager.GetString("C78___600291___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fortschrittsbalken.
        /// </summary>
        internal static string C78___600291___SubGroup {
            get {
                return ResourceManager.GetString("C78___600291___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600292___MainGroup {
            get {
                return ResourceManager.GetString("C78___600292___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to progressbarApp1_out.
        /// </summary>
        internal static string C78___600292___Name {
            get {
                return ResourceManager.GetString("C78___600292___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fortschrittsbalken.
        /// </summary>
        internal static string C78___600292___SubGroup {
            get {
                return ResourceManager.GetString("C78___600292___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600293___MainGroup {
            get {
                return ResourceManager.GetString("C78___600293___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to progressbarApp2_out.
        /// </summary>
        internal static string C78___600293___Name {
            get {
                return ResourceManager.GetString("C78___600293___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fortschrittsbalken.
        /// </summary>
        internal static string C78___600293___SubGroup {
            get {
                return ResourceManager.GetString("C78___600293___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600294___MainGroup {
            get {
                return ResourceManager.GetString("C78___600294___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to pb_prim1.
        /// </summary>
        internal static string C78___600294___Name {
            get {
                return ResourceManager.GetString("C78___600294___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fortschrittsbalken.
        /// </summary>
        internal static string C78___600294___SubGroup {
            get {
                return ResourceManager.GetString("C78___600294___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600295___MainGroup {
            get {
                return ResourceManager.GetString("C78___600295___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to pb_dimm02.
        /// </summary>
        internal static string C78___600295___Name {
            get {
                return ResourceManager.GetString("C78___600295___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fortschrittsbalken.
        /// </summary>
        internal static string C78___600295___SubGroup {
            get {
                return ResourceManager.GetString("C78___600295___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600296___MainGroup {
            get {
                return ResourceManager.GetString("C78___600296___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to pb_dimm01.
        /// </summary>
        internal static string C78___600296___Name {
            get {
                return ResourceManager.GetString("C78___600296___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fortschrittsbalken.
        /// </summary>
        internal static string C78___600296___SubGroup {
            get {
                return ResourceManager.GetString("C78___600296___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600297___MainGroup {
            get {
                return ResourceManager.GetString("C78___600297___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to pb_dimm04.
        /// </summary>
        internal static string C78___600297___Name {
            get {
                return ResourceManager.GetString("C78___600297___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fortschrittsbalken.
        /// </summary>
        internal static string C78___600297___SubGroup {
            get {
                return ResourceManager.GetString("C78___600297___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600310___MainGroup {
            get {
                return ResourceManager.GetString("C78___600310___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to radiobuttonPIC.
        /// </summary>
        internal static string C78___600310___Name {
            get {
                return ResourceManager.GetString("C78___600310___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steuerung.
        /// </summary>
        internal static string C78___600310___SubGroup {
            get {
                return ResourceManager.GetString("C78___600310___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600311___MainGroup {
            get {
                return ResourceManager.GetString("C78___600311___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to radiobuttonSWIL_man.
        /// </summary>
        internal static string C78___600311___Name {
            get {
                return ResourceManager.GetString("C78___600311___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steuerung.
        /// </summary>
        internal static string C78___600311___SubGroup {
            get {
                return ResourceManager.GetString("C78___600311___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600312___MainGroup {
            get {
                return ResourceManager.GetString("C78___600312___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to radiobuttonSWIL_auto.
        /// </summary>
        internal static string C78___600312___Name {
            get {
                return ResourceManager.GetString("C78___600312___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steuerung.
        /// </summary>
        internal static string C78___600312___SubGroup {
            get {
                return ResourceManager.GetString("C78___600312___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Krafthaus.
        /// </summary>
        internal static string C78___600313___MainGroup {
            get {
                return ResourceManager.GetString("C78___600313___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to radiobutton8.
        /// </summary>
        internal static string C78___600313___Name {
            get {
                return ResourceManager.GetString("C78___600313___Name", resourceCulture);
            }
        }
    }
}
