namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M322___1100____6___MainGroup {
            get {
                return ResourceManager.GetString("M322___1100____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1100____6___Name {
            get {
                return ResourceManager.GetString("M322___1100____6___Name", resourceCulture);
            }
        }
        
        internal static string M322___1100___MainGroup {
            get {
                return ResourceManager.GetString("M322___1100___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1100___Name {
            get {
                return ResourceManager.GetString("M322___1100___Name", resourceCulture);
            }
        }
        
        internal static string M322___1101_____6___MainGroup {
            get {
                return ResourceManager.GetString("M322___1101_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1101_____6___Name {
            get {
                return ResourceManager.GetString("M322___1101_____6___Name", resourceCulture);
            }
        }
        
        internal static string M322___1101___MainGroup {
            get {
                return ResourceManager.GetString("M322___1101___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1101___Name {
            get {
                return ResourceManager.GetString("M322___1101___Name", resourceCulture);
            }
        }
        
        internal static string M322___1102___Description {
            get {
                return ResourceManager.GetString("M322___1102___Description", resourceCulture);
            }
        }
        
        internal static string M322___1102___MainGroup {
            get {
                return ResourceManager.GetString("M322___1102___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1102___Name {
            get {
                return ResourceManager.GetString("M322___1102___Name", resourceCulture);
            }
        }
        
        internal static string M322___1106_____1___MainGroup {
            get {
                return ResourceManager.GetString("M322___1106_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1106_____1___Name {
            get {
                return ResourceManager.GetString("M322___1106_____1___Name", resourceCulture);
            }
        }
        
        internal static string M322___1106_____16___MainGroup {
            get {
                return ResourceManager.GetString("M322___1106_____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1106_____16___Name {
            get {
                return ResourceManager.GetString("M322___1106_____16___Name", resourceCulture);
            }
        }
        
        internal static string M322___1106_____4___MainGroup {
            get {
                return ResourceManager.GetString("M322___1106_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1106_____4___Name {
            get {
                return ResourceManager.GetString("M322___1106_____4___Name", resourceCulture);
            }
        }
        
        internal static string M322___1106___MainGroup {
            get {
                return ResourceManager.GetString("M322___1106___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1106___Name {
            get {
                return ResourceManager.GetString("M322___1106___Name", resourceCulture);
            }
        }
        
        internal static string M322___1200____25___MainGroup {
            get {
                return ResourceManager.GetString("M322___1200____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1200____25___Name {
            get {
                return ResourceManager.GetString("M322___1200____25___Name", resourceCulture);
            }
        }
        
        internal static string M322___1200____4___MainGroup {
            get {
                return ResourceManager.GetString("M322___1200____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1200____4___Name {
            get {
                return ResourceManager.GetString("M322___1200____4___Name", resourceCulture);
            }
        }
        
        internal static string M322___1200____6___MainGroup {
            get {
                return ResourceManager.GetString("M322___1200____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1200____6___Name {
            get {
                return ResourceManager.GetString("M322___1200____6___Name", resourceCulture);
            }
        }
        
        internal static string M322___1200___MainGroup {
            get {
                return ResourceManager.GetString("M322___1200___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1200___Name {
            get {
                return ResourceManager.GetString("M322___1200___Name", resourceCulture);
            }
        }
        
        internal static string M322___1201_____6___MainGroup {
            get {
                return ResourceManager.GetString("M322___1201_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1201_____6___Name {
            get {
                return ResourceManager.GetString("M322___1201_____6___Name", resourceCulture);
            }
        }
        
        internal static string M322___1201___MainGroup {
            get {
                return ResourceManager.GetString("M322___1201___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1201___Name {
            get {
                return ResourceManager.GetString("M322___1201___Name", resourceCulture);
            }
        }
        
        internal static string M322___1202___Description {
            get {
                return ResourceManager.GetString("M322___1202___Description", resourceCulture);
            }
        }
        
        internal static string M322___1202___MainGroup {
            get {
                return ResourceManager.GetString("M322___1202___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1202___Name {
            get {
                return ResourceManager.GetString("M322___1202___Name", resourceCulture);
            }
        }
        
        internal static string M322___1206_____1___MainGroup {
            get {
                return ResourceManager.GetString("M322___1206_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1206_____1___Name {
            get {
                return ResourceManager.GetString("M322___1206_____1___Name", resourceCulture);
            }
        }
        
        internal static string M322___1206_____16___MainGroup {
            get {
                return ResourceManager.GetString("M322___1206_____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1206_____16___Name {
            get {
                return ResourceManager.GetString("M322___1206_____16___Name", resourceCulture);
            }
        }
        
        internal static string M322___1206_____4___MainGroup {
            get {
                return ResourceManager.GetString("M322___1206_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1206_____4___Name {
            get {
                return ResourceManager.GetString("M322___1206_____4___Name", resourceCulture);
            }
        }
        
        internal static string M322___1206___MainGroup {
            get {
                return ResourceManager.GetString("M322___1206___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1206___Name {
            get {
                return ResourceManager.GetString("M322___1206___Name", resourceCulture);
            }
        }
        
        internal static string M322___1300____25___MainGroup {
            get {
                return ResourceManager.GetString("M322___1300____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1300____25___Name {
            get {
                return ResourceManager.GetString("M322___1300____25___Name", resourceCulture);
            }
        }
        
        internal static string M322___1300____4___MainGroup {
            get {
                return ResourceManager.GetString("M322___1300____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1300____4___Name {
            get {
                return ResourceManager.GetString("M322___1300____4___Name", resourceCulture);
            }
        }
        
        internal static string M322___1300____6___MainGroup {
            get {
                return ResourceManager.GetString("M322___1300____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1300____6___Name {
            get {
                return ResourceManager.GetString("M322___1300____6___Name", resourceCulture);
            }
        }
        
        internal static string M322___1300___MainGroup {
            get {
                return ResourceManager.GetString("M322___1300___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1300___Name {
            get {
                return ResourceManager.GetString("M322___1300___Name", resourceCulture);
            }
        }
        
        internal static string M322___1301_____6___MainGroup {
            get {
                return ResourceManager.GetString("M322___1301_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1301_____6___Name {
            get {
                return ResourceManager.GetString("M322___1301_____6___Name", resourceCulture);
            }
        }
        
        internal static string M322___1301___MainGroup {
            get {
                return ResourceManager.GetString("M322___1301___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1301___Name {
            get {
                return ResourceManager.GetString("M322___1301___Name", resourceCulture);
            }
        }
        
        internal static string M322___1302___Description {
            get {
                return ResourceManager.GetString("M322___1302___Description", resourceCulture);
            }
        }
        
        internal static string M322___1302___MainGroup {
            get {
                return ResourceManager.GetString("M322___1302___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1302___Name {
            get {
                return ResourceManager.GetString("M322___1302___Name", resourceCulture);
            }
        }
        
        internal static string M322___1306_____1___MainGroup {
            get {
                return ResourceManager.GetString("M322___1306_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1306_____1___Name {
            get {
                return ResourceManager.GetString("M322___1306_____1___Name", resourceCulture);
            }
        }
        
        internal static string M322___1306_____16___MainGroup {
            get {
                return ResourceManager.GetString("M322___1306_____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1306_____16___Name {
            get {
                return ResourceManager.GetString("M322___1306_____16___Name", resourceCulture);
            }
        }
        
        internal static string M322___1306_____4___MainGroup {
            get {
                return ResourceManager.GetString("M322___1306_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1306_____4___Name {
            get {
                return ResourceManager.GetString("M322___1306_____4___Name", resourceCulture);
            }
        }
        
        internal static string M322___1306___MainGroup {
            get {
                return ResourceManager.GetString("M322___1306___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1306___Name {
            get {
                return ResourceManager.GetString("M322___1306___Name", resourceCulture);
            }
        }
        
        internal static string M322___1400____25___MainGroup {
            get {
                return ResourceManager.GetString("M322___1400____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1400____25___Name {
            get {
                return ResourceManager.GetString("M322___1400____25___Name", resourceCulture);
            }
        }
        
        internal static string M322___1400____4___MainGroup {
            get {
                return ResourceManager.GetString("M322___1400____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1400____4___Name {
            get {
                return ResourceManager.GetString("M322___1400____4___Name", resourceCulture);
            }
        }
        
        internal static string M322___1400____6___MainGroup {
            get {
                return ResourceManager.GetString("M322___1400____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1400____6___Name {
            get {
                return ResourceManager.GetString("M322___1400____6___Name", resourceCulture);
            }
        }
        
        internal static string M322___1400___MainGroup {
            get {
                return ResourceManager.GetString("M322___1400___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1400___Name {
            get {
                return ResourceManager.GetString("M322___1400___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500____10___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500____10___Name {
            get {
                return ResourceManager.GetString("M322___1500____10___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500____11___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500____11___Name {
            get {
                return ResourceManager.GetString("M322___1500____11___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500____12___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500____12___Name {
            get {
                return ResourceManager.GetString("M322___1500____12___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500____14___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500____14___Name {
            get {
                return ResourceManager.GetString("M322___1500____14___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500____15___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500____15___Name {
            get {
                return ResourceManager.GetString("M322___1500____15___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500____3___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500____3___Name {
            get {
                return ResourceManager.GetString("M322___1500____3___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500____4___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500____4___Name {
            get {
                return ResourceManager.GetString("M322___1500____4___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500____5___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500____5___Name {
            get {
                return ResourceManager.GetString("M322___1500____5___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500____6___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500____6___Name {
            get {
                return ResourceManager.GetString("M322___1500____6___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500____7___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500____7___Name {
            get {
                return ResourceManager.GetString("M322___1500____7___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500____8___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500____8___Name {
            get {
                return ResourceManager.GetString("M322___1500____8___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500____9___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500____9___Name {
            get {
                return ResourceManager.GetString("M322___1500____9___Name", resourceCulture);
            }
        }
        
        internal static string M322___1500___MainGroup {
            get {
                return ResourceManager.GetString("M322___1500___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1500___Name {
            get {
                return ResourceManager.GetString("M322___1500___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____20___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____20___Name {
            get {
                return ResourceManager.GetString("M322___1501_____20___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____21___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____21___Name {
            get {
                return ResourceManager.GetString("M322___1501_____21___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____30___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____30___Name {
            get {
                return ResourceManager.GetString("M322___1501_____30___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____31___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____31___Name {
            get {
                return ResourceManager.GetString("M322___1501_____31___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____32___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____32___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____32___Name {
            get {
                return ResourceManager.GetString("M322___1501_____32___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____33___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____33___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____33___Name {
            get {
                return ResourceManager.GetString("M322___1501_____33___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____34___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____34___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____34___Name {
            get {
                return ResourceManager.GetString("M322___1501_____34___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____35___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____35___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____35___Name {
            get {
                return ResourceManager.GetString("M322___1501_____35___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____36___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____36___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____36___Name {
            get {
                return ResourceManager.GetString("M322___1501_____36___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____37___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____37___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____37___Name {
            get {
                return ResourceManager.GetString("M322___1501_____37___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____38___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____38___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____38___Name {
            get {
                return ResourceManager.GetString("M322___1501_____38___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____39___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____39___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____39___Name {
            get {
                return ResourceManager.GetString("M322___1501_____39___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____40___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____40___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____40___Name {
            get {
                return ResourceManager.GetString("M322___1501_____40___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____41___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____41___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____41___Name {
            get {
                return ResourceManager.GetString("M322___1501_____41___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____50___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____50___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____50___Name {
            get {
                return ResourceManager.GetString("M322___1501_____50___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____51___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____51___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____51___Name {
            get {
                return ResourceManager.GetString("M322___1501_____51___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____52___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____52___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____52___Name {
            get {
                return ResourceManager.GetString("M322___1501_____52___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____60___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____60___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____60___Name {
            get {
                return ResourceManager.GetString("M322___1501_____60___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501_____61___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501_____61___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501_____61___Name {
            get {
                return ResourceManager.GetString("M322___1501_____61___Name", resourceCulture);
            }
        }
        
        internal static string M322___1501___MainGroup {
            get {
                return ResourceManager.GetString("M322___1501___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1501___Name {
            get {
                return ResourceManager.GetString("M322___1501___Name", resourceCulture);
            }
        }
        
        internal static string M322___1503___Description {
            get {
                return ResourceManager.GetString("M322___1503___Description", resourceCulture);
            }
        }
        
        internal static string M322___1503___MainGroup {
            get {
                return ResourceManager.GetString("M322___1503___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1503___Name {
            get {
                return ResourceManager.GetString("M322___1503___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600____10___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600____10___Name {
            get {
                return ResourceManager.GetString("M322___1600____10___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600____11___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600____11___Name {
            get {
                return ResourceManager.GetString("M322___1600____11___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600____12___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600____12___Name {
            get {
                return ResourceManager.GetString("M322___1600____12___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600____14___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600____14___Name {
            get {
                return ResourceManager.GetString("M322___1600____14___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600____15___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600____15___Name {
            get {
                return ResourceManager.GetString("M322___1600____15___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600____3___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600____3___Name {
            get {
                return ResourceManager.GetString("M322___1600____3___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600____4___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600____4___Name {
            get {
                return ResourceManager.GetString("M322___1600____4___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600____5___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600____5___Name {
            get {
                return ResourceManager.GetString("M322___1600____5___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600____6___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600____6___Name {
            get {
                return ResourceManager.GetString("M322___1600____6___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600____7___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600____7___Name {
            get {
                return ResourceManager.GetString("M322___1600____7___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600____8___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600____8___Name {
            get {
                return ResourceManager.GetString("M322___1600____8___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600____9___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600____9___Name {
            get {
                return ResourceManager.GetString("M322___1600____9___Name", resourceCulture);
            }
        }
        
        internal static string M322___1600___MainGroup {
            get {
                return ResourceManager.GetString("M322___1600___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1600___Name {
            get {
                return ResourceManager.GetString("M322___1600___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____20___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____20___Name {
            get {
                return ResourceManager.GetString("M322___1601_____20___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____21___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____21___Name {
            get {
                return ResourceManager.GetString("M322___1601_____21___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____30___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____30___Name {
            get {
                return ResourceManager.GetString("M322___1601_____30___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____31___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____31___Name {
            get {
                return ResourceManager.GetString("M322___1601_____31___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____32___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____32___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____32___Name {
            get {
                return ResourceManager.GetString("M322___1601_____32___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____33___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____33___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____33___Name {
            get {
                return ResourceManager.GetString("M322___1601_____33___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____34___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____34___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____34___Name {
            get {
                return ResourceManager.GetString("M322___1601_____34___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____35___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____35___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____35___Name {
            get {
                return ResourceManager.GetString("M322___1601_____35___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____36___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____36___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____36___Name {
            get {
                return ResourceManager.GetString("M322___1601_____36___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____37___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____37___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____37___Name {
            get {
                return ResourceManager.GetString("M322___1601_____37___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____38___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____38___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____38___Name {
            get {
                return ResourceManager.GetString("M322___1601_____38___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____39___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____39___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____39___Name {
            get {
                return ResourceManager.GetString("M322___1601_____39___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____50___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____50___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____50___Name {
            get {
                return ResourceManager.GetString("M322___1601_____50___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____51___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____51___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____51___Name {
            get {
                return ResourceManager.GetString("M322___1601_____51___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____52___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____52___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____52___Name {
            get {
                return ResourceManager.GetString("M322___1601_____52___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____60___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____60___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____60___Name {
            get {
                return ResourceManager.GetString("M322___1601_____60___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601_____61___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601_____61___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601_____61___Name {
            get {
                return ResourceManager.GetString("M322___1601_____61___Name", resourceCulture);
            }
        }
        
        internal static string M322___1601___MainGroup {
            get {
                return ResourceManager.GetString("M322___1601___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1601___Name {
            get {
                return ResourceManager.GetString("M322___1601___Name", resourceCulture);
            }
        }
        
        internal static string M322___1603___Description {
            get {
                return ResourceManager.GetString("M322___1603___Description", resourceCulture);
            }
        }
        
        internal static string M322___1603___MainGroup {
            get {
                return ResourceManager.GetString("M322___1603___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1603___Name {
            get {
                return ResourceManager.GetString("M322___1603___Name", resourceCulture);
            }
        }
        
        internal static string M322___1700____11___MainGroup {
            get {
                return ResourceManager.GetString("M322___1700____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1700____11___Name {
            get {
                return ResourceManager.GetString("M322___1700____11___Name", resourceCulture);
            }
        }
        
        internal static string M322___1700____12___MainGroup {
            get {
                return ResourceManager.GetString("M322___1700____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1700____12___Name {
            get {
                return ResourceManager.GetString("M322___1700____12___Name", resourceCulture);
            }
        }
        
        internal static string M322___1700____13___MainGroup {
            get {
                return ResourceManager.GetString("M322___1700____13___MainGroup", resourceCulture);
            }
        }
    }
}
