namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C74___104104___MainGroup {
            get {
                return ResourceManager.GetString("C74___104104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104104___Name {
            get {
                return ResourceManager.GetString("C74___104104___Name", resourceCulture);
            }
        }
        
        internal static string C74___104104___SubGroup {
            get {
                return ResourceManager.GetString("C74___104104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104105___MainGroup {
            get {
                return ResourceManager.GetString("C74___104105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104105___Name {
            get {
                return ResourceManager.GetString("C74___104105___Name", resourceCulture);
            }
        }
        
        internal static string C74___104105___SubGroup {
            get {
                return ResourceManager.GetString("C74___104105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104106___MainGroup {
            get {
                return ResourceManager.GetString("C74___104106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104106___Name {
            get {
                return ResourceManager.GetString("C74___104106___Name", resourceCulture);
            }
        }
        
        internal static string C74___104106___SubGroup {
            get {
                return ResourceManager.GetString("C74___104106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104107___MainGroup {
            get {
                return ResourceManager.GetString("C74___104107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104107___Name {
            get {
                return ResourceManager.GetString("C74___104107___Name", resourceCulture);
            }
        }
        
        internal static string C74___104107___SubGroup {
            get {
                return ResourceManager.GetString("C74___104107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104108___MainGroup {
            get {
                return ResourceManager.GetString("C74___104108___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104108___Name {
            get {
                return ResourceManager.GetString("C74___104108___Name", resourceCulture);
            }
        }
        
        internal static string C74___104108___SubGroup {
            get {
                return ResourceManager.GetString("C74___104108___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104109___MainGroup {
            get {
                return ResourceManager.GetString("C74___104109___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104109___Name {
            get {
                return ResourceManager.GetString("C74___104109___Name", resourceCulture);
            }
        }
        
        internal static string C74___104109___SubGroup {
            get {
                return ResourceManager.GetString("C74___104109___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104110___MainGroup {
            get {
                return ResourceManager.GetString("C74___104110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104110___Name {
            get {
                return ResourceManager.GetString("C74___104110___Name", resourceCulture);
            }
        }
        
        internal static string C74___104110___SubGroup {
            get {
                return ResourceManager.GetString("C74___104110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104111___MainGroup {
            get {
                return ResourceManager.GetString("C74___104111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104111___Name {
            get {
                return ResourceManager.GetString("C74___104111___Name", resourceCulture);
            }
        }
        
        internal static string C74___104111___SubGroup {
            get {
                return ResourceManager.GetString("C74___104111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104112___MainGroup {
            get {
                return ResourceManager.GetString("C74___104112___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104112___Name {
            get {
                return ResourceManager.GetString("C74___104112___Name", resourceCulture);
            }
        }
        
        internal static string C74___104112___SubGroup {
            get {
                return ResourceManager.GetString("C74___104112___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104113___MainGroup {
            get {
                return ResourceManager.GetString("C74___104113___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104113___Name {
            get {
                return ResourceManager.GetString("C74___104113___Name", resourceCulture);
            }
        }
        
        internal static string C74___104113___SubGroup {
            get {
                return ResourceManager.GetString("C74___104113___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104114___MainGroup {
            get {
                return ResourceManager.GetString("C74___104114___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104114___Name {
            get {
                return ResourceManager.GetString("C74___104114___Name", resourceCulture);
            }
        }
        
        internal static string C74___104114___SubGroup {
            get {
                return ResourceManager.GetString("C74___104114___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104115___MainGroup {
            get {
                return ResourceManager.GetString("C74___104115___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104115___Name {
            get {
                return ResourceManager.GetString("C74___104115___Name", resourceCulture);
            }
        }
        
        internal static string C74___104115___SubGroup {
            get {
                return ResourceManager.GetString("C74___104115___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104116___MainGroup {
            get {
                return ResourceManager.GetString("C74___104116___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104116___Name {
            get {
                return ResourceManager.GetString("C74___104116___Name", resourceCulture);
            }
        }
        
        internal static string C74___104116___SubGroup {
            get {
                return ResourceManager.GetString("C74___104116___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104117___MainGroup {
            get {
                return ResourceManager.GetString("C74___104117___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104117___Name {
            get {
                return ResourceManager.GetString("C74___104117___Name", resourceCulture);
            }
        }
        
        internal static string C74___104117___SubGroup {
            get {
                return ResourceManager.GetString("C74___104117___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104118___MainGroup {
            get {
                return ResourceManager.GetString("C74___104118___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104118___Name {
            get {
                return ResourceManager.GetString("C74___104118___Name", resourceCulture);
            }
        }
        
        internal static string C74___104118___SubGroup {
            get {
                return ResourceManager.GetString("C74___104118___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104119___MainGroup {
            get {
                return ResourceManager.GetString("C74___104119___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104119___Name {
            get {
                return ResourceManager.GetString("C74___104119___Name", resourceCulture);
            }
        }
        
        internal static string C74___104119___SubGroup {
            get {
                return ResourceManager.GetString("C74___104119___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104120___MainGroup {
            get {
                return ResourceManager.GetString("C74___104120___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104120___Name {
            get {
                return ResourceManager.GetString("C74___104120___Name", resourceCulture);
            }
        }
        
        internal static string C74___104120___SubGroup {
            get {
                return ResourceManager.GetString("C74___104120___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104121___MainGroup {
            get {
                return ResourceManager.GetString("C74___104121___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104121___Name {
            get {
                return ResourceManager.GetString("C74___104121___Name", resourceCulture);
            }
        }
        
        internal static string C74___104121___SubGroup {
            get {
                return ResourceManager.GetString("C74___104121___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104122___MainGroup {
            get {
                return ResourceManager.GetString("C74___104122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104122___Name {
            get {
                return ResourceManager.GetString("C74___104122___Name", resourceCulture);
            }
        }
        
        internal static string C74___104122___SubGroup {
            get {
                return ResourceManager.GetString("C74___104122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104123___MainGroup {
            get {
                return ResourceManager.GetString("C74___104123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104123___Name {
            get {
                return ResourceManager.GetString("C74___104123___Name", resourceCulture);
            }
        }
        
        internal static string C74___104123___SubGroup {
            get {
                return ResourceManager.GetString("C74___104123___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104124___MainGroup {
            get {
                return ResourceManager.GetString("C74___104124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104124___Name {
            get {
                return ResourceManager.GetString("C74___104124___Name", resourceCulture);
            }
        }
        
        internal static string C74___104124___SubGroup {
            get {
                return ResourceManager.GetString("C74___104124___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104125___MainGroup {
            get {
                return ResourceManager.GetString("C74___104125___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104125___Name {
            get {
                return ResourceManager.GetString("C74___104125___Name", resourceCulture);
            }
        }
        
        internal static string C74___104125___SubGroup {
            get {
                return ResourceManager.GetString("C74___104125___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104126___MainGroup {
            get {
                return ResourceManager.GetString("C74___104126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104126___Name {
            get {
                return ResourceManager.GetString("C74___104126___Name", resourceCulture);
            }
        }
        
        internal static string C74___104126___SubGroup {
            get {
                return ResourceManager.GetString("C74___104126___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104127___MainGroup {
            get {
                return ResourceManager.GetString("C74___104127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104127___Name {
            get {
                return ResourceManager.GetString("C74___104127___Name", resourceCulture);
            }
        }
        
        internal static string C74___104127___SubGroup {
            get {
                return ResourceManager.GetString("C74___104127___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104128___MainGroup {
            get {
                return ResourceManager.GetString("C74___104128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104128___Name {
            get {
                return ResourceManager.GetString("C74___104128___Name", resourceCulture);
            }
        }
        
        internal static string C74___104128___SubGroup {
            get {
                return ResourceManager.GetString("C74___104128___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104129___MainGroup {
            get {
                return ResourceManager.GetString("C74___104129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104129___Name {
            get {
                return ResourceManager.GetString("C74___104129___Name", resourceCulture);
            }
        }
        
        internal static string C74___104129___SubGroup {
            get {
                return ResourceManager.GetString("C74___104129___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104130___MainGroup {
            get {
                return ResourceManager.GetString("C74___104130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104130___Name {
            get {
                return ResourceManager.GetString("C74___104130___Name", resourceCulture);
            }
        }
        
        internal static string C74___104130___SubGroup {
            get {
                return ResourceManager.GetString("C74___104130___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104131___MainGroup {
            get {
                return ResourceManager.GetString("C74___104131___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104131___Name {
            get {
                return ResourceManager.GetString("C74___104131___Name", resourceCulture);
            }
        }
        
        internal static string C74___104131___SubGroup {
            get {
                return ResourceManager.GetString("C74___104131___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104132___MainGroup {
            get {
                return ResourceManager.GetString("C74___104132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104132___Name {
            get {
                return ResourceManager.GetString("C74___104132___Name", resourceCulture);
            }
        }
        
        internal static string C74___104132___SubGroup {
            get {
                return ResourceManager.GetString("C74___104132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104133___MainGroup {
            get {
                return ResourceManager.GetString("C74___104133___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104133___Name {
            get {
                return ResourceManager.GetString("C74___104133___Name", resourceCulture);
            }
        }
        
        internal static string C74___104133___SubGroup {
            get {
                return ResourceManager.GetString("C74___104133___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104134___MainGroup {
            get {
                return ResourceManager.GetString("C74___104134___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104134___Name {
            get {
                return ResourceManager.GetString("C74___104134___Name", resourceCulture);
            }
        }
        
        internal static string C74___104134___SubGroup {
            get {
                return ResourceManager.GetString("C74___104134___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104135___MainGroup {
            get {
                return ResourceManager.GetString("C74___104135___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104135___Name {
            get {
                return ResourceManager.GetString("C74___104135___Name", resourceCulture);
            }
        }
        
        internal static string C74___104135___SubGroup {
            get {
                return ResourceManager.GetString("C74___104135___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104136___MainGroup {
            get {
                return ResourceManager.GetString("C74___104136___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104136___Name {
            get {
                return ResourceManager.GetString("C74___104136___Name", resourceCulture);
            }
        }
        
        internal static string C74___104136___SubGroup {
            get {
                return ResourceManager.GetString("C74___104136___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104137___MainGroup {
            get {
                return ResourceManager.GetString("C74___104137___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104137___Name {
            get {
                return ResourceManager.GetString("C74___104137___Name", resourceCulture);
            }
        }
        
        internal static string C74___104137___SubGroup {
            get {
                return ResourceManager.GetString("C74___104137___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104138___MainGroup {
            get {
                return ResourceManager.GetString("C74___104138___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104138___Name {
            get {
                return ResourceManager.GetString("C74___104138___Name", resourceCulture);
            }
        }
        
        internal static string C74___104138___SubGroup {
            get {
                return ResourceManager.GetString("C74___104138___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104139___MainGroup {
            get {
                return ResourceManager.GetString("C74___104139___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104139___Name {
            get {
                return ResourceManager.GetString("C74___104139___Name", resourceCulture);
            }
        }
        
        internal static string C74___104139___SubGroup {
            get {
                return ResourceManager.GetString("C74___104139___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104140___MainGroup {
            get {
                return ResourceManager.GetString("C74___104140___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104140___Name {
            get {
                return ResourceManager.GetString("C74___104140___Name", resourceCulture);
            }
        }
        
        internal static string C74___104140___SubGroup {
            get {
                return ResourceManager.GetString("C74___104140___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104141___MainGroup {
            get {
                return ResourceManager.GetString("C74___104141___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104141___Name {
            get {
                return ResourceManager.GetString("C74___104141___Name", resourceCulture);
            }
        }
        
        internal static string C74___104141___SubGroup {
            get {
                return ResourceManager.GetString("C74___104141___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104142___MainGroup {
            get {
                return ResourceManager.GetString("C74___104142___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104142___Name {
            get {
                return ResourceManager.GetString("C74___104142___Name", resourceCulture);
            }
        }
        
        internal static string C74___104142___SubGroup {
            get {
                return ResourceManager.GetString("C74___104142___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104143___MainGroup {
            get {
                return ResourceManager.GetString("C74___104143___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104143___Name {
            get {
                return ResourceManager.GetString("C74___104143___Name", resourceCulture);
            }
        }
        
        internal static string C74___104143___SubGroup {
            get {
                return ResourceManager.GetString("C74___104143___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104144___MainGroup {
            get {
                return ResourceManager.GetString("C74___104144___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104144___Name {
            get {
                return ResourceManager.GetString("C74___104144___Name", resourceCulture);
            }
        }
        
        internal static string C74___104144___SubGroup {
            get {
                return ResourceManager.GetString("C74___104144___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104145___MainGroup {
            get {
                return ResourceManager.GetString("C74___104145___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104145___Name {
            get {
                return ResourceManager.GetString("C74___104145___Name", resourceCulture);
            }
        }
        
        internal static string C74___104145___SubGroup {
            get {
                return ResourceManager.GetString("C74___104145___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104146___MainGroup {
            get {
                return ResourceManager.GetString("C74___104146___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104146___Name {
            get {
                return ResourceManager.GetString("C74___104146___Name", resourceCulture);
            }
        }
        
        internal static string C74___104146___SubGroup {
            get {
                return ResourceManager.GetString("C74___104146___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104147___MainGroup {
            get {
                return ResourceManager.GetString("C74___104147___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104147___Name {
            get {
                return ResourceManager.GetString("C74___104147___Name", resourceCulture);
            }
        }
        
        internal static string C74___104147___SubGroup {
            get {
                return ResourceManager.GetString("C74___104147___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104148___MainGroup {
            get {
                return ResourceManager.GetString("C74___104148___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104148___Name {
            get {
                return ResourceManager.GetString("C74___104148___Name", resourceCulture);
            }
        }
        
        internal static string C74___104148___SubGroup {
            get {
                return ResourceManager.GetString("C74___104148___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104149___MainGroup {
            get {
                return ResourceManager.GetString("C74___104149___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104149___Name {
            get {
                return ResourceManager.GetString("C74___104149___Name", resourceCulture);
            }
        }
        
        internal static string C74___104149___SubGroup {
            get {
                return ResourceManager.GetString("C74___104149___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104150___MainGroup {
            get {
                return ResourceManager.GetString("C74___104150___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104150___Name {
            get {
                return ResourceManager.GetString("C74___104150___Name", resourceCulture);
            }
        }
        
        internal static string C74___104150___SubGroup {
            get {
                return ResourceManager.GetString("C74___104150___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104151___MainGroup {
            get {
                return ResourceManager.GetString("C74___104151___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104151___Name {
            get {
                return ResourceManager.GetString("C74___104151___Name", resourceCulture);
            }
        }
        
        internal static string C74___104151___SubGroup {
            get {
                return ResourceManager.GetString("C74___104151___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104152___MainGroup {
            get {
                return ResourceManager.GetString("C74___104152___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104152___Name {
            get {
                return ResourceManager.GetString("C74___104152___Name", resourceCulture);
            }
        }
        
        internal static string C74___104152___SubGroup {
            get {
                return ResourceManager.GetString("C74___104152___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104153___MainGroup {
            get {
                return ResourceManager.GetString("C74___104153___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104153___Name {
            get {
                return ResourceManager.GetString("C74___104153___Name", resourceCulture);
            }
        }
        
        internal static string C74___104153___SubGroup {
            get {
                return ResourceManager.GetString("C74___104153___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104154___MainGroup {
            get {
                return ResourceManager.GetString("C74___104154___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104154___Name {
            get {
                return ResourceManager.GetString("C74___104154___Name", resourceCulture);
            }
        }
        
        internal static string C74___104154___SubGroup {
            get {
                return ResourceManager.GetString("C74___104154___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104155___MainGroup {
            get {
                return ResourceManager.GetString("C74___104155___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104155___Name {
            get {
                return ResourceManager.GetString("C74___104155___Name", resourceCulture);
            }
        }
        
        internal static string C74___104155___SubGroup {
            get {
                return ResourceManager.GetString("C74___104155___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104156___MainGroup {
            get {
                return ResourceManager.GetString("C74___104156___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104156___Name {
            get {
                return ResourceManager.GetString("C74___104156___Name", resourceCulture);
            }
        }
        
        internal static string C74___104156___SubGroup {
            get {
                return ResourceManager.GetString("C74___104156___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104157___MainGroup {
            get {
                return ResourceManager.GetString("C74___104157___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104157___Name {
            get {
                return ResourceManager.GetString("C74___104157___Name", resourceCulture);
            }
        }
        
        internal static string C74___104157___SubGroup {
            get {
                return ResourceManager.GetString("C74___104157___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104158___MainGroup {
            get {
                return ResourceManager.GetString("C74___104158___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104158___Name {
            get {
                return ResourceManager.GetString("C74___104158___Name", resourceCulture);
            }
        }
        
        internal static string C74___104158___SubGroup {
            get {
                return ResourceManager.GetString("C74___104158___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104159___MainGroup {
            get {
                return ResourceManager.GetString("C74___104159___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104159___Name {
            get {
                return ResourceManager.GetString("C74___104159___Name", resourceCulture);
            }
        }
        
        internal static string C74___104159___SubGroup {
            get {
                return ResourceManager.GetString("C74___104159___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104160___MainGroup {
            get {
                return ResourceManager.GetString("C74___104160___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104160___Name {
            get {
                return ResourceManager.GetString("C74___104160___Name", resourceCulture);
            }
        }
        
        internal static string C74___104160___SubGroup {
            get {
                return ResourceManager.GetString("C74___104160___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104161___MainGroup {
            get {
                return ResourceManager.GetString("C74___104161___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104161___Name {
            get {
                return ResourceManager.GetString("C74___104161___Name", resourceCulture);
            }
        }
        
        internal static string C74___104161___SubGroup {
            get {
                return ResourceManager.GetString("C74___104161___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104162___MainGroup {
            get {
                return ResourceManager.GetString("C74___104162___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104162___Name {
            get {
                return ResourceManager.GetString("C74___104162___Name", resourceCulture);
            }
        }
        
        internal static string C74___104162___SubGroup {
            get {
                return ResourceManager.GetString("C74___104162___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104163___MainGroup {
            get {
                return ResourceManager.GetString("C74___104163___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104163___Name {
            get {
                return ResourceManager.GetString("C74___104163___Name", resourceCulture);
            }
        }
        
        internal static string C74___104163___SubGroup {
            get {
                return ResourceManager.GetString("C74___104163___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104164___MainGroup {
            get {
                return ResourceManager.GetString("C74___104164___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104164___Name {
            get {
                return ResourceManager.GetString("C74___104164___Name", resourceCulture);
            }
        }
        
        internal static string C74___104164___SubGroup {
            get {
                return ResourceManager.GetString("C74___104164___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104165___MainGroup {
            get {
                return ResourceManager.GetString("C74___104165___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104165___Name {
            get {
                return ResourceManager.GetString("C74___104165___Name", resourceCulture);
            }
        }
        
        internal static string C74___104165___SubGroup {
            get {
                return ResourceManager.GetString("C74___104165___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104166___MainGroup {
            get {
                return ResourceManager.GetString("C74___104166___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104166___Name {
            get {
                return ResourceManager.GetString("C74___104166___Name", resourceCulture);
            }
        }
        
        internal static string C74___104166___SubGroup {
            get {
                return ResourceManager.GetString("C74___104166___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104167___MainGroup {
            get {
                return ResourceManager.GetString("C74___104167___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104167___Name {
            get {
                return ResourceManager.GetString("C74___104167___Name", resourceCulture);
            }
        }
        
        internal static string C74___104167___SubGroup {
            get {
                return ResourceManager.GetString("C74___104167___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104168___MainGroup {
            get {
                return ResourceManager.GetString("C74___104168___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104168___Name {
            get {
                return ResourceManager.GetString("C74___104168___Name", resourceCulture);
            }
        }
        
        internal static string C74___104168___SubGroup {
            get {
                return ResourceManager.GetString("C74___104168___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104169___MainGroup {
            get {
                return ResourceManager.GetString("C74___104169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104169___Name {
            get {
                return ResourceManager.GetString("C74___104169___Name", resourceCulture);
            }
        }
        
        internal static string C74___104169___SubGroup {
            get {
                return ResourceManager.GetString("C74___104169___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104170___MainGroup {
            get {
                return ResourceManager.GetString("C74___104170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104170___Name {
            get {
                return ResourceManager.GetString("C74___104170___Name", resourceCulture);
            }
        }
        
        internal static string C74___104170___SubGroup {
            get {
                return ResourceManager.GetString("C74___104170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104171___MainGroup {
            get {
                return ResourceManager.GetString("C74___104171___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104171___Name {
            get {
                return ResourceManager.GetString("C74___104171___Name", resourceCulture);
            }
        }
        
        internal static string C74___104171___SubGroup {
            get {
                return ResourceManager.GetString("C74___104171___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104172___MainGroup {
            get {
                return ResourceManager.GetString("C74___104172___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104172___Name {
            get {
                return ResourceManager.GetString("C74___104172___Name", resourceCulture);
            }
        }
        
        internal static string C74___104172___SubGroup {
            get {
                return ResourceManager.GetString("C74___104172___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104173___MainGroup {
            get {
                return ResourceManager.GetString("C74___104173___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104173___Name {
            get {
                return ResourceManager.GetString("C74___104173___Name", resourceCulture);
            }
        }
        
        internal static string C74___104173___SubGroup {
            get {
                return ResourceManager.GetString("C74___104173___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104174___MainGroup {
            get {
                return ResourceManager.GetString("C74___104174___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104174___Name {
            get {
                return ResourceManager.GetString("C74___104174___Name", resourceCulture);
            }
        }
        
        internal static string C74___104174___SubGroup {
            get {
                return ResourceManager.GetString("C74___104174___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104175___MainGroup {
            get {
                return ResourceManager.GetString("C74___104175___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104175___Name {
            get {
                return ResourceManager.GetString("C74___104175___Name", resourceCulture);
            }
        }
        
        internal static string C74___104175___SubGroup {
            get {
                return ResourceManager.GetString("C74___104175___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104176___MainGroup {
            get {
                return ResourceManager.GetString("C74___104176___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104176___Name {
            get {
                return ResourceManager.GetString("C74___104176___Name", resourceCulture);
            }
        }
        
        internal static string C74___104176___SubGroup {
            get {
                return ResourceManager.GetString("C74___104176___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___104177___MainGroup {
            get {
                return ResourceManager.GetString("C74___104177___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___104177___Name {
            get {
                return ResourceManager.GetString("C74___104177___Name", resourceCulture);
            }
        }
        
        internal static string C74___104177___SubGroup {
            get {
                return ResourceManager.GetString("C74___104177___SubGroup", resourceCulture);
            }
        }
    }
}
