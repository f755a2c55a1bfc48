namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list {
        
        internal static string C64___108010___MainGroup {
            get {
                return ResourceManager.GetString("C64___108010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108010___Name {
            get {
                return ResourceManager.GetString("C64___108010___Name", resourceCulture);
            }
        }
        
        internal static string C64___108010___SubGroup {
            get {
                return ResourceManager.GetString("C64___108010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108011___Description {
            get {
                return ResourceManager.GetString("C64___108011___Description", resourceCulture);
            }
        }
        
        internal static string C64___108011___MainGroup {
            get {
                return ResourceManager.GetString("C64___108011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108011___Name {
            get {
                return ResourceManager.GetString("C64___108011___Name", resourceCulture);
            }
        }
        
        internal static string C64___108011___SubGroup {
            get {
                return ResourceManager.GetString("C64___108011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108012___Description {
            get {
                return ResourceManager.GetString("C64___108012___Description", resourceCulture);
            }
        }
        
        internal static string C64___108012___MainGroup {
            get {
                return ResourceManager.GetString("C64___108012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108012___Name {
            get {
                return ResourceManager.GetString("C64___108012___Name", resourceCulture);
            }
        }
        
        internal static string C64___108012___SubGroup {
            get {
                return ResourceManager.GetString("C64___108012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108015_____1___MainGroup {
            get {
                return ResourceManager.GetString("C64___108015_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108015_____1___Name {
            get {
                return ResourceManager.GetString("C64___108015_____1___Name", resourceCulture);
            }
        }
        
        internal static string C64___108015_____1___SubGroup {
            get {
                return ResourceManager.GetString("C64___108015_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108015_____2___MainGroup {
            get {
                return ResourceManager.GetString("C64___108015_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108015_____2___Name {
            get {
                return ResourceManager.GetString("C64___108015_____2___Name", resourceCulture);
            }
        }
        
        internal static string C64___108015_____2___SubGroup {
            get {
                return ResourceManager.GetString("C64___108015_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108015_____3___MainGroup {
            get {
                return ResourceManager.GetString("C64___108015_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108015_____3___Name {
            get {
                return ResourceManager.GetString("C64___108015_____3___Name", resourceCulture);
            }
        }
        
        internal static string C64___108015_____3___SubGroup {
            get {
                return ResourceManager.GetString("C64___108015_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108015___Description {
            get {
                return ResourceManager.GetString("C64___108015___Description", resourceCulture);
            }
        }
        
        internal static string C64___108015___MainGroup {
            get {
                return ResourceManager.GetString("C64___108015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108015___Name {
            get {
                return ResourceManager.GetString("C64___108015___Name", resourceCulture);
            }
        }
        
        internal static string C64___108015___SubGroup {
            get {
                return ResourceManager.GetString("C64___108015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108020___MainGroup {
            get {
                return ResourceManager.GetString("C64___108020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108020___Name {
            get {
                return ResourceManager.GetString("C64___108020___Name", resourceCulture);
            }
        }
        
        internal static string C64___108020___SubGroup {
            get {
                return ResourceManager.GetString("C64___108020___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108099_____305419896___Description {
            get {
                return ResourceManager.GetString("C64___108099_____305419896___Description", resourceCulture);
            }
        }
        
        internal static string C64___108099_____305419896___MainGroup {
            get {
                return ResourceManager.GetString("C64___108099_____305419896___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108099_____305419896___Name {
            get {
                return ResourceManager.GetString("C64___108099_____305419896___Name", resourceCulture);
            }
        }
        
        internal static string C64___108099_____305419896___SubGroup {
            get {
                return ResourceManager.GetString("C64___108099_____305419896___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108099___MainGroup {
            get {
                return ResourceManager.GetString("C64___108099___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108099___Name {
            get {
                return ResourceManager.GetString("C64___108099___Name", resourceCulture);
            }
        }
        
        internal static string C64___108099___SubGroup {
            get {
                return ResourceManager.GetString("C64___108099___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108100___MainGroup {
            get {
                return ResourceManager.GetString("C64___108100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108100___Name {
            get {
                return ResourceManager.GetString("C64___108100___Name", resourceCulture);
            }
        }
        
        internal static string C64___108100___SubGroup {
            get {
                return ResourceManager.GetString("C64___108100___SubGroup", resourceCulture);
            }
        }

        internal static string C64___108101___MainGroup {
            get {
                return ResourceManager.GetString("C64___108101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108101___Name {
            get {
                return ResourceManager.GetString("C64___108101___Name", resourceCulture);
            }
        }
        
        internal static string C64___108101___SubGroup {
            get {
                return ResourceManager.GetString("C64___108101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108102___MainGroup {
            get {
                return ResourceManager.GetString("C64___108102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108102___Name {
            get {
                return ResourceManager.GetString("C64___108102___Name", resourceCulture);
            }
        }
        
        internal static string C64___108102___SubGroup {
            get {
                return ResourceManager.GetString("C64___108102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108103___MainGroup {
            get {
                return ResourceManager.GetString("C64___108103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108103___Name {
            get {
                return ResourceManager.GetString("C64___108103___Name", resourceCulture);
            }
        }
        
        internal static string C64___108103___SubGroup {
            get {
                return ResourceManager.GetString("C64___108103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108104___MainGroup {
            get {
                return ResourceManager.GetString("C64___108104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108104___Name {
            get {
                return ResourceManager.GetString("C64___108104___Name", resourceCulture);
            }
        }
        
        internal static string C64___108104___SubGroup {
            get {
                return ResourceManager.GetString("C64___108104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108105___MainGroup {
            get {
                return ResourceManager.GetString("C64___108105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108105___Name {
            get {
                return ResourceManager.GetString("C64___108105___Name", resourceCulture);
            }
        }
        
        internal static string C64___108105___SubGroup {
            get {
                return ResourceManager.GetString("C64___108105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108106___MainGroup {
            get {
                return ResourceManager.GetString("C64___108106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108106___Name {
            get {
                return ResourceManager.GetString("C64___108106___Name", resourceCulture);
            }
        }
        
        internal static string C64___108106___SubGroup {
            get {
                return ResourceManager.GetString("C64___108106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108107___MainGroup {
            get {
                return ResourceManager.GetString("C64___108107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108107___Name {
            get {
                return ResourceManager.GetString("C64___108107___Name", resourceCulture);
            }
        }
        
        internal static string C64___108107___SubGroup {
            get {
                return ResourceManager.GetString("C64___108107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108108___MainGroup {
            get {
                return ResourceManager.GetString("C64___108108___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108108___Name {
            get {
                return ResourceManager.GetString("C64___108108___Name", resourceCulture);
            }
        }
        
        internal static string C64___108108___SubGroup {
            get {
                return ResourceManager.GetString("C64___108108___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108109___MainGroup {
            get {
                return ResourceManager.GetString("C64___108109___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108109___Name {
            get {
                return ResourceManager.GetString("C64___108109___Name", resourceCulture);
            }
        }
        
        internal static string C64___108109___SubGroup {
            get {
                return ResourceManager.GetString("C64___108109___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108110___MainGroup {
            get {
                return ResourceManager.GetString("C64___108110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108110___Name {
            get {
                return ResourceManager.GetString("C64___108110___Name", resourceCulture);
            }
        }
        
        internal static string C64___108110___SubGroup {
            get {
                return ResourceManager.GetString("C64___108110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108111___MainGroup {
            get {
                return ResourceManager.GetString("C64___108111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108111___Name {
            get {
                return ResourceManager.GetString("C64___108111___Name", resourceCulture);
            }
        }
        
        internal static string C64___108111___SubGroup {
            get {
                return ResourceManager.GetString("C64___108111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108112___MainGroup {
            get {
                return ResourceManager.GetString("C64___108112___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108112___Name {
            get {
                return ResourceManager.GetString("C64___108112___Name", resourceCulture);
            }
        }
        
        internal static string C64___108112___SubGroup {
            get {
                return ResourceManager.GetString("C64___108112___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108113___MainGroup {
            get {
                return ResourceManager.GetString("C64___108113___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108113___Name {
            get {
                return ResourceManager.GetString("C64___108113___Name", resourceCulture);
            }
        }
        
        internal static string C64___108113___SubGroup {
            get {
                return ResourceManager.GetString("C64___108113___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108114___MainGroup {
            get {
                return ResourceManager.GetString("C64___108114___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108114___Name {
            get {
                return ResourceManager.GetString("C64___108114___Name", resourceCulture);
            }
        }
        
        internal static string C64___108114___SubGroup {
            get {
                return ResourceManager.GetString("C64___108114___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108115___MainGroup {
            get {
                return ResourceManager.GetString("C64___108115___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108115___Name {
            get {
                return ResourceManager.GetString("C64___108115___Name", resourceCulture);
            }
        }
        
        internal static string C64___108115___SubGroup {
            get {
                return ResourceManager.GetString("C64___108115___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108116___MainGroup {
            get {
                return ResourceManager.GetString("C64___108116___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108116___Name {
            get {
                return ResourceManager.GetString("C64___108116___Name", resourceCulture);
            }
        }
        
        internal static string C64___108116___SubGroup {
            get {
                return ResourceManager.GetString("C64___108116___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108117___MainGroup {
            get {
                return ResourceManager.GetString("C64___108117___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108117___Name {
            get {
                return ResourceManager.GetString("C64___108117___Name", resourceCulture);
            }
        }
        
        internal static string C64___108117___SubGroup {
            get {
                return ResourceManager.GetString("C64___108117___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108118___MainGroup {
            get {
                return ResourceManager.GetString("C64___108118___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108118___Name {
            get {
                return ResourceManager.GetString("C64___108118___Name", resourceCulture);
            }
        }
        
        internal static string C64___108118___SubGroup {
            get {
                return ResourceManager.GetString("C64___108118___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108119___MainGroup {
            get {
                return ResourceManager.GetString("C64___108119___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108119___Name {
            get {
                return ResourceManager.GetString("C64___108119___Name", resourceCulture);
            }
        }
        
        internal static string C64___108119___SubGroup {
            get {
                return ResourceManager.GetString("C64___108119___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108120___MainGroup {
            get {
                return ResourceManager.GetString("C64___108120___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108120___Name {
            get {
                return ResourceManager.GetString("C64___108120___Name", resourceCulture);
            }
        }
        
        internal static string C64___108120___SubGroup {
            get {
                return ResourceManager.GetString("C64___108120___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108121___MainGroup {
            get {
                return ResourceManager.GetString("C64___108121___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108121___Name {
            get {
                return ResourceManager.GetString("C64___108121___Name", resourceCulture);
            }
        }
        
        internal static string C64___108121___SubGroup {
            get {
                return ResourceManager.GetString("C64___108121___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108122___MainGroup {
            get {
                return ResourceManager.GetString("C64___108122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108122___Name {
            get {
                return ResourceManager.GetString("C64___108122___Name", resourceCulture);
            }
        }
        
        internal static string C64___108122___SubGroup {
            get {
                return ResourceManager.GetString("C64___108122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108123___MainGroup {
            get {
                return ResourceManager.GetString("C64___108123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108123___Name {
            get {
                return ResourceManager.GetString("C64___108123___Name", resourceCulture);
            }
        }
        
        internal static string C64___108123___SubGroup {
            get {
                return ResourceManager.GetString("C64___108123___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108124___MainGroup {
            get {
                return ResourceManager.GetString("C64___108124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108124___Name {
            get {
                return ResourceManager.GetString("C64___108124___Name", resourceCulture);
            }
        }
        
        internal static string C64___108124___SubGroup {
            get {
                return ResourceManager.GetString("C64___108124___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108125___MainGroup {
            get {
                return ResourceManager.GetString("C64___108125___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108125___Name {
            get {
                return ResourceManager.GetString("C64___108125___Name", resourceCulture);
            }
        }
        
        internal static string C64___108125___SubGroup {
            get {
                return ResourceManager.GetString("C64___108125___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108126___MainGroup {
            get {
                return ResourceManager.GetString("C64___108126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108126___Name {
            get {
                return ResourceManager.GetString("C64___108126___Name", resourceCulture);
            }
        }
        
        internal static string C64___108126___SubGroup {
            get {
                return ResourceManager.GetString("C64___108126___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108127___MainGroup {
            get {
                return ResourceManager.GetString("C64___108127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108127___Name {
            get {
                return ResourceManager.GetString("C64___108127___Name", resourceCulture);
            }
        }
        
        internal static string C64___108127___SubGroup {
            get {
                return ResourceManager.GetString("C64___108127___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108128___MainGroup {
            get {
                return ResourceManager.GetString("C64___108128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108128___Name {
            get {
                return ResourceManager.GetString("C64___108128___Name", resourceCulture);
            }
        }
        
        internal static string C64___108128___SubGroup {
            get {
                return ResourceManager.GetString("C64___108128___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108129___MainGroup {
            get {
                return ResourceManager.GetString("C64___108129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108129___Name {
            get {
                return ResourceManager.GetString("C64___108129___Name", resourceCulture);
            }
        }
        
        internal static string C64___108129___SubGroup {
            get {
                return ResourceManager.GetString("C64___108129___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108130___MainGroup {
            get {
                return ResourceManager.GetString("C64___108130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108130___Name {
            get {
                return ResourceManager.GetString("C64___108130___Name", resourceCulture);
            }
        }
        
        internal static string C64___108130___SubGroup {
            get {
                return ResourceManager.GetString("C64___108130___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108131___MainGroup {
            get {
                return ResourceManager.GetString("C64___108131___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108131___Name {
            get {
                return ResourceManager.GetString("C64___108131___Name", resourceCulture);
            }
        }
        
        internal static string C64___108131___SubGroup {
            get {
                return ResourceManager.GetString("C64___108131___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108132___MainGroup {
            get {
                return ResourceManager.GetString("C64___108132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108132___Name {
            get {
                return ResourceManager.GetString("C64___108132___Name", resourceCulture);
            }
        }
        
        internal static string C64___108132___SubGroup {
            get {
                return ResourceManager.GetString("C64___108132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108133___MainGroup {
            get {
                return ResourceManager.GetString("C64___108133___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108133___Name {
            get {
                return ResourceManager.GetString("C64___108133___Name", resourceCulture);
            }
        }
        
        internal static string C64___108133___SubGroup {
            get {
                return ResourceManager.GetString("C64___108133___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108134___MainGroup {
            get {
                return ResourceManager.GetString("C64___108134___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108134___Name {
            get {
                return ResourceManager.GetString("C64___108134___Name", resourceCulture);
            }
        }
        
        internal static string C64___108134___SubGroup {
            get {
                return ResourceManager.GetString("C64___108134___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108135___MainGroup {
            get {
                return ResourceManager.GetString("C64___108135___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108135___Name {
            get {
                return ResourceManager.GetString("C64___108135___Name", resourceCulture);
            }
        }
        
        internal static string C64___108135___SubGroup {
            get {
                return ResourceManager.GetString("C64___108135___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108136___MainGroup {
            get {
                return ResourceManager.GetString("C64___108136___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108136___Name {
            get {
                return ResourceManager.GetString("C64___108136___Name", resourceCulture);
            }
        }
        
        internal static string C64___108136___SubGroup {
            get {
                return ResourceManager.GetString("C64___108136___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108137___MainGroup {
            get {
                return ResourceManager.GetString("C64___108137___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108137___Name {
            get {
                return ResourceManager.GetString("C64___108137___Name", resourceCulture);
            }
        }
        
        internal static string C64___108137___SubGroup {
            get {
                return ResourceManager.GetString("C64___108137___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108138___MainGroup {
            get {
                return ResourceManager.GetString("C64___108138___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108138___Name {
            get {
                return ResourceManager.GetString("C64___108138___Name", resourceCulture);
            }
        }
        
        internal static string C64___108138___SubGroup {
            get {
                return ResourceManager.GetString("C64___108138___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108139___MainGroup {
            get {
                return ResourceManager.GetString("C64___108139___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108139___Name {
            get {
                return ResourceManager.GetString("C64___108139___Name", resourceCulture);
            }
        }
        
        internal static string C64___108139___SubGroup {
            get {
                return ResourceManager.GetString("C64___108139___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108140___MainGroup {
            get {
                return ResourceManager.GetString("C64___108140___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108140___Name {
            get {
                return ResourceManager.GetString("C64___108140___Name", resourceCulture);
            }
        }
        
        internal static string C64___108140___SubGroup {
            get {
                return ResourceManager.GetString("C64___108140___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108141___MainGroup {
            get {
                return ResourceManager.GetString("C64___108141___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108141___Name {
            get {
                return ResourceManager.GetString("C64___108141___Name", resourceCulture);
            }
        }
        
        internal static string C64___108141___SubGroup {
            get {
                return ResourceManager.GetString("C64___108141___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108142___MainGroup {
            get {
                return ResourceManager.GetString("C64___108142___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108142___Name {
            get {
                return ResourceManager.GetString("C64___108142___Name", resourceCulture);
            }
        }
        
        internal static string C64___108142___SubGroup {
            get {
                return ResourceManager.GetString("C64___108142___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108143___MainGroup {
            get {
                return ResourceManager.GetString("C64___108143___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108143___Name {
            get {
                return ResourceManager.GetString("C64___108143___Name", resourceCulture);
            }
        }
        
        internal static string C64___108143___SubGroup {
            get {
                return ResourceManager.GetString("C64___108143___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108144___MainGroup {
            get {
                return ResourceManager.GetString("C64___108144___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108144___Name {
            get {
                return ResourceManager.GetString("C64___108144___Name", resourceCulture);
            }
        }
        
        internal static string C64___108144___SubGroup {
            get {
                return ResourceManager.GetString("C64___108144___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108145___MainGroup {
            get {
                return ResourceManager.GetString("C64___108145___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108145___Name {
            get {
                return ResourceManager.GetString("C64___108145___Name", resourceCulture);
            }
        }
        
        internal static string C64___108145___SubGroup {
            get {
                return ResourceManager.GetString("C64___108145___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108146___MainGroup {
            get {
                return ResourceManager.GetString("C64___108146___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108146___Name {
            get {
                return ResourceManager.GetString("C64___108146___Name", resourceCulture);
            }
        }
        
        internal static string C64___108146___SubGroup {
            get {
                return ResourceManager.GetString("C64___108146___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108147___MainGroup {
            get {
                return ResourceManager.GetString("C64___108147___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108147___Name {
            get {
                return ResourceManager.GetString("C64___108147___Name", resourceCulture);
            }
        }
        
        internal static string C64___108147___SubGroup {
            get {
                return ResourceManager.GetString("C64___108147___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108148___MainGroup {
            get {
                return ResourceManager.GetString("C64___108148___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108148___Name {
            get {
                return ResourceManager.GetString("C64___108148___Name", resourceCulture);
            }
        }
        
        internal static string C64___108148___SubGroup {
            get {
                return ResourceManager.GetString("C64___108148___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108149___MainGroup {
            get {
                return ResourceManager.GetString("C64___108149___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108149___Name {
            get {
                return ResourceManager.GetString("C64___108149___Name", resourceCulture);
            }
        }
        
        internal static string C64___108149___SubGroup {
            get {
                return ResourceManager.GetString("C64___108149___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108150___MainGroup {
            get {
                return ResourceManager.GetString("C64___108150___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108150___Name {
            get {
                return ResourceManager.GetString("C64___108150___Name", resourceCulture);
            }
        }
        
        internal static string C64___108150___SubGroup {
            get {
                return ResourceManager.GetString("C64___108150___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108151___MainGroup {
            get {
                return ResourceManager.GetString("C64___108151___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108151___Name {
            get {
                return ResourceManager.GetString("C64___108151___Name", resourceCulture);
            }
        }
        
        internal static string C64___108151___SubGroup {
            get {
                return ResourceManager.GetString("C64___108151___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108152___MainGroup {
            get {
                return ResourceManager.GetString("C64___108152___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108152___Name {
            get {
                return ResourceManager.GetString("C64___108152___Name", resourceCulture);
            }
        }
        
        internal static string C64___108152___SubGroup {
            get {
                return ResourceManager.GetString("C64___108152___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108153___MainGroup {
            get {
                return ResourceManager.GetString("C64___108153___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108153___Name {
            get {
                return ResourceManager.GetString("C64___108153___Name", resourceCulture);
            }
        }
        
        internal static string C64___108153___SubGroup {
            get {
                return ResourceManager.GetString("C64___108153___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108154___MainGroup {
            get {
                return ResourceManager.GetString("C64___108154___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108154___Name {
            get {
                return ResourceManager.GetString("C64___108154___Name", resourceCulture);
            }
        }
        
        internal static string C64___108154___SubGroup {
            get {
                return ResourceManager.GetString("C64___108154___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108155___MainGroup {
            get {
                return ResourceManager.GetString("C64___108155___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108155___Name {
            get {
                return ResourceManager.GetString("C64___108155___Name", resourceCulture);
            }
        }
        
        internal static string C64___108155___SubGroup {
            get {
                return ResourceManager.GetString("C64___108155___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108156___MainGroup {
            get {
                return ResourceManager.GetString("C64___108156___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108156___Name {
            get {
                return ResourceManager.GetString("C64___108156___Name", resourceCulture);
            }
        }
        
        internal static string C64___108156___SubGroup {
            get {
                return ResourceManager.GetString("C64___108156___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108157___MainGroup {
            get {
                return ResourceManager.GetString("C64___108157___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108157___Name {
            get {
                return ResourceManager.GetString("C64___108157___Name", resourceCulture);
            }
        }
        
        internal static string C64___108157___SubGroup {
            get {
                return ResourceManager.GetString("C64___108157___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108158___MainGroup {
            get {
                return ResourceManager.GetString("C64___108158___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108158___Name {
            get {
                return ResourceManager.GetString("C64___108158___Name", resourceCulture);
            }
        }
        
        internal static string C64___108158___SubGroup {
            get {
                return ResourceManager.GetString("C64___108158___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108159___MainGroup {
            get {
                return ResourceManager.GetString("C64___108159___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108159___Name {
            get {
                return ResourceManager.GetString("C64___108159___Name", resourceCulture);
            }
        }
        
        internal static string C64___108159___SubGroup {
            get {
                return ResourceManager.GetString("C64___108159___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108160___MainGroup {
            get {
                return ResourceManager.GetString("C64___108160___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108160___Name {
            get {
                return ResourceManager.GetString("C64___108160___Name", resourceCulture);
            }
        }
        
        internal static string C64___108160___SubGroup {
            get {
                return ResourceManager.GetString("C64___108160___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108161___MainGroup {
            get {
                return ResourceManager.GetString("C64___108161___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___108161___Name {
            get {
                return ResourceManager.GetString("C64___108161___Name", resourceCulture);
            }
        }
        
        internal static string C64___108161___SubGroup {
            get {
                return ResourceManager.GetString("C64___108161___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___108162___MainGroup {
            get {
                return ResourceManager.GetString("C64___108162___MainGroup", resourceCulture);
            }
        }
    }
}
