namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list2 {
        
        internal static string M328___1107_____8___Name {
            get {
                return ResourceManager.GetString("M328___1107_____8___Name", resourceCulture);
            }
        }
        
        internal static string M328___1107_____8___SubGroup {
            get {
                return ResourceManager.GetString("M328___1107_____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____9___MainGroup {
            get {
                return ResourceManager.GetString("M328___1107_____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107_____9___Name {
            get {
                return ResourceManager.GetString("M328___1107_____9___Name", resourceCulture);
            }
        }
        
        internal static string M328___1107_____9___SubGroup {
            get {
                return ResourceManager.GetString("M328___1107_____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107___Description {
            get {
                return ResourceManager.GetString("M328___1107___Description", resourceCulture);
            }
        }
        
        internal static string M328___1107___MainGroup {
            get {
                return ResourceManager.GetString("M328___1107___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1107___Name {
            get {
                return ResourceManager.GetString("M328___1107___Name", resourceCulture);
            }
        }
        
        internal static string M328___1107___SubGroup {
            get {
                return ResourceManager.GetString("M328___1107___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1108___Description {
            get {
                return ResourceManager.GetString("M328___1108___Description", resourceCulture);
            }
        }
        
        internal static string M328___1108___MainGroup {
            get {
                return ResourceManager.GetString("M328___1108___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1108___Name {
            get {
                return ResourceManager.GetString("M328___1108___Name", resourceCulture);
            }
        }
        
        internal static string M328___1108___SubGroup {
            get {
                return ResourceManager.GetString("M328___1108___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1109___Description {
            get {
                return ResourceManager.GetString("M328___1109___Description", resourceCulture);
            }
        }
        
        internal static string M328___1109___MainGroup {
            get {
                return ResourceManager.GetString("M328___1109___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1109___Name {
            get {
                return ResourceManager.GetString("M328___1109___Name", resourceCulture);
            }
        }
        
        internal static string M328___1109___SubGroup {
            get {
                return ResourceManager.GetString("M328___1109___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1120___Description {
            get {
                return ResourceManager.GetString("M328___1120___Description", resourceCulture);
            }
        }
        
        internal static string M328___1120___MainGroup {
            get {
                return ResourceManager.GetString("M328___1120___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1120___Name {
            get {
                return ResourceManager.GetString("M328___1120___Name", resourceCulture);
            }
        }
        
        internal static string M328___1120___SubGroup {
            get {
                return ResourceManager.GetString("M328___1120___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1121___Description {
            get {
                return ResourceManager.GetString("M328___1121___Description", resourceCulture);
            }
        }
        
        internal static string M328___1121___MainGroup {
            get {
                return ResourceManager.GetString("M328___1121___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1121___Name {
            get {
                return ResourceManager.GetString("M328___1121___Name", resourceCulture);
            }
        }
        
        internal static string M328___1121___SubGroup {
            get {
                return ResourceManager.GetString("M328___1121___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____0___Description {
            get {
                return ResourceManager.GetString("M328___1200____0___Description", resourceCulture);
            }
        }
        
        internal static string M328___1200____0___MainGroup {
            get {
                return ResourceManager.GetString("M328___1200____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____0___Name {
            get {
                return ResourceManager.GetString("M328___1200____0___Name", resourceCulture);
            }
        }
        
        internal static string M328___1200____0___SubGroup {
            get {
                return ResourceManager.GetString("M328___1200____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____1___Description {
            get {
                return ResourceManager.GetString("M328___1200____1___Description", resourceCulture);
            }
        }
        
        internal static string M328___1200____1___MainGroup {
            get {
                return ResourceManager.GetString("M328___1200____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____1___Name {
            get {
                return ResourceManager.GetString("M328___1200____1___Name", resourceCulture);
            }
        }
        
        internal static string M328___1200____1___SubGroup {
            get {
                return ResourceManager.GetString("M328___1200____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____11___Description {
            get {
                return ResourceManager.GetString("M328___1200____11___Description", resourceCulture);
            }
        }
        
        internal static string M328___1200____11___MainGroup {
            get {
                return ResourceManager.GetString("M328___1200____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____11___Name {
            get {
                return ResourceManager.GetString("M328___1200____11___Name", resourceCulture);
            }
        }
        
        internal static string M328___1200____11___SubGroup {
            get {
                return ResourceManager.GetString("M328___1200____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____12___Description {
            get {
                return ResourceManager.GetString("M328___1200____12___Description", resourceCulture);
            }
        }
        
        internal static string M328___1200____12___MainGroup {
            get {
                return ResourceManager.GetString("M328___1200____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____12___Name {
            get {
                return ResourceManager.GetString("M328___1200____12___Name", resourceCulture);
            }
        }
        
        internal static string M328___1200____12___SubGroup {
            get {
                return ResourceManager.GetString("M328___1200____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____14___Description {
            get {
                return ResourceManager.GetString("M328___1200____14___Description", resourceCulture);
            }
        }
        
        internal static string M328___1200____14___MainGroup {
            get {
                return ResourceManager.GetString("M328___1200____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____14___Name {
            get {
                return ResourceManager.GetString("M328___1200____14___Name", resourceCulture);
            }
        }
        
        internal static string M328___1200____14___SubGroup {
            get {
                return ResourceManager.GetString("M328___1200____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____15___Description {
            get {
                return ResourceManager.GetString("M328___1200____15___Description", resourceCulture);
            }
        }
        
        internal static string M328___1200____15___MainGroup {
            get {
                return ResourceManager.GetString("M328___1200____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____15___Name {
            get {
                return ResourceManager.GetString("M328___1200____15___Name", resourceCulture);
            }
        }
        
        internal static string M328___1200____15___SubGroup {
            get {
                return ResourceManager.GetString("M328___1200____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____5___Description {
            get {
                return ResourceManager.GetString("M328___1200____5___Description", resourceCulture);
            }
        }
        
        internal static string M328___1200____5___MainGroup {
            get {
                return ResourceManager.GetString("M328___1200____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____5___Name {
            get {
                return ResourceManager.GetString("M328___1200____5___Name", resourceCulture);
            }
        }
        
        internal static string M328___1200____5___SubGroup {
            get {
                return ResourceManager.GetString("M328___1200____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____6___Description {
            get {
                return ResourceManager.GetString("M328___1200____6___Description", resourceCulture);
            }
        }
        
        internal static string M328___1200____6___MainGroup {
            get {
                return ResourceManager.GetString("M328___1200____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____6___Name {
            get {
                return ResourceManager.GetString("M328___1200____6___Name", resourceCulture);
            }
        }
        
        internal static string M328___1200____6___SubGroup {
            get {
                return ResourceManager.GetString("M328___1200____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____7___Description {
            get {
                return ResourceManager.GetString("M328___1200____7___Description", resourceCulture);
            }
        }
        
        internal static string M328___1200____7___MainGroup {
            get {
                return ResourceManager.GetString("M328___1200____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____7___Name {
            get {
                return ResourceManager.GetString("M328___1200____7___Name", resourceCulture);
            }
        }
        
        internal static string M328___1200____7___SubGroup {
            get {
                return ResourceManager.GetString("M328___1200____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____8___Description {
            get {
                return ResourceManager.GetString("M328___1200____8___Description", resourceCulture);
            }
        }
        
        internal static string M328___1200____8___MainGroup {
            get {
                return ResourceManager.GetString("M328___1200____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____8___Name {
            get {
                return ResourceManager.GetString("M328___1200____8___Name", resourceCulture);
            }
        }
        
        internal static string M328___1200____8___SubGroup {
            get {
                return ResourceManager.GetString("M328___1200____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____9___Description {
            get {
                return ResourceManager.GetString("M328___1200____9___Description", resourceCulture);
            }
        }
        
        internal static string M328___1200____9___MainGroup {
            get {
                return ResourceManager.GetString("M328___1200____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200____9___Name {
            get {
                return ResourceManager.GetString("M328___1200____9___Name", resourceCulture);
            }
        }
        
        internal static string M328___1200____9___SubGroup {
            get {
                return ResourceManager.GetString("M328___1200____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200___Description {
            get {
                return ResourceManager.GetString("M328___1200___Description", resourceCulture);
            }
        }
        
        internal static string M328___1200___MainGroup {
            get {
                return ResourceManager.GetString("M328___1200___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1200___Name {
            get {
                return ResourceManager.GetString("M328___1200___Name", resourceCulture);
            }
        }
        
        internal static string M328___1200___SubGroup {
            get {
                return ResourceManager.GetString("M328___1200___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____0___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____0___Name {
            get {
                return ResourceManager.GetString("M328___1201_____0___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____0___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____105___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____105___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____105___Name {
            get {
                return ResourceManager.GetString("M328___1201_____105___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____105___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____105___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____106___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____106___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____106___Name {
            get {
                return ResourceManager.GetString("M328___1201_____106___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____106___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____106___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____107___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____107___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____107___Name {
            get {
                return ResourceManager.GetString("M328___1201_____107___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____107___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____107___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____108___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____108___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____108___Name {
            get {
                return ResourceManager.GetString("M328___1201_____108___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____108___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____108___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____112___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____112___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____112___Name {
            get {
                return ResourceManager.GetString("M328___1201_____112___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____112___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____112___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____113___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____113___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____113___Name {
            get {
                return ResourceManager.GetString("M328___1201_____113___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____113___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____113___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____160___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____160___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____160___Name {
            get {
                return ResourceManager.GetString("M328___1201_____160___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____160___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____160___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____161___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____161___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____161___Name {
            get {
                return ResourceManager.GetString("M328___1201_____161___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____161___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____161___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____170___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____170___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____170___Name {
            get {
                return ResourceManager.GetString("M328___1201_____170___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____170___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____170___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____171___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____171___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____171___Name {
            get {
                return ResourceManager.GetString("M328___1201_____171___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____171___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____171___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____180___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____180___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____180___Name {
            get {
                return ResourceManager.GetString("M328___1201_____180___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____180___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____180___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____181___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____181___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____181___Name {
            get {
                return ResourceManager.GetString("M328___1201_____181___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____181___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____181___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____190___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____190___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____190___Name {
            get {
                return ResourceManager.GetString("M328___1201_____190___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____190___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____190___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____191___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____191___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____191___Name {
            get {
                return ResourceManager.GetString("M328___1201_____191___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____191___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____191___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____6___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201_____6___Name {
            get {
                return ResourceManager.GetString("M328___1201_____6___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201_____6___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201___Description {
            get {
                return ResourceManager.GetString("M328___1201___Description", resourceCulture);
            }
        }
        
        internal static string M328___1201___MainGroup {
            get {
                return ResourceManager.GetString("M328___1201___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1201___Name {
            get {
                return ResourceManager.GetString("M328___1201___Name", resourceCulture);
            }
        }
        
        internal static string M328___1201___SubGroup {
            get {
                return ResourceManager.GetString("M328___1201___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1204___Description {
            get {
                return ResourceManager.GetString("M328___1204___Description", resourceCulture);
            }
        }
        
        internal static string M328___1204___MainGroup {
            get {
                return ResourceManager.GetString("M328___1204___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1204___Name {
            get {
                return ResourceManager.GetString("M328___1204___Name", resourceCulture);
            }
        }
        
        internal static string M328___1204___SubGroup {
            get {
                return ResourceManager.GetString("M328___1204___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____1___Description {
            get {
                return ResourceManager.GetString("M328___1206_____1___Description", resourceCulture);
            }
        }
        
        internal static string M328___1206_____1___MainGroup {
            get {
                return ResourceManager.GetString("M328___1206_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____1___Name {
            get {
                return ResourceManager.GetString("M328___1206_____1___Name", resourceCulture);
            }
        }
        
        internal static string M328___1206_____1___SubGroup {
            get {
                return ResourceManager.GetString("M328___1206_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____16___Description {
            get {
                return ResourceManager.GetString("M328___1206_____16___Description", resourceCulture);
             }
        }
        
        internal static string M328___1206_____16___MainGroup {
            get {
                return ResourceManager.GetString("M328___1206_____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____16___Name {
            get {
                return ResourceManager.GetString("M328___1206_____16___Name", resourceCulture);
            }
        }
        
        internal static string M328___1206_____16___SubGroup {
            get {
                return ResourceManager.GetString("M328___1206_____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____2___Description {
            get {
                return ResourceManager.GetString("M328___1206_____2___Description", resourceCulture);
            }
        }
        
        internal static string M328___1206_____2___MainGroup {
            get {
                return ResourceManager.GetString("M328___1206_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____2___Name {
            get {
                return ResourceManager.GetString("M328___1206_____2___Name", resourceCulture);
            }
        }
        
        internal static string M328___1206_____2___SubGroup {
            get {
                return ResourceManager.GetString("M328___1206_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____32___Description {
            get {
                return ResourceManager.GetString("M328___1206_____32___Description", resourceCulture);
            }
        }
        
        internal static string M328___1206_____32___MainGroup {
            get {
                return ResourceManager.GetString("M328___1206_____32___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____32___Name {
            get {
                return ResourceManager.GetString("M328___1206_____32___Name", resourceCulture);
            }
        }
        
        internal static string M328___1206_____32___SubGroup {
            get {
                return ResourceManager.GetString("M328___1206_____32___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____4___Description {
            get {
                return ResourceManager.GetString("M328___1206_____4___Description", resourceCulture);
            }
        }
        
        internal static string M328___1206_____4___MainGroup {
            get {
                return ResourceManager.GetString("M328___1206_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____4___Name {
            get {
                return ResourceManager.GetString("M328___1206_____4___Name", resourceCulture);
            }
        }
        
        internal static string M328___1206_____4___SubGroup {
            get {
                return ResourceManager.GetString("M328___1206_____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____64___Description {
            get {
                return ResourceManager.GetString("M328___1206_____64___Description", resourceCulture);
            }
        }
        
        internal static string M328___1206_____64___MainGroup {
            get {
                return ResourceManager.GetString("M328___1206_____64___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____64___Name {
            get {
                return ResourceManager.GetString("M328___1206_____64___Name", resourceCulture);
            }
        }
        
        internal static string M328___1206_____64___SubGroup {
            get {
                return ResourceManager.GetString("M328___1206_____64___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____8___Description {
            get {
                return ResourceManager.GetString("M328___1206_____8___Description", resourceCulture);
            }
        }
        
        internal static string M328___1206_____8___MainGroup {
            get {
                return ResourceManager.GetString("M328___1206_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206_____8___Name {
            get {
                return ResourceManager.GetString("M328___1206_____8___Name", resourceCulture);
            }
        }
        
        internal static string M328___1206_____8___SubGroup {
            get {
                return ResourceManager.GetString("M328___1206_____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206___Description {
            get {
                return ResourceManager.GetString("M328___1206___Description", resourceCulture);
            }
        }
        
        internal static string M328___1206___MainGroup {
            get {
                return ResourceManager.GetString("M328___1206___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1206___Name {
            get {
                return ResourceManager.GetString("M328___1206___Name", resourceCulture);
            }
        }
        
        internal static string M328___1206___SubGroup {
            get {
                return ResourceManager.GetString("M328___1206___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____1___MainGroup {
            get {
                return ResourceManager.GetString("M328___1207_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____1___Name {
            get {
                return ResourceManager.GetString("M328___1207_____1___Name", resourceCulture);
            }
        }
        
        internal static string M328___1207_____1___SubGroup {
            get {
                return ResourceManager.GetString("M328___1207_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____10___MainGroup {
            get {
                return ResourceManager.GetString("M328___1207_____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____10___Name {
            get {
                return ResourceManager.GetString("M328___1207_____10___Name", resourceCulture);
            }
        }
        
        internal static string M328___1207_____10___SubGroup {
            get {
                return ResourceManager.GetString("M328___1207_____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____2___MainGroup {
            get {
                return ResourceManager.GetString("M328___1207_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____2___Name {
            get {
                return ResourceManager.GetString("M328___1207_____2___Name", resourceCulture);
            }
        }
        
        internal static string M328___1207_____2___SubGroup {
            get {
                return ResourceManager.GetString("M328___1207_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____3___MainGroup {
            get {
                return ResourceManager.GetString("M328___1207_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____3___Name {
            get {
                return ResourceManager.GetString("M328___1207_____3___Name", resourceCulture);
            }
        }
        
        internal static string M328___1207_____3___SubGroup {
            get {
                return ResourceManager.GetString("M328___1207_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____4___MainGroup {
            get {
                return ResourceManager.GetString("M328___1207_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____4___Name {
            get {
                return ResourceManager.GetString("M328___1207_____4___Name", resourceCulture);
            }
        }
        
        internal static string M328___1207_____4___SubGroup {
            get {
                return ResourceManager.GetString("M328___1207_____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____5___MainGroup {
            get {
                return ResourceManager.GetString("M328___1207_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____5___Name {
            get {
                return ResourceManager.GetString("M328___1207_____5___Name", resourceCulture);
            }
        }
        
        internal static string M328___1207_____5___SubGroup {
            get {
                return ResourceManager.GetString("M328___1207_____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____6___MainGroup {
            get {
                return ResourceManager.GetString("M328___1207_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____6___Name {
            get {
                return ResourceManager.GetString("M328___1207_____6___Name", resourceCulture);
            }
        }
        
        internal static string M328___1207_____6___SubGroup {
            get {
                return ResourceManager.GetString("M328___1207_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____7___MainGroup {
            get {
                return ResourceManager.GetString("M328___1207_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____7___Name {
            get {
                return ResourceManager.GetString("M328___1207_____7___Name", resourceCulture);
            }
        }
        
        internal static string M328___1207_____7___SubGroup {
            get {
                return ResourceManager.GetString("M328___1207_____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____8___MainGroup {
            get {
                return ResourceManager.GetString("M328___1207_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____8___Name {
            get {
                return ResourceManager.GetString("M328___1207_____8___Name", resourceCulture);
            }
        }
        
        internal static string M328___1207_____8___SubGroup {
            get {
                return ResourceManager.GetString("M328___1207_____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____9___MainGroup {
            get {
                return ResourceManager.GetString("M328___1207_____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207_____9___Name {
            get {
                return ResourceManager.GetString("M328___1207_____9___Name", resourceCulture);
            }
        }
        
        internal static string M328___1207_____9___SubGroup {
            get {
                return ResourceManager.GetString("M328___1207_____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207___Description {
            get {
                return ResourceManager.GetString("M328___1207___Description", resourceCulture);
            }
        }
        
        internal static string M328___1207___MainGroup {
            get {
                return ResourceManager.GetString("M328___1207___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1207___Name {
            get {
                return ResourceManager.GetString("M328___1207___Name", resourceCulture);
            }
        }
        
        internal static string M328___1207___SubGroup {
            get {
                return ResourceManager.GetString("M328___1207___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1208___Description {
            get {
                return ResourceManager.GetString("M328___1208___Description", resourceCulture);
            }
        }
        
        internal static string M328___1208___MainGroup {
            get {
                return ResourceManager.GetString("M328___1208___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1208___Name {
            get {
                return ResourceManager.GetString("M328___1208___Name", resourceCulture);
            }
        }
        
        internal static string M328___1208___SubGroup {
            get {
                return ResourceManager.GetString("M328___1208___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1209___Description {
            get {
                return ResourceManager.GetString("M328___1209___Description", resourceCulture);
            }
        }
        
        internal static string M328___1209___MainGroup {
            get {
                return ResourceManager.GetString("M328___1209___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1209___Name {
            get {
                return ResourceManager.GetString("M328___1209___Name", resourceCulture);
            }
        }
        
        internal static string M328___1209___SubGroup {
            get {
                return ResourceManager.GetString("M328___1209___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1220___Description {
            get {
                return ResourceManager.GetString("M328___1220___Description", resourceCulture);
            }
        }
        
        internal static string M328___1220___MainGroup {
            get {
                return ResourceManager.GetString("M328___1220___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1220___Name {
            get {
                return ResourceManager.GetString("M328___1220___Name", resourceCulture);
            }
        }
        
        internal static string M328___1220___SubGroup {
            get {
                return ResourceManager.GetString("M328___1220___SubGroup", resourceCulture);
            }
        }
        
        internal static string M328___1221___Description {
            get {
                return ResourceManager.GetString("M328___1221___Description", resourceCulture);
            }
        }
        
        internal static string M328___1221___MainGroup {
            get {
                return ResourceManager.GetString("M328___1221___MainGroup", resourceCulture);
            }
        }
        
        internal static string M328___1221___Name {
            get {
                return ResourceManager.GetString("M328___1221___Name", resourceCulture);
            }
        }
    }
}
