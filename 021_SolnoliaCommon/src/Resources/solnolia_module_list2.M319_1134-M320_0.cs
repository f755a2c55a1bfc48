namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M319___1134___SubGroup {
            get {
                return ResourceManager.GetString("M319___1134___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1139___MainGroup {
            get {
                return ResourceManager.GetString("M319___1139___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1139___Name {
            get {
                return ResourceManager.GetString("M319___1139___Name", resourceCulture);
            }
        }
        
        internal static string M319___1139___SubGroup {
            get {
                return ResourceManager.GetString("M319___1139___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____0___Description {
            get {
                return ResourceManager.GetString("M319___1200____0___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____0___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____0___Name {
            get {
                return ResourceManager.GetString("M319___1200____0___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____0___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____1___Description {
            get {
                return ResourceManager.GetString("M319___1200____1___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____1___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____1___Name {
            get {
                return ResourceManager.GetString("M319___1200____1___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____1___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____11___Description {
            get {
                return ResourceManager.GetString("M319___1200____11___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____11___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____11___Name {
            get {
                return ResourceManager.GetString("M319___1200____11___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____11___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____12___Description {
            get {
                return ResourceManager.GetString("M319___1200____12___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____12___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____12___Name {
            get {
                return ResourceManager.GetString("M319___1200____12___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____12___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____13___Description {
            get {
                return ResourceManager.GetString("M319___1200____13___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____13___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____13___Name {
            get {
                return ResourceManager.GetString("M319___1200____13___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____13___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____14___Description {
            get {
                return ResourceManager.GetString("M319___1200____14___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____14___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____14___Name {
            get {
                return ResourceManager.GetString("M319___1200____14___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____14___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____15___Description {
            get {
                return ResourceManager.GetString("M319___1200____15___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____15___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____15___Name {
            get {
                return ResourceManager.GetString("M319___1200____15___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____15___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____2___Description {
            get {
                return ResourceManager.GetString("M319___1200____2___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____2___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____2___Name {
            get {
                return ResourceManager.GetString("M319___1200____2___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____2___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____3___Description {
            get {
                return ResourceManager.GetString("M319___1200____3___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____3___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____3___Name {
            get {
                return ResourceManager.GetString("M319___1200____3___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____3___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____4___Description {
            get {
                return ResourceManager.GetString("M319___1200____4___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____4___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____4___Name {
            get {
                return ResourceManager.GetString("M319___1200____4___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____4___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____5___Description {
            get {
                return ResourceManager.GetString("M319___1200____5___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____5___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____5___Name {
            get {
                return ResourceManager.GetString("M319___1200____5___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____5___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____6___Description {
            get {
                return ResourceManager.GetString("M319___1200____6___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____6___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____6___Name {
            get {
                return ResourceManager.GetString("M319___1200____6___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____6___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____7___Description {
            get {
                return ResourceManager.GetString("M319___1200____7___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____7___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____7___Name {
            get {
                return ResourceManager.GetString("M319___1200____7___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____7___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____8___Description {
            get {
                return ResourceManager.GetString("M319___1200____8___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____8___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____8___Name {
            get {
                return ResourceManager.GetString("M319___1200____8___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____8___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____9___Description {
            get {
                return ResourceManager.GetString("M319___1200____9___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200____9___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200____9___Name {
            get {
                return ResourceManager.GetString("M319___1200____9___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200____9___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200___Description {
            get {
                return ResourceManager.GetString("M319___1200___Description", resourceCulture);
            }
        }
        
        internal static string M319___1200___MainGroup {
            get {
                return ResourceManager.GetString("M319___1200___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1200___Name {
            get {
                return ResourceManager.GetString("M319___1200___Name", resourceCulture);
            }
        }
        
        internal static string M319___1200___SubGroup {
            get {
                return ResourceManager.GetString("M319___1200___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____103___Description {
            get {
                return ResourceManager.GetString("M319___1201_____103___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____103___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____103___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____103___Name {
            get {
                return ResourceManager.GetString("M319___1201_____103___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____103___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____103___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____104___Description {
            get {
                return ResourceManager.GetString("M319___1201_____104___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____104___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____104___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____104___Name {
            get {
                return ResourceManager.GetString("M319___1201_____104___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____104___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____104___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____105___Description {
            get {
                return ResourceManager.GetString("M319___1201_____105___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____105___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____105___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____105___Name {
            get {
                return ResourceManager.GetString("M319___1201_____105___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____105___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____105___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____106___Description {
            get {
                return ResourceManager.GetString("M319___1201_____106___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____106___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____106___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____106___Name {
            get {
                return ResourceManager.GetString("M319___1201_____106___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____106___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____106___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____107___Description {
            get {
                return ResourceManager.GetString("M319___1201_____107___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____107___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____107___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____107___Name {
            get {
                return ResourceManager.GetString("M319___1201_____107___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____107___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____107___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____112___Description {
            get {
                return ResourceManager.GetString("M319___1201_____112___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____112___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____112___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____112___Name {
            get {
                return ResourceManager.GetString("M319___1201_____112___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____112___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____112___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____113___Description {
            get {
                return ResourceManager.GetString("M319___1201_____113___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____113___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____113___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____113___Name {
            get {
                return ResourceManager.GetString("M319___1201_____113___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____113___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____113___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____160___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____160___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____160___Name {
            get {
                return ResourceManager.GetString("M319___1201_____160___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____160___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____160___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____161___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____161___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____161___Name {
            get {
                return ResourceManager.GetString("M319___1201_____161___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____161___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____161___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____170___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____170___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____170___Name {
            get {
                return ResourceManager.GetString("M319___1201_____170___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____170___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____170___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____171___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____171___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____171___Name {
            get {
                return ResourceManager.GetString("M319___1201_____171___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____171___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____171___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____210___Description {
            get {
                return ResourceManager.GetString("M319___1201_____210___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____210___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____210___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____210___Name {
            get {
                return ResourceManager.GetString("M319___1201_____210___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____210___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____210___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____220___Description {
            get {
                return ResourceManager.GetString("M319___1201_____220___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____220___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____220___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____220___Name {
            get {
                return ResourceManager.GetString("M319___1201_____220___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____220___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____220___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____230___Description {
            get {
                return ResourceManager.GetString("M319___1201_____230___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____230___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____230___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____230___Name {
            get {
                return ResourceManager.GetString("M319___1201_____230___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____230___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____230___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____300___Description {
            get {
                return ResourceManager.GetString("M319___1201_____300___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____300___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____300___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____300___Name {
            get {
                return ResourceManager.GetString("M319___1201_____300___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____300___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____300___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____301___Description {
            get {
                return ResourceManager.GetString("M319___1201_____301___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____301___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____301___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____301___Name {
            get {
                return ResourceManager.GetString("M319___1201_____301___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____301___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____301___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____302___Description {
            get {
                return ResourceManager.GetString("M319___1201_____302___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201_____302___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____302___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____302___Name {
            get {
                return ResourceManager.GetString("M319___1201_____302___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____302___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____302___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____6___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201_____6___Name {
            get {
                return ResourceManager.GetString("M319___1201_____6___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201_____6___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201___Description {
            get {
                return ResourceManager.GetString("M319___1201___Description", resourceCulture);
            }
        }
        
        internal static string M319___1201___MainGroup {
            get {
                return ResourceManager.GetString("M319___1201___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1201___Name {
            get {
                return ResourceManager.GetString("M319___1201___Name", resourceCulture);
            }
        }
        
        internal static string M319___1201___SubGroup {
            get {
                return ResourceManager.GetString("M319___1201___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1204___Description {
            get {
                return ResourceManager.GetString("M319___1204___Description", resourceCulture);
            }
        }
        
        internal static string M319___1204___MainGroup {
            get {
                return ResourceManager.GetString("M319___1204___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1204___Name {
            get {
                return ResourceManager.GetString("M319___1204___Name", resourceCulture);
            }
        }
        
        internal static string M319___1204___SubGroup {
            get {
                return ResourceManager.GetString("M319___1204___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1206___Description {
            get {
                return ResourceManager.GetString("M319___1206___Description", resourceCulture);
            }
        }
        
        internal static string M319___1206___MainGroup {
            get {
                return ResourceManager.GetString("M319___1206___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1206___Name {
            get {
                return ResourceManager.GetString("M319___1206___Name", resourceCulture);
            }
        }
        
        internal static string M319___1206___SubGroup {
            get {
                return ResourceManager.GetString("M319___1206___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1208___Description {
            get {
                return ResourceManager.GetString("M319___1208___Description", resourceCulture);
            }
        }
        
        internal static string M319___1208___MainGroup {
            get {
                return ResourceManager.GetString("M319___1208___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1208___Name {
            get {
                return ResourceManager.GetString("M319___1208___Name", resourceCulture);
            }
        }
        
        internal static string M319___1208___SubGroup {
            get {
                return ResourceManager.GetString("M319___1208___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1209___Description {
            get {
                return ResourceManager.GetString("M319___1209___Description", resourceCulture);
            }
        }
        
        internal static string M319___1209___MainGroup {
            get {
                return ResourceManager.GetString("M319___1209___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1209___Name {
            get {
                return ResourceManager.GetString("M319___1209___Name", resourceCulture);
            }
        }
        
        internal static string M319___1209___SubGroup {
            get {
                return ResourceManager.GetString("M319___1209___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1220___Description {
            get {
                return ResourceManager.GetString("M319___1220___Description", resourceCulture);
            }
        }
        
        internal static string M319___1220___MainGroup {
            get {
                return ResourceManager.GetString("M319___1220___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1220___Name {
            get {
                return ResourceManager.GetString("M319___1220___Name", resourceCulture);
            }
        }
        
        internal static string M319___1220___SubGroup {
            get {
                return ResourceManager.GetString("M319___1220___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1221___Description {
            get {
                return ResourceManager.GetString("M319___1221___Description", resourceCulture);
            }
        }
        
        internal static string M319___1221___MainGroup {
            get {
                return ResourceManager.GetString("M319___1221___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1221___Name {
            get {
                return ResourceManager.GetString("M319___1221___Name", resourceCulture);
            }
        }
        
        internal static string M319___1221___SubGroup {
            get {
                return ResourceManager.GetString("M319___1221___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1224___MainGroup {
            get {
                return ResourceManager.GetString("M319___1224___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1224___Name {
            get {
                return ResourceManager.GetString("M319___1224___Name", resourceCulture);
            }
        }
        
        internal static string M319___1224___SubGroup {
            get {
                return ResourceManager.GetString("M319___1224___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1225___MainGroup {
            get {
                return ResourceManager.GetString("M319___1225___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1225___Name {
            get {
                return ResourceManager.GetString("M319___1225___Name", resourceCulture);
            }
        }
        
        internal static string M319___1225___SubGroup {
            get {
                return ResourceManager.GetString("M319___1225___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1226___MainGroup {
            get {
                return ResourceManager.GetString("M319___1226___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1226___Name {
            get {
                return ResourceManager.GetString("M319___1226___Name", resourceCulture);
            }
        }
        
        internal static string M319___1226___SubGroup {
            get {
                return ResourceManager.GetString("M319___1226___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1227___MainGroup {
            get {
                return ResourceManager.GetString("M319___1227___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1227___Name {
            get {
                return ResourceManager.GetString("M319___1227___Name", resourceCulture);
            }
        }
        
        internal static string M319___1227___SubGroup {
            get {
                return ResourceManager.GetString("M319___1227___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1228___MainGroup {
            get {
                return ResourceManager.GetString("M319___1228___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1228___Name {
            get {
                return ResourceManager.GetString("M319___1228___Name", resourceCulture);
            }
        }
        
        internal static string M319___1228___SubGroup {
            get {
                return ResourceManager.GetString("M319___1228___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1234___Description {
            get {
                return ResourceManager.GetString("M319___1234___Description", resourceCulture);
            }
        }
        
        internal static string M319___1234___MainGroup {
            get {
                return ResourceManager.GetString("M319___1234___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1234___Name {
            get {
                return ResourceManager.GetString("M319___1234___Name", resourceCulture);
            }
        }
        
        internal static string M319___1234___SubGroup {
            get {
                return ResourceManager.GetString("M319___1234___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1239___MainGroup {
            get {
                return ResourceManager.GetString("M319___1239___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1239___Name {
            get {
                return ResourceManager.GetString("M319___1239___Name", resourceCulture);
            }
        }
        
        internal static string M319___1239___SubGroup {
            get {
                return ResourceManager.GetString("M319___1239___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___2___Description {
            get {
                return ResourceManager.GetString("M319___2___Description", resourceCulture);
            }
        }
        
        internal static string M319___2___MainGroup {
            get {
                return ResourceManager.GetString("M319___2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___2___Name {
            get {
                return ResourceManager.GetString("M319___2___Name", resourceCulture);
            }
        }
        
        internal static string M319___2___SubGroup {
            get {
                return ResourceManager.GetString("M319___2___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___3___Description {
            get {
                return ResourceManager.GetString("M319___3___Description", resourceCulture);
            }
        }
        
        internal static string M319___3___MainGroup {
            get {
                return ResourceManager.GetString("M319___3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___3___Name {
            get {
                return ResourceManager.GetString("M319___3___Name", resourceCulture);
            }
        }
        
        internal static string M319___3___SubGroup {
            get {
                return ResourceManager.GetString("M319___3___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___9___Description {
            get {
                return ResourceManager.GetString("M319___9___Description", resourceCulture);
            }
        }
        
        internal static string M319___9___MainGroup {
            get {
                return ResourceManager.GetString("M319___9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___9___Name {
            get {
                return ResourceManager.GetString("M319___9___Name", resourceCulture);
            }
        }
        
        internal static string M319___9___SubGroup {
            get {
                return ResourceManager.GetString("M319___9___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___0____17___MainGroup {
            get {
                return ResourceManager.GetString("M320___0____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___0____17___Name {
            get {
                return ResourceManager.GetString("M320___0____17___Name", resourceCulture);
            }
        }
        
        internal static string M320___0____18___MainGroup {
            get {
                return ResourceManager.GetString("M320___0____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___0____18___Name {
            get {
                return ResourceManager.GetString("M320___0____18___Name", resourceCulture);
            }
        }
        
        internal static string M320___0____19___MainGroup {
            get {
                return ResourceManager.GetString("M320___0____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___0____19___Name {
            get {
                return ResourceManager.GetString("M320___0____19___Name", resourceCulture);
            }
        }
        
        internal static string M320___0____20___MainGroup {
            get {
                return ResourceManager.GetString("M320___0____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___0____20___Name {
            get {
                return ResourceManager.GetString("M320___0____20___Name", resourceCulture);
            }
        }
        
        internal static string M320___0____21___MainGroup {
            get {
                return ResourceManager.GetString("M320___0____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___0____21___Name {
            get {
                return ResourceManager.GetString("M320___0____21___Name", resourceCulture);
            }
        }
        
        internal static string M320___0____22___MainGroup {
            get {
                return ResourceManager.GetString("M320___0____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___0____22___Name {
            get {
                return ResourceManager.GetString("M320___0____22___Name", resourceCulture);
            }
        }
        
        internal static string M320___0____23___MainGroup {
            get {
                return ResourceManager.GetString("M320___0____23___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___0____23___Name {
            get {
                return ResourceManager.GetString("M320___0____23___Name", resourceCulture);
            }
        }
        
        internal static string M320___0____30___MainGroup {
            get {
                return ResourceManager.GetString("M320___0____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___0____30___Name {
            get {
                return ResourceManager.GetString("M320___0____30___Name", resourceCulture);
            }
        }
        
        internal static string M320___0___Description {
            get {
                return ResourceManager.GetString("M320___0___Description", resourceCulture);
            }
        }
        
        internal static string M320___0___MainGroup {
            get {
                return ResourceManager.GetString("M320___0___MainGroup", resourceCulture);
            }
        }
    }
}
