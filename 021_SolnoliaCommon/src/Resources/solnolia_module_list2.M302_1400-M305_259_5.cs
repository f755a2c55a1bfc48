namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M302___1400___SubGroup {
            get {
                return ResourceManager.GetString("M302___1400___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1401_____20___Description {
            get {
                return ResourceManager.GetString("M302___1401_____20___Description", resourceCulture);
            }
        }
        
        internal static string M302___1401_____20___MainGroup {
            get {
                return ResourceManager.GetString("M302___1401_____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1401_____20___Name {
            get {
                return ResourceManager.GetString("M302___1401_____20___Name", resourceCulture);
            }
        }
        
        internal static string M302___1401_____20___SubGroup {
            get {
                return ResourceManager.GetString("M302___1401_____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1401_____21___Description {
            get {
                return ResourceManager.GetString("M302___1401_____21___Description", resourceCulture);
            }
        }
        
        internal static string M302___1401_____21___MainGroup {
            get {
                return ResourceManager.GetString("M302___1401_____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1401_____21___Name {
            get {
                return ResourceManager.GetString("M302___1401_____21___Name", resourceCulture);
            }
        }
        
        internal static string M302___1401_____21___SubGroup {
            get {
                return ResourceManager.GetString("M302___1401_____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1401_____30___Description {
            get {
                return ResourceManager.GetString("M302___1401_____30___Description", resourceCulture);
            }
        }
        
        internal static string M302___1401_____30___MainGroup {
            get {
                return ResourceManager.GetString("M302___1401_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1401_____30___Name {
            get {
                return ResourceManager.GetString("M302___1401_____30___Name", resourceCulture);
            }
        }
        
        internal static string M302___1401_____30___SubGroup {
            get {
                return ResourceManager.GetString("M302___1401_____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1401_____31___Description {
            get {
                return ResourceManager.GetString("M302___1401_____31___Description", resourceCulture);
            }
        }
        
        internal static string M302___1401_____31___MainGroup {
            get {
                return ResourceManager.GetString("M302___1401_____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1401_____31___Name {
            get {
                return ResourceManager.GetString("M302___1401_____31___Name", resourceCulture);
            }
        }
        
        internal static string M302___1401_____31___SubGroup {
            get {
                return ResourceManager.GetString("M302___1401_____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1401_____6___Description {
            get {
                return ResourceManager.GetString("M302___1401_____6___Description", resourceCulture);
            }
        }
        
        internal static string M302___1401_____6___MainGroup {
            get {
                return ResourceManager.GetString("M302___1401_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1401_____6___Name {
            get {
                return ResourceManager.GetString("M302___1401_____6___Name", resourceCulture);
            }
        }
        
        internal static string M302___1401_____6___SubGroup {
            get {
                return ResourceManager.GetString("M302___1401_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1401___Description {
            get {
                return ResourceManager.GetString("M302___1401___Description", resourceCulture);
            }
        }
        
        internal static string M302___1401___MainGroup {
            get {
                return ResourceManager.GetString("M302___1401___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1401___Name {
            get {
                return ResourceManager.GetString("M302___1401___Name", resourceCulture);
            }
        }
        
        internal static string M302___1401___SubGroup {
            get {
                return ResourceManager.GetString("M302___1401___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1404___Description {
            get {
                return ResourceManager.GetString("M302___1404___Description", resourceCulture);
            }
        }
        
        internal static string M302___1404___MainGroup {
            get {
                return ResourceManager.GetString("M302___1404___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1404___Name {
            get {
                return ResourceManager.GetString("M302___1404___Name", resourceCulture);
            }
        }
        
        internal static string M302___1404___SubGroup {
            get {
                return ResourceManager.GetString("M302___1404___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1407_____1___MainGroup {
            get {
                return ResourceManager.GetString("M302___1407_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1407_____1___Name {
            get {
                return ResourceManager.GetString("M302___1407_____1___Name", resourceCulture);
            }
        }
        
        internal static string M302___1407_____1___SubGroup {
            get {
                return ResourceManager.GetString("M302___1407_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1407_____5___MainGroup {
            get {
                return ResourceManager.GetString("M302___1407_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1407_____5___Name {
            get {
                return ResourceManager.GetString("M302___1407_____5___Name", resourceCulture);
            }
        }
        
        internal static string M302___1407_____5___SubGroup {
            get {
                return ResourceManager.GetString("M302___1407_____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1407_____6___MainGroup {
            get {
                return ResourceManager.GetString("M302___1407_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1407_____6___Name {
            get {
                return ResourceManager.GetString("M302___1407_____6___Name", resourceCulture);
            }
        }
        
        internal static string M302___1407_____6___SubGroup {
            get {
                return ResourceManager.GetString("M302___1407_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1407___Description {
            get {
                return ResourceManager.GetString("M302___1407___Description", resourceCulture);
            }
        }
        
        internal static string M302___1407___MainGroup {
            get {
                return ResourceManager.GetString("M302___1407___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1407___Name {
            get {
                return ResourceManager.GetString("M302___1407___Name", resourceCulture);
            }
        }
        
        internal static string M302___1407___SubGroup {
            get {
                return ResourceManager.GetString("M302___1407___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1408___Description {
            get {
                return ResourceManager.GetString("M302___1408___Description", resourceCulture);
            }
        }
        
        internal static string M302___1408___MainGroup {
            get {
                return ResourceManager.GetString("M302___1408___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1408___Name {
            get {
                return ResourceManager.GetString("M302___1408___Name", resourceCulture);
            }
        }
        
        internal static string M302___1408___SubGroup {
            get {
                return ResourceManager.GetString("M302___1408___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1409___Description {
            get {
                return ResourceManager.GetString("M302___1409___Description", resourceCulture);
            }
        }
        
        internal static string M302___1409___MainGroup {
            get {
                return ResourceManager.GetString("M302___1409___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1409___Name {
            get {
                return ResourceManager.GetString("M302___1409___Name", resourceCulture);
            }
        }
        
        internal static string M302___1409___SubGroup {
            get {
                return ResourceManager.GetString("M302___1409___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1410___Description {
            get {
                return ResourceManager.GetString("M302___1410___Description", resourceCulture);
            }
        }
        
        internal static string M302___1410___MainGroup {
            get {
                return ResourceManager.GetString("M302___1410___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1410___Name {
            get {
                return ResourceManager.GetString("M302___1410___Name", resourceCulture);
            }
        }
        
        internal static string M302___1410___SubGroup {
            get {
                return ResourceManager.GetString("M302___1410___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1420___Description {
            get {
                return ResourceManager.GetString("M302___1420___Description", resourceCulture);
            }
        }
        
        internal static string M302___1420___MainGroup {
            get {
                return ResourceManager.GetString("M302___1420___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1420___Name {
            get {
                return ResourceManager.GetString("M302___1420___Name", resourceCulture);
            }
        }
        
        internal static string M302___1420___SubGroup {
            get {
                return ResourceManager.GetString("M302___1420___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1421___Description {
            get {
                return ResourceManager.GetString("M302___1421___Description", resourceCulture);
            }
        }
        
        internal static string M302___1421___MainGroup {
            get {
                return ResourceManager.GetString("M302___1421___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1421___Name {
            get {
                return ResourceManager.GetString("M302___1421___Name", resourceCulture);
            }
        }
        
        internal static string M302___1421___SubGroup {
            get {
                return ResourceManager.GetString("M302___1421___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1422___Description {
            get {
                return ResourceManager.GetString("M302___1422___Description", resourceCulture);
            }
        }
        
        internal static string M302___1422___MainGroup {
            get {
                return ResourceManager.GetString("M302___1422___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1422___Name {
            get {
                return ResourceManager.GetString("M302___1422___Name", resourceCulture);
            }
        }
        
        internal static string M302___1422___SubGroup {
            get {
                return ResourceManager.GetString("M302___1422___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1423___Description {
            get {
                return ResourceManager.GetString("M302___1423___Description", resourceCulture);
            }
        }
        
        internal static string M302___1423___MainGroup {
            get {
                return ResourceManager.GetString("M302___1423___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1423___Name {
            get {
                return ResourceManager.GetString("M302___1423___Name", resourceCulture);
            }
        }
        
        internal static string M302___1423___SubGroup {
            get {
                return ResourceManager.GetString("M302___1423___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1424___Description {
            get {
                return ResourceManager.GetString("M302___1424___Description", resourceCulture);
            }
        }
        
        internal static string M302___1424___MainGroup {
            get {
                return ResourceManager.GetString("M302___1424___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1424___Name {
            get {
                return ResourceManager.GetString("M302___1424___Name", resourceCulture);
            }
        }
        
        internal static string M302___1424___SubGroup {
            get {
                return ResourceManager.GetString("M302___1424___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1425___Description {
            get {
                return ResourceManager.GetString("M302___1425___Description", resourceCulture);
            }
        }
        
        internal static string M302___1425___MainGroup {
            get {
                return ResourceManager.GetString("M302___1425___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1425___Name {
            get {
                return ResourceManager.GetString("M302___1425___Name", resourceCulture);
            }
        }
        
        internal static string M302___1425___SubGroup {
            get {
                return ResourceManager.GetString("M302___1425___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1426___Description {
            get {
                return ResourceManager.GetString("M302___1426___Description", resourceCulture);
            }
        }
        
        internal static string M302___1426___MainGroup {
            get {
                return ResourceManager.GetString("M302___1426___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1426___Name {
            get {
                return ResourceManager.GetString("M302___1426___Name", resourceCulture);
            }
        }
        
        internal static string M302___1426___SubGroup {
            get {
                return ResourceManager.GetString("M302___1426___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1427___Description {
            get {
                return ResourceManager.GetString("M302___1427___Description", resourceCulture);
            }
        }
        
        internal static string M302___1427___MainGroup {
            get {
                return ResourceManager.GetString("M302___1427___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1427___Name {
            get {
                return ResourceManager.GetString("M302___1427___Name", resourceCulture);
            }
        }
        
        internal static string M302___1427___SubGroup {
            get {
                return ResourceManager.GetString("M302___1427___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___2___Description {
            get {
                return ResourceManager.GetString("M302___2___Description", resourceCulture);
            }
        }
        
        internal static string M302___2___MainGroup {
            get {
                return ResourceManager.GetString("M302___2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___2___Name {
            get {
                return ResourceManager.GetString("M302___2___Name", resourceCulture);
            }
        }
        
        internal static string M302___3___Description {
            get {
                return ResourceManager.GetString("M302___3___Description", resourceCulture);
            }
        }
        
        internal static string M302___3___MainGroup {
            get {
                return ResourceManager.GetString("M302___3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___3___Name {
            get {
                return ResourceManager.GetString("M302___3___Name", resourceCulture);
            }
        }
        
        internal static string M302___4___Description {
            get {
                return ResourceManager.GetString("M302___4___Description", resourceCulture);
            }
        }
        
        internal static string M302___4___MainGroup {
            get {
                return ResourceManager.GetString("M302___4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___4___Name {
            get {
                return ResourceManager.GetString("M302___4___Name", resourceCulture);
            }
        }
        
        internal static string M302___5___Description {
            get {
                return ResourceManager.GetString("M302___5___Description", resourceCulture);
            }
        }
        
        internal static string M302___5___MainGroup {
            get {
                return ResourceManager.GetString("M302___5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___5___Name {
            get {
                return ResourceManager.GetString("M302___5___Name", resourceCulture);
            }
        }
        
        internal static string M302___9___Description {
            get {
                return ResourceManager.GetString("M302___9___Description", resourceCulture);
            }
        }
        
        internal static string M302___9___MainGroup {
            get {
                return ResourceManager.GetString("M302___9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___9___Name {
            get {
                return ResourceManager.GetString("M302___9___Name", resourceCulture);
            }
        }
        
        internal static string M305___0____1___MainGroup {
            get {
                return ResourceManager.GetString("M305___0____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___0____1___Name {
            get {
                return ResourceManager.GetString("M305___0____1___Name", resourceCulture);
            }
        }
        
        internal static string M305___0____2___MainGroup {
            get {
                return ResourceManager.GetString("M305___0____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___0____2___Name {
            get {
                return ResourceManager.GetString("M305___0____2___Name", resourceCulture);
            }
        }
        
        internal static string M305___0___Description {
            get {
                return ResourceManager.GetString("M305___0___Description", resourceCulture);
            }
        }
        
        internal static string M305___0___MainGroup {
            get {
                return ResourceManager.GetString("M305___0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___0___Name {
            get {
                return ResourceManager.GetString("M305___0___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____0___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____0___Name {
            get {
                return ResourceManager.GetString("M305___2____0___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____1___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____1___Name {
            get {
                return ResourceManager.GetString("M305___2____1___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____10___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____10___Name {
            get {
                return ResourceManager.GetString("M305___2____10___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____11___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____11___Name {
            get {
                return ResourceManager.GetString("M305___2____11___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____12___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____12___Name {
            get {
                return ResourceManager.GetString("M305___2____12___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____13___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____13___Name {
            get {
                return ResourceManager.GetString("M305___2____13___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____14___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____14___Name {
            get {
                return ResourceManager.GetString("M305___2____14___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____15___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____15___Name {
            get {
                return ResourceManager.GetString("M305___2____15___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____2___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____2___Name {
            get {
                return ResourceManager.GetString("M305___2____2___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____3___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____3___Name {
            get {
                return ResourceManager.GetString("M305___2____3___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____4___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____4___Name {
            get {
                return ResourceManager.GetString("M305___2____4___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____5___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____5___Name {
            get {
                return ResourceManager.GetString("M305___2____5___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____6___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____6___Name {
            get {
                return ResourceManager.GetString("M305___2____6___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____7___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____7___Name {
            get {
                return ResourceManager.GetString("M305___2____7___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____8___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____8___Name {
            get {
                return ResourceManager.GetString("M305___2____8___Name", resourceCulture);
            }
        }
        
        internal static string M305___2____9___MainGroup {
            get {
                return ResourceManager.GetString("M305___2____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2____9___Name {
            get {
                return ResourceManager.GetString("M305___2____9___Name", resourceCulture);
            }
        }
        
        internal static string M305___2___MainGroup {
            get {
                return ResourceManager.GetString("M305___2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___2___Name {
            get {
                return ResourceManager.GetString("M305___2___Name", resourceCulture);
            }
        }
        
        internal static string M305___257____0___MainGroup {
            get {
                return ResourceManager.GetString("M305___257____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___257____0___Name {
            get {
                return ResourceManager.GetString("M305___257____0___Name", resourceCulture);
            }
        }
        
        internal static string M305___257____1___MainGroup {
            get {
                return ResourceManager.GetString("M305___257____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___257____1___Name {
            get {
                return ResourceManager.GetString("M305___257____1___Name", resourceCulture);
            }
        }
        
        internal static string M305___257____2___MainGroup {
            get {
                return ResourceManager.GetString("M305___257____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___257____2___Name {
            get {
                return ResourceManager.GetString("M305___257____2___Name", resourceCulture);
            }
        }
        
        internal static string M305___257____3___MainGroup {
            get {
                return ResourceManager.GetString("M305___257____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___257____3___Name {
            get {
                return ResourceManager.GetString("M305___257____3___Name", resourceCulture);
            }
        }
        
        internal static string M305___257____4___MainGroup {
            get {
                return ResourceManager.GetString("M305___257____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___257____4___Name {
            get {
                return ResourceManager.GetString("M305___257____4___Name", resourceCulture);
            }
        }
        
        internal static string M305___257____5___MainGroup {
            get {
                return ResourceManager.GetString("M305___257____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___257____5___Name {
            get {
                return ResourceManager.GetString("M305___257____5___Name", resourceCulture);
            }
        }
        
        internal static string M305___257____6___MainGroup {
            get {
                return ResourceManager.GetString("M305___257____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___257____6___Name {
            get {
                return ResourceManager.GetString("M305___257____6___Name", resourceCulture);
            }
        }
        
        internal static string M305___257____7___MainGroup {
            get {
                return ResourceManager.GetString("M305___257____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___257____7___Name {
            get {
                return ResourceManager.GetString("M305___257____7___Name", resourceCulture);
            }
        }
        
        internal static string M305___257___Description {
            get {
                return ResourceManager.GetString("M305___257___Description", resourceCulture);
            }
        }
        
        internal static string M305___257___MainGroup {
            get {
                return ResourceManager.GetString("M305___257___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___257___Name {
            get {
                return ResourceManager.GetString("M305___257___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____0___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____0___Name {
            get {
                return ResourceManager.GetString("M305___258_____0___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____1___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____1___Name {
            get {
                return ResourceManager.GetString("M305___258_____1___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____10___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____10___Name {
            get {
                return ResourceManager.GetString("M305___258_____10___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____11___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____11___Name {
            get {
                return ResourceManager.GetString("M305___258_____11___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____12___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____12___Name {
            get {
                return ResourceManager.GetString("M305___258_____12___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____13___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____13___Name {
            get {
                return ResourceManager.GetString("M305___258_____13___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____14___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____14___Name {
            get {
                return ResourceManager.GetString("M305___258_____14___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____15___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____15___Name {
            get {
                return ResourceManager.GetString("M305___258_____15___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____2___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____2___Name {
            get {
                return ResourceManager.GetString("M305___258_____2___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____3___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____3___Name {
            get {
                return ResourceManager.GetString("M305___258_____3___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____4___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____4___Name {
            get {
                return ResourceManager.GetString("M305___258_____4___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____5___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____5___Name {
            get {
                return ResourceManager.GetString("M305___258_____5___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____6___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____6___Name {
            get {
                return ResourceManager.GetString("M305___258_____6___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____7___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____7___Name {
            get {
                return ResourceManager.GetString("M305___258_____7___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____8___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____8___Name {
            get {
                return ResourceManager.GetString("M305___258_____8___Name", resourceCulture);
            }
        }
        
        internal static string M305___258_____9___MainGroup {
            get {
                return ResourceManager.GetString("M305___258_____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258_____9___Name {
            get {
                return ResourceManager.GetString("M305___258_____9___Name", resourceCulture);
            }
        }
        
        internal static string M305___258___Description {
            get {
                return ResourceManager.GetString("M305___258___Description", resourceCulture);
            }
        }
        
        internal static string M305___258___MainGroup {
            get {
                return ResourceManager.GetString("M305___258___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___258___Name {
            get {
                return ResourceManager.GetString("M305___258___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____0___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____0___Name {
            get {
                return ResourceManager.GetString("M305___259_____0___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____1___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____1___Name {
            get {
                return ResourceManager.GetString("M305___259_____1___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____10___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____10___Name {
            get {
                return ResourceManager.GetString("M305___259_____10___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____11___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____11___Name {
            get {
                return ResourceManager.GetString("M305___259_____11___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____12___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____12___Name {
            get {
                return ResourceManager.GetString("M305___259_____12___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____13___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____13___Name {
            get {
                return ResourceManager.GetString("M305___259_____13___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____14___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____14___Name {
            get {
                return ResourceManager.GetString("M305___259_____14___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____15___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____15___Name {
            get {
                return ResourceManager.GetString("M305___259_____15___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____2___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____2___Name {
            get {
                return ResourceManager.GetString("M305___259_____2___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____3___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____3___Name {
            get {
                return ResourceManager.GetString("M305___259_____3___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____4___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____4___Name {
            get {
                return ResourceManager.GetString("M305___259_____4___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____5___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____5___MainGroup", resourceCulture);
            }
        }
    }
}
