namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M327___1206_____8___Name {
            get {
                return ResourceManager.GetString("M327___1206_____8___Name", resourceCulture);
            }
        }
        
        internal static string M327___1206_____8___SubGroup {
            get {
                return ResourceManager.GetString("M327___1206_____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M327___1206___Description {
            get {
                return ResourceManager.GetString("M327___1206___Description", resourceCulture);
            }
        }
        
        internal static string M327___1206___MainGroup {
            get {
                return ResourceManager.GetString("M327___1206___MainGroup", resourceCulture);
            }
        }
        
        internal static string M327___1206___Name {
            get {
                return ResourceManager.GetString("M327___1206___Name", resourceCulture);
            }
        }
        
        internal static string M327___1206___SubGroup {
            get {
                return ResourceManager.GetString("M327___1206___SubGroup", resourceCulture);
            }
        }
        
        internal static string M327___1208___Description {
            get {
                return ResourceManager.GetString("M327___1208___Description", resourceCulture);
            }
        }
        
        internal static string M327___1208___MainGroup {
            get {
                return ResourceManager.GetString("M327___1208___MainGroup", resourceCulture);
            }
        }
        
        internal static string M327___1208___Name {
            get {
                return ResourceManager.GetString("M327___1208___Name", resourceCulture);
            }
        }
        
        internal static string M327___1208___SubGroup {
            get {
                return ResourceManager.GetString("M327___1208___SubGroup", resourceCulture);
            }
        }
        
        internal static string M327___1209___Description {
            get {
                return ResourceManager.GetString("M327___1209___Description", resourceCulture);
            }
        }
        
        internal static string M327___1209___MainGroup {
            get {
                return ResourceManager.GetString("M327___1209___MainGroup", resourceCulture);
            }
        }
        
        internal static string M327___1209___Name {
            get {
                return ResourceManager.GetString("M327___1209___Name", resourceCulture);
            }
        }
        
        internal static string M327___1209___SubGroup {
            get {
                return ResourceManager.GetString("M327___1209___SubGroup", resourceCulture);
            }
        }
        
        internal static string M327___1220___Description {
            get {
                return ResourceManager.GetString("M327___1220___Description", resourceCulture);
            }
        }
        
        internal static string M327___1220___MainGroup {
            get {
                return ResourceManager.GetString("M327___1220___MainGroup", resourceCulture);
            }
        }
        
        internal static string M327___1220___Name {
            get {
                return ResourceManager.GetString("M327___1220___Name", resourceCulture);
            }
        }
        
        internal static string M327___1220___SubGroup {
            get {
                return ResourceManager.GetString("M327___1220___SubGroup", resourceCulture);
            }
        }
        
        internal static string M327___1221___Description {
            get {
                return ResourceManager.GetString("M327___1221___Description", resourceCulture);
            }
        }
        
        internal static string M327___1221___MainGroup {
            get {
                return ResourceManager.GetString("M327___1221___MainGroup", resourceCulture);
            }
        }
        
        internal static string M327___1221___Name {
            get {
                return ResourceManager.GetString("M327___1221___Name", resourceCulture);
            }
        }
        
        internal static string M327___1221___SubGroup {
            get {
                return ResourceManager.GetString("M327___1221___SubGroup", resourceCulture);
            }
        }
        
        internal static string M327___2___Description {
            get {
                return ResourceManager.GetString("M327___2___Description", resourceCulture);
            }
        }
        
        internal static string M327___2___MainGroup {
            get {
                return ResourceManager.GetString("M327___2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M327___2___Name {
            get {
                return ResourceManager.GetString("M327___2___Name", resourceCulture);
            }
        }
        
        internal static string M327___3___Description {
            get {
                return ResourceManager.GetString("M327___3___Description", resourceCulture);
            }
        }
        
        internal static string M327___3___MainGroup {
            get {
                return ResourceManager.GetString("M327___3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M327___3___Name {
            get {
                return ResourceManager.GetString("M327___3___Name", resourceCulture);
            }
        }
        
        internal static string M327___9___Description {
            get {
                return ResourceManager.GetString("M327___9___Description", resourceCulture);
            }
        }
        
        internal static string M327___9___MainGroup {
            get {
                return ResourceManager.GetString("M327___9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M327___9___Name {
            get {
                return ResourceManager.GetString("M327___9___Name", resourceCulture);
            }
        }
        
        internal static string M328___0____16___MainGroup {
            get {
                return ResourceManager.GetString("M328___0____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___0____16___Name {
            get {
                return ResourceManager.GetString("M328___0____16___Name", resourceCulture);
            }
        }
        
        internal static string M328___0____17___MainGroup {
            get {
                return ResourceManager.GetString("M328___0____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___0____17___Name {
            get {
                return ResourceManager.GetString("M328___0____17___Name", resourceCulture);
            }
        }
        
        internal static string M328___0____18___MainGroup {
            get {
                return ResourceManager.GetString("M328___0____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___0____18___Name {
            get {
                return ResourceManager.GetString("M328___0____18___Name", resourceCulture);
            }
        }
        
        internal static string M328___0____19___MainGroup {
            get {
                return ResourceManager.GetString("M328___0____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___0____19___Name {
            get {
                return ResourceManager.GetString("M328___0____19___Name", resourceCulture);
            }
        }
        
        internal static string M328___0____20___MainGroup {
            get {
                return ResourceManager.GetString("M328___0____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___0____20___Name {
            get {
                return ResourceManager.GetString("M328___0____20___Name", resourceCulture);
            }
        }
        
        internal static string M328___0____23___MainGroup {
            get {
                return ResourceManager.GetString("M328___0____23___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___0____23___Name {
            get {
                return ResourceManager.GetString("M328___0____23___Name", resourceCulture);
            }
        }
        
        internal static string M328___0____30___MainGroup {
            get {
                return ResourceManager.GetString("M328___0____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___0____30___Name {
            get {
                return ResourceManager.GetString("M328___0____30___Name", resourceCulture);
            }
        }
        
        internal static string M328___0____4___MainGroup {
            get {
                return ResourceManager.GetString("M328___0____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___0____4___Name {
            get {
                return ResourceManager.GetString("M328___0____4___Name", resourceCulture);
            }
        }
        
        internal static string M328___0___Description {
            get {
                return ResourceManager.GetString("M328___0___Description", resourceCulture);
            }
        }
        
        internal static string M328___0___MainGroup {
            get {
                return ResourceManager.GetString("M328___0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___0___Name {
            get {
                return ResourceManager.GetString("M328___0___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100____0___Description {
            get {
                return ResourceManager.GetString("M328___1100____0___Description", resourceCulture);
            }
        }
        
        internal static string M328___1100____0___MainGroup {
            get {
                return ResourceManager.GetString("M328___1100____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____0___Name {
            get {
                return ResourceManager.GetString("M328___1100____0___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100____0___SubGroup {
            get {
                return ResourceManager.GetString("M328___1100____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____1___Description {
            get {
                return ResourceManager.GetString("M328___1100____1___Description", resourceCulture);
            }
        }
        
        internal static string M328___1100____1___MainGroup {
            get {
                return ResourceManager.GetString("M328___1100____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____1___Name {
            get {
                return ResourceManager.GetString("M328___1100____1___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100____1___SubGroup {
            get {
                return ResourceManager.GetString("M328___1100____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____11___Description {
            get {
                return ResourceManager.GetString("M328___1100____11___Description", resourceCulture);
            }
        }
        
        internal static string M328___1100____11___MainGroup {
            get {
                return ResourceManager.GetString("M328___1100____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____11___Name {
            get {
                return ResourceManager.GetString("M328___1100____11___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100____11___SubGroup {
            get {
                return ResourceManager.GetString("M328___1100____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____12___Description {
            get {
                return ResourceManager.GetString("M328___1100____12___Description", resourceCulture);
            }
        }
        
        internal static string M328___1100____12___MainGroup {
            get {
                return ResourceManager.GetString("M328___1100____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____12___Name {
            get {
                return ResourceManager.GetString("M328___1100____12___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100____12___SubGroup {
            get {
                return ResourceManager.GetString("M328___1100____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____14___Description {
            get {
                return ResourceManager.GetString("M328___1100____14___Description", resourceCulture);
            }
        }
        
        internal static string M328___1100____14___MainGroup {
            get {
                return ResourceManager.GetString("M328___1100____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____14___Name {
            get {
                return ResourceManager.GetString("M328___1100____14___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100____14___SubGroup {
            get {
                return ResourceManager.GetString("M328___1100____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____15___Description {
            get {
                return ResourceManager.GetString("M328___1100____15___Description", resourceCulture);
            }
        }
        
        internal static string M328___1100____15___MainGroup {
            get {
                return ResourceManager.GetString("M328___1100____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____15___Name {
            get {
                return ResourceManager.GetString("M328___1100____15___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100____15___SubGroup {
            get {
                return ResourceManager.GetString("M328___1100____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____5___Description {
            get {
                return ResourceManager.GetString("M328___1100____5___Description", resourceCulture);
            }
        }
        
        internal static string M328___1100____5___MainGroup {
            get {
                return ResourceManager.GetString("M328___1100____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____5___Name {
            get {
                return ResourceManager.GetString("M328___1100____5___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100____5___SubGroup {
            get {
                return ResourceManager.GetString("M328___1100____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____6___Description {
            get {
                return ResourceManager.GetString("M328___1100____6___Description", resourceCulture);
            }
        }
        
        internal static string M328___1100____6___MainGroup {
            get {
                return ResourceManager.GetString("M328___1100____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____6___Name {
            get {
                return ResourceManager.GetString("M328___1100____6___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100____6___SubGroup {
            get {
                return ResourceManager.GetString("M328___1100____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____7___Description {
            get {
                return ResourceManager.GetString("M328___1100____7___Description", resourceCulture);
            }
        }
        
        internal static string M328___1100____7___MainGroup {
            get {
                return ResourceManager.GetString("M328___1100____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____7___Name {
            get {
                return ResourceManager.GetString("M328___1100____7___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100____7___SubGroup {
            get {
                return ResourceManager.GetString("M328___1100____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____8___Description {
            get {
                return ResourceManager.GetString("M328___1100____8___Description", resourceCulture);
            }
        }
        
        internal static string M328___1100____8___MainGroup {
            get {
                return ResourceManager.GetString("M328___1100____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____8___Name {
            get {
                return ResourceManager.GetString("M328___1100____8___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100____8___SubGroup {
            get {
                return ResourceManager.GetString("M328___1100____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____9___Description {
            get {
                return ResourceManager.GetString("M328___1100____9___Description", resourceCulture);
            }
        }
        
        internal static string M328___1100____9___MainGroup {
            get {
                return ResourceManager.GetString("M328___1100____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100____9___Name {
            get {
                return ResourceManager.GetString("M328___1100____9___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100____9___SubGroup {
            get {
                return ResourceManager.GetString("M328___1100____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100___Description {
            get {
                return ResourceManager.GetString("M328___1100___Description", resourceCulture);
            }
        }
        
        internal static string M328___1100___MainGroup {
            get {
                return ResourceManager.GetString("M328___1100___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1100___Name {
            get {
                return ResourceManager.GetString("M328___1100___Name", resourceCulture);
            }
        }
        
        internal static string M328___1100___SubGroup {
            get {
                return ResourceManager.GetString("M328___1100___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____0___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____0___Name {
            get {
                return ResourceManager.GetString("M328___1101_____0___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____0___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____105___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____105___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____105___Name {
            get {
                return ResourceManager.GetString("M328___1101_____105___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____105___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____105___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____106___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____106___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____106___Name {
            get {
                return ResourceManager.GetString("M328___1101_____106___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____106___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____106___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____107___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____107___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____107___Name {
            get {
                return ResourceManager.GetString("M328___1101_____107___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____107___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____107___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____108___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____108___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____108___Name {
            get {
                return ResourceManager.GetString("M328___1101_____108___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____108___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____108___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____112___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____112___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____112___Name {
            get {
                return ResourceManager.GetString("M328___1101_____112___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____112___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____112___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____113___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____113___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____113___Name {
            get {
                return ResourceManager.GetString("M328___1101_____113___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____113___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____113___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____160___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____160___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____160___Name {
            get {
                return ResourceManager.GetString("M328___1101_____160___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____160___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____160___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____161___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____161___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____161___Name {
            get {
                return ResourceManager.GetString("M328___1101_____161___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____161___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____161___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____170___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____170___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____170___Name {
            get {
                return ResourceManager.GetString("M328___1101_____170___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____170___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____170___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____171___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____171___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____171___Name {
            get {
                return ResourceManager.GetString("M328___1101_____171___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____171___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____171___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____180___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____180___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____180___Name {
            get {
                return ResourceManager.GetString("M328___1101_____180___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____180___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____180___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____181___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____181___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____181___Name {
            get {
                return ResourceManager.GetString("M328___1101_____181___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____181___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____181___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____190___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____190___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____190___Name {
            get {
                return ResourceManager.GetString("M328___1101_____190___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____190___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____190___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____191___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____191___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____191___Name {
            get {
                return ResourceManager.GetString("M328___1101_____191___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____191___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____191___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____6___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101_____6___Name {
            get {
                return ResourceManager.GetString("M328___1101_____6___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101_____6___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101___Description {
            get {
                return ResourceManager.GetString("M328___1101___Description", resourceCulture);
            }
        }
        
        internal static string M328___1101___MainGroup {
            get {
                return ResourceManager.GetString("M328___1101___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1101___Name {
            get {
                return ResourceManager.GetString("M328___1101___Name", resourceCulture);
            }
        }
        
        internal static string M328___1101___SubGroup {
            get {
                return ResourceManager.GetString("M328___1101___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1104___Description {
            get {
                return ResourceManager.GetString("M328___1104___Description", resourceCulture);
            }
        }
        
        internal static string M328___1104___MainGroup {
            get {
                return ResourceManager.GetString("M328___1104___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1104___Name {
            get {
                return ResourceManager.GetString("M328___1104___Name", resourceCulture);
            }
        }
        
        internal static string M328___1104___SubGroup {
            get {
                return ResourceManager.GetString("M328___1104___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____1___Description {
            get {
                return ResourceManager.GetString("M328___1106_____1___Description", resourceCulture);
            }
        }
        
        internal static string M328___1106_____1___MainGroup {
            get {
                return ResourceManager.GetString("M328___1106_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____1___Name {
            get {
                return ResourceManager.GetString("M328___1106_____1___Name", resourceCulture);
            }
        }
        
        internal static string M328___1106_____1___SubGroup {
            get {
                return ResourceManager.GetString("M328___1106_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____16___Description {
            get {
                return ResourceManager.GetString("M328___1106_____16___Description", resourceCulture);
            }
        }
        
        internal static string M328___1106_____16___MainGroup {
            get {
                return ResourceManager.GetString("M328___1106_____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____16___Name {
            get {
                return ResourceManager.GetString("M328___1106_____16___Name", resourceCulture);
            }
        }
        
        internal static string M328___1106_____16___SubGroup {
            get {
                return ResourceManager.GetString("M328___1106_____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____2___Description {
            get {
                return ResourceManager.GetString("M328___1106_____2___Description", resourceCulture);
            }
        }
        
        internal static string M328___1106_____2___MainGroup {
            get {
                return ResourceManager.GetString("M328___1106_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____2___Name {
            get {
                return ResourceManager.GetString("M328___1106_____2___Name", resourceCulture);
            }
        }
        
        internal static string M328___1106_____2___SubGroup {
            get {
                return ResourceManager.GetString("M328___1106_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____32___Description {
            get {
                return ResourceManager.GetString("M328___1106_____32___Description", resourceCulture);
            }
        }
        
        internal static string M328___1106_____32___MainGroup {
            get {
                return ResourceManager.GetString("M328___1106_____32___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____32___Name {
            get {
                return ResourceManager.GetString("M328___1106_____32___Name", resourceCulture);
            }
        }
        
        internal static string M328___1106_____32___SubGroup {
            get {
                return ResourceManager.GetString("M328___1106_____32___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____4___Description {
            get {
                return ResourceManager.GetString("M328___1106_____4___Description", resourceCulture);
            }
        }
        
        internal static string M328___1106_____4___MainGroup {
            get {
                return ResourceManager.GetString("M328___1106_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____4___Name {
            get {
                return ResourceManager.GetString("M328___1106_____4___Name", resourceCulture);
            }
        }
        
        internal static string M328___1106_____4___SubGroup {
            get {
                return ResourceManager.GetString("M328___1106_____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____64___Description {
            get {
                return ResourceManager.GetString("M328___1106_____64___Description", resourceCulture);
            }
        }
        
        internal static string M328___1106_____64___MainGroup {
            get {
                return ResourceManager.GetString("M328___1106_____64___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____64___Name {
            get {
                return ResourceManager.GetString("M328___1106_____64___Name", resourceCulture);
            }
        }
        
        internal static string M328___1106_____64___SubGroup {
            get {
                return ResourceManager.GetString("M328___1106_____64___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____8___Description {
            get {
                return ResourceManager.GetString("M328___1106_____8___Description", resourceCulture);
            }
        }
        
        internal static string M328___1106_____8___MainGroup {
            get {
                return ResourceManager.GetString("M328___1106_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106_____8___Name {
            get {
                return ResourceManager.GetString("M328___1106_____8___Name", resourceCulture);
            }
        }
        
        internal static string M328___1106_____8___SubGroup {
            get {
                return ResourceManager.GetString("M328___1106_____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106___Description {
            get {
                return ResourceManager.GetString("M328___1106___Description", resourceCulture);
            }
        }
        
        internal static string M328___1106___MainGroup {
            get {
                return ResourceManager.GetString("M328___1106___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1106___Name {
            get {
                return ResourceManager.GetString("M328___1106___Name", resourceCulture);
            }
        }
        
        internal static string M328___1106___SubGroup {
            get {
                return ResourceManager.GetString("M328___1106___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____1___MainGroup {
            get {
                return ResourceManager.GetString("M328___1107_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____1___Name {
            get {
                return ResourceManager.GetString("M328___1107_____1___Name", resourceCulture);
            }
        }
        
        internal static string M328___1107_____1___SubGroup {
            get {
                return ResourceManager.GetString("M328___1107_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____10___MainGroup {
            get {
                return ResourceManager.GetString("M328___1107_____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____10___Name {
            get {
                return ResourceManager.GetString("M328___1107_____10___Name", resourceCulture);
            }
        }
        
        internal static string M328___1107_____10___SubGroup {
            get {
                return ResourceManager.GetString("M328___1107_____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____2___MainGroup {
            get {
                return ResourceManager.GetString("M328___1107_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____2___Name {
            get {
                return ResourceManager.GetString("M328___1107_____2___Name", resourceCulture);
            }
        }
        
        internal static string M328___1107_____2___SubGroup {
            get {
                return ResourceManager.GetString("M328___1107_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____3___MainGroup {
            get {
                return ResourceManager.GetString("M328___1107_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____3___Name {
            get {
                return ResourceManager.GetString("M328___1107_____3___Name", resourceCulture);
            }
        }
        
        internal static string M328___1107_____3___SubGroup {
            get {
                return ResourceManager.GetString("M328___1107_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____4___MainGroup {
            get {
                return ResourceManager.GetString("M328___1107_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____4___Name {
            get {
                return ResourceManager.GetString("M328___1107_____4___Name", resourceCulture);
            }
        }
        
        internal static string M328___1107_____4___SubGroup {
            get {
                return ResourceManager.GetString("M328___1107_____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____5___MainGroup {
            get {
                return ResourceManager.GetString("M328___1107_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____5___Name {
            get {
                return ResourceManager.GetString("M328___1107_____5___Name", resourceCulture);
            }
        }
        
        internal static string M328___1107_____5___SubGroup {
            get {
                return ResourceManager.GetString("M328___1107_____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____6___MainGroup {
            get {
                return ResourceManager.GetString("M328___1107_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____6___Name {
            get {
                return ResourceManager.GetString("M328___1107_____6___Name", resourceCulture);
            }
        }
        
        internal static string M328___1107_____6___SubGroup {
            get {
                return ResourceManager.GetString("M328___1107_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____7___MainGroup {
            get {
                return ResourceManager.GetString("M328___1107_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____7___Name {
            get {
                return ResourceManager.GetString("M328___1107_____7___Name", resourceCulture);
            }
        }
        
        internal static string M328___1107_____7___SubGroup {
            get {
                return ResourceManager.GetString("M328___1107_____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____8___MainGroup {
            get {
                return ResourceManager.GetString("M328___1107_____8___MainGroup", resourceCulture);
            }
        }
    }
}
