namespace Solnolia.Common.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    internal partial class solnolia_module_list {

        internal static string C64___250120____0___MainGroup {
            get {
                return ResourceManager.GetString("C64___250120____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___250120____0___Name {
            get {
                return ResourceManager.GetString("C64___250120____0___Name", resourceCulture);
            }
        }

        internal static string C64___250120____0___SubGroup {
            get {
                return ResourceManager.GetString("C64___250120____0___SubGroup", resourceCulture);
            }
        }

        internal static string C64___250120____1___MainGroup {
            get {
                return ResourceManager.GetString("C64___250120____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___250120____1___Name {
            get {
                return ResourceManager.GetString("C64___250120____1___Name", resourceCulture);
            }
        }

        internal static string C64___250120____1___SubGroup {
            get {
                return ResourceManager.GetString("C64___250120____1___SubGroup", resourceCulture);
            }
        }

        internal static string C64___250120___MainGroup {
            get {
                return ResourceManager.GetString("C64___250120___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___250120___Name {
            get {
                return ResourceManager.GetString("C64___250120___Name", resourceCulture);
            }
        }

        internal static string C64___250120___SubGroup {
            get {
                return ResourceManager.GetString("C64___250120___SubGroup", resourceCulture);
            }
        }

        internal static string C64___250122___MainGroup {
            get {
                return ResourceManager.GetString("C64___250122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___250122___Name {
            get {
                return ResourceManager.GetString("C64___250122___Name", resourceCulture);
            }
        }

        internal static string C64___250122___SubGroup {
            get {
                return ResourceManager.GetString("C64___250122___SubGroup", resourceCulture);
            }
        }

        internal static string C64___250124___MainGroup {
            get {
                return ResourceManager.GetString("C64___250124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___250124___Name {
            get {
                return ResourceManager.GetString("C64___250124___Name", resourceCulture);
            }
        }

        internal static string C64___250124___SubGroup {
            get {
                return ResourceManager.GetString("C64___250124___SubGroup", resourceCulture);
            }
        }

        internal static string C64___250126___MainGroup {
            get {
                return ResourceManager.GetString("C64___250126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___250126___Name {
            get {
                return ResourceManager.GetString("C64___250126___Name", resourceCulture);
            }
        }

        internal static string C64___250126___SubGroup {
            get {
                return ResourceManager.GetString("C64___250126___SubGroup", resourceCulture);
            }
        }

        internal static string C64___250127___MainGroup {
            get {
                return ResourceManager.GetString("C64___250127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___250127___Name {
            get {
                return ResourceManager.GetString("C64___250127___Name", resourceCulture);
            }
        }

        internal static string C64___250127___SubGroup {
            get {
                return ResourceManager.GetString("C64___250127___SubGroup", resourceCulture);
            }
        }

        internal static string C64___250128___MainGroup {
            get {
                return ResourceManager.GetString("C64___250128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___250128___Name {
            get {
                return ResourceManager.GetString("C64___250128___Name", resourceCulture);
            }
        }

        internal static string C64___250128___SubGroup {
            get {
                return ResourceManager.GetString("C64___250128___SubGroup", resourceCulture);
            }
        }

        internal static string C64___250129___MainGroup {
            get {
                return ResourceManager.GetString("C64___250129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___250129___Name {
            get {
                return ResourceManager.GetString("C64___250129___Name", resourceCulture);
            }
        }

        internal static string C64___250129___SubGroup {
            get {
                return ResourceManager.GetString("C64___250129___SubGroup", resourceCulture);
            }
        }

        internal static string C64___250130___MainGroup {
            get {
                return ResourceManager.GetString("C64___250130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___250130___Name {
            get {
                return ResourceManager.GetString("C64___250130___Name", resourceCulture);
            }
        }

        internal static string C64___250130___SubGroup {
            get {
                return ResourceManager.GetString("C64___250130___SubGroup", resourceCulture);
            }
        }

        internal static string C64___254001___MainGroup {
            get {
                return ResourceManager.GetString("C64___254001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___254001___Name {
            get {
                return ResourceManager.GetString("C64___254001___Name", resourceCulture);
            }
        }

        internal static string C64___254001___SubGroup {
            get {
                return ResourceManager.GetString("C64___254001___SubGroup", resourceCulture);
            }
        }

        internal static string C64___254002___MainGroup {
            get {
                return ResourceManager.GetString("C64___254002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___254002___Name {
            get {
                return ResourceManager.GetString("C64___254002___Name", resourceCulture);
            }
        }

        internal static string C64___254002___SubGroup {
            get {
                return ResourceManager.GetString("C64___254002___SubGroup", resourceCulture);
            }
        }

        internal static string C64___254003___MainGroup {
            get {
                return ResourceManager.GetString("C64___254003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___254003___Name {
            get {
                return ResourceManager.GetString("C64___254003___Name", resourceCulture);
            }
        }

        internal static string C64___254003___SubGroup {
            get {
                return ResourceManager.GetString("C64___254003___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255000____0___MainGroup {
            get {
                return ResourceManager.GetString("C64___255000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255000____0___Name {
            get {
                return ResourceManager.GetString("C64___255000____0___Name", resourceCulture);
            }
        }

        internal static string C64___255000____0___SubGroup {
            get {
                return ResourceManager.GetString("C64___255000____0___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255000____1___MainGroup {
            get {
                return ResourceManager.GetString("C64___255000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255000____1___Name {
            get {
                return ResourceManager.GetString("C64___255000____1___Name", resourceCulture);
            }
        }

        internal static string C64___255000____1___SubGroup {
            get {
                return ResourceManager.GetString("C64___255000____1___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255000____7___MainGroup {
            get {
                return ResourceManager.GetString("C64___255000____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255000____7___Name {
            get {
                return ResourceManager.GetString("C64___255000____7___Name", resourceCulture);
            }
        }

        internal static string C64___255000____7___SubGroup {
            get {
                return ResourceManager.GetString("C64___255000____7___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255000___MainGroup {
            get {
                return ResourceManager.GetString("C64___255000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255000___Name {
            get {
                return ResourceManager.GetString("C64___255000___Name", resourceCulture);
            }
        }

        internal static string C64___255000___SubGroup {
            get {
                return ResourceManager.GetString("C64___255000___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255001_____102___MainGroup {
            get {
                return ResourceManager.GetString("C64___255001_____102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255001_____102___Name {
            get {
                return ResourceManager.GetString("C64___255001_____102___Name", resourceCulture);
            }
        }

        internal static string C64___255001_____102___SubGroup {
            get {
                return ResourceManager.GetString("C64___255001_____102___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255001_____105___MainGroup {
            get {
                return ResourceManager.GetString("C64___255001_____105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255001_____105___Name {
            get {
                return ResourceManager.GetString("C64___255001_____105___Name", resourceCulture);
            }
        }

        internal static string C64___255001_____105___SubGroup {
            get {
                return ResourceManager.GetString("C64___255001_____105___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255001_____110___MainGroup {
            get {
                return ResourceManager.GetString("C64___255001_____110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255001_____110___Name {
            get {
                return ResourceManager.GetString("C64___255001_____110___Name", resourceCulture);
            }
        }

        internal static string C64___255001_____110___SubGroup {
            get {
                return ResourceManager.GetString("C64___255001_____110___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255001___MainGroup {
            get {
                return ResourceManager.GetString("C64___255001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255001___Name {
            get {
                return ResourceManager.GetString("C64___255001___Name", resourceCulture);
            }
        }

        internal static string C64___255001___SubGroup {
            get {
                return ResourceManager.GetString("C64___255001___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255002___MainGroup {
            get {
                return ResourceManager.GetString("C64___255002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255002___Name {
            get {
                return ResourceManager.GetString("C64___255002___Name", resourceCulture);
            }
        }

        internal static string C64___255002___SubGroup {
            get {
                return ResourceManager.GetString("C64___255002___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255003___MainGroup {
            get {
                return ResourceManager.GetString("C64___255003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255003___Name {
            get {
                return ResourceManager.GetString("C64___255003___Name", resourceCulture);
            }
        }

        internal static string C64___255003___SubGroup {
            get {
                return ResourceManager.GetString("C64___255003___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255004___MainGroup {
            get {
                return ResourceManager.GetString("C64___255004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255004___Name {
            get {
                return ResourceManager.GetString("C64___255004___Name", resourceCulture);
            }
        }

        internal static string C64___255004___SubGroup {
            get {
                return ResourceManager.GetString("C64___255004___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255110___Description {
            get {
                return ResourceManager.GetString("C64___255110___Description", resourceCulture);
            }
        }
        
        internal static string C64___255110___MainGroup {
            get {
                return ResourceManager.GetString("C64___255110___MainGroup", resourceCulture);
            }
        }

        internal static string C64___255110___Name {
            get {
                return ResourceManager.GetString("C64___255110___Name", resourceCulture);
            }
        }

        internal static string C64___255110___SubGroup {
            get {
                return ResourceManager.GetString("C64___255110___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255111___MainGroup {
            get {
                return ResourceManager.GetString("C64___255111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255111___Name {
            get {
                return ResourceManager.GetString("C64___255111___Name", resourceCulture);
            }
        }

        internal static string C64___255111___SubGroup {
            get {
                return ResourceManager.GetString("C64___255111___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255122___MainGroup {
            get {
                return ResourceManager.GetString("C64___255122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255122___Name {
            get {
                return ResourceManager.GetString("C64___255122___Name", resourceCulture);
            }
        }

        internal static string C64___255122___SubGroup {
            get {
                return ResourceManager.GetString("C64___255122___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255124___MainGroup {
            get {
                return ResourceManager.GetString("C64___255124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255124___Name {
            get {
                return ResourceManager.GetString("C64___255124___Name", resourceCulture);
            }
        }

        internal static string C64___255124___SubGroup {
            get {
                return ResourceManager.GetString("C64___255124___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255126___MainGroup {
            get {
                return ResourceManager.GetString("C64___255126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255126___Name {
            get {
                return ResourceManager.GetString("C64___255126___Name", resourceCulture);
            }
        }

        internal static string C64___255126___SubGroup {
            get {
                return ResourceManager.GetString("C64___255126___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255127___MainGroup {
            get {
                return ResourceManager.GetString("C64___255127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255127___Name {
            get {
                return ResourceManager.GetString("C64___255127___Name", resourceCulture);
            }
        }

        internal static string C64___255127___SubGroup {
            get {
                return ResourceManager.GetString("C64___255127___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255128___MainGroup {
            get {
                return ResourceManager.GetString("C64___255128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255128___Name {
            get {
                return ResourceManager.GetString("C64___255128___Name", resourceCulture);
            }
        }

        internal static string C64___255128___SubGroup {
            get {
                return ResourceManager.GetString("C64___255128___SubGroup", resourceCulture);
            }
        }

        internal static string C64___255130___MainGroup {
            get {
                return ResourceManager.GetString("C64___255130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___255130___Name {
            get {
                return ResourceManager.GetString("C64___255130___Name", resourceCulture);
            }
        }

        internal static string C64___255130___SubGroup {
            get {
                return ResourceManager.GetString("C64___255130___SubGroup", resourceCulture);
            }
        }

        internal static string C64___262965___MainGroup {
            get {
                return ResourceManager.GetString("C64___262965___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___262965___Name {
            get {
                return ResourceManager.GetString("C64___262965___Name", resourceCulture);
            }
        }

        internal static string C64___262966___MainGroup {
            get {
                return ResourceManager.GetString("C64___262966___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___262966___Name {
            get {
                return ResourceManager.GetString("C64___262966___Name", resourceCulture);
            }
        }

        internal static string C64___262967___MainGroup {
            get {
                return ResourceManager.GetString("C64___262967___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___262967___Name {
            get {
                return ResourceManager.GetString("C64___262967___Name", resourceCulture);
            }
        }

        internal static string C64___272702___MainGroup {
            get {
                return ResourceManager.GetString("C64___272702___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___272702___Name {
            get {
                return ResourceManager.GetString("C64___272702___Name", resourceCulture);
            }
        }

        internal static string C64___272704___MainGroup {
            get {
                return ResourceManager.GetString("C64___272704___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___272704___Name {
            get {
                return ResourceManager.GetString("C64___272704___Name", resourceCulture);
            }
        }

        internal static string C64___272705___MainGroup {
            get {
                return ResourceManager.GetString("C64___272705___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___272705___Name {
            get {
                return ResourceManager.GetString("C64___272705___Name", resourceCulture);
            }
        }

        internal static string C64___312977___MainGroup {
            get {
                return ResourceManager.GetString("C64___312977___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___312977___Name {
            get {
                return ResourceManager.GetString("C64___312977___Name", resourceCulture);
            }
        }

        internal static string C64___312977___SubGroup {
            get {
                return ResourceManager.GetString("C64___312977___SubGroup", resourceCulture);
            }
        }

        internal static string C64___312978___MainGroup {
            get {
                return ResourceManager.GetString("C64___312978___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___312978___Name {
            get {
                return ResourceManager.GetString("C64___312978___Name", resourceCulture);
            }
        }

        internal static string C64___312978___SubGroup {
            get {
                return ResourceManager.GetString("C64___312978___SubGroup", resourceCulture);
            }
        }

        internal static string C64___320000___MainGroup {
            get {
                return ResourceManager.GetString("C64___320000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___320000___Name {
            get {
                return ResourceManager.GetString("C64___320000___Name", resourceCulture);
            }
        }

        internal static string C64___320000___SubGroup {
            get {
                return ResourceManager.GetString("C64___320000___SubGroup", resourceCulture);
            }
        }

        internal static string C64___320001___MainGroup {
            get {
                return ResourceManager.GetString("C64___320001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___320001___Name {
            get {
                return ResourceManager.GetString("C64___320001___Name", resourceCulture);
            }
        }

        internal static string C64___320001___SubGroup {
            get {
                return ResourceManager.GetString("C64___320001___SubGroup", resourceCulture);
            }
        }

        internal static string C64___320002___MainGroup {
            get {
                return ResourceManager.GetString("C64___320002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___320002___Name {
            get {
                return ResourceManager.GetString("C64___320002___Name", resourceCulture);
            }
        }

        internal static string C64___320002___SubGroup {
            get {
                return ResourceManager.GetString("C64___320002___SubGroup", resourceCulture);
            }
        }

        internal static string C64___320003___MainGroup {
            get {
                return ResourceManager.GetString("C64___320003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___320003___Name {
            get {
                return ResourceManager.GetString("C64___320003___Name", resourceCulture);
            }
        }

        internal static string C64___320003___SubGroup {
            get {
                return ResourceManager.GetString("C64___320003___SubGroup", resourceCulture);
            }
        }

        internal static string C64___320004___MainGroup {
            get {
                return ResourceManager.GetString("C64___320004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___320004___Name {
            get {
                return ResourceManager.GetString("C64___320004___Name", resourceCulture);
            }
        }

        internal static string C64___320004___SubGroup {
            get {
                return ResourceManager.GetString("C64___320004___SubGroup", resourceCulture);
            }
        }

        internal static string C64___320005___MainGroup {
            get {
                return ResourceManager.GetString("C64___320005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___320005___Name {
            get {
                return ResourceManager.GetString("C64___320005___Name", resourceCulture);
            }
        }

        internal static string C64___320005___SubGroup {
            get {
                return ResourceManager.GetString("C64___320005___SubGroup", resourceCulture);
            }
        }

        internal static string C64___320006___MainGroup {
            get {
                return ResourceManager.GetString("C64___320006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___320006___Name {
            get {
                return ResourceManager.GetString("C64___320006___Name", resourceCulture);
            }
        }

        internal static string C64___320006___SubGroup {
            get {
                return ResourceManager.GetString("C64___320006___SubGroup", resourceCulture);
            }
        }

        internal static string C64___320007___MainGroup {
            get {
                return ResourceManager.GetString("C64___320007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___320007___Name {
            get {
                return ResourceManager.GetString("C64___320007___Name", resourceCulture);
            }
        }

        internal static string C64___320007___SubGroup {
            get {
                return ResourceManager.GetString("C64___320007___SubGroup", resourceCulture);
            }
        }

        internal static string C64___320008___MainGroup {
            get {
                return ResourceManager.GetString("C64___320008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___320008___Name {
            get {
                return ResourceManager.GetString("C64___320008___Name", resourceCulture);
            }
        }

        internal static string C64___320008___SubGroup {
            get {
                return ResourceManager.GetString("C64___320008___SubGroup", resourceCulture);
            }
        }

        internal static string C64___320009___MainGroup {
            get {
                return ResourceManager.GetString("C64___320009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___320009___Name {
            get {
                return ResourceManager.GetString("C64___320009___Name", resourceCulture);
            }
        }

        internal static string C64___320009___SubGroup {
            get {
                return ResourceManager.GetString("C64___320009___SubGroup", resourceCulture);
            }
        }

        internal static string C64___320100___MainGroup {
            get {
                return ResourceManager.GetString("C64___320100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___320100___Name {
            get {
                return ResourceManager.GetString("C64___320100___Name", resourceCulture);
            }
        }

        internal static string C64___320100___SubGroup {
            get {
                return ResourceManager.GetString("C64___320100___SubGroup", resourceCulture);
            }
        }

        internal static string C64___320101___MainGroup {
            get {
                return ResourceManager.GetString("C64___320101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___320101___Name {
            get {
                return ResourceManager.GetString("C64___320101___Name", resourceCulture);
            }
        }

        internal static string C64___320101___SubGroup {
            get {
                return ResourceManager.GetString("C64___320101___SubGroup", resourceCulture);
            }
        }

        internal static string C64___350000___Description {
            get {
                return ResourceManager.GetString("C64___350000___Description", resourceCulture);
            }
        }
        
        internal static string C64___350000___MainGroup {
            get {
                return ResourceManager.GetString("C64___350000___MainGroup", resourceCulture);
            }
        }

        internal static string C64___350000___Name {
            get {
                return ResourceManager.GetString("C64___350000___Name", resourceCulture);
            }
        }

        internal static string C64___350000___SubGroup {
            get {
                return ResourceManager.GetString("C64___350000___SubGroup", resourceCulture);
            }
        }

        internal static string C64___350001___MainGroup {
            get {
                return ResourceManager.GetString("C64___350001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___350001___Name {
            get {
                return ResourceManager.GetString("C64___350001___Name", resourceCulture);
            }
        }

        internal static string C64___350001___SubGroup {
            get {
                return ResourceManager.GetString("C64___350001___SubGroup", resourceCulture);
            }
        }

        internal static string C64___350002___MainGroup {
            get {
                return ResourceManager.GetString("C64___350002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___350002___Name {
            get {
                return ResourceManager.GetString("C64___350002___Name", resourceCulture);
            }
        }

        internal static string C64___350002___SubGroup {
            get {
                return ResourceManager.GetString("C64___350002___SubGroup", resourceCulture);
            }
        }

        internal static string C64___350003___MainGroup {
            get {
                return ResourceManager.GetString("C64___350003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___350003___Name {
            get {
                return ResourceManager.GetString("C64___350003___Name", resourceCulture);
            }
        }

        internal static string C64___350003___SubGroup {
            get {
                return ResourceManager.GetString("C64___350003___SubGroup", resourceCulture);
            }
        }

        internal static string C64___350004___MainGroup {
            get {
                return ResourceManager.GetString("C64___350004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___350004___Name {
            get {
                return ResourceManager.GetString("C64___350004___Name", resourceCulture);
            }
        }

        internal static string C64___350004___SubGroup {
            get {
                return ResourceManager.GetString("C64___350004___SubGroup", resourceCulture);
            }
        }

        internal static string C64___350005___MainGroup {
            get {
                return ResourceManager.GetString("C64___350005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___350005___Name {
            get {
                return ResourceManager.GetString("C64___350005___Name", resourceCulture);
            }
        }

        internal static string C64___350005___SubGroup {
            get {
                return ResourceManager.GetString("C64___350005___SubGroup", resourceCulture);
            }
        }

        internal static string C64___350006___MainGroup {
            get {
                return ResourceManager.GetString("C64___350006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___350006___Name {
            get {
                return ResourceManager.GetString("C64___350006___Name", resourceCulture);
            }
        }

        internal static string C64___350006___SubGroup {
            get {
                return ResourceManager.GetString("C64___350006___SubGroup", resourceCulture);
            }
        }

        internal static string C64___350007___MainGroup {
            get {
                return ResourceManager.GetString("C64___350007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___350007___Name {
            get {
                return ResourceManager.GetString("C64___350007___Name", resourceCulture);
            }
        }

        internal static string C64___350007___SubGroup {
            get {
                return ResourceManager.GetString("C64___350007___SubGroup", resourceCulture);
            }
        }

        internal static string C64___350008___MainGroup {
            get {
                return ResourceManager.GetString("C64___350008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___350008___Name {
            get {
                return ResourceManager.GetString("C64___350008___Name", resourceCulture);
            }
        }

        internal static string C64___350008___SubGroup {
            get {
                return ResourceManager.GetString("C64___350008___SubGroup", resourceCulture);
            }
        }

        internal static string C64___350009___MainGroup {
            get {
                return ResourceManager.GetString("C64___350009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___350009___Name {
            get {
                return ResourceManager.GetString("C64___350009___Name", resourceCulture);
            }
        }

        internal static string C64___350009___SubGroup {
            get {
                return ResourceManager.GetString("C64___350009___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380001___Description {
            get {
                return ResourceManager.GetString("C64___380001___Description", resourceCulture);
            }
        }
        
        internal static string C64___380001___MainGroup {
            get {
                return ResourceManager.GetString("C64___380001___MainGroup", resourceCulture);
            }
        }

        internal static string C64___380001___Name {
            get {
                return ResourceManager.GetString("C64___380001___Name", resourceCulture);
            }
        }

        internal static string C64___380001___SubGroup {
            get {
                return ResourceManager.GetString("C64___380001___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380004___MainGroup {
            get {
                return ResourceManager.GetString("C64___380004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___380004___Name {
            get {
                return ResourceManager.GetString("C64___380004___Name", resourceCulture);
            }
        }

        internal static string C64___380004___SubGroup {
            get {
                return ResourceManager.GetString("C64___380004___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380005___MainGroup {
            get {
                return ResourceManager.GetString("C64___380005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___380005___Name {
            get {
                return ResourceManager.GetString("C64___380005___Name", resourceCulture);
            }
        }

        internal static string C64___380005___SubGroup {
            get {
                return ResourceManager.GetString("C64___380005___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380006___MainGroup {
            get {
                return ResourceManager.GetString("C64___380006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___380006___Name {
            get {
                return ResourceManager.GetString("C64___380006___Name", resourceCulture);
            }
        }

        internal static string C64___380006___SubGroup {
            get {
                return ResourceManager.GetString("C64___380006___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380029___MainGroup {
            get {
                return ResourceManager.GetString("C64___380029___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___380029___Name {
            get {
                return ResourceManager.GetString("C64___380029___Name", resourceCulture);
            }
        }

        internal static string C64___380029___SubGroup {
            get {
                return ResourceManager.GetString("C64___380029___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380030___MainGroup {
            get {
                return ResourceManager.GetString("C64___380030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___380030___Name {
            get {
                return ResourceManager.GetString("C64___380030___Name", resourceCulture);
            }
        }

        internal static string C64___380030___SubGroup {
            get {
                return ResourceManager.GetString("C64___380030___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380031___MainGroup {
            get {
                return ResourceManager.GetString("C64___380031___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___380031___Name {
            get {
                return ResourceManager.GetString("C64___380031___Name", resourceCulture);
            }
        }

        internal static string C64___380031___SubGroup {
            get {
                return ResourceManager.GetString("C64___380031___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380032___MainGroup {
            get {
                return ResourceManager.GetString("C64___380032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___380032___Name {
            get {
                return ResourceManager.GetString("C64___380032___Name", resourceCulture);
            }
        }

        internal static string C64___380032___SubGroup {
            get {
                return ResourceManager.GetString("C64___380032___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380033___MainGroup {
            get {
                return ResourceManager.GetString("C64___380033___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___380033___Name {
            get {
                return ResourceManager.GetString("C64___380033___Name", resourceCulture);
            }
        }

        internal static string C64___380033___SubGroup {
            get {
                return ResourceManager.GetString("C64___380033___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380034___MainGroup {
            get {
                return ResourceManager.GetString("C64___380034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___380034___Name {
            get {
                return ResourceManager.GetString("C64___380034___Name", resourceCulture);
            }
        }

        internal static string C64___380034___SubGroup {
            get {
                return ResourceManager.GetString("C64___380034___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380035___MainGroup {
            get {
                return ResourceManager.GetString("C64___380035___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___380035___Name {
            get {
                return ResourceManager.GetString("C64___380035___Name", resourceCulture);
            }
        }

        internal static string C64___380035___SubGroup {
            get {
                return ResourceManager.GetString("C64___380035___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380036___MainGroup {
            get {
                return ResourceManager.GetString("C64___380036___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___380036___Name {
            get {
                return ResourceManager.GetString("C64___380036___Name", resourceCulture);
            }
        }

        internal static string C64___380036___SubGroup {
            get {
                return ResourceManager.GetString("C64___380036___SubGroup", resourceCulture);
            }
        }

        internal static string C64___380037___MainGroup {
            get {
                return ResourceManager.GetString("C64___380037___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___380037___Name {
            get {
                return ResourceManager.GetString("C64___380037___Name", resourceCulture);
            }
        }
    }
}
