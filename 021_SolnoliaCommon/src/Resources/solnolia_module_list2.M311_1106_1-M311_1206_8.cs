namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M311___1106_____1___SubGroup {
            get {
                return ResourceManager.GetString("M311___1106_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M311___1106_____16___Description {
            get {
                return ResourceManager.GetString("M311___1106_____16___Description", resourceCulture);
            }
        }

        internal static string M311___1106_____16___MainGroup {
            get {
                return ResourceManager.GetString("M311___1106_____16___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1106_____16___Name {
            get {
                return ResourceManager.GetString("M311___1106_____16___Name", resourceCulture);
            }
        }

        internal static string M311___1106_____16___SubGroup {
            get {
                return ResourceManager.GetString("M311___1106_____16___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1106_____2___Description {
            get {
                return ResourceManager.GetString("M311___1106_____2___Description", resourceCulture);
            }
        }

        internal static string M311___1106_____2___MainGroup {
            get {
                return ResourceManager.GetString("M311___1106_____2___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1106_____2___Name {
            get {
                return ResourceManager.GetString("M311___1106_____2___Name", resourceCulture);
            }
        }

        internal static string M311___1106_____2___SubGroup {
            get {
                return ResourceManager.GetString("M311___1106_____2___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1106_____32___Description {
            get {
                return ResourceManager.GetString("M311___1106_____32___Description", resourceCulture);
            }
        }

        internal static string M311___1106_____32___MainGroup {
            get {
                return ResourceManager.GetString("M311___1106_____32___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1106_____32___Name {
            get {
                return ResourceManager.GetString("M311___1106_____32___Name", resourceCulture);
            }
        }

        internal static string M311___1106_____32___SubGroup {
            get {
                return ResourceManager.GetString("M311___1106_____32___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1106_____4___Description {
            get {
                return ResourceManager.GetString("M311___1106_____4___Description", resourceCulture);
            }
        }

        internal static string M311___1106_____4___MainGroup {
            get {
                return ResourceManager.GetString("M311___1106_____4___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1106_____4___Name {
            get {
                return ResourceManager.GetString("M311___1106_____4___Name", resourceCulture);
            }
        }

        internal static string M311___1106_____4___SubGroup {
            get {
                return ResourceManager.GetString("M311___1106_____4___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1106_____64___Description {
            get {
                return ResourceManager.GetString("M311___1106_____64___Description", resourceCulture);
            }
        }

        internal static string M311___1106_____64___MainGroup {
            get {
                return ResourceManager.GetString("M311___1106_____64___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1106_____64___Name {
            get {
                return ResourceManager.GetString("M311___1106_____64___Name", resourceCulture);
            }
        }

        internal static string M311___1106_____64___SubGroup {
            get {
                return ResourceManager.GetString("M311___1106_____64___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1106_____8___Description {
            get {
                return ResourceManager.GetString("M311___1106_____8___Description", resourceCulture);
            }
        }

        internal static string M311___1106_____8___MainGroup {
            get {
                return ResourceManager.GetString("M311___1106_____8___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1106_____8___Name {
            get {
                return ResourceManager.GetString("M311___1106_____8___Name", resourceCulture);
            }
        }

        internal static string M311___1106_____8___SubGroup {
            get {
                return ResourceManager.GetString("M311___1106_____8___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1106___Description {
            get {
                return ResourceManager.GetString("M311___1106___Description", resourceCulture);
            }
        }

        internal static string M311___1106___MainGroup {
            get {
                return ResourceManager.GetString("M311___1106___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1106___Name {
            get {
                return ResourceManager.GetString("M311___1106___Name", resourceCulture);
            }
        }

        internal static string M311___1106___SubGroup {
            get {
                return ResourceManager.GetString("M311___1106___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____1___MainGroup {
            get {
                return ResourceManager.GetString("M311___1107_____1___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____1___Name {
            get {
                return ResourceManager.GetString("M311___1107_____1___Name", resourceCulture);
            }
        }

        internal static string M311___1107_____1___SubGroup {
            get {
                return ResourceManager.GetString("M311___1107_____1___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____10___MainGroup {
            get {
                return ResourceManager.GetString("M311___1107_____10___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____10___Name {
            get {
                return ResourceManager.GetString("M311___1107_____10___Name", resourceCulture);
            }
        }

        internal static string M311___1107_____10___SubGroup {
            get {
                return ResourceManager.GetString("M311___1107_____10___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____2___MainGroup {
            get {
                return ResourceManager.GetString("M311___1107_____2___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____2___Name {
            get {
                return ResourceManager.GetString("M311___1107_____2___Name", resourceCulture);
            }
        }

        internal static string M311___1107_____2___SubGroup {
            get {
                return ResourceManager.GetString("M311___1107_____2___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____3___MainGroup {
            get {
                return ResourceManager.GetString("M311___1107_____3___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____3___Name {
            get {
                return ResourceManager.GetString("M311___1107_____3___Name", resourceCulture);
            }
        }

        internal static string M311___1107_____3___SubGroup {
            get {
                return ResourceManager.GetString("M311___1107_____3___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____4___MainGroup {
            get {
                return ResourceManager.GetString("M311___1107_____4___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____4___Name {
            get {
                return ResourceManager.GetString("M311___1107_____4___Name", resourceCulture);
            }
        }

        internal static string M311___1107_____4___SubGroup {
            get {
                return ResourceManager.GetString("M311___1107_____4___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____5___MainGroup {
            get {
                return ResourceManager.GetString("M311___1107_____5___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____5___Name {
            get {
                return ResourceManager.GetString("M311___1107_____5___Name", resourceCulture);
            }
        }

        internal static string M311___1107_____5___SubGroup {
            get {
                return ResourceManager.GetString("M311___1107_____5___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____6___MainGroup {
            get {
                return ResourceManager.GetString("M311___1107_____6___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____6___Name {
            get {
                return ResourceManager.GetString("M311___1107_____6___Name", resourceCulture);
            }
        }

        internal static string M311___1107_____6___SubGroup {
            get {
                return ResourceManager.GetString("M311___1107_____6___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____7___MainGroup {
            get {
                return ResourceManager.GetString("M311___1107_____7___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____7___Name {
            get {
                return ResourceManager.GetString("M311___1107_____7___Name", resourceCulture);
            }
        }

        internal static string M311___1107_____7___SubGroup {
            get {
                return ResourceManager.GetString("M311___1107_____7___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____8___MainGroup {
            get {
                return ResourceManager.GetString("M311___1107_____8___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____8___Name {
            get {
                return ResourceManager.GetString("M311___1107_____8___Name", resourceCulture);
            }
        }

        internal static string M311___1107_____8___SubGroup {
            get {
                return ResourceManager.GetString("M311___1107_____8___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____9___MainGroup {
            get {
                return ResourceManager.GetString("M311___1107_____9___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1107_____9___Name {
            get {
                return ResourceManager.GetString("M311___1107_____9___Name", resourceCulture);
            }
        }

        internal static string M311___1107_____9___SubGroup {
            get {
                return ResourceManager.GetString("M311___1107_____9___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1107___Description {
            get {
                return ResourceManager.GetString("M311___1107___Description", resourceCulture);
            }
        }

        internal static string M311___1107___MainGroup {
            get {
                return ResourceManager.GetString("M311___1107___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1107___Name {
            get {
                return ResourceManager.GetString("M311___1107___Name", resourceCulture);
            }
        }

        internal static string M311___1107___SubGroup {
            get {
                return ResourceManager.GetString("M311___1107___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1108___Description {
            get {
                return ResourceManager.GetString("M311___1108___Description", resourceCulture);
            }
        }

        internal static string M311___1108___MainGroup {
            get {
                return ResourceManager.GetString("M311___1108___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1108___Name {
            get {
                return ResourceManager.GetString("M311___1108___Name", resourceCulture);
            }
        }

        internal static string M311___1108___SubGroup {
            get {
                return ResourceManager.GetString("M311___1108___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1109___Description {
            get {
                return ResourceManager.GetString("M311___1109___Description", resourceCulture);
            }
        }

        internal static string M311___1109___MainGroup {
            get {
                return ResourceManager.GetString("M311___1109___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1109___Name {
            get {
                return ResourceManager.GetString("M311___1109___Name", resourceCulture);
            }
        }

        internal static string M311___1109___SubGroup {
            get {
                return ResourceManager.GetString("M311___1109___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1120___Description {
            get {
                return ResourceManager.GetString("M311___1120___Description", resourceCulture);
            }
        }

        internal static string M311___1120___MainGroup {
            get {
                return ResourceManager.GetString("M311___1120___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1120___Name {
            get {
                return ResourceManager.GetString("M311___1120___Name", resourceCulture);
            }
        }

        internal static string M311___1120___SubGroup {
            get {
                return ResourceManager.GetString("M311___1120___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1121___Description {
            get {
                return ResourceManager.GetString("M311___1121___Description", resourceCulture);
            }
        }

        internal static string M311___1121___MainGroup {
            get {
                return ResourceManager.GetString("M311___1121___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1121___Name {
            get {
                return ResourceManager.GetString("M311___1121___Name", resourceCulture);
            }
        }

        internal static string M311___1121___SubGroup {
            get {
                return ResourceManager.GetString("M311___1121___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1200____0___Description {
            get {
                return ResourceManager.GetString("M311___1200____0___Description", resourceCulture);
            }
        }

        internal static string M311___1200____0___MainGroup {
            get {
                return ResourceManager.GetString("M311___1200____0___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1200____0___Name {
            get {
                return ResourceManager.GetString("M311___1200____0___Name", resourceCulture);
            }
        }

        internal static string M311___1200____0___SubGroup {
            get {
                return ResourceManager.GetString("M311___1200____0___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1200____1___Description {
            get {
                return ResourceManager.GetString("M311___1200____1___Description", resourceCulture);
            }
        }

        internal static string M311___1200____1___MainGroup {
            get {
                return ResourceManager.GetString("M311___1200____1___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1200____1___Name {
            get {
                return ResourceManager.GetString("M311___1200____1___Name", resourceCulture);
            }
        }

        internal static string M311___1200____1___SubGroup {
            get {
                return ResourceManager.GetString("M311___1200____1___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1200____11___Description {
            get {
                return ResourceManager.GetString("M311___1200____11___Description", resourceCulture);
            }
        }

        internal static string M311___1200____11___MainGroup {
            get {
                return ResourceManager.GetString("M311___1200____11___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1200____11___Name {
            get {
                return ResourceManager.GetString("M311___1200____11___Name", resourceCulture);
            }
        }

        internal static string M311___1200____11___SubGroup {
            get {
                return ResourceManager.GetString("M311___1200____11___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1200____12___Description {
            get {
                return ResourceManager.GetString("M311___1200____12___Description", resourceCulture);
            }
        }

        internal static string M311___1200____12___MainGroup {
            get {
                return ResourceManager.GetString("M311___1200____12___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1200____12___Name {
            get {
                return ResourceManager.GetString("M311___1200____12___Name", resourceCulture);
            }
        }

        internal static string M311___1200____12___SubGroup {
            get {
                return ResourceManager.GetString("M311___1200____12___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1200____14___Description {
            get {
                return ResourceManager.GetString("M311___1200____14___Description", resourceCulture);
            }
        }

        internal static string M311___1200____14___MainGroup {
            get {
                return ResourceManager.GetString("M311___1200____14___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1200____14___Name {
            get {
                return ResourceManager.GetString("M311___1200____14___Name", resourceCulture);
            }
        }

        internal static string M311___1200____14___SubGroup {
            get {
                return ResourceManager.GetString("M311___1200____14___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1200____15___Description {
            get {
                return ResourceManager.GetString("M311___1200____15___Description", resourceCulture);
            }
        }

        internal static string M311___1200____15___MainGroup {
            get {
                return ResourceManager.GetString("M311___1200____15___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1200____15___Name {
            get {
                return ResourceManager.GetString("M311___1200____15___Name", resourceCulture);
            }
        }

        internal static string M311___1200____15___SubGroup {
            get {
                return ResourceManager.GetString("M311___1200____15___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1200____5___Description {
            get {
                return ResourceManager.GetString("M311___1200____5___Description", resourceCulture);
            }
        }

        internal static string M311___1200____5___MainGroup {
            get {
                return ResourceManager.GetString("M311___1200____5___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1200____5___Name {
            get {
                return ResourceManager.GetString("M311___1200____5___Name", resourceCulture);
            }
        }

        internal static string M311___1200____5___SubGroup {
            get {
                return ResourceManager.GetString("M311___1200____5___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1200____6___Description {
            get {
                return ResourceManager.GetString("M311___1200____6___Description", resourceCulture);
            }
        }

        internal static string M311___1200____6___MainGroup {
            get {
                return ResourceManager.GetString("M311___1200____6___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1200____6___Name {
            get {
                return ResourceManager.GetString("M311___1200____6___Name", resourceCulture);
            }
        }

        internal static string M311___1200____6___SubGroup {
            get {
                return ResourceManager.GetString("M311___1200____6___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1200____7___Description {
            get {
                return ResourceManager.GetString("M311___1200____7___Description", resourceCulture);
            }
        }

        internal static string M311___1200____7___MainGroup {
            get {
                return ResourceManager.GetString("M311___1200____7___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1200____7___Name {
            get {
                return ResourceManager.GetString("M311___1200____7___Name", resourceCulture);
            }
        }

        internal static string M311___1200____7___SubGroup {
            get {
                return ResourceManager.GetString("M311___1200____7___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1200____8___Description {
            get {
                return ResourceManager.GetString("M311___1200____8___Description", resourceCulture);
            }
        }

        internal static string M311___1200____8___MainGroup {
            get {
                return ResourceManager.GetString("M311___1200____8___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1200____8___Name {
            get {
                return ResourceManager.GetString("M311___1200____8___Name", resourceCulture);
            }
        }

        internal static string M311___1200____8___SubGroup {
            get {
                return ResourceManager.GetString("M311___1200____8___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1200____9___Description {
            get {
                return ResourceManager.GetString("M311___1200____9___Description", resourceCulture);
            }
        }

        internal static string M311___1200____9___MainGroup {
            get {
                return ResourceManager.GetString("M311___1200____9___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1200____9___Name {
            get {
                return ResourceManager.GetString("M311___1200____9___Name", resourceCulture);
            }
        }

        internal static string M311___1200____9___SubGroup {
            get {
                return ResourceManager.GetString("M311___1200____9___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1200___Description {
            get {
                return ResourceManager.GetString("M311___1200___Description", resourceCulture);
            }
        }

        internal static string M311___1200___MainGroup {
            get {
                return ResourceManager.GetString("M311___1200___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1200___Name {
            get {
                return ResourceManager.GetString("M311___1200___Name", resourceCulture);
            }
        }

        internal static string M311___1200___SubGroup {
            get {
                return ResourceManager.GetString("M311___1200___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____0___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____0___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____0___Name {
            get {
                return ResourceManager.GetString("M311___1201_____0___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____0___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____0___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____105___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____105___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____105___Name {
            get {
                return ResourceManager.GetString("M311___1201_____105___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____105___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____105___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____106___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____106___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____106___Name {
            get {
                return ResourceManager.GetString("M311___1201_____106___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____106___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____106___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____107___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____107___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____107___Name {
            get {
                return ResourceManager.GetString("M311___1201_____107___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____107___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____107___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____108___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____108___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____108___Name {
            get {
                return ResourceManager.GetString("M311___1201_____108___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____108___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____108___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____112___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____112___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____112___Name {
            get {
                return ResourceManager.GetString("M311___1201_____112___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____112___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____112___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____113___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____113___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____113___Name {
            get {
                return ResourceManager.GetString("M311___1201_____113___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____113___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____113___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____160___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____160___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____160___Name {
            get {
                return ResourceManager.GetString("M311___1201_____160___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____160___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____160___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____161___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____161___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____161___Name {
            get {
                return ResourceManager.GetString("M311___1201_____161___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____161___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____161___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____170___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____170___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____170___Name {
            get {
                return ResourceManager.GetString("M311___1201_____170___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____170___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____170___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____171___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____171___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____171___Name {
            get {
                return ResourceManager.GetString("M311___1201_____171___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____171___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____171___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____180___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____180___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____180___Name {
            get {
                return ResourceManager.GetString("M311___1201_____180___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____180___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____180___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____181___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____181___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____181___Name {
            get {
                return ResourceManager.GetString("M311___1201_____181___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____181___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____181___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____190___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____190___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____190___Name {
            get {
                return ResourceManager.GetString("M311___1201_____190___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____190___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____190___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____191___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____191___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____191___Name {
            get {
                return ResourceManager.GetString("M311___1201_____191___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____191___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____191___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____6___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201_____6___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201_____6___Name {
            get {
                return ResourceManager.GetString("M311___1201_____6___Name", resourceCulture);
            }
        }

        internal static string M311___1201_____6___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201_____6___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1201___Description {
            get {
                return ResourceManager.GetString("M311___1201___Description", resourceCulture);
            }
        }

        internal static string M311___1201___MainGroup {
            get {
                return ResourceManager.GetString("M311___1201___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1201___Name {
            get {
                return ResourceManager.GetString("M311___1201___Name", resourceCulture);
            }
        }

        internal static string M311___1201___SubGroup {
            get {
                return ResourceManager.GetString("M311___1201___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1204___Description {
            get {
                return ResourceManager.GetString("M311___1204___Description", resourceCulture);
            }
        }

        internal static string M311___1204___MainGroup {
            get {
                return ResourceManager.GetString("M311___1204___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1204___Name {
            get {
                return ResourceManager.GetString("M311___1204___Name", resourceCulture);
            }
        }

        internal static string M311___1204___SubGroup {
            get {
                return ResourceManager.GetString("M311___1204___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____1___Description {
            get {
                return ResourceManager.GetString("M311___1206_____1___Description", resourceCulture);
            }
        }

        internal static string M311___1206_____1___MainGroup {
            get {
                return ResourceManager.GetString("M311___1206_____1___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____1___Name {
            get {
                return ResourceManager.GetString("M311___1206_____1___Name", resourceCulture);
            }
        }

        internal static string M311___1206_____1___SubGroup {
            get {
                return ResourceManager.GetString("M311___1206_____1___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____16___Description {
            get {
                return ResourceManager.GetString("M311___1206_____16___Description", resourceCulture);
            }
        }

        internal static string M311___1206_____16___MainGroup {
            get {
                return ResourceManager.GetString("M311___1206_____16___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____16___Name {
            get {
                return ResourceManager.GetString("M311___1206_____16___Name", resourceCulture);
            }
        }

        internal static string M311___1206_____16___SubGroup {
            get {
                return ResourceManager.GetString("M311___1206_____16___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____2___Description {
            get {
                return ResourceManager.GetString("M311___1206_____2___Description", resourceCulture);
            }
        }

        internal static string M311___1206_____2___MainGroup {
            get {
                return ResourceManager.GetString("M311___1206_____2___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____2___Name {
            get {
                return ResourceManager.GetString("M311___1206_____2___Name", resourceCulture);
            }
        }

        internal static string M311___1206_____2___SubGroup {
            get {
                return ResourceManager.GetString("M311___1206_____2___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____32___Description {
            get {
                return ResourceManager.GetString("M311___1206_____32___Description", resourceCulture);
            }
        }

        internal static string M311___1206_____32___MainGroup {
            get {
                return ResourceManager.GetString("M311___1206_____32___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____32___Name {
            get {
                return ResourceManager.GetString("M311___1206_____32___Name", resourceCulture);
            }
        }

        internal static string M311___1206_____32___SubGroup {
            get {
                return ResourceManager.GetString("M311___1206_____32___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____4___Description {
            get {
                return ResourceManager.GetString("M311___1206_____4___Description", resourceCulture);
            }
        }

        internal static string M311___1206_____4___MainGroup {
            get {
                return ResourceManager.GetString("M311___1206_____4___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____4___Name {
            get {
                return ResourceManager.GetString("M311___1206_____4___Name", resourceCulture);
            }
        }

        internal static string M311___1206_____4___SubGroup {
            get {
                return ResourceManager.GetString("M311___1206_____4___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____64___Description {
            get {
                return ResourceManager.GetString("M311___1206_____64___Description", resourceCulture);
            }
        }

        internal static string M311___1206_____64___MainGroup {
            get {
                return ResourceManager.GetString("M311___1206_____64___MainGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____64___Name {
            get {
                return ResourceManager.GetString("M311___1206_____64___Name", resourceCulture);
            }
        }

        internal static string M311___1206_____64___SubGroup {
            get {
                return ResourceManager.GetString("M311___1206_____64___SubGroup", resourceCulture);
            }
        }

        internal static string M311___1206_____8___Description {
            get {
                return ResourceManager.GetString("M311___1206_____8___Description", resourceCulture);
            }
        }

        internal static string M311___1206_____8___MainGroup {
            get {
                return ResourceManager.GetString("M311___1206_____8___MainGroup", resourceCulture);
            }
        }
    }
}
