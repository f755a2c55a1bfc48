namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M316___534___MainGroup {
            get {
                return ResourceManager.GetString("M316___534___MainGroup", resourceCulture);
            }
        }
        
        internal static string M316___534___Name {
            get {
                return ResourceManager.GetString("M316___534___Name", resourceCulture);
            }
        }
        
        internal static string M316___535___Description {
            get {
                return ResourceManager.GetString("M316___535___Description", resourceCulture);
            }
        }
        
        internal static string M316___535___MainGroup {
            get {
                return ResourceManager.GetString("M316___535___MainGroup", resourceCulture);
            }
        }
        
        internal static string M316___535___Name {
            get {
                return ResourceManager.GetString("M316___535___Name", resourceCulture);
            }
        }
        
        internal static string M316___9___Description {
            get {
                return ResourceManager.GetString("M316___9___Description", resourceCulture);
            }
        }
        
        internal static string M316___9___MainGroup {
            get {
                return ResourceManager.GetString("M316___9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M316___9___Name {
            get {
                return ResourceManager.GetString("M316___9___Name", resourceCulture);
            }
        }
        
        internal static string M319___0____16___Description {
            get {
                return ResourceManager.GetString("M319___0____16___Description", resourceCulture);
            }
        }
        
        internal static string M319___0____16___MainGroup {
            get {
                return ResourceManager.GetString("M319___0____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____16___Name {
            get {
                return ResourceManager.GetString("M319___0____16___Name", resourceCulture);
            }
        }
        
        internal static string M319___0____16___SubGroup {
            get {
                return ResourceManager.GetString("M319___0____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____18___Description {
            get {
                return ResourceManager.GetString("M319___0____18___Description", resourceCulture);
            }
        }
        
        internal static string M319___0____18___MainGroup {
            get {
                return ResourceManager.GetString("M319___0____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____18___Name {
            get {
                return ResourceManager.GetString("M319___0____18___Name", resourceCulture);
            }
        }
        
        internal static string M319___0____18___SubGroup {
            get {
                return ResourceManager.GetString("M319___0____18___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____19___Description {
            get {
                return ResourceManager.GetString("M319___0____19___Description", resourceCulture);
            }
        }
        
        internal static string M319___0____19___MainGroup {
            get {
                return ResourceManager.GetString("M319___0____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____19___Name {
            get {
                return ResourceManager.GetString("M319___0____19___Name", resourceCulture);
            }
        }
        
        internal static string M319___0____19___SubGroup {
            get {
                return ResourceManager.GetString("M319___0____19___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____20___Description {
            get {
                return ResourceManager.GetString("M319___0____20___Description", resourceCulture);
            }
        }
        
        internal static string M319___0____20___MainGroup {
            get {
                return ResourceManager.GetString("M319___0____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____20___Name {
            get {
                return ResourceManager.GetString("M319___0____20___Name", resourceCulture);
            }
        }
        
        internal static string M319___0____20___SubGroup {
            get {
                return ResourceManager.GetString("M319___0____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____23___MainGroup {
            get {
                return ResourceManager.GetString("M319___0____23___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____23___Name {
            get {
                return ResourceManager.GetString("M319___0____23___Name", resourceCulture);
            }
        }
        
        internal static string M319___0____23___SubGroup {
            get {
                return ResourceManager.GetString("M319___0____23___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____24___MainGroup {
            get {
                return ResourceManager.GetString("M319___0____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____24___Name {
            get {
                return ResourceManager.GetString("M319___0____24___Name", resourceCulture);
            }
        }
        
        internal static string M319___0____24___SubGroup {
            get {
                return ResourceManager.GetString("M319___0____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____30___MainGroup {
            get {
                return ResourceManager.GetString("M319___0____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___0____30___Name {
            get {
                return ResourceManager.GetString("M319___0____30___Name", resourceCulture);
            }
        }
        
        internal static string M319___0____30___SubGroup {
            get {
                return ResourceManager.GetString("M319___0____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___0___Description {
            get {
                return ResourceManager.GetString("M319___0___Description", resourceCulture);
            }
        }
        
        internal static string M319___0___MainGroup {
            get {
                return ResourceManager.GetString("M319___0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___0___Name {
            get {
                return ResourceManager.GetString("M319___0___Name", resourceCulture);
            }
        }
        
        internal static string M319___0___SubGroup {
            get {
                return ResourceManager.GetString("M319___0___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____0___Description {
            get {
                return ResourceManager.GetString("M319___1100____0___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____0___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____0___Name {
            get {
                return ResourceManager.GetString("M319___1100____0___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____0___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____1___Description {
            get {
                return ResourceManager.GetString("M319___1100____1___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____1___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____1___Name {
            get {
                return ResourceManager.GetString("M319___1100____1___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____1___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____11___Description {
            get {
                return ResourceManager.GetString("M319___1100____11___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____11___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____11___Name {
            get {
                return ResourceManager.GetString("M319___1100____11___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____11___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____12___Description {
            get {
                return ResourceManager.GetString("M319___1100____12___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____12___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____12___Name {
            get {
                return ResourceManager.GetString("M319___1100____12___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____12___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____13___Description {
            get {
                return ResourceManager.GetString("M319___1100____13___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____13___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____13___Name {
            get {
                return ResourceManager.GetString("M319___1100____13___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____13___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____14___Description {
            get {
                return ResourceManager.GetString("M319___1100____14___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____14___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____14___Name {
            get {
                return ResourceManager.GetString("M319___1100____14___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____14___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____15___Description {
            get {
                return ResourceManager.GetString("M319___1100____15___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____15___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____15___Name {
            get {
                return ResourceManager.GetString("M319___1100____15___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____15___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____2___Description {
            get {
                return ResourceManager.GetString("M319___1100____2___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____2___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____2___Name {
            get {
                return ResourceManager.GetString("M319___1100____2___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____2___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____3___Description {
            get {
                return ResourceManager.GetString("M319___1100____3___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____3___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____3___Name {
            get {
                return ResourceManager.GetString("M319___1100____3___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____3___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____4___Description {
            get {
                return ResourceManager.GetString("M319___1100____4___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____4___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____4___Name {
            get {
                return ResourceManager.GetString("M319___1100____4___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____4___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____5___Description {
            get {
                return ResourceManager.GetString("M319___1100____5___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____5___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____5___Name {
            get {
                return ResourceManager.GetString("M319___1100____5___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____5___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____6___Description {
            get {
                return ResourceManager.GetString("M319___1100____6___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____6___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____6___Name {
            get {
                return ResourceManager.GetString("M319___1100____6___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____6___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____7___Description {
            get {
                return ResourceManager.GetString("M319___1100____7___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____7___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____7___Name {
            get {
                return ResourceManager.GetString("M319___1100____7___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____7___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____8___Description {
            get {
                return ResourceManager.GetString("M319___1100____8___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____8___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____8___Name {
            get {
                return ResourceManager.GetString("M319___1100____8___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____8___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____9___Description {
            get {
                return ResourceManager.GetString("M319___1100____9___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100____9___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100____9___Name {
            get {
                return ResourceManager.GetString("M319___1100____9___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100____9___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100___Description {
            get {
                return ResourceManager.GetString("M319___1100___Description", resourceCulture);
            }
        }
        
        internal static string M319___1100___MainGroup {
            get {
                return ResourceManager.GetString("M319___1100___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1100___Name {
            get {
                return ResourceManager.GetString("M319___1100___Name", resourceCulture);
            }
        }
        
        internal static string M319___1100___SubGroup {
            get {
                return ResourceManager.GetString("M319___1100___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____103___Description {
            get {
                return ResourceManager.GetString("M319___1101_____103___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____103___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____103___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____103___Name {
            get {
                return ResourceManager.GetString("M319___1101_____103___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____103___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____103___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____104___Description {
            get {
                return ResourceManager.GetString("M319___1101_____104___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____104___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____104___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____104___Name {
            get {
                return ResourceManager.GetString("M319___1101_____104___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____104___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____104___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____105___Description {
            get {
                return ResourceManager.GetString("M319___1101_____105___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____105___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____105___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____105___Name {
            get {
                return ResourceManager.GetString("M319___1101_____105___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____105___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____105___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____106___Description {
            get {
                return ResourceManager.GetString("M319___1101_____106___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____106___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____106___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____106___Name {
            get {
                return ResourceManager.GetString("M319___1101_____106___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____106___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____106___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____107___Description {
            get {
                return ResourceManager.GetString("M319___1101_____107___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____107___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____107___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____107___Name {
            get {
                return ResourceManager.GetString("M319___1101_____107___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____107___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____107___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____112___Description {
            get {
                return ResourceManager.GetString("M319___1101_____112___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____112___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____112___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____112___Name {
            get {
                return ResourceManager.GetString("M319___1101_____112___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____112___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____112___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____113___Description {
            get {
                return ResourceManager.GetString("M319___1101_____113___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____113___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____113___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____113___Name {
            get {
                return ResourceManager.GetString("M319___1101_____113___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____113___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____113___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____160___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____160___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____160___Name {
            get {
                return ResourceManager.GetString("M319___1101_____160___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____160___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____160___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____161___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____161___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____161___Name {
            get {
                return ResourceManager.GetString("M319___1101_____161___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____161___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____161___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____170___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____170___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____170___Name {
            get {
                return ResourceManager.GetString("M319___1101_____170___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____170___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____170___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____171___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____171___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____171___Name {
            get {
                return ResourceManager.GetString("M319___1101_____171___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____171___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____171___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____210___Description {
            get {
                return ResourceManager.GetString("M319___1101_____210___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____210___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____210___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____210___Name {
            get {
                return ResourceManager.GetString("M319___1101_____210___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____210___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____210___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____220___Description {
            get {
                return ResourceManager.GetString("M319___1101_____220___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____220___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____220___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____220___Name {
            get {
                return ResourceManager.GetString("M319___1101_____220___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____220___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____220___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____230___Description {
            get {
                return ResourceManager.GetString("M319___1101_____230___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____230___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____230___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____230___Name {
            get {
                return ResourceManager.GetString("M319___1101_____230___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____230___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____230___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____300___Description {
            get {
                return ResourceManager.GetString("M319___1101_____300___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____300___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____300___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____300___Name {
            get {
                return ResourceManager.GetString("M319___1101_____300___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____300___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____300___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____301___Description {
            get {
                return ResourceManager.GetString("M319___1101_____301___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____301___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____301___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____301___Name {
            get {
                return ResourceManager.GetString("M319___1101_____301___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____301___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____301___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____302___Description {
            get {
                return ResourceManager.GetString("M319___1101_____302___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101_____302___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____302___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____302___Name {
            get {
                return ResourceManager.GetString("M319___1101_____302___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____302___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____302___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____6___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101_____6___Name {
            get {
                return ResourceManager.GetString("M319___1101_____6___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101_____6___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101___Description {
            get {
                return ResourceManager.GetString("M319___1101___Description", resourceCulture);
            }
        }
        
        internal static string M319___1101___MainGroup {
            get {
                return ResourceManager.GetString("M319___1101___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1101___Name {
            get {
                return ResourceManager.GetString("M319___1101___Name", resourceCulture);
            }
        }
        
        internal static string M319___1101___SubGroup {
            get {
                return ResourceManager.GetString("M319___1101___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1104___Description {
            get {
                return ResourceManager.GetString("M319___1104___Description", resourceCulture);
            }
        }
        
        internal static string M319___1104___MainGroup {
            get {
                return ResourceManager.GetString("M319___1104___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1104___Name {
            get {
                return ResourceManager.GetString("M319___1104___Name", resourceCulture);
            }
        }
        
        internal static string M319___1104___SubGroup {
            get {
                return ResourceManager.GetString("M319___1104___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1106___Description {
            get {
                return ResourceManager.GetString("M319___1106___Description", resourceCulture);
            }
        }
        
        internal static string M319___1106___MainGroup {
            get {
                return ResourceManager.GetString("M319___1106___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1106___Name {
            get {
                return ResourceManager.GetString("M319___1106___Name", resourceCulture);
            }
        }
        
        internal static string M319___1106___SubGroup {
            get {
                return ResourceManager.GetString("M319___1106___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1108___Description {
            get {
                return ResourceManager.GetString("M319___1108___Description", resourceCulture);
            }
        }
        
        internal static string M319___1108___MainGroup {
            get {
                return ResourceManager.GetString("M319___1108___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1108___Name {
            get {
                return ResourceManager.GetString("M319___1108___Name", resourceCulture);
            }
        }
        
        internal static string M319___1108___SubGroup {
            get {
                return ResourceManager.GetString("M319___1108___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1109___Description {
            get {
                return ResourceManager.GetString("M319___1109___Description", resourceCulture);
            }
        }
        
        internal static string M319___1109___MainGroup {
            get {
                return ResourceManager.GetString("M319___1109___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1109___Name {
            get {
                return ResourceManager.GetString("M319___1109___Name", resourceCulture);
            }
        }
        
        internal static string M319___1109___SubGroup {
            get {
                return ResourceManager.GetString("M319___1109___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1120___Description {
            get {
                return ResourceManager.GetString("M319___1120___Description", resourceCulture);
            }
        }
        
        internal static string M319___1120___MainGroup {
            get {
                return ResourceManager.GetString("M319___1120___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1120___Name {
            get {
                return ResourceManager.GetString("M319___1120___Name", resourceCulture);
            }
        }
        
        internal static string M319___1120___SubGroup {
            get {
                return ResourceManager.GetString("M319___1120___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1121___Description {
            get {
                return ResourceManager.GetString("M319___1121___Description", resourceCulture);
            }
        }
        
        internal static string M319___1121___MainGroup {
            get {
                return ResourceManager.GetString("M319___1121___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1121___Name {
            get {
                return ResourceManager.GetString("M319___1121___Name", resourceCulture);
            }
        }
        
        internal static string M319___1121___SubGroup {
            get {
                return ResourceManager.GetString("M319___1121___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1124___MainGroup {
            get {
                return ResourceManager.GetString("M319___1124___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1124___Name {
            get {
                return ResourceManager.GetString("M319___1124___Name", resourceCulture);
            }
        }
        
        internal static string M319___1124___SubGroup {
            get {
                return ResourceManager.GetString("M319___1124___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1125___MainGroup {
            get {
                return ResourceManager.GetString("M319___1125___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1125___Name {
            get {
                return ResourceManager.GetString("M319___1125___Name", resourceCulture);
            }
        }
        
        internal static string M319___1125___SubGroup {
            get {
                return ResourceManager.GetString("M319___1125___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1126___MainGroup {
            get {
                return ResourceManager.GetString("M319___1126___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1126___Name {
            get {
                return ResourceManager.GetString("M319___1126___Name", resourceCulture);
            }
        }
        
        internal static string M319___1126___SubGroup {
            get {
                return ResourceManager.GetString("M319___1126___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1127___MainGroup {
            get {
                return ResourceManager.GetString("M319___1127___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1127___Name {
            get {
                return ResourceManager.GetString("M319___1127___Name", resourceCulture);
            }
        }
        
        internal static string M319___1127___SubGroup {
            get {
                return ResourceManager.GetString("M319___1127___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1128___MainGroup {
            get {
                return ResourceManager.GetString("M319___1128___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1128___Name {
            get {
                return ResourceManager.GetString("M319___1128___Name", resourceCulture);
            }
        }
        
        internal static string M319___1128___SubGroup {
            get {
                return ResourceManager.GetString("M319___1128___SubGroup", resourceCulture);
            }
        }
        
        internal static string M319___1134___Description {
            get {
                return ResourceManager.GetString("M319___1134___Description", resourceCulture);
            }
        }
        
        internal static string M319___1134___MainGroup {
            get {
                return ResourceManager.GetString("M319___1134___MainGroup", resourceCulture);
            }
        }
        
        internal static string M319___1134___Name {
            get {
                return ResourceManager.GetString("M319___1134___Name", resourceCulture);
            }
        }
    }
}
