namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C25___108118___SubGroup {
            get {
                return ResourceManager.GetString("C25___108118___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108119___MainGroup {
            get {
                return ResourceManager.GetString("C25___108119___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108119___Name {
            get {
                return ResourceManager.GetString("C25___108119___Name", resourceCulture);
            }
        }

        internal static string C25___108119___SubGroup {
            get {
                return ResourceManager.GetString("C25___108119___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108120___MainGroup {
            get {
                return ResourceManager.GetString("C25___108120___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108120___Name {
            get {
                return ResourceManager.GetString("C25___108120___Name", resourceCulture);
            }
        }

        internal static string C25___108120___SubGroup {
            get {
                return ResourceManager.GetString("C25___108120___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108121___MainGroup {
            get {
                return ResourceManager.GetString("C25___108121___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108121___Name {
            get {
                return ResourceManager.GetString("C25___108121___Name", resourceCulture);
            }
        }

        internal static string C25___108121___SubGroup {
            get {
                return ResourceManager.GetString("C25___108121___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108122___MainGroup {
            get {
                return ResourceManager.GetString("C25___108122___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108122___Name {
            get {
                return ResourceManager.GetString("C25___108122___Name", resourceCulture);
            }
        }

        internal static string C25___108122___SubGroup {
            get {
                return ResourceManager.GetString("C25___108122___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108123___MainGroup {
            get {
                return ResourceManager.GetString("C25___108123___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108123___Name {
            get {
                return ResourceManager.GetString("C25___108123___Name", resourceCulture);
            }
        }

        internal static string C25___108123___SubGroup {
            get {
                return ResourceManager.GetString("C25___108123___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108124___MainGroup {
            get {
                return ResourceManager.GetString("C25___108124___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108124___Name {
            get {
                return ResourceManager.GetString("C25___108124___Name", resourceCulture);
            }
        }

        internal static string C25___108124___SubGroup {
            get {
                return ResourceManager.GetString("C25___108124___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108125___MainGroup {
            get {
                return ResourceManager.GetString("C25___108125___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108125___Name {
            get {
                return ResourceManager.GetString("C25___108125___Name", resourceCulture);
            }
        }

        internal static string C25___108125___SubGroup {
            get {
                return ResourceManager.GetString("C25___108125___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108126___MainGroup {
            get {
                return ResourceManager.GetString("C25___108126___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108126___Name {
            get {
                return ResourceManager.GetString("C25___108126___Name", resourceCulture);
            }
        }

        internal static string C25___108126___SubGroup {
            get {
                return ResourceManager.GetString("C25___108126___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108127___MainGroup {
            get {
                return ResourceManager.GetString("C25___108127___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108127___Name {
            get {
                return ResourceManager.GetString("C25___108127___Name", resourceCulture);
            }
        }

        internal static string C25___108127___SubGroup {
            get {
                return ResourceManager.GetString("C25___108127___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108128___MainGroup {
            get {
                return ResourceManager.GetString("C25___108128___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108128___Name {
            get {
                return ResourceManager.GetString("C25___108128___Name", resourceCulture);
            }
        }

        internal static string C25___108128___SubGroup {
            get {
                return ResourceManager.GetString("C25___108128___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108129___MainGroup {
            get {
                return ResourceManager.GetString("C25___108129___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108129___Name {
            get {
                return ResourceManager.GetString("C25___108129___Name", resourceCulture);
            }
        }

        internal static string C25___108129___SubGroup {
            get {
                return ResourceManager.GetString("C25___108129___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108130___MainGroup {
            get {
                return ResourceManager.GetString("C25___108130___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108130___Name {
            get {
                return ResourceManager.GetString("C25___108130___Name", resourceCulture);
            }
        }

        internal static string C25___108130___SubGroup {
            get {
                return ResourceManager.GetString("C25___108130___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108131___MainGroup {
            get {
                return ResourceManager.GetString("C25___108131___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108131___Name {
            get {
                return ResourceManager.GetString("C25___108131___Name", resourceCulture);
            }
        }

        internal static string C25___108131___SubGroup {
            get {
                return ResourceManager.GetString("C25___108131___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108132___MainGroup {
            get {
                return ResourceManager.GetString("C25___108132___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108132___Name {
            get {
                return ResourceManager.GetString("C25___108132___Name", resourceCulture);
            }
        }

        internal static string C25___108132___SubGroup {
            get {
                return ResourceManager.GetString("C25___108132___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108133___MainGroup {
            get {
                return ResourceManager.GetString("C25___108133___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108133___Name {
            get {
                return ResourceManager.GetString("C25___108133___Name", resourceCulture);
            }
        }

        internal static string C25___108133___SubGroup {
            get {
                return ResourceManager.GetString("C25___108133___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108134___MainGroup {
            get {
                return ResourceManager.GetString("C25___108134___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108134___Name {
            get {
                return ResourceManager.GetString("C25___108134___Name", resourceCulture);
            }
        }

        internal static string C25___108134___SubGroup {
            get {
                return ResourceManager.GetString("C25___108134___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108135___MainGroup {
            get {
                return ResourceManager.GetString("C25___108135___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108135___Name {
            get {
                return ResourceManager.GetString("C25___108135___Name", resourceCulture);
            }
        }

        internal static string C25___108135___SubGroup {
            get {
                return ResourceManager.GetString("C25___108135___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108136___MainGroup {
            get {
                return ResourceManager.GetString("C25___108136___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108136___Name {
            get {
                return ResourceManager.GetString("C25___108136___Name", resourceCulture);
            }
        }

        internal static string C25___108136___SubGroup {
            get {
                return ResourceManager.GetString("C25___108136___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108137___MainGroup {
            get {
                return ResourceManager.GetString("C25___108137___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108137___Name {
            get {
                return ResourceManager.GetString("C25___108137___Name", resourceCulture);
            }
        }

        internal static string C25___108137___SubGroup {
            get {
                return ResourceManager.GetString("C25___108137___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108138___MainGroup {
            get {
                return ResourceManager.GetString("C25___108138___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108138___Name {
            get {
                return ResourceManager.GetString("C25___108138___Name", resourceCulture);
            }
        }

        internal static string C25___108138___SubGroup {
            get {
                return ResourceManager.GetString("C25___108138___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108139___MainGroup {
            get {
                return ResourceManager.GetString("C25___108139___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108139___Name {
            get {
                return ResourceManager.GetString("C25___108139___Name", resourceCulture);
            }
        }

        internal static string C25___108139___SubGroup {
            get {
                return ResourceManager.GetString("C25___108139___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108140___MainGroup {
            get {
                return ResourceManager.GetString("C25___108140___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108140___Name {
            get {
                return ResourceManager.GetString("C25___108140___Name", resourceCulture);
            }
        }

        internal static string C25___108140___SubGroup {
            get {
                return ResourceManager.GetString("C25___108140___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108141___MainGroup {
            get {
                return ResourceManager.GetString("C25___108141___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108141___Name {
            get {
                return ResourceManager.GetString("C25___108141___Name", resourceCulture);
            }
        }

        internal static string C25___108141___SubGroup {
            get {
                return ResourceManager.GetString("C25___108141___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108142___MainGroup {
            get {
                return ResourceManager.GetString("C25___108142___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108142___Name {
            get {
                return ResourceManager.GetString("C25___108142___Name", resourceCulture);
            }
        }

        internal static string C25___108142___SubGroup {
            get {
                return ResourceManager.GetString("C25___108142___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108143___MainGroup {
            get {
                return ResourceManager.GetString("C25___108143___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108143___Name {
            get {
                return ResourceManager.GetString("C25___108143___Name", resourceCulture);
            }
        }

        internal static string C25___108143___SubGroup {
            get {
                return ResourceManager.GetString("C25___108143___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108144___MainGroup {
            get {
                return ResourceManager.GetString("C25___108144___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108144___Name {
            get {
                return ResourceManager.GetString("C25___108144___Name", resourceCulture);
            }
        }

        internal static string C25___108144___SubGroup {
            get {
                return ResourceManager.GetString("C25___108144___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108145___MainGroup {
            get {
                return ResourceManager.GetString("C25___108145___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108145___Name {
            get {
                return ResourceManager.GetString("C25___108145___Name", resourceCulture);
            }
        }

        internal static string C25___108145___SubGroup {
            get {
                return ResourceManager.GetString("C25___108145___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108146___MainGroup {
            get {
                return ResourceManager.GetString("C25___108146___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108146___Name {
            get {
                return ResourceManager.GetString("C25___108146___Name", resourceCulture);
            }
        }

        internal static string C25___108146___SubGroup {
            get {
                return ResourceManager.GetString("C25___108146___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108147___MainGroup {
            get {
                return ResourceManager.GetString("C25___108147___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108147___Name {
            get {
                return ResourceManager.GetString("C25___108147___Name", resourceCulture);
            }
        }

        internal static string C25___108147___SubGroup {
            get {
                return ResourceManager.GetString("C25___108147___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108148___MainGroup {
            get {
                return ResourceManager.GetString("C25___108148___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108148___Name {
            get {
                return ResourceManager.GetString("C25___108148___Name", resourceCulture);
            }
        }

        internal static string C25___108148___SubGroup {
            get {
                return ResourceManager.GetString("C25___108148___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108149___MainGroup {
            get {
                return ResourceManager.GetString("C25___108149___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108149___Name {
            get {
                return ResourceManager.GetString("C25___108149___Name", resourceCulture);
            }
        }

        internal static string C25___108149___SubGroup {
            get {
                return ResourceManager.GetString("C25___108149___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108150___MainGroup {
            get {
                return ResourceManager.GetString("C25___108150___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108150___Name {
            get {
                return ResourceManager.GetString("C25___108150___Name", resourceCulture);
            }
        }

        internal static string C25___108150___SubGroup {
            get {
                return ResourceManager.GetString("C25___108150___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108151___MainGroup {
            get {
                return ResourceManager.GetString("C25___108151___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108151___Name {
            get {
                return ResourceManager.GetString("C25___108151___Name", resourceCulture);
            }
        }

        internal static string C25___108151___SubGroup {
            get {
                return ResourceManager.GetString("C25___108151___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108152___MainGroup {
            get {
                return ResourceManager.GetString("C25___108152___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108152___Name {
            get {
                return ResourceManager.GetString("C25___108152___Name", resourceCulture);
            }
        }

        internal static string C25___108152___SubGroup {
            get {
                return ResourceManager.GetString("C25___108152___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108153___MainGroup {
            get {
                return ResourceManager.GetString("C25___108153___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108153___Name {
            get {
                return ResourceManager.GetString("C25___108153___Name", resourceCulture);
            }
        }

        internal static string C25___108153___SubGroup {
            get {
                return ResourceManager.GetString("C25___108153___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108154___MainGroup {
            get {
                return ResourceManager.GetString("C25___108154___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108154___Name {
            get {
                return ResourceManager.GetString("C25___108154___Name", resourceCulture);
            }
        }

        internal static string C25___108154___SubGroup {
            get {
                return ResourceManager.GetString("C25___108154___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108155___MainGroup {
            get {
                return ResourceManager.GetString("C25___108155___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108155___Name {
            get {
                return ResourceManager.GetString("C25___108155___Name", resourceCulture);
            }
        }

        internal static string C25___108155___SubGroup {
            get {
                return ResourceManager.GetString("C25___108155___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108156___MainGroup {
            get {
                return ResourceManager.GetString("C25___108156___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108156___Name {
            get {
                return ResourceManager.GetString("C25___108156___Name", resourceCulture);
            }
        }

        internal static string C25___108156___SubGroup {
            get {
                return ResourceManager.GetString("C25___108156___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108157___MainGroup {
            get {
                return ResourceManager.GetString("C25___108157___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108157___Name {
            get {
                return ResourceManager.GetString("C25___108157___Name", resourceCulture);
            }
        }

        internal static string C25___108157___SubGroup {
            get {
                return ResourceManager.GetString("C25___108157___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108158___MainGroup {
            get {
                return ResourceManager.GetString("C25___108158___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108158___Name {
            get {
                return ResourceManager.GetString("C25___108158___Name", resourceCulture);
            }
        }

        internal static string C25___108158___SubGroup {
            get {
                return ResourceManager.GetString("C25___108158___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108159___MainGroup {
            get {
                return ResourceManager.GetString("C25___108159___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108159___Name {
            get {
                return ResourceManager.GetString("C25___108159___Name", resourceCulture);
            }
        }

        internal static string C25___108159___SubGroup {
            get {
                return ResourceManager.GetString("C25___108159___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108160___MainGroup {
            get {
                return ResourceManager.GetString("C25___108160___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108160___Name {
            get {
                return ResourceManager.GetString("C25___108160___Name", resourceCulture);
            }
        }

        internal static string C25___108160___SubGroup {
            get {
                return ResourceManager.GetString("C25___108160___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108161___MainGroup {
            get {
                return ResourceManager.GetString("C25___108161___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108161___Name {
            get {
                return ResourceManager.GetString("C25___108161___Name", resourceCulture);
            }
        }

        internal static string C25___108161___SubGroup {
            get {
                return ResourceManager.GetString("C25___108161___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108162___MainGroup {
            get {
                return ResourceManager.GetString("C25___108162___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108162___Name {
            get {
                return ResourceManager.GetString("C25___108162___Name", resourceCulture);
            }
        }

        internal static string C25___108162___SubGroup {
            get {
                return ResourceManager.GetString("C25___108162___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108163___MainGroup {
            get {
                return ResourceManager.GetString("C25___108163___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108163___Name {
            get {
                return ResourceManager.GetString("C25___108163___Name", resourceCulture);
            }
        }

        internal static string C25___108163___SubGroup {
            get {
                return ResourceManager.GetString("C25___108163___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108164___MainGroup {
            get {
                return ResourceManager.GetString("C25___108164___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108164___Name {
            get {
                return ResourceManager.GetString("C25___108164___Name", resourceCulture);
            }
        }

        internal static string C25___108164___SubGroup {
            get {
                return ResourceManager.GetString("C25___108164___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108165___MainGroup {
            get {
                return ResourceManager.GetString("C25___108165___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108165___Name {
            get {
                return ResourceManager.GetString("C25___108165___Name", resourceCulture);
            }
        }

        internal static string C25___108165___SubGroup {
            get {
                return ResourceManager.GetString("C25___108165___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108166___MainGroup {
            get {
                return ResourceManager.GetString("C25___108166___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108166___Name {
            get {
                return ResourceManager.GetString("C25___108166___Name", resourceCulture);
            }
        }

        internal static string C25___108166___SubGroup {
            get {
                return ResourceManager.GetString("C25___108166___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108167___MainGroup {
            get {
                return ResourceManager.GetString("C25___108167___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108167___Name {
            get {
                return ResourceManager.GetString("C25___108167___Name", resourceCulture);
            }
        }

        internal static string C25___108167___SubGroup {
            get {
                return ResourceManager.GetString("C25___108167___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108168___MainGroup {
            get {
                return ResourceManager.GetString("C25___108168___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108168___Name {
            get {
                return ResourceManager.GetString("C25___108168___Name", resourceCulture);
            }
        }

        internal static string C25___108168___SubGroup {
            get {
                return ResourceManager.GetString("C25___108168___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108169___MainGroup {
            get {
                return ResourceManager.GetString("C25___108169___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108169___Name {
            get {
                return ResourceManager.GetString("C25___108169___Name", resourceCulture);
            }
        }

        internal static string C25___108169___SubGroup {
            get {
                return ResourceManager.GetString("C25___108169___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108170___MainGroup {
            get {
                return ResourceManager.GetString("C25___108170___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108170___Name {
            get {
                return ResourceManager.GetString("C25___108170___Name", resourceCulture);
            }
        }

        internal static string C25___108170___SubGroup {
            get {
                return ResourceManager.GetString("C25___108170___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108171___MainGroup {
            get {
                return ResourceManager.GetString("C25___108171___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108171___Name {
            get {
                return ResourceManager.GetString("C25___108171___Name", resourceCulture);
            }
        }

        internal static string C25___108171___SubGroup {
            get {
                return ResourceManager.GetString("C25___108171___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108172___MainGroup {
            get {
                return ResourceManager.GetString("C25___108172___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108172___Name {
            get {
                return ResourceManager.GetString("C25___108172___Name", resourceCulture);
            }
        }

        internal static string C25___108172___SubGroup {
            get {
                return ResourceManager.GetString("C25___108172___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108173___MainGroup {
            get {
                return ResourceManager.GetString("C25___108173___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108173___Name {
            get {
                return ResourceManager.GetString("C25___108173___Name", resourceCulture);
            }
        }

        internal static string C25___108173___SubGroup {
            get {
                return ResourceManager.GetString("C25___108173___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108174___MainGroup {
            get {
                return ResourceManager.GetString("C25___108174___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108174___Name {
            get {
                return ResourceManager.GetString("C25___108174___Name", resourceCulture);
            }
        }

        internal static string C25___108174___SubGroup {
            get {
                return ResourceManager.GetString("C25___108174___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108175___MainGroup {
            get {
                return ResourceManager.GetString("C25___108175___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108175___Name {
            get {
                return ResourceManager.GetString("C25___108175___Name", resourceCulture);
            }
        }

        internal static string C25___108175___SubGroup {
            get {
                return ResourceManager.GetString("C25___108175___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108176___MainGroup {
            get {
                return ResourceManager.GetString("C25___108176___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108176___Name {
            get {
                return ResourceManager.GetString("C25___108176___Name", resourceCulture);
            }
        }

        internal static string C25___108176___SubGroup {
            get {
                return ResourceManager.GetString("C25___108176___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108177___MainGroup {
            get {
                return ResourceManager.GetString("C25___108177___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108177___Name {
            get {
                return ResourceManager.GetString("C25___108177___Name", resourceCulture);
            }
        }

        internal static string C25___108177___SubGroup {
            get {
                return ResourceManager.GetString("C25___108177___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108178___MainGroup {
            get {
                return ResourceManager.GetString("C25___108178___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108178___Name {
            get {
                return ResourceManager.GetString("C25___108178___Name", resourceCulture);
            }
        }

        internal static string C25___108178___SubGroup {
            get {
                return ResourceManager.GetString("C25___108178___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108179___MainGroup {
            get {
                return ResourceManager.GetString("C25___108179___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108179___Name {
            get {
                return ResourceManager.GetString("C25___108179___Name", resourceCulture);
            }
        }

        internal static string C25___108179___SubGroup {
            get {
                return ResourceManager.GetString("C25___108179___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108180___MainGroup {
            get {
                return ResourceManager.GetString("C25___108180___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108180___Name {
            get {
                return ResourceManager.GetString("C25___108180___Name", resourceCulture);
            }
        }

        internal static string C25___108180___SubGroup {
            get {
                return ResourceManager.GetString("C25___108180___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108181___MainGroup {
            get {
                return ResourceManager.GetString("C25___108181___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108181___Name {
            get {
                return ResourceManager.GetString("C25___108181___Name", resourceCulture);
            }
        }

        internal static string C25___108181___SubGroup {
            get {
                return ResourceManager.GetString("C25___108181___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108182___MainGroup {
            get {
                return ResourceManager.GetString("C25___108182___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108182___Name {
            get {
                return ResourceManager.GetString("C25___108182___Name", resourceCulture);
            }
        }

        internal static string C25___108182___SubGroup {
            get {
                return ResourceManager.GetString("C25___108182___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108183___MainGroup {
            get {
                return ResourceManager.GetString("C25___108183___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108183___Name {
            get {
                return ResourceManager.GetString("C25___108183___Name", resourceCulture);
            }
        }

        internal static string C25___108183___SubGroup {
            get {
                return ResourceManager.GetString("C25___108183___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108184___MainGroup {
            get {
                return ResourceManager.GetString("C25___108184___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108184___Name {
            get {
                return ResourceManager.GetString("C25___108184___Name", resourceCulture);
            }
        }

        internal static string C25___108184___SubGroup {
            get {
                return ResourceManager.GetString("C25___108184___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108185___MainGroup {
            get {
                return ResourceManager.GetString("C25___108185___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108185___Name {
            get {
                return ResourceManager.GetString("C25___108185___Name", resourceCulture);
            }
        }

        internal static string C25___108185___SubGroup {
            get {
                return ResourceManager.GetString("C25___108185___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108186___MainGroup {
            get {
                return ResourceManager.GetString("C25___108186___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108186___Name {
            get {
                return ResourceManager.GetString("C25___108186___Name", resourceCulture);
            }
        }

        internal static string C25___108186___SubGroup {
            get {
                return ResourceManager.GetString("C25___108186___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108187___MainGroup {
            get {
                return ResourceManager.GetString("C25___108187___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108187___Name {
            get {
                return ResourceManager.GetString("C25___108187___Name", resourceCulture);
            }
        }

        internal static string C25___108187___SubGroup {
            get {
                return ResourceManager.GetString("C25___108187___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108188___MainGroup {
            get {
                return ResourceManager.GetString("C25___108188___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108188___Name {
            get {
                return ResourceManager.GetString("C25___108188___Name", resourceCulture);
            }
        }

        internal static string C25___108188___SubGroup {
            get {
                return ResourceManager.GetString("C25___108188___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108189___MainGroup {
            get {
                return ResourceManager.GetString("C25___108189___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108189___Name {
            get {
                return ResourceManager.GetString("C25___108189___Name", resourceCulture);
            }
        }

        internal static string C25___108189___SubGroup {
            get {
                return ResourceManager.GetString("C25___108189___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108190___MainGroup {
            get {
                return ResourceManager.GetString("C25___108190___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108190___Name {
            get {
                return ResourceManager.GetString("C25___108190___Name", resourceCulture);
            }
        }

        internal static string C25___108190___SubGroup {
            get {
                return ResourceManager.GetString("C25___108190___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108191___MainGroup {
            get {
                return ResourceManager.GetString("C25___108191___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108191___Name {
            get {
                return ResourceManager.GetString("C25___108191___Name", resourceCulture);
            }
        }

        internal static string C25___108191___SubGroup {
            get {
                return ResourceManager.GetString("C25___108191___SubGroup", resourceCulture);
            }
        }

        internal static string C25___108192___MainGroup {
            get {
                return ResourceManager.GetString("C25___108192___MainGroup", resourceCulture);
            }
        }

        internal static string C25___108192___Name {
            get {
                return ResourceManager.GetString("C25___108192___Name", resourceCulture);
            }
        }
    }
}
