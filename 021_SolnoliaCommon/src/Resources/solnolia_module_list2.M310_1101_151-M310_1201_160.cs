namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M310___1101_____151___Name {
            get {
                return ResourceManager.GetString("M310___1101_____151___Name", resourceCulture);
            }
        }
        
        internal static string M310___1101_____151___SubGroup {
            get {
                return ResourceManager.GetString("M310___1101_____151___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____160___MainGroup {
            get {
                return ResourceManager.GetString("M310___1101_____160___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____160___Name {
            get {
                return ResourceManager.GetString("M310___1101_____160___Name", resourceCulture);
            }
        }
        
        internal static string M310___1101_____160___SubGroup {
            get {
                return ResourceManager.GetString("M310___1101_____160___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____161___MainGroup {
            get {
                return ResourceManager.GetString("M310___1101_____161___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____161___Name {
            get {
                return ResourceManager.GetString("M310___1101_____161___Name", resourceCulture);
            }
        }
        
        internal static string M310___1101_____161___SubGroup {
            get {
                return ResourceManager.GetString("M310___1101_____161___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____170___MainGroup {
            get {
                return ResourceManager.GetString("M310___1101_____170___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____170___Name {
            get {
                return ResourceManager.GetString("M310___1101_____170___Name", resourceCulture);
            }
        }
        
        internal static string M310___1101_____170___SubGroup {
            get {
                return ResourceManager.GetString("M310___1101_____170___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____171___MainGroup {
            get {
                return ResourceManager.GetString("M310___1101_____171___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____171___Name {
            get {
                return ResourceManager.GetString("M310___1101_____171___Name", resourceCulture);
            }
        }
        
        internal static string M310___1101_____171___SubGroup {
            get {
                return ResourceManager.GetString("M310___1101_____171___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____6___MainGroup {
            get {
                return ResourceManager.GetString("M310___1101_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____6___Name {
            get {
                return ResourceManager.GetString("M310___1101_____6___Name", resourceCulture);
            }
        }
        
        internal static string M310___1101_____6___SubGroup {
            get {
                return ResourceManager.GetString("M310___1101_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____70___MainGroup {
            get {
                return ResourceManager.GetString("M310___1101_____70___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____70___Name {
            get {
                return ResourceManager.GetString("M310___1101_____70___Name", resourceCulture);
            }
        }
        
        internal static string M310___1101_____70___SubGroup {
            get {
                return ResourceManager.GetString("M310___1101_____70___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____71___MainGroup {
            get {
                return ResourceManager.GetString("M310___1101_____71___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____71___Name {
            get {
                return ResourceManager.GetString("M310___1101_____71___Name", resourceCulture);
            }
        }
        
        internal static string M310___1101_____71___SubGroup {
            get {
                return ResourceManager.GetString("M310___1101_____71___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____72___MainGroup {
            get {
                return ResourceManager.GetString("M310___1101_____72___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101_____72___Name {
            get {
                return ResourceManager.GetString("M310___1101_____72___Name", resourceCulture);
            }
        }
        
        internal static string M310___1101_____72___SubGroup {
            get {
                return ResourceManager.GetString("M310___1101_____72___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101___Description {
            get {
                return ResourceManager.GetString("M310___1101___Description", resourceCulture);
            }
        }
        
        internal static string M310___1101___MainGroup {
            get {
                return ResourceManager.GetString("M310___1101___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1101___Name {
            get {
                return ResourceManager.GetString("M310___1101___Name", resourceCulture);
            }
        }
        
        internal static string M310___1101___SubGroup {
            get {
                return ResourceManager.GetString("M310___1101___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1104___Description {
            get {
                return ResourceManager.GetString("M310___1104___Description", resourceCulture);
            }
        }
        
        internal static string M310___1104___MainGroup {
            get {
                return ResourceManager.GetString("M310___1104___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1104___Name {
            get {
                return ResourceManager.GetString("M310___1104___Name", resourceCulture);
            }
        }
        
        internal static string M310___1104___SubGroup {
            get {
                return ResourceManager.GetString("M310___1104___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____1___Description {
            get {
                return ResourceManager.GetString("M310___1106_____1___Description", resourceCulture);
            }
        }
        
        internal static string M310___1106_____1___MainGroup {
            get {
                return ResourceManager.GetString("M310___1106_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____1___Name {
            get {
                return ResourceManager.GetString("M310___1106_____1___Name", resourceCulture);
            }
        }
        
        internal static string M310___1106_____1___SubGroup {
            get {
                return ResourceManager.GetString("M310___1106_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____16___Description {
            get {
                return ResourceManager.GetString("M310___1106_____16___Description", resourceCulture);
            }
        }
        
        internal static string M310___1106_____16___MainGroup {
            get {
                return ResourceManager.GetString("M310___1106_____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____16___Name {
            get {
                return ResourceManager.GetString("M310___1106_____16___Name", resourceCulture);
            }
        }
        
        internal static string M310___1106_____16___SubGroup {
            get {
                return ResourceManager.GetString("M310___1106_____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____2___Description {
            get {
                return ResourceManager.GetString("M310___1106_____2___Description", resourceCulture);
            }
        }
        
        internal static string M310___1106_____2___MainGroup {
            get {
                return ResourceManager.GetString("M310___1106_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____2___Name {
            get {
                return ResourceManager.GetString("M310___1106_____2___Name", resourceCulture);
            }
        }
        
        internal static string M310___1106_____2___SubGroup {
            get {
                return ResourceManager.GetString("M310___1106_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____32___Description {
            get {
                return ResourceManager.GetString("M310___1106_____32___Description", resourceCulture);
            }
        }
        
        internal static string M310___1106_____32___MainGroup {
            get {
                return ResourceManager.GetString("M310___1106_____32___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____32___Name {
            get {
                return ResourceManager.GetString("M310___1106_____32___Name", resourceCulture);
            }
        }
        
        internal static string M310___1106_____32___SubGroup {
            get {
                return ResourceManager.GetString("M310___1106_____32___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____4___Description {
            get {
                return ResourceManager.GetString("M310___1106_____4___Description", resourceCulture);
            }
        }
        
        internal static string M310___1106_____4___MainGroup {
            get {
                return ResourceManager.GetString("M310___1106_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____4___Name {
            get {
                return ResourceManager.GetString("M310___1106_____4___Name", resourceCulture);
            }
        }
        
        internal static string M310___1106_____4___SubGroup {
            get {
                return ResourceManager.GetString("M310___1106_____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____64___Description {
            get {
                return ResourceManager.GetString("M310___1106_____64___Description", resourceCulture);
            }
        }
        
        internal static string M310___1106_____64___MainGroup {
            get {
                return ResourceManager.GetString("M310___1106_____64___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____64___Name {
            get {
                return ResourceManager.GetString("M310___1106_____64___Name", resourceCulture);
            }
        }
        
        internal static string M310___1106_____64___SubGroup {
            get {
                return ResourceManager.GetString("M310___1106_____64___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____8___Description {
            get {
                return ResourceManager.GetString("M310___1106_____8___Description", resourceCulture);
            }
        }
        
        internal static string M310___1106_____8___MainGroup {
            get {
                return ResourceManager.GetString("M310___1106_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106_____8___Name {
            get {
                return ResourceManager.GetString("M310___1106_____8___Name", resourceCulture);
            }
        }
        
        internal static string M310___1106_____8___SubGroup {
            get {
                return ResourceManager.GetString("M310___1106_____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106___Description {
            get {
                return ResourceManager.GetString("M310___1106___Description", resourceCulture);
            }
        }
        
        internal static string M310___1106___MainGroup {
            get {
                return ResourceManager.GetString("M310___1106___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1106___Name {
            get {
                return ResourceManager.GetString("M310___1106___Name", resourceCulture);
            }
        }
        
        internal static string M310___1106___SubGroup {
            get {
                return ResourceManager.GetString("M310___1106___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1108___Description {
            get {
                return ResourceManager.GetString("M310___1108___Description", resourceCulture);
            }
        }
        
        internal static string M310___1108___MainGroup {
            get {
                return ResourceManager.GetString("M310___1108___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1108___Name {
            get {
                return ResourceManager.GetString("M310___1108___Name", resourceCulture);
            }
        }
        
        internal static string M310___1108___SubGroup {
            get {
                return ResourceManager.GetString("M310___1108___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1109___Description {
            get {
                return ResourceManager.GetString("M310___1109___Description", resourceCulture);
            }
        }
        
        internal static string M310___1109___MainGroup {
            get {
                return ResourceManager.GetString("M310___1109___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1109___Name {
            get {
                return ResourceManager.GetString("M310___1109___Name", resourceCulture);
            }
        }
        
        internal static string M310___1109___SubGroup {
            get {
                return ResourceManager.GetString("M310___1109___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1120___Description {
            get {
                return ResourceManager.GetString("M310___1120___Description", resourceCulture);
            }
        }
        
        internal static string M310___1120___MainGroup {
            get {
                return ResourceManager.GetString("M310___1120___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1120___Name {
            get {
                return ResourceManager.GetString("M310___1120___Name", resourceCulture);
            }
        }
        
        internal static string M310___1120___SubGroup {
            get {
                return ResourceManager.GetString("M310___1120___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1121___Description {
            get {
                return ResourceManager.GetString("M310___1121___Description", resourceCulture);
            }
        }
        
        internal static string M310___1121___MainGroup {
            get {
                return ResourceManager.GetString("M310___1121___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1121___Name {
            get {
                return ResourceManager.GetString("M310___1121___Name", resourceCulture);
            }
        }
        
        internal static string M310___1121___SubGroup {
            get {
                return ResourceManager.GetString("M310___1121___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____0___Description {
            get {
                return ResourceManager.GetString("M310___1200____0___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____0___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____0___Name {
            get {
                return ResourceManager.GetString("M310___1200____0___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____0___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____1___Description {
            get {
                return ResourceManager.GetString("M310___1200____1___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____1___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____1___Name {
            get {
                return ResourceManager.GetString("M310___1200____1___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____1___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____11___Description {
            get {
                return ResourceManager.GetString("M310___1200____11___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____11___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____11___Name {
            get {
                return ResourceManager.GetString("M310___1200____11___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____11___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____12___Description {
            get {
                return ResourceManager.GetString("M310___1200____12___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____12___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____12___Name {
            get {
                return ResourceManager.GetString("M310___1200____12___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____12___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____13___Description {
            get {
                return ResourceManager.GetString("M310___1200____13___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____13___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____13___Name {
            get {
                return ResourceManager.GetString("M310___1200____13___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____13___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____14___Description {
            get {
                return ResourceManager.GetString("M310___1200____14___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____14___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____14___Name {
            get {
                return ResourceManager.GetString("M310___1200____14___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____14___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____15___Description {
            get {
                return ResourceManager.GetString("M310___1200____15___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____15___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____15___Name {
            get {
                return ResourceManager.GetString("M310___1200____15___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____15___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____16___Description {
            get {
                return ResourceManager.GetString("M310___1200____16___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____16___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____16___Name {
            get {
                return ResourceManager.GetString("M310___1200____16___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____16___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____17___Description {
            get {
                return ResourceManager.GetString("M310___1200____17___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____17___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____17___Name {
            get {
                return ResourceManager.GetString("M310___1200____17___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____17___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____18___Description {
            get {
                return ResourceManager.GetString("M310___1200____18___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____18___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____18___Name {
            get {
                return ResourceManager.GetString("M310___1200____18___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____18___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____18___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____19___Description {
            get {
                return ResourceManager.GetString("M310___1200____19___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____19___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____19___Name {
            get {
                return ResourceManager.GetString("M310___1200____19___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____19___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____19___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____2___Description {
            get {
                return ResourceManager.GetString("M310___1200____2___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____2___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____2___Name {
            get {
                return ResourceManager.GetString("M310___1200____2___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____2___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____3___Description {
            get {
                return ResourceManager.GetString("M310___1200____3___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____3___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____3___Name {
            get {
                return ResourceManager.GetString("M310___1200____3___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____3___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____5___Description {
            get {
                return ResourceManager.GetString("M310___1200____5___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____5___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____5___Name {
            get {
                return ResourceManager.GetString("M310___1200____5___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____5___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____6___Description {
            get {
                return ResourceManager.GetString("M310___1200____6___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____6___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____6___Name {
            get {
                return ResourceManager.GetString("M310___1200____6___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____6___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____7___Description {
            get {
                return ResourceManager.GetString("M310___1200____7___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____7___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____7___Name {
            get {
                return ResourceManager.GetString("M310___1200____7___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____7___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____8___Description {
            get {
                return ResourceManager.GetString("M310___1200____8___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____8___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____8___Name {
            get {
                return ResourceManager.GetString("M310___1200____8___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____8___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____9___Description {
            get {
                return ResourceManager.GetString("M310___1200____9___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200____9___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200____9___Name {
            get {
                return ResourceManager.GetString("M310___1200____9___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200____9___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200___Description {
            get {
                return ResourceManager.GetString("M310___1200___Description", resourceCulture);
            }
        }
        
        internal static string M310___1200___MainGroup {
            get {
                return ResourceManager.GetString("M310___1200___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1200___Name {
            get {
                return ResourceManager.GetString("M310___1200___Name", resourceCulture);
            }
        }
        
        internal static string M310___1200___SubGroup {
            get {
                return ResourceManager.GetString("M310___1200___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____0___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____0___Name {
            get {
                return ResourceManager.GetString("M310___1201_____0___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____0___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____102___Description {
            get {
                return ResourceManager.GetString("M310___1201_____102___Description", resourceCulture);
            }
        }
        
        internal static string M310___1201_____102___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____102___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____102___Name {
            get {
                return ResourceManager.GetString("M310___1201_____102___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____102___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____102___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____103___Description {
            get {
                return ResourceManager.GetString("M310___1201_____103___Description", resourceCulture);
            }
        }
        
        internal static string M310___1201_____103___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____103___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____103___Name {
            get {
                return ResourceManager.GetString("M310___1201_____103___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____103___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____103___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____104___Description {
            get {
                return ResourceManager.GetString("M310___1201_____104___Description", resourceCulture);
            }
        }
        
        internal static string M310___1201_____104___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____104___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____104___Name {
            get {
                return ResourceManager.GetString("M310___1201_____104___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____104___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____104___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____105___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____105___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____105___Name {
            get {
                return ResourceManager.GetString("M310___1201_____105___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____105___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____105___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____106___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____106___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____106___Name {
            get {
                return ResourceManager.GetString("M310___1201_____106___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____106___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____106___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____107___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____107___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____107___Name {
            get {
                return ResourceManager.GetString("M310___1201_____107___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____107___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____107___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____108___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____108___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____108___Name {
            get {
                return ResourceManager.GetString("M310___1201_____108___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____108___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____108___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____109___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____109___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____109___Name {
            get {
                return ResourceManager.GetString("M310___1201_____109___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____109___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____109___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____110___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____110___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____110___Name {
            get {
                return ResourceManager.GetString("M310___1201_____110___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____110___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____110___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____111___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____111___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____111___Name {
            get {
                return ResourceManager.GetString("M310___1201_____111___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____111___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____111___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____112___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____112___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____112___Name {
            get {
                return ResourceManager.GetString("M310___1201_____112___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____112___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____112___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____113___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____113___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____113___Name {
            get {
                return ResourceManager.GetString("M310___1201_____113___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____113___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____113___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____150___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____150___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____150___Name {
            get {
                return ResourceManager.GetString("M310___1201_____150___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____150___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____150___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____151___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____151___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____151___Name {
            get {
                return ResourceManager.GetString("M310___1201_____151___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____151___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____151___SubGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____160___MainGroup {
            get {
                return ResourceManager.GetString("M310___1201_____160___MainGroup", resourceCulture);
            }
        }
        
        internal static string M310___1201_____160___Name {
            get {
                return ResourceManager.GetString("M310___1201_____160___Name", resourceCulture);
            }
        }
        
        internal static string M310___1201_____160___SubGroup {
            get {
                return ResourceManager.GetString("M310___1201_____160___SubGroup", resourceCulture);
            }
        }
    }
}
