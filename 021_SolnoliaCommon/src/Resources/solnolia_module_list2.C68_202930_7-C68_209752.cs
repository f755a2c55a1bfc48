namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C68___202930____7___MainGroup {
            get {
                return ResourceManager.GetString("C68___202930____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____7___Name {
            get {
                return ResourceManager.GetString("C68___202930____7___Name", resourceCulture);
            }
        }
        
        internal static string C68___202930____7___SubGroup {
            get {
                return ResourceManager.GetString("C68___202930____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930___MainGroup {
            get {
                return ResourceManager.GetString("C68___202930___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930___Name {
            get {
                return ResourceManager.GetString("C68___202930___Name", resourceCulture);
            }
        }
        
        internal static string C68___202930___SubGroup {
            get {
                return ResourceManager.GetString("C68___202930___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202936______999720373___Description {
            get {
                return ResourceManager.GetString("C68___202936_____-999720373___Description", resourceCulture);
            }
        }
        
        internal static string C68___202936______999720373___MainGroup {
            get {
                return ResourceManager.GetString("C68___202936_____-999720373___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202936______999720373___Name {
            get {
                return ResourceManager.GetString("C68___202936_____-999720373___Name", resourceCulture);
            }
        }
        
        internal static string C68___202936______999720373___SubGroup {
            get {
                return ResourceManager.GetString("C68___202936_____-999720373___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202936___Description {
            get {
                return ResourceManager.GetString("C68___202936___Description", resourceCulture);
            }
        }
        
        internal static string C68___202936___MainGroup {
            get {
                return ResourceManager.GetString("C68___202936___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202936___Name {
            get {
                return ResourceManager.GetString("C68___202936___Name", resourceCulture);
            }
        }
        
        internal static string C68___202936___SubGroup {
            get {
                return ResourceManager.GetString("C68___202936___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202960_____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___202960_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202960_____0___Name {
            get {
                return ResourceManager.GetString("C68___202960_____0___Name", resourceCulture);
            }
        }
        
        internal static string C68___202960_____0___SubGroup {
            get {
                return ResourceManager.GetString("C68___202960_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202960_____1112502132___Description {
            get {
                return ResourceManager.GetString("C68___202960_____1112502132___Description", resourceCulture);
            }
        }
        
        internal static string C68___202960_____1112502132___MainGroup {
            get {
                return ResourceManager.GetString("C68___202960_____1112502132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202960_____1112502132___Name {
            get {
                return ResourceManager.GetString("C68___202960_____1112502132___Name", resourceCulture);
            }
        }
        
        internal static string C68___202960_____1112502132___SubGroup {
            get {
                return ResourceManager.GetString("C68___202960_____1112502132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202960___MainGroup {
            get {
                return ResourceManager.GetString("C68___202960___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202960___Name {
            get {
                return ResourceManager.GetString("C68___202960___Name", resourceCulture);
            }
        }
        
        internal static string C68___202960___SubGroup {
            get {
                return ResourceManager.GetString("C68___202960___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____102___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____102___Name {
            get {
                return ResourceManager.GetString("C68___202961_____102___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____102___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____103___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____103___Name {
            get {
                return ResourceManager.GetString("C68___202961_____103___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____103___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____104___Description {
            get {
                return ResourceManager.GetString("C68___202961_____104___Description", resourceCulture);
            }
        }
        
        internal static string C68___202961_____104___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____104___Name {
            get {
                return ResourceManager.GetString("C68___202961_____104___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____104___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____122___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____122___Name {
            get {
                return ResourceManager.GetString("C68___202961_____122___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____122___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____123___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____123___Name {
            get {
                return ResourceManager.GetString("C68___202961_____123___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____123___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____123___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____160___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____160___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____160___Name {
            get {
                return ResourceManager.GetString("C68___202961_____160___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____160___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____160___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____161___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____161___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____161___Name {
            get {
                return ResourceManager.GetString("C68___202961_____161___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____161___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____161___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____170___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____170___Name {
            get {
                return ResourceManager.GetString("C68___202961_____170___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____170___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____171___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____171___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____171___Name {
            get {
                return ResourceManager.GetString("C68___202961_____171___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____171___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____171___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____301___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____301___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____301___Name {
            get {
                return ResourceManager.GetString("C68___202961_____301___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____301___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____301___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____310___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____310___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____310___Name {
            get {
                return ResourceManager.GetString("C68___202961_____310___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____310___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____310___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____311___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____311___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____311___Name {
            get {
                return ResourceManager.GetString("C68___202961_____311___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____311___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____311___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____312___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____312___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____312___Name {
            get {
                return ResourceManager.GetString("C68___202961_____312___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____312___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____312___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____313___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____313___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____313___Name {
            get {
                return ResourceManager.GetString("C68___202961_____313___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____313___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____330___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____330___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____330___Name {
            get {
                return ResourceManager.GetString("C68___202961_____330___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____330___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____330___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____331___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961_____331___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961_____331___Name {
            get {
                return ResourceManager.GetString("C68___202961_____331___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961_____331___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961_____331___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961___MainGroup {
            get {
                return ResourceManager.GetString("C68___202961___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202961___Name {
            get {
                return ResourceManager.GetString("C68___202961___Name", resourceCulture);
            }
        }
        
        internal static string C68___202961___SubGroup {
            get {
                return ResourceManager.GetString("C68___202961___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202962____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___202962____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202962____0___Name {
            get {
                return ResourceManager.GetString("C68___202962____0___Name", resourceCulture);
            }
        }
        
        internal static string C68___202962____0___SubGroup {
            get {
                return ResourceManager.GetString("C68___202962____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202962____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___202962____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202962____1___Name {
            get {
                return ResourceManager.GetString("C68___202962____1___Name", resourceCulture);
            }
        }
        
        internal static string C68___202962____1___SubGroup {
            get {
                return ResourceManager.GetString("C68___202962____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202962____2___MainGroup {
            get {
                return ResourceManager.GetString("C68___202962____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202962____2___Name {
            get {
                return ResourceManager.GetString("C68___202962____2___Name", resourceCulture);
            }
        }
        
        internal static string C68___202962____2___SubGroup {
            get {
                return ResourceManager.GetString("C68___202962____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202962____3___MainGroup {
            get {
                return ResourceManager.GetString("C68___202962____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202962____3___Name {
            get {
                return ResourceManager.GetString("C68___202962____3___Name", resourceCulture);
            }
        }
        
        internal static string C68___202962____3___SubGroup {
            get {
                return ResourceManager.GetString("C68___202962____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202962____8___MainGroup {
            get {
                return ResourceManager.GetString("C68___202962____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202962____8___Name {
            get {
                return ResourceManager.GetString("C68___202962____8___Name", resourceCulture);
            }
        }
        
        internal static string C68___202962____8___SubGroup {
            get {
                return ResourceManager.GetString("C68___202962____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202962___MainGroup {
            get {
                return ResourceManager.GetString("C68___202962___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202962___Name {
            get {
                return ResourceManager.GetString("C68___202962___Name", resourceCulture);
            }
        }
        
        internal static string C68___202962___SubGroup {
            get {
                return ResourceManager.GetString("C68___202962___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202970_____1112502132___Description {
            get {
                return ResourceManager.GetString("C68___202970_____1112502132___Description", resourceCulture);
            }
        }
        
        internal static string C68___202970_____1112502132___MainGroup {
            get {
                return ResourceManager.GetString("C68___202970_____1112502132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202970_____1112502132___Name {
            get {
                return ResourceManager.GetString("C68___202970_____1112502132___Name", resourceCulture);
            }
        }
        
        internal static string C68___202970_____1112502132___SubGroup {
            get {
                return ResourceManager.GetString("C68___202970_____1112502132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202970___MainGroup {
            get {
                return ResourceManager.GetString("C68___202970___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202970___Name {
            get {
                return ResourceManager.GetString("C68___202970___Name", resourceCulture);
            }
        }
        
        internal static string C68___202970___SubGroup {
            get {
                return ResourceManager.GetString("C68___202970___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202971___MainGroup {
            get {
                return ResourceManager.GetString("C68___202971___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202971___Name {
            get {
                return ResourceManager.GetString("C68___202971___Name", resourceCulture);
            }
        }
        
        internal static string C68___202971___SubGroup {
            get {
                return ResourceManager.GetString("C68___202971___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___209700_____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___209700_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209700_____0___Name {
            get {
                return ResourceManager.GetString("C68___209700_____0___Name", resourceCulture);
            }
        }
        
        internal static string C68___209700_____123___MainGroup {
            get {
                return ResourceManager.GetString("C68___209700_____123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209700_____123___Name {
            get {
                return ResourceManager.GetString("C68___209700_____123___Name", resourceCulture);
            }
        }
        
        internal static string C68___209700_____213___MainGroup {
            get {
                return ResourceManager.GetString("C68___209700_____213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209700_____213___Name {
            get {
                return ResourceManager.GetString("C68___209700_____213___Name", resourceCulture);
            }
        }
        
        internal static string C68___209700___MainGroup {
            get {
                return ResourceManager.GetString("C68___209700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209700___Name {
            get {
                return ResourceManager.GetString("C68___209700___Name", resourceCulture);
            }
        }
        
        internal static string C68___209701___MainGroup {
            get {
                return ResourceManager.GetString("C68___209701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209701___Name {
            get {
                return ResourceManager.GetString("C68___209701___Name", resourceCulture);
            }
        }
        
        internal static string C68___209702___MainGroup {
            get {
                return ResourceManager.GetString("C68___209702___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209702___Name {
            get {
                return ResourceManager.GetString("C68___209702___Name", resourceCulture);
            }
        }
        
        internal static string C68___209703___MainGroup {
            get {
                return ResourceManager.GetString("C68___209703___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209703___Name {
            get {
                return ResourceManager.GetString("C68___209703___Name", resourceCulture);
            }
        }
        
        internal static string C68___209704___MainGroup {
            get {
                return ResourceManager.GetString("C68___209704___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209704___Name {
            get {
                return ResourceManager.GetString("C68___209704___Name", resourceCulture);
            }
        }
        
        internal static string C68___209705___MainGroup {
            get {
                return ResourceManager.GetString("C68___209705___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209705___Name {
            get {
                return ResourceManager.GetString("C68___209705___Name", resourceCulture);
            }
        }
        
        internal static string C68___209706___MainGroup {
            get {
                return ResourceManager.GetString("C68___209706___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209706___Name {
            get {
                return ResourceManager.GetString("C68___209706___Name", resourceCulture);
            }
        }
        
        internal static string C68___209707___MainGroup {
            get {
                return ResourceManager.GetString("C68___209707___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209707___Name {
            get {
                return ResourceManager.GetString("C68___209707___Name", resourceCulture);
            }
        }
        
        internal static string C68___209708___MainGroup {
            get {
                return ResourceManager.GetString("C68___209708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209708___Name {
            get {
                return ResourceManager.GetString("C68___209708___Name", resourceCulture);
            }
        }
        
        internal static string C68___209709___MainGroup {
            get {
                return ResourceManager.GetString("C68___209709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209709___Name {
            get {
                return ResourceManager.GetString("C68___209709___Name", resourceCulture);
            }
        }
        
        internal static string C68___209710___MainGroup {
            get {
                return ResourceManager.GetString("C68___209710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209710___Name {
            get {
                return ResourceManager.GetString("C68___209710___Name", resourceCulture);
            }
        }
        
        internal static string C68___209711___MainGroup {
            get {
                return ResourceManager.GetString("C68___209711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209711___Name {
            get {
                return ResourceManager.GetString("C68___209711___Name", resourceCulture);
            }
        }
        
        internal static string C68___209712___MainGroup {
            get {
                return ResourceManager.GetString("C68___209712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209712___Name {
            get {
                return ResourceManager.GetString("C68___209712___Name", resourceCulture);
            }
        }
        
        internal static string C68___209713___MainGroup {
            get {
                return ResourceManager.GetString("C68___209713___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209713___Name {
            get {
                return ResourceManager.GetString("C68___209713___Name", resourceCulture);
            }
        }
        
        internal static string C68___209714___MainGroup {
            get {
                return ResourceManager.GetString("C68___209714___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209714___Name {
            get {
                return ResourceManager.GetString("C68___209714___Name", resourceCulture);
            }
        }
        
        internal static string C68___209715___MainGroup {
            get {
                return ResourceManager.GetString("C68___209715___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209715___Name {
            get {
                return ResourceManager.GetString("C68___209715___Name", resourceCulture);
            }
        }
        
        internal static string C68___209716___MainGroup {
            get {
                return ResourceManager.GetString("C68___209716___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209716___Name {
            get {
                return ResourceManager.GetString("C68___209716___Name", resourceCulture);
            }
        }
        
        internal static string C68___209717___MainGroup {
            get {
                return ResourceManager.GetString("C68___209717___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209717___Name {
            get {
                return ResourceManager.GetString("C68___209717___Name", resourceCulture);
            }
        }
        
        internal static string C68___209718___MainGroup {
            get {
                return ResourceManager.GetString("C68___209718___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209718___Name {
            get {
                return ResourceManager.GetString("C68___209718___Name", resourceCulture);
            }
        }
        
        internal static string C68___209719___MainGroup {
            get {
                return ResourceManager.GetString("C68___209719___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209719___Name {
            get {
                return ResourceManager.GetString("C68___209719___Name", resourceCulture);
            }
        }
        
        internal static string C68___209720___MainGroup {
            get {
                return ResourceManager.GetString("C68___209720___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209720___Name {
            get {
                return ResourceManager.GetString("C68___209720___Name", resourceCulture);
            }
        }
        
        internal static string C68___209721___MainGroup {
            get {
                return ResourceManager.GetString("C68___209721___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209721___Name {
            get {
                return ResourceManager.GetString("C68___209721___Name", resourceCulture);
            }
        }
        
        internal static string C68___209722___MainGroup {
            get {
                return ResourceManager.GetString("C68___209722___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209722___Name {
            get {
                return ResourceManager.GetString("C68___209722___Name", resourceCulture);
            }
        }
        
        internal static string C68___209723___MainGroup {
            get {
                return ResourceManager.GetString("C68___209723___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209723___Name {
            get {
                return ResourceManager.GetString("C68___209723___Name", resourceCulture);
            }
        }
        
        internal static string C68___209724___MainGroup {
            get {
                return ResourceManager.GetString("C68___209724___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209724___Name {
            get {
                return ResourceManager.GetString("C68___209724___Name", resourceCulture);
            }
        }
        
        internal static string C68___209725___MainGroup {
            get {
                return ResourceManager.GetString("C68___209725___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209725___Name {
            get {
                return ResourceManager.GetString("C68___209725___Name", resourceCulture);
            }
        }
        
        internal static string C68___209726___MainGroup {
            get {
                return ResourceManager.GetString("C68___209726___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209726___Name {
            get {
                return ResourceManager.GetString("C68___209726___Name", resourceCulture);
            }
        }
        
        internal static string C68___209727___MainGroup {
            get {
                return ResourceManager.GetString("C68___209727___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209727___Name {
            get {
                return ResourceManager.GetString("C68___209727___Name", resourceCulture);
            }
        }
        
        internal static string C68___209728___MainGroup {
            get {
                return ResourceManager.GetString("C68___209728___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209728___Name {
            get {
                return ResourceManager.GetString("C68___209728___Name", resourceCulture);
            }
        }
        
        internal static string C68___209729___MainGroup {
            get {
                return ResourceManager.GetString("C68___209729___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209729___Name {
            get {
                return ResourceManager.GetString("C68___209729___Name", resourceCulture);
            }
        }
        
        internal static string C68___209730___MainGroup {
            get {
                return ResourceManager.GetString("C68___209730___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209730___Name {
            get {
                return ResourceManager.GetString("C68___209730___Name", resourceCulture);
            }
        }
        
        internal static string C68___209731___MainGroup {
            get {
                return ResourceManager.GetString("C68___209731___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209731___Name {
            get {
                return ResourceManager.GetString("C68___209731___Name", resourceCulture);
            }
        }
        
        internal static string C68___209732___MainGroup {
            get {
                return ResourceManager.GetString("C68___209732___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209732___Name {
            get {
                return ResourceManager.GetString("C68___209732___Name", resourceCulture);
            }
        }
        
        internal static string C68___209733___MainGroup {
            get {
                return ResourceManager.GetString("C68___209733___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209733___Name {
            get {
                return ResourceManager.GetString("C68___209733___Name", resourceCulture);
            }
        }
        
        internal static string C68___209734___MainGroup {
            get {
                return ResourceManager.GetString("C68___209734___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209734___Name {
            get {
                return ResourceManager.GetString("C68___209734___Name", resourceCulture);
            }
        }
        
        internal static string C68___209735___MainGroup {
            get {
                return ResourceManager.GetString("C68___209735___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209735___Name {
            get {
                return ResourceManager.GetString("C68___209735___Name", resourceCulture);
            }
        }
        
        internal static string C68___209736___MainGroup {
            get {
                return ResourceManager.GetString("C68___209736___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209736___Name {
            get {
                return ResourceManager.GetString("C68___209736___Name", resourceCulture);
            }
        }
        
        internal static string C68___209737___MainGroup {
            get {
                return ResourceManager.GetString("C68___209737___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209737___Name {
            get {
                return ResourceManager.GetString("C68___209737___Name", resourceCulture);
            }
        }
        
        internal static string C68___209738___MainGroup {
            get {
                return ResourceManager.GetString("C68___209738___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209738___Name {
            get {
                return ResourceManager.GetString("C68___209738___Name", resourceCulture);
            }
        }
        
        internal static string C68___209739___MainGroup {
            get {
                return ResourceManager.GetString("C68___209739___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209739___Name {
            get {
                return ResourceManager.GetString("C68___209739___Name", resourceCulture);
            }
        }
        
        internal static string C68___209740___MainGroup {
            get {
                return ResourceManager.GetString("C68___209740___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209740___Name {
            get {
                return ResourceManager.GetString("C68___209740___Name", resourceCulture);
            }
        }
        
        internal static string C68___209741___MainGroup {
            get {
                return ResourceManager.GetString("C68___209741___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209741___Name {
            get {
                return ResourceManager.GetString("C68___209741___Name", resourceCulture);
            }
        }
        
        internal static string C68___209742___MainGroup {
            get {
                return ResourceManager.GetString("C68___209742___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209742___Name {
            get {
                return ResourceManager.GetString("C68___209742___Name", resourceCulture);
            }
        }
        
        internal static string C68___209743___MainGroup {
            get {
                return ResourceManager.GetString("C68___209743___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209743___Name {
            get {
                return ResourceManager.GetString("C68___209743___Name", resourceCulture);
            }
        }
        
        internal static string C68___209744___MainGroup {
            get {
                return ResourceManager.GetString("C68___209744___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209744___Name {
            get {
                return ResourceManager.GetString("C68___209744___Name", resourceCulture);
            }
        }
        
        internal static string C68___209745___MainGroup {
            get {
                return ResourceManager.GetString("C68___209745___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209745___Name {
            get {
                return ResourceManager.GetString("C68___209745___Name", resourceCulture);
            }
        }
        
        internal static string C68___209746___MainGroup {
            get {
                return ResourceManager.GetString("C68___209746___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209746___Name {
            get {
                return ResourceManager.GetString("C68___209746___Name", resourceCulture);
            }
        }
        
        internal static string C68___209747___MainGroup {
            get {
                return ResourceManager.GetString("C68___209747___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209747___Name {
            get {
                return ResourceManager.GetString("C68___209747___Name", resourceCulture);
            }
        }
        
        internal static string C68___209748___MainGroup {
            get {
                return ResourceManager.GetString("C68___209748___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209748___Name {
            get {
                return ResourceManager.GetString("C68___209748___Name", resourceCulture);
            }
        }
        
        internal static string C68___209749___MainGroup {
            get {
                return ResourceManager.GetString("C68___209749___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209749___Name {
            get {
                return ResourceManager.GetString("C68___209749___Name", resourceCulture);
            }
        }
        
        internal static string C68___209750___MainGroup {
            get {
                return ResourceManager.GetString("C68___209750___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209750___Name {
            get {
                return ResourceManager.GetString("C68___209750___Name", resourceCulture);
            }
        }
        
        internal static string C68___209751___MainGroup {
            get {
                return ResourceManager.GetString("C68___209751___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___209751___Name {
            get {
                return ResourceManager.GetString("C68___209751___Name", resourceCulture);
            }
        }
        
        internal static string C68___209752___MainGroup {
            get {
                return ResourceManager.GetString("C68___209752___MainGroup", resourceCulture);
            }
        }
    }
}
