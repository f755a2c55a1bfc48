namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100708___SubGroup {
            get {
                return ResourceManager.GetString("C27___100708___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100709___MainGroup {
            get {
                return ResourceManager.GetString("C27___100709___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp; / and.
        /// </summary>
        internal static string C27___100709___Name {
            get {
                return ResourceManager.GetString("C27___100709___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100709___SubGroup {
            get {
                return ResourceManager.GetString("C27___100709___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100710___MainGroup {
            get {
                return ResourceManager.GetString("C27___100710___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to or / or.
        /// </summary>
        internal static string C27___100710___Name {
            get {
                return ResourceManager.GetString("C27___100710___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100710___SubGroup {
            get {
                return ResourceManager.GetString("C27___100710___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100711___MainGroup {
            get {
                return ResourceManager.GetString("C27___100711___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to xor / xor.
        /// </summary>
        internal static string C27___100711___Name {
            get {
                return ResourceManager.GetString("C27___100711___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100711___SubGroup {
            get {
                return ResourceManager.GetString("C27___100711___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100712___MainGroup {
            get {
                return ResourceManager.GetString("C27___100712___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to nicht / not.
        /// </summary>
        internal static string C27___100712___Name {
            get {
                return ResourceManager.GetString("C27___100712___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rezepttechnik.
        /// </summary>
        internal static string C27___100712___SubGroup {
            get {
                return ResourceManager.GetString("C27___100712___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100800___MainGroup {
            get {
                return ResourceManager.GetString("C27___100800___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True.
        /// </summary>
        internal static string C27___100800___Name {
            get {
                return ResourceManager.GetString("C27___100800___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100800___SubGroup {
            get {
                return ResourceManager.GetString("C27___100800___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100801______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___100801______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grenzwertschalter, Schwellwertschalter / Value Limit Switch.
        /// </summary>
        internal static string C27___100801______1___Name {
            get {
                return ResourceManager.GetString("C27___100801______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100801______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___100801______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set a value limit to be monitored / Set a value limit to be monitored.
        /// </summary>
        internal static string C27___100801___Description {
            get {
                return ResourceManager.GetString("C27___100801___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100801___MainGroup {
            get {
                return ResourceManager.GetString("C27___100801___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ≥ Grenzwertschalter / ≥ Value Limit Switch.
        /// </summary>
        internal static string C27___100801___Name {
            get {
                return ResourceManager.GetString("C27___100801___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100801___SubGroup {
            get {
                return ResourceManager.GetString("C27___100801___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100802______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___100802______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grenzwertschal, Schwellwertschalter / Value Limit Switch.
        /// </summary>
        internal static string C27___100802______1___Name {
            get {
                return ResourceManager.GetString("C27___100802______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100802______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___100802______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100802___MainGroup {
            get {
                return ResourceManager.GetString("C27___100802___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt; Grenzwertschal / &lt; Value Limit Switch.
        /// </summary>
        internal static string C27___100802___Name {
            get {
                return ResourceManager.GetString("C27___100802___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100802___SubGroup {
            get {
                return ResourceManager.GetString("C27___100802___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100803______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___100803______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grenzwertschalter, Schwellwertschalter / Value Limit Switch.
        /// </summary>
        internal static string C27___100803______1___Name {
            get {
                return ResourceManager.GetString("C27___100803______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100803______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___100803______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100803___MainGroup {
            get {
                return ResourceManager.GetString("C27___100803___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ≤ Grenzwertschal / ≤ Value Limit Switch.
        /// </summary>
        internal static string C27___100803___Name {
            get {
                return ResourceManager.GetString("C27___100803___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100803___SubGroup {
            get {
                return ResourceManager.GetString("C27___100803___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100804______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___100804______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grenzwertschalter, Schwellwertschalter / Value Limit Switch.
        /// </summary>
        internal static string C27___100804______1___Name {
            get {
                return ResourceManager.GetString("C27___100804______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100804______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___100804______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100804___MainGroup {
            get {
                return ResourceManager.GetString("C27___100804___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &gt; / &gt;.
        /// </summary>
        internal static string C27___100804___Name {
            get {
                return ResourceManager.GetString("C27___100804___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100804___SubGroup {
            get {
                return ResourceManager.GetString("C27___100804___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100805______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___100805______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grenzwertschalter, Schwellwertschalter / Value Limit Switch.
        /// </summary>
        internal static string C27___100805______1___Name {
            get {
                return ResourceManager.GetString("C27___100805______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100805______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___100805______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100805___MainGroup {
            get {
                return ResourceManager.GetString("C27___100805___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt; Grenzwertschalter / &lt; Value Limit Switch.
        /// </summary>
        internal static string C27___100805___Name {
            get {
                return ResourceManager.GetString("C27___100805___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100805___SubGroup {
            get {
                return ResourceManager.GetString("C27___100805___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100806______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___100806______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grenzwertschalter, Schwellwertschalter / Value Limit Switch.
        /// </summary>
        internal static string C27___100806______1___Name {
            get {
                return ResourceManager.GetString("C27___100806______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100806______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___100806______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100806___MainGroup {
            get {
                return ResourceManager.GetString("C27___100806___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ≤ Grenzwertschal / ≤ Value Limit Switch.
        /// </summary>
        internal static string C27___100806___Name {
            get {
                return ResourceManager.GetString("C27___100806___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100806___SubGroup {
            get {
                return ResourceManager.GetString("C27___100806___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100807______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___100807______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grenzwertschalter, Schwellwertschalter / Value Limit Switch.
        /// </summary>
        internal static string C27___100807______1___Name {
            get {
                return ResourceManager.GetString("C27___100807______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100807______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___100807______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100807___MainGroup {
            get {
                return ResourceManager.GetString("C27___100807___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &gt; Grenzwertschal / &gt; Value Limit Switch.
        /// </summary>
        internal static string C27___100807___Name {
            get {
                return ResourceManager.GetString("C27___100807___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100807___SubGroup {
            get {
                return ResourceManager.GetString("C27___100807___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100808______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___100808______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grenzwertschalter, Schwellwertschalter / Value Limit Switch.
        /// </summary>
        internal static string C27___100808______1___Name {
            get {
                return ResourceManager.GetString("C27___100808______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100808______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___100808______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100808___MainGroup {
            get {
                return ResourceManager.GetString("C27___100808___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &gt; / &gt;.
        /// </summary>
        internal static string C27___100808___Name {
            get {
                return ResourceManager.GetString("C27___100808___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100808___SubGroup {
            get {
                return ResourceManager.GetString("C27___100808___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100809______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___100809______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grenzwertschalter, Schwellwertschalter / Value Limit Switch.
        /// </summary>
        internal static string C27___100809______1___Name {
            get {
                return ResourceManager.GetString("C27___100809______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100809______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___100809______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100809___MainGroup {
            get {
                return ResourceManager.GetString("C27___100809___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ≥ Grenzwertschalter / ≥ Value Limit Switch.
        /// </summary>
        internal static string C27___100809___Name {
            get {
                return ResourceManager.GetString("C27___100809___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100809___SubGroup {
            get {
                return ResourceManager.GetString("C27___100809___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100810___MainGroup {
            get {
                return ResourceManager.GetString("C27___100810___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Str. Enthält / Contains.
        /// </summary>
        internal static string C27___100810___Name {
            get {
                return ResourceManager.GetString("C27___100810___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100810___SubGroup {
            get {
                return ResourceManager.GetString("C27___100810___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100811___MainGroup {
            get {
                return ResourceManager.GetString("C27___100811___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Str. Start enthält / Start Contains.
        /// </summary>
        internal static string C27___100811___Name {
            get {
                return ResourceManager.GetString("C27___100811___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100811___SubGroup {
            get {
                return ResourceManager.GetString("C27___100811___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100812___MainGroup {
            get {
                return ResourceManager.GetString("C27___100812___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Str. Möglichkeit enthalten / Str. Content Possibility.
        /// </summary>
        internal static string C27___100812___Name {
            get {
                return ResourceManager.GetString("C27___100812___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100812___SubGroup {
            get {
                return ResourceManager.GetString("C27___100812___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100813___MainGroup {
            get {
                return ResourceManager.GetString("C27___100813___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Str. Schlussstring enthält / Str. End string contains.
        /// </summary>
        internal static string C27___100813___Name {
            get {
                return ResourceManager.GetString("C27___100813___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100813___SubGroup {
            get {
                return ResourceManager.GetString("C27___100813___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100815___MainGroup {
            get {
                return ResourceManager.GetString("C27___100815___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to = / =.
        /// </summary>
        internal static string C27___100815___Name {
            get {
                return ResourceManager.GetString("C27___100815___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100815___SubGroup {
            get {
                return ResourceManager.GetString("C27___100815___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100816___MainGroup {
            get {
                return ResourceManager.GetString("C27___100816___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;&gt; / &lt;&gt;.
        /// </summary>
        internal static string C27___100816___Name {
            get {
                return ResourceManager.GetString("C27___100816___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100816___SubGroup {
            get {
                return ResourceManager.GetString("C27___100816___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100817___Description {
            get {
                return ResourceManager.GetString("C27___100817___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100817___MainGroup {
            get {
                return ResourceManager.GetString("C27___100817___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject: Relay Timeout .
        /// </summary>
        internal static string C27___100817___Name {
            get {
                return ResourceManager.GetString("C27___100817___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100817___SubGroup {
            get {
                return ResourceManager.GetString("C27___100817___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100829___Description {
            get {
                return ResourceManager.GetString("C27___100829___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___100829___MainGroup {
            get {
                return ResourceManager.GetString("C27___100829___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter / Filter.
        /// </summary>
        internal static string C27___100829___Name {
            get {
                return ResourceManager.GetString("C27___100829___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___100829___SubGroup {
            get {
                return ResourceManager.GetString("C27___100829___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101100___MainGroup {
            get {
                return ResourceManager.GetString("C27___101100___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auswahl / Selection.
        /// </summary>
        internal static string C27___101100___Name {
            get {
                return ResourceManager.GetString("C27___101100___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binäre Operationen.
        /// </summary>
        internal static string C27___101100___SubGroup {
            get {
                return ResourceManager.GetString("C27___101100___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101101___MainGroup {
            get {
                return ResourceManager.GetString("C27___101101___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AND / AND.
        /// </summary>
        internal static string C27___101101___Name {
            get {
                return ResourceManager.GetString("C27___101101___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binäre Operationen.
        /// </summary>
        internal static string C27___101101___SubGroup {
            get {
                return ResourceManager.GetString("C27___101101___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101102___MainGroup {
            get {
                return ResourceManager.GetString("C27___101102___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OR / OR.
        /// </summary>
        internal static string C27___101102___Name {
            get {
                return ResourceManager.GetString("C27___101102___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binäre Operationen.
        /// </summary>
        internal static string C27___101102___SubGroup {
            get {
                return ResourceManager.GetString("C27___101102___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101103___MainGroup {
            get {
                return ResourceManager.GetString("C27___101103___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOT / NOT.
        /// </summary>
        internal static string C27___101103___Name {
            get {
                return ResourceManager.GetString("C27___101103___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binäre Operationen.
        /// </summary>
        internal static string C27___101103___SubGroup {
            get {
                return ResourceManager.GetString("C27___101103___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101132___MainGroup {
            get {
                return ResourceManager.GetString("C27___101132___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to and / and.
        /// </summary>
        internal static string C27___101132___Name {
            get {
                return ResourceManager.GetString("C27___101132___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___101132___SubGroup {
            get {
                return ResourceManager.GetString("C27___101132___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101133___MainGroup {
            get {
                return ResourceManager.GetString("C27___101133___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to and / and.
        /// </summary>
        internal static string C27___101133___Name {
            get {
                return ResourceManager.GetString("C27___101133___Name", resourceCulture);
            }
        }
        
        internal static string C27___101133___SubGroup {
            get {
                return ResourceManager.GetString("C27___101133___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101164___MainGroup {
            get {
                return ResourceManager.GetString("C27___101164___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nicht / Not.
        /// </summary>
        internal static string C27___101164___Name {
            get {
                return ResourceManager.GetString("C27___101164___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___101164___SubGroup {
            get {
                return ResourceManager.GetString("C27___101164___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101165___MainGroup {
            get {
                return ResourceManager.GetString("C27___101165___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nicht / Not.
        /// </summary>
        internal static string C27___101165___Name {
            get {
                return ResourceManager.GetString("C27___101165___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binäre Operationen.
        /// </summary>
        internal static string C27___101165___SubGroup {
            get {
                return ResourceManager.GetString("C27___101165___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101200___MainGroup {
            get {
                return ResourceManager.GetString("C27___101200___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to And / And.
        /// </summary>
        internal static string C27___101200___Name {
            get {
                return ResourceManager.GetString("C27___101200___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binäre Operationen.
        /// </summary>
        internal static string C27___101200___SubGroup {
            get {
                return ResourceManager.GetString("C27___101200___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101201___MainGroup {
            get {
                return ResourceManager.GetString("C27___101201___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AND / AND.
        /// </summary>
        internal static string C27___101201___Name {
            get {
                return ResourceManager.GetString("C27___101201___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auswahl.
        /// </summary>
        internal static string C27___101201___SubGroup {
            get {
                return ResourceManager.GetString("C27___101201___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101202___MainGroup {
            get {
                return ResourceManager.GetString("C27___101202___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OR / OR.
        /// </summary>
        internal static string C27___101202___Name {
            get {
                return ResourceManager.GetString("C27___101202___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binäre Operationen.
        /// </summary>
        internal static string C27___101202___SubGroup {
            get {
                return ResourceManager.GetString("C27___101202___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101203___MainGroup {
            get {
                return ResourceManager.GetString("C27___101203___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOT / NOT.
        /// </summary>
        internal static string C27___101203___Name {
            get {
                return ResourceManager.GetString("C27___101203___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binäre Operationen.
        /// </summary>
        internal static string C27___101203___SubGroup {
            get {
                return ResourceManager.GetString("C27___101203___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101232___MainGroup {
            get {
                return ResourceManager.GetString("C27___101232___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to and / and.
        /// </summary>
        internal static string C27___101232___Name {
            get {
                return ResourceManager.GetString("C27___101232___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___101232___SubGroup {
            get {
                return ResourceManager.GetString("C27___101232___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101233___MainGroup {
            get {
                return ResourceManager.GetString("C27___101233___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to and / and.
        /// </summary>
        internal static string C27___101233___Name {
            get {
                return ResourceManager.GetString("C27___101233___Name", resourceCulture);
            }
        }
        
        internal static string C27___101233___SubGroup {
            get {
                return ResourceManager.GetString("C27___101233___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101264___MainGroup {
            get {
                return ResourceManager.GetString("C27___101264___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not / Not.
        /// </summary>
        internal static string C27___101264___Name {
            get {
                return ResourceManager.GetString("C27___101264___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___101264___SubGroup {
            get {
                return ResourceManager.GetString("C27___101264___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101265___MainGroup {
            get {
                return ResourceManager.GetString("C27___101265___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not / Not.
        /// </summary>
        internal static string C27___101265___Name {
            get {
                return ResourceManager.GetString("C27___101265___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binäre Operationen.
        /// </summary>
        internal static string C27___101265___SubGroup {
            get {
                return ResourceManager.GetString("C27___101265___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101280___MainGroup {
            get {
                return ResourceManager.GetString("C27___101280___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auswahl.
        /// </summary>
        internal static string C27___101280___Name {
            get {
                return ResourceManager.GetString("C27___101280___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binäre Operationen.
        /// </summary>
        internal static string C27___101280___SubGroup {
            get {
                return ResourceManager.GetString("C27___101280___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___101299_____2002149714___Description {
            get {
                return ResourceManager.GetString("C27___101299_____2002149714___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101299_____2002149714___MainGroup {
            get {
                return ResourceManager.GetString("C27___101299_____2002149714___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual interruption.
        /// </summary>
        internal static string C27___101299_____2002149714___Name {
            get {
                return ResourceManager.GetString("C27___101299_____2002149714___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___101299_____2002149714___SubGroup {
            get {
                return ResourceManager.GetString("C27___101299_____2002149714___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___101299___Description {
            get {
                return ResourceManager.GetString("C27___101299___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___101299___MainGroup {
            get {
                return ResourceManager.GetString("C27___101299___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual interruption.
        /// </summary>
        internal static string C27___101299___Name {
            get {
                return ResourceManager.GetString("C27___101299___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___101299___SubGroup {
            get {
                return ResourceManager.GetString("C27___101299___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102910___Description {
            get {
                return ResourceManager.GetString("C27___102910___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102910___MainGroup {
            get {
                return ResourceManager.GetString("C27___102910___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject: No camera communication Setup timer elapsed.
        /// </summary>
        internal static string C27___102910___Name {
            get {
                return ResourceManager.GetString("C27___102910___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102910___SubGroup {
            get {
                return ResourceManager.GetString("C27___102910___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102911___MainGroup {
            get {
                return ResourceManager.GetString("C27___102911___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not exist.
        /// </summary>
        internal static string C27___102911___Name {
            get {
                return ResourceManager.GetString("C27___102911___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102911___SubGroup {
            get {
                return ResourceManager.GetString("C27___102911___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102912___MainGroup {
            get {
                return ResourceManager.GetString("C27___102912___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not open.
        /// </summary>
        internal static string C27___102912___Name {
            get {
                return ResourceManager.GetString("C27___102912___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102912___SubGroup {
            get {
                return ResourceManager.GetString("C27___102912___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102913___MainGroup {
            get {
                return ResourceManager.GetString("C27___102913___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Jdi open.
        /// </summary>
        internal static string C27___102913___Name {
            get {
                return ResourceManager.GetString("C27___102913___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102913___SubGroup {
            get {
                return ResourceManager.GetString("C27___102913___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102914___Description {
            get {
                return ResourceManager.GetString("C27___102914___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102914___MainGroup {
            get {
                return ResourceManager.GetString("C27___102914___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject: Unable to read Customer Id.
        /// </summary>
        internal static string C27___102914___Name {
            get {
                return ResourceManager.GetString("C27___102914___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102914___SubGroup {
            get {
                return ResourceManager.GetString("C27___102914___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102915___MainGroup {
            get {
                return ResourceManager.GetString("C27___102915___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not exist.
        /// </summary>
        internal static string C27___102915___Name {
            get {
                return ResourceManager.GetString("C27___102915___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102915___SubGroup {
            get {
                return ResourceManager.GetString("C27___102915___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102916___MainGroup {
            get {
                return ResourceManager.GetString("C27___102916___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not open.
        /// </summary>
        internal static string C27___102916___Name {
            get {
                return ResourceManager.GetString("C27___102916___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102916___SubGroup {
            get {
                return ResourceManager.GetString("C27___102916___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102917___MainGroup {
            get {
                return ResourceManager.GetString("C27___102917___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Jdi open.
        /// </summary>
        internal static string C27___102917___Name {
            get {
                return ResourceManager.GetString("C27___102917___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102917___SubGroup {
            get {
                return ResourceManager.GetString("C27___102917___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102920___Description {
            get {
                return ResourceManager.GetString("C27___102920___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102920___MainGroup {
            get {
                return ResourceManager.GetString("C27___102920___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject: Camera Feedback: Resource Available.
        /// </summary>
        internal static string C27___102920___Name {
            get {
                return ResourceManager.GetString("C27___102920___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102920___SubGroup {
            get {
                return ResourceManager.GetString("C27___102920___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102921___MainGroup {
            get {
                return ResourceManager.GetString("C27___102921___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exist.
        /// </summary>
        internal static string C27___102921___Name {
            get {
                return ResourceManager.GetString("C27___102921___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102921___SubGroup {
            get {
                return ResourceManager.GetString("C27___102921___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102922___MainGroup {
            get {
                return ResourceManager.GetString("C27___102922___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        internal static string C27___102922___Name {
            get {
                return ResourceManager.GetString("C27___102922___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102922___SubGroup {
            get {
                return ResourceManager.GetString("C27___102922___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102923___MainGroup {
            get {
                return ResourceManager.GetString("C27___102923___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jdi open.
        /// </summary>
        internal static string C27___102923___Name {
            get {
                return ResourceManager.GetString("C27___102923___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102923___SubGroup {
            get {
                return ResourceManager.GetString("C27___102923___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102924___Description {
            get {
                return ResourceManager.GetString("C27___102924___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102924___MainGroup {
            get {
                return ResourceManager.GetString("C27___102924___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirmation Customer ID passed: Customer Id passed.
        /// </summary>
        internal static string C27___102924___Name {
            get {
                return ResourceManager.GetString("C27___102924___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102924___SubGroup {
            get {
                return ResourceManager.GetString("C27___102924___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102925___MainGroup {
            get {
                return ResourceManager.GetString("C27___102925___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exist.
        /// </summary>
        internal static string C27___102925___Name {
            get {
                return ResourceManager.GetString("C27___102925___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102925___SubGroup {
            get {
                return ResourceManager.GetString("C27___102925___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102926___MainGroup {
            get {
                return ResourceManager.GetString("C27___102926___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        internal static string C27___102926___Name {
            get {
                return ResourceManager.GetString("C27___102926___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102926___SubGroup {
            get {
                return ResourceManager.GetString("C27___102926___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102927___MainGroup {
            get {
                return ResourceManager.GetString("C27___102927___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jdi open.
        /// </summary>
        internal static string C27___102927___Name {
            get {
                return ResourceManager.GetString("C27___102927___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102927___SubGroup {
            get {
                return ResourceManager.GetString("C27___102927___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102928___Description {
            get {
                return ResourceManager.GetString("C27___102928___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102928___MainGroup {
            get {
                return ResourceManager.GetString("C27___102928___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject: Confirmation: Customer ID passed - Error.
        /// </summary>
        internal static string C27___102928___Name {
            get {
                return ResourceManager.GetString("C27___102928___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102928___SubGroup {
            get {
                return ResourceManager.GetString("C27___102928___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102931___MainGroup {
            get {
                return ResourceManager.GetString("C27___102931___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exist.
        /// </summary>
        internal static string C27___102931___Name {
            get {
                return ResourceManager.GetString("C27___102931___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102931___SubGroup {
            get {
                return ResourceManager.GetString("C27___102931___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102932___MainGroup {
            get {
                return ResourceManager.GetString("C27___102932___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        internal static string C27___102932___Name {
            get {
                return ResourceManager.GetString("C27___102932___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102932___SubGroup {
            get {
                return ResourceManager.GetString("C27___102932___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logikfunktion.
        /// </summary>
        internal static string C27___102933___MainGroup {
            get {
                return ResourceManager.GetString("C27___102933___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jdi open.
        /// </summary>
        internal static string C27___102933___Name {
            get {
                return ResourceManager.GetString("C27___102933___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartebedingung.
        /// </summary>
        internal static string C27___102933___SubGroup {
            get {
                return ResourceManager.GetString("C27___102933___SubGroup", resourceCulture);
            }
        }
    }
}
