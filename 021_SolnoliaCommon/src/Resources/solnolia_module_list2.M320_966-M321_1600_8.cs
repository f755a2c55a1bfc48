namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M320___966___Name {
            get {
                return ResourceManager.GetString("M320___966___Name", resourceCulture);
            }
        }
        
        internal static string M320___967___MainGroup {
            get {
                return ResourceManager.GetString("M320___967___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___967___Name {
            get {
                return ResourceManager.GetString("M320___967___Name", resourceCulture);
            }
        }
        
        internal static string M320___968___MainGroup {
            get {
                return ResourceManager.GetString("M320___968___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___968___Name {
            get {
                return ResourceManager.GetString("M320___968___Name", resourceCulture);
            }
        }
        
        internal static string M320___969___MainGroup {
            get {
                return ResourceManager.GetString("M320___969___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___969___Name {
            get {
                return ResourceManager.GetString("M320___969___Name", resourceCulture);
            }
        }
        
        internal static string M320___970___MainGroup {
            get {
                return ResourceManager.GetString("M320___970___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___970___Name {
            get {
                return ResourceManager.GetString("M320___970___Name", resourceCulture);
            }
        }
        
        internal static string M320___971___MainGroup {
            get {
                return ResourceManager.GetString("M320___971___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___971___Name {
            get {
                return ResourceManager.GetString("M320___971___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____0___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____0___Name {
            get {
                return ResourceManager.GetString("M321___0____0___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____1___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____1___Name {
            get {
                return ResourceManager.GetString("M321___0____1___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____16___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____16___Name {
            get {
                return ResourceManager.GetString("M321___0____16___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____17___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____17___Name {
            get {
                return ResourceManager.GetString("M321___0____17___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____18___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____18___Name {
            get {
                return ResourceManager.GetString("M321___0____18___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____19___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____19___Name {
            get {
                return ResourceManager.GetString("M321___0____19___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____20___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____20___Name {
            get {
                return ResourceManager.GetString("M321___0____20___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____21___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____21___Name {
            get {
                return ResourceManager.GetString("M321___0____21___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____25___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____25___Name {
            get {
                return ResourceManager.GetString("M321___0____25___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____26___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____26___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____26___Name {
            get {
                return ResourceManager.GetString("M321___0____26___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____30___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____30___Name {
            get {
                return ResourceManager.GetString("M321___0____30___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____4___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____4___Name {
            get {
                return ResourceManager.GetString("M321___0____4___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____5___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____5___Name {
            get {
                return ResourceManager.GetString("M321___0____5___Name", resourceCulture);
            }
        }
        
        internal static string M321___0____6___MainGroup {
            get {
                return ResourceManager.GetString("M321___0____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0____6___Name {
            get {
                return ResourceManager.GetString("M321___0____6___Name", resourceCulture);
            }
        }
        
        internal static string M321___0___Description {
            get {
                return ResourceManager.GetString("M321___0___Description", resourceCulture);
            }
        }
        
        internal static string M321___0___MainGroup {
            get {
                return ResourceManager.GetString("M321___0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___0___Name {
            get {
                return ResourceManager.GetString("M321___0___Name", resourceCulture);
            }
        }
        
        internal static string M321___1_____5___MainGroup {
            get {
                return ResourceManager.GetString("M321___1_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1_____5___Name {
            get {
                return ResourceManager.GetString("M321___1_____5___Name", resourceCulture);
            }
        }
        
        internal static string M321___1___Description {
            get {
                return ResourceManager.GetString("M321___1___Description", resourceCulture);
            }
        }
        
        internal static string M321___1___MainGroup {
            get {
                return ResourceManager.GetString("M321___1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1___Name {
            get {
                return ResourceManager.GetString("M321___1___Name", resourceCulture);
            }
        }
        
        internal static string M321___1100____25___MainGroup {
            get {
                return ResourceManager.GetString("M321___1100____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1100____25___Name {
            get {
                return ResourceManager.GetString("M321___1100____25___Name", resourceCulture);
            }
        }
        
        internal static string M321___1100____4___MainGroup {
            get {
                return ResourceManager.GetString("M321___1100____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1100____4___Name {
            get {
                return ResourceManager.GetString("M321___1100____4___Name", resourceCulture);
            }
        }
        
        internal static string M321___1100____6___MainGroup {
            get {
                return ResourceManager.GetString("M321___1100____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1100____6___Name {
            get {
                return ResourceManager.GetString("M321___1100____6___Name", resourceCulture);
            }
        }
        
        internal static string M321___1100___MainGroup {
            get {
                return ResourceManager.GetString("M321___1100___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1100___Name {
            get {
                return ResourceManager.GetString("M321___1100___Name", resourceCulture);
            }
        }
        
        internal static string M321___1101_____6___MainGroup {
            get {
                return ResourceManager.GetString("M321___1101_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1101_____6___Name {
            get {
                return ResourceManager.GetString("M321___1101_____6___Name", resourceCulture);
            }
        }
        
        internal static string M321___1101___MainGroup {
            get {
                return ResourceManager.GetString("M321___1101___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1101___Name {
            get {
                return ResourceManager.GetString("M321___1101___Name", resourceCulture);
            }
        }
        
        internal static string M321___1102___Description {
            get {
                return ResourceManager.GetString("M321___1102___Description", resourceCulture);
            }
        }
        
        internal static string M321___1102___MainGroup {
            get {
                return ResourceManager.GetString("M321___1102___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1102___Name {
            get {
                return ResourceManager.GetString("M321___1102___Name", resourceCulture);
            }
        }
        
        internal static string M321___1106_____1___MainGroup {
            get {
                return ResourceManager.GetString("M321___1106_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1106_____1___Name {
            get {
                return ResourceManager.GetString("M321___1106_____1___Name", resourceCulture);
            }
        }
        
        internal static string M321___1106_____16___MainGroup {
            get {
                return ResourceManager.GetString("M321___1106_____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1106_____16___Name {
            get {
                return ResourceManager.GetString("M321___1106_____16___Name", resourceCulture);
            }
        }
        
        internal static string M321___1106_____4___MainGroup {
            get {
                return ResourceManager.GetString("M321___1106_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1106_____4___Name {
            get {
                return ResourceManager.GetString("M321___1106_____4___Name", resourceCulture);
            }
        }
        
        internal static string M321___1106___MainGroup {
            get {
                return ResourceManager.GetString("M321___1106___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1106___Name {
            get {
                return ResourceManager.GetString("M321___1106___Name", resourceCulture);
            }
        }
        
        internal static string M321___1200____25___MainGroup {
            get {
                return ResourceManager.GetString("M321___1200____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1200____25___Name {
            get {
                return ResourceManager.GetString("M321___1200____25___Name", resourceCulture);
            }
        }
        
        internal static string M321___1200____4___MainGroup {
            get {
                return ResourceManager.GetString("M321___1200____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1200____4___Name {
            get {
                return ResourceManager.GetString("M321___1200____4___Name", resourceCulture);
            }
        }
        
        internal static string M321___1200____6___MainGroup {
            get {
                return ResourceManager.GetString("M321___1200____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1200____6___Name {
            get {
                return ResourceManager.GetString("M321___1200____6___Name", resourceCulture);
            }
        }
        
        internal static string M321___1200___MainGroup {
            get {
                return ResourceManager.GetString("M321___1200___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1200___Name {
            get {
                return ResourceManager.GetString("M321___1200___Name", resourceCulture);
            }
        }
        
        internal static string M321___1201_____6___MainGroup {
            get {
                return ResourceManager.GetString("M321___1201_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1201_____6___Name {
            get {
                return ResourceManager.GetString("M321___1201_____6___Name", resourceCulture);
            }
        }
        
        internal static string M321___1201___MainGroup {
            get {
                return ResourceManager.GetString("M321___1201___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1201___Name {
            get {
                return ResourceManager.GetString("M321___1201___Name", resourceCulture);
            }
        }
        
        internal static string M321___1202___Description {
            get {
                return ResourceManager.GetString("M321___1202___Description", resourceCulture);
            }
        }
        
        internal static string M321___1202___MainGroup {
            get {
                return ResourceManager.GetString("M321___1202___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1202___Name {
            get {
                return ResourceManager.GetString("M321___1202___Name", resourceCulture);
            }
        }
        
        internal static string M321___1206_____1___MainGroup {
            get {
                return ResourceManager.GetString("M321___1206_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1206_____1___Name {
            get {
                return ResourceManager.GetString("M321___1206_____1___Name", resourceCulture);
            }
        }
        
        internal static string M321___1206_____16___MainGroup {
            get {
                return ResourceManager.GetString("M321___1206_____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1206_____16___Name {
            get {
                return ResourceManager.GetString("M321___1206_____16___Name", resourceCulture);
            }
        }
        
        internal static string M321___1206_____4___MainGroup {
            get {
                return ResourceManager.GetString("M321___1206_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1206_____4___Name {
            get {
                return ResourceManager.GetString("M321___1206_____4___Name", resourceCulture);
            }
        }
        
        internal static string M321___1206___MainGroup {
            get {
                return ResourceManager.GetString("M321___1206___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1206___Name {
            get {
                return ResourceManager.GetString("M321___1206___Name", resourceCulture);
            }
        }
        
        internal static string M321___1300____25___MainGroup {
            get {
                return ResourceManager.GetString("M321___1300____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1300____25___Name {
            get {
                return ResourceManager.GetString("M321___1300____25___Name", resourceCulture);
            }
        }
        
        internal static string M321___1300____4___MainGroup {
            get {
                return ResourceManager.GetString("M321___1300____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1300____4___Name {
            get {
                return ResourceManager.GetString("M321___1300____4___Name", resourceCulture);
            }
        }
        
        internal static string M321___1300____6___MainGroup {
            get {
                return ResourceManager.GetString("M321___1300____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1300____6___Name {
            get {
                return ResourceManager.GetString("M321___1300____6___Name", resourceCulture);
            }
        }
        
        internal static string M321___1300___MainGroup {
            get {
                return ResourceManager.GetString("M321___1300___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1300___Name {
            get {
                return ResourceManager.GetString("M321___1300___Name", resourceCulture);
            }
        }
        
        internal static string M321___1301_____6___MainGroup {
            get {
                return ResourceManager.GetString("M321___1301_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1301_____6___Name {
            get {
                return ResourceManager.GetString("M321___1301_____6___Name", resourceCulture);
            }
        }
        
        internal static string M321___1301___MainGroup {
            get {
                return ResourceManager.GetString("M321___1301___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1301___Name {
            get {
                return ResourceManager.GetString("M321___1301___Name", resourceCulture);
            }
        }
        
        internal static string M321___1302___Description {
            get {
                return ResourceManager.GetString("M321___1302___Description", resourceCulture);
            }
        }
        
        internal static string M321___1302___MainGroup {
            get {
                return ResourceManager.GetString("M321___1302___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1302___Name {
            get {
                return ResourceManager.GetString("M321___1302___Name", resourceCulture);
            }
        }
        
        internal static string M321___1306_____1___MainGroup {
            get {
                return ResourceManager.GetString("M321___1306_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1306_____1___Name {
            get {
                return ResourceManager.GetString("M321___1306_____1___Name", resourceCulture);
            }
        }
        
        internal static string M321___1306_____16___MainGroup {
            get {
                return ResourceManager.GetString("M321___1306_____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1306_____16___Name {
            get {
                return ResourceManager.GetString("M321___1306_____16___Name", resourceCulture);
            }
        }
        
        internal static string M321___1306_____4___MainGroup {
            get {
                return ResourceManager.GetString("M321___1306_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1306_____4___Name {
            get {
                return ResourceManager.GetString("M321___1306_____4___Name", resourceCulture);
            }
        }
        
        internal static string M321___1306___MainGroup {
            get {
                return ResourceManager.GetString("M321___1306___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1306___Name {
            get {
                return ResourceManager.GetString("M321___1306___Name", resourceCulture);
            }
        }
        
        internal static string M321___1400____25___MainGroup {
            get {
                return ResourceManager.GetString("M321___1400____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1400____25___Name {
            get {
                return ResourceManager.GetString("M321___1400____25___Name", resourceCulture);
            }
        }
        
        internal static string M321___1400____4___MainGroup {
            get {
                return ResourceManager.GetString("M321___1400____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1400____4___Name {
            get {
                return ResourceManager.GetString("M321___1400____4___Name", resourceCulture);
            }
        }
        
        internal static string M321___1400____6___MainGroup {
            get {
                return ResourceManager.GetString("M321___1400____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1400____6___Name {
            get {
                return ResourceManager.GetString("M321___1400____6___Name", resourceCulture);
            }
        }
        
        internal static string M321___1400___MainGroup {
            get {
                return ResourceManager.GetString("M321___1400___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1400___Name {
            get {
                return ResourceManager.GetString("M321___1400___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500____10___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500____10___Name {
            get {
                return ResourceManager.GetString("M321___1500____10___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500____11___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500____11___Name {
            get {
                return ResourceManager.GetString("M321___1500____11___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500____12___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500____12___Name {
            get {
                return ResourceManager.GetString("M321___1500____12___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500____14___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500____14___Name {
            get {
                return ResourceManager.GetString("M321___1500____14___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500____15___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500____15___Name {
            get {
                return ResourceManager.GetString("M321___1500____15___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500____3___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500____3___Name {
            get {
                return ResourceManager.GetString("M321___1500____3___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500____4___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500____4___Name {
            get {
                return ResourceManager.GetString("M321___1500____4___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500____5___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500____5___Name {
            get {
                return ResourceManager.GetString("M321___1500____5___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500____6___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500____6___Name {
            get {
                return ResourceManager.GetString("M321___1500____6___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500____7___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500____7___Name {
            get {
                return ResourceManager.GetString("M321___1500____7___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500____8___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500____8___Name {
            get {
                return ResourceManager.GetString("M321___1500____8___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500____9___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500____9___Name {
            get {
                return ResourceManager.GetString("M321___1500____9___Name", resourceCulture);
            }
        }
        
        internal static string M321___1500___MainGroup {
            get {
                return ResourceManager.GetString("M321___1500___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1500___Name {
            get {
                return ResourceManager.GetString("M321___1500___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____20___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____20___Name {
            get {
                return ResourceManager.GetString("M321___1501_____20___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____21___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____21___Name {
            get {
                return ResourceManager.GetString("M321___1501_____21___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____30___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____30___Name {
            get {
                return ResourceManager.GetString("M321___1501_____30___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____31___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____31___Name {
            get {
                return ResourceManager.GetString("M321___1501_____31___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____32___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____32___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____32___Name {
            get {
                return ResourceManager.GetString("M321___1501_____32___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____33___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____33___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____33___Name {
            get {
                return ResourceManager.GetString("M321___1501_____33___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____34___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____34___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____34___Name {
            get {
                return ResourceManager.GetString("M321___1501_____34___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____35___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____35___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____35___Name {
            get {
                return ResourceManager.GetString("M321___1501_____35___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____36___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____36___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____36___Name {
            get {
                return ResourceManager.GetString("M321___1501_____36___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____37___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____37___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____37___Name {
            get {
                return ResourceManager.GetString("M321___1501_____37___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____38___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____38___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____38___Name {
            get {
                return ResourceManager.GetString("M321___1501_____38___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____39___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____39___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____39___Name {
            get {
                return ResourceManager.GetString("M321___1501_____39___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____40___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____40___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____40___Name {
            get {
                return ResourceManager.GetString("M321___1501_____40___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____41___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____41___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____41___Name {
            get {
                return ResourceManager.GetString("M321___1501_____41___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____50___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____50___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____50___Name {
            get {
                return ResourceManager.GetString("M321___1501_____50___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____51___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____51___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____51___Name {
            get {
                return ResourceManager.GetString("M321___1501_____51___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____52___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____52___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____52___Name {
            get {
                return ResourceManager.GetString("M321___1501_____52___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____60___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____60___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____60___Name {
            get {
                return ResourceManager.GetString("M321___1501_____60___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501_____61___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501_____61___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501_____61___Name {
            get {
                return ResourceManager.GetString("M321___1501_____61___Name", resourceCulture);
            }
        }
        
        internal static string M321___1501___MainGroup {
            get {
                return ResourceManager.GetString("M321___1501___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1501___Name {
            get {
                return ResourceManager.GetString("M321___1501___Name", resourceCulture);
            }
        }
        
        internal static string M321___1503___Description {
            get {
                return ResourceManager.GetString("M321___1503___Description", resourceCulture);
            }
        }
        
        internal static string M321___1503___MainGroup {
            get {
                return ResourceManager.GetString("M321___1503___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1503___Name {
            get {
                return ResourceManager.GetString("M321___1503___Name", resourceCulture);
            }
        }
        
        internal static string M321___1600____10___MainGroup {
            get {
                return ResourceManager.GetString("M321___1600____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1600____10___Name {
            get {
                return ResourceManager.GetString("M321___1600____10___Name", resourceCulture);
            }
        }
        
        internal static string M321___1600____11___MainGroup {
            get {
                return ResourceManager.GetString("M321___1600____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1600____11___Name {
            get {
                return ResourceManager.GetString("M321___1600____11___Name", resourceCulture);
            }
        }
        
        internal static string M321___1600____12___MainGroup {
            get {
                return ResourceManager.GetString("M321___1600____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1600____12___Name {
            get {
                return ResourceManager.GetString("M321___1600____12___Name", resourceCulture);
            }
        }
        
        internal static string M321___1600____14___MainGroup {
            get {
                return ResourceManager.GetString("M321___1600____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1600____14___Name {
            get {
                return ResourceManager.GetString("M321___1600____14___Name", resourceCulture);
            }
        }
        
        internal static string M321___1600____15___MainGroup {
            get {
                return ResourceManager.GetString("M321___1600____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1600____15___Name {
            get {
                return ResourceManager.GetString("M321___1600____15___Name", resourceCulture);
            }
        }
        
        internal static string M321___1600____3___MainGroup {
            get {
                return ResourceManager.GetString("M321___1600____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1600____3___Name {
            get {
                return ResourceManager.GetString("M321___1600____3___Name", resourceCulture);
            }
        }
        
        internal static string M321___1600____4___MainGroup {
            get {
                return ResourceManager.GetString("M321___1600____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1600____4___Name {
            get {
                return ResourceManager.GetString("M321___1600____4___Name", resourceCulture);
            }
        }
        
        internal static string M321___1600____5___MainGroup {
            get {
                return ResourceManager.GetString("M321___1600____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1600____5___Name {
            get {
                return ResourceManager.GetString("M321___1600____5___Name", resourceCulture);
            }
        }
        
        internal static string M321___1600____6___MainGroup {
            get {
                return ResourceManager.GetString("M321___1600____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1600____6___Name {
            get {
                return ResourceManager.GetString("M321___1600____6___Name", resourceCulture);
            }
        }
        
        internal static string M321___1600____7___MainGroup {
            get {
                return ResourceManager.GetString("M321___1600____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1600____7___Name {
            get {
                return ResourceManager.GetString("M321___1600____7___Name", resourceCulture);
            }
        }
        
        internal static string M321___1600____8___MainGroup {
            get {
                return ResourceManager.GetString("M321___1600____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M321___1600____8___Name {
            get {
                return ResourceManager.GetString("M321___1600____8___Name", resourceCulture);
            }
        }
    }
}
