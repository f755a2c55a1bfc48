namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M324___1227___MainGroup {
            get {
                return ResourceManager.GetString("M324___1227___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1227___Name {
            get {
                return ResourceManager.GetString("M324___1227___Name", resourceCulture);
            }
        }
        
        internal static string M324___1227___SubGroup {
            get {
                return ResourceManager.GetString("M324___1227___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300____16___Description {
            get {
                return ResourceManager.GetString("M324___1300____16___Description", resourceCulture);
            }
        }
        
        internal static string M324___1300____16___MainGroup {
            get {
                return ResourceManager.GetString("M324___1300____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300____16___Name {
            get {
                return ResourceManager.GetString("M324___1300____16___Name", resourceCulture);
            }
        }
        
        internal static string M324___1300____16___SubGroup {
            get {
                return ResourceManager.GetString("M324___1300____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300____19___Description {
            get {
                return ResourceManager.GetString("M324___1300____19___Description", resourceCulture);
            }
        }
        
        internal static string M324___1300____19___MainGroup {
            get {
                return ResourceManager.GetString("M324___1300____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300____19___Name {
            get {
                return ResourceManager.GetString("M324___1300____19___Name", resourceCulture);
            }
        }
        
        internal static string M324___1300____19___SubGroup {
            get {
                return ResourceManager.GetString("M324___1300____19___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300____20___Description {
            get {
                return ResourceManager.GetString("M324___1300____20___Description", resourceCulture);
            }
        }
        
        internal static string M324___1300____20___MainGroup {
            get {
                return ResourceManager.GetString("M324___1300____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300____20___Name {
            get {
                return ResourceManager.GetString("M324___1300____20___Name", resourceCulture);
            }
        }
        
        internal static string M324___1300____20___SubGroup {
            get {
                return ResourceManager.GetString("M324___1300____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300____21___Description {
            get {
                return ResourceManager.GetString("M324___1300____21___Description", resourceCulture);
            }
        }
        
        internal static string M324___1300____21___MainGroup {
            get {
                return ResourceManager.GetString("M324___1300____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300____21___Name {
            get {
                return ResourceManager.GetString("M324___1300____21___Name", resourceCulture);
            }
        }
        
        internal static string M324___1300____21___SubGroup {
            get {
                return ResourceManager.GetString("M324___1300____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300____22___Description {
            get {
                return ResourceManager.GetString("M324___1300____22___Description", resourceCulture);
            }
        }
        
        internal static string M324___1300____22___MainGroup {
            get {
                return ResourceManager.GetString("M324___1300____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300____22___Name {
            get {
                return ResourceManager.GetString("M324___1300____22___Name", resourceCulture);
            }
        }
        
        internal static string M324___1300____22___SubGroup {
            get {
                return ResourceManager.GetString("M324___1300____22___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300____23___Description {
            get {
                return ResourceManager.GetString("M324___1300____23___Description", resourceCulture);
            }
        }
        
        internal static string M324___1300____23___MainGroup {
            get {
                return ResourceManager.GetString("M324___1300____23___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300____23___Name {
            get {
                return ResourceManager.GetString("M324___1300____23___Name", resourceCulture);
            }
        }
        
        internal static string M324___1300____23___SubGroup {
            get {
                return ResourceManager.GetString("M324___1300____23___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300___Description {
            get {
                return ResourceManager.GetString("M324___1300___Description", resourceCulture);
            }
        }
        
        internal static string M324___1300___MainGroup {
            get {
                return ResourceManager.GetString("M324___1300___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1300___Name {
            get {
                return ResourceManager.GetString("M324___1300___Name", resourceCulture);
            }
        }
        
        internal static string M324___1300___SubGroup {
            get {
                return ResourceManager.GetString("M324___1300___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1301_____30___Description {
            get {
                return ResourceManager.GetString("M324___1301_____30___Description", resourceCulture);
            }
        }
        
        internal static string M324___1301_____30___MainGroup {
            get {
                return ResourceManager.GetString("M324___1301_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1301_____30___Name {
            get {
                return ResourceManager.GetString("M324___1301_____30___Name", resourceCulture);
            }
        }
        
        internal static string M324___1301_____30___SubGroup {
            get {
                return ResourceManager.GetString("M324___1301_____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1301_____31___Description {
            get {
                return ResourceManager.GetString("M324___1301_____31___Description", resourceCulture);
            }
        }
        
        internal static string M324___1301_____31___MainGroup {
            get {
                return ResourceManager.GetString("M324___1301_____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1301_____31___Name {
            get {
                return ResourceManager.GetString("M324___1301_____31___Name", resourceCulture);
            }
        }
        
        internal static string M324___1301_____31___SubGroup {
            get {
                return ResourceManager.GetString("M324___1301_____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1301_____6___Description {
            get {
                return ResourceManager.GetString("M324___1301_____6___Description", resourceCulture);
            }
        }
        
        internal static string M324___1301_____6___MainGroup {
            get {
                return ResourceManager.GetString("M324___1301_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1301_____6___Name {
            get {
                return ResourceManager.GetString("M324___1301_____6___Name", resourceCulture);
            }
        }
        
        internal static string M324___1301_____6___SubGroup {
            get {
                return ResourceManager.GetString("M324___1301_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1301___Description {
            get {
                return ResourceManager.GetString("M324___1301___Description", resourceCulture);
            }
        }
        
        internal static string M324___1301___MainGroup {
            get {
                return ResourceManager.GetString("M324___1301___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1301___Name {
            get {
                return ResourceManager.GetString("M324___1301___Name", resourceCulture);
            }
        }
        
        internal static string M324___1301___SubGroup {
            get {
                return ResourceManager.GetString("M324___1301___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1304___Description {
            get {
                return ResourceManager.GetString("M324___1304___Description", resourceCulture);
            }
        }
        
        internal static string M324___1304___MainGroup {
            get {
                return ResourceManager.GetString("M324___1304___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1304___Name {
            get {
                return ResourceManager.GetString("M324___1304___Name", resourceCulture);
            }
        }
        
        internal static string M324___1304___SubGroup {
            get {
                return ResourceManager.GetString("M324___1304___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1306_____1___MainGroup {
            get {
                return ResourceManager.GetString("M324___1306_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1306_____1___Name {
            get {
                return ResourceManager.GetString("M324___1306_____1___Name", resourceCulture);
            }
        }
        
        internal static string M324___1306_____1___SubGroup {
            get {
                return ResourceManager.GetString("M324___1306_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1306_____16___MainGroup {
            get {
                return ResourceManager.GetString("M324___1306_____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1306_____16___Name {
            get {
                return ResourceManager.GetString("M324___1306_____16___Name", resourceCulture);
            }
        }
        
        internal static string M324___1306_____16___SubGroup {
            get {
                return ResourceManager.GetString("M324___1306_____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1306_____4___MainGroup {
            get {
                return ResourceManager.GetString("M324___1306_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1306_____4___Name {
            get {
                return ResourceManager.GetString("M324___1306_____4___Name", resourceCulture);
            }
        }
        
        internal static string M324___1306_____4___SubGroup {
            get {
                return ResourceManager.GetString("M324___1306_____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1306___Description {
            get {
                return ResourceManager.GetString("M324___1306___Description", resourceCulture);
            }
        }
        
        internal static string M324___1306___MainGroup {
            get {
                return ResourceManager.GetString("M324___1306___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1306___Name {
            get {
                return ResourceManager.GetString("M324___1306___Name", resourceCulture);
            }
        }
        
        internal static string M324___1306___SubGroup {
            get {
                return ResourceManager.GetString("M324___1306___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1307_____1___MainGroup {
            get {
                return ResourceManager.GetString("M324___1307_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1307_____1___Name {
            get {
                return ResourceManager.GetString("M324___1307_____1___Name", resourceCulture);
            }
        }
        
        internal static string M324___1307_____1___SubGroup {
            get {
                return ResourceManager.GetString("M324___1307_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1307_____5___MainGroup {
            get {
                return ResourceManager.GetString("M324___1307_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1307_____5___Name {
            get {
                return ResourceManager.GetString("M324___1307_____5___Name", resourceCulture);
            }
        }
        
        internal static string M324___1307_____5___SubGroup {
            get {
                return ResourceManager.GetString("M324___1307_____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1307_____6___MainGroup {
            get {
                return ResourceManager.GetString("M324___1307_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1307_____6___Name {
            get {
                return ResourceManager.GetString("M324___1307_____6___Name", resourceCulture);
            }
        }
        
        internal static string M324___1307_____6___SubGroup {
            get {
                return ResourceManager.GetString("M324___1307_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1307___Description {
            get {
                return ResourceManager.GetString("M324___1307___Description", resourceCulture);
            }
        }
        
        internal static string M324___1307___MainGroup {
            get {
                return ResourceManager.GetString("M324___1307___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1307___Name {
            get {
                return ResourceManager.GetString("M324___1307___Name", resourceCulture);
            }
        }
        
        internal static string M324___1307___SubGroup {
            get {
                return ResourceManager.GetString("M324___1307___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1308___Description {
            get {
                return ResourceManager.GetString("M324___1308___Description", resourceCulture);
            }
        }
        
        internal static string M324___1308___MainGroup {
            get {
                return ResourceManager.GetString("M324___1308___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1308___Name {
            get {
                return ResourceManager.GetString("M324___1308___Name", resourceCulture);
            }
        }
        
        internal static string M324___1308___SubGroup {
            get {
                return ResourceManager.GetString("M324___1308___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1309___Description {
            get {
                return ResourceManager.GetString("M324___1309___Description", resourceCulture);
            }
        }
        
        internal static string M324___1309___MainGroup {
            get {
                return ResourceManager.GetString("M324___1309___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1309___Name {
            get {
                return ResourceManager.GetString("M324___1309___Name", resourceCulture);
            }
        }
        
        internal static string M324___1309___SubGroup {
            get {
                return ResourceManager.GetString("M324___1309___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1320___Description {
            get {
                return ResourceManager.GetString("M324___1320___Description", resourceCulture);
            }
        }
        
        internal static string M324___1320___MainGroup {
            get {
                return ResourceManager.GetString("M324___1320___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1320___Name {
            get {
                return ResourceManager.GetString("M324___1320___Name", resourceCulture);
            }
        }
        
        internal static string M324___1320___SubGroup {
            get {
                return ResourceManager.GetString("M324___1320___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1321___Description {
            get {
                return ResourceManager.GetString("M324___1321___Description", resourceCulture);
            }
        }
        
        internal static string M324___1321___MainGroup {
            get {
                return ResourceManager.GetString("M324___1321___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1321___Name {
            get {
                return ResourceManager.GetString("M324___1321___Name", resourceCulture);
            }
        }
        
        internal static string M324___1321___SubGroup {
            get {
                return ResourceManager.GetString("M324___1321___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1324___Description {
            get {
                return ResourceManager.GetString("M324___1324___Description", resourceCulture);
            }
        }
        
        internal static string M324___1324___MainGroup {
            get {
                return ResourceManager.GetString("M324___1324___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1324___Name {
            get {
                return ResourceManager.GetString("M324___1324___Name", resourceCulture);
            }
        }
        
        internal static string M324___1324___SubGroup {
            get {
                return ResourceManager.GetString("M324___1324___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1325___Description {
            get {
                return ResourceManager.GetString("M324___1325___Description", resourceCulture);
            }
        }
        
        internal static string M324___1325___MainGroup {
            get {
                return ResourceManager.GetString("M324___1325___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1325___Name {
            get {
                return ResourceManager.GetString("M324___1325___Name", resourceCulture);
            }
        }
        
        internal static string M324___1325___SubGroup {
            get {
                return ResourceManager.GetString("M324___1325___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1326___Description {
            get {
                return ResourceManager.GetString("M324___1326___Description", resourceCulture);
            }
        }
        
        internal static string M324___1326___MainGroup {
            get {
                return ResourceManager.GetString("M324___1326___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1326___Name {
            get {
                return ResourceManager.GetString("M324___1326___Name", resourceCulture);
            }
        }
        
        internal static string M324___1326___SubGroup {
            get {
                return ResourceManager.GetString("M324___1326___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1327___Description {
            get {
                return ResourceManager.GetString("M324___1327___Description", resourceCulture);
            }
        }
        
        internal static string M324___1327___MainGroup {
            get {
                return ResourceManager.GetString("M324___1327___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1327___Name {
            get {
                return ResourceManager.GetString("M324___1327___Name", resourceCulture);
            }
        }
        
        internal static string M324___1327___SubGroup {
            get {
                return ResourceManager.GetString("M324___1327___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400____16___Description {
            get {
                return ResourceManager.GetString("M324___1400____16___Description", resourceCulture);
            }
        }
        
        internal static string M324___1400____16___MainGroup {
            get {
                return ResourceManager.GetString("M324___1400____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400____16___Name {
            get {
                return ResourceManager.GetString("M324___1400____16___Name", resourceCulture);
            }
        }
        
        internal static string M324___1400____16___SubGroup {
            get {
                return ResourceManager.GetString("M324___1400____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400____19___Description {
            get {
                return ResourceManager.GetString("M324___1400____19___Description", resourceCulture);
            }
        }
        
        internal static string M324___1400____19___MainGroup {
            get {
                return ResourceManager.GetString("M324___1400____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400____19___Name {
            get {
                return ResourceManager.GetString("M324___1400____19___Name", resourceCulture);
            }
        }
        
        internal static string M324___1400____19___SubGroup {
            get {
                return ResourceManager.GetString("M324___1400____19___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400____20___Description {
            get {
                return ResourceManager.GetString("M324___1400____20___Description", resourceCulture);
            }
        }
        
        internal static string M324___1400____20___MainGroup {
            get {
                return ResourceManager.GetString("M324___1400____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400____20___Name {
            get {
                return ResourceManager.GetString("M324___1400____20___Name", resourceCulture);
            }
        }
        
        internal static string M324___1400____20___SubGroup {
            get {
                return ResourceManager.GetString("M324___1400____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400____21___Description {
            get {
                return ResourceManager.GetString("M324___1400____21___Description", resourceCulture);
            }
        }
        
        internal static string M324___1400____21___MainGroup {
            get {
                return ResourceManager.GetString("M324___1400____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400____21___Name {
            get {
                return ResourceManager.GetString("M324___1400____21___Name", resourceCulture);
            }
        }
        
        internal static string M324___1400____21___SubGroup {
            get {
                return ResourceManager.GetString("M324___1400____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400____22___Description {
            get {
                return ResourceManager.GetString("M324___1400____22___Description", resourceCulture);
            }
        }
        
        internal static string M324___1400____22___MainGroup {
            get {
                return ResourceManager.GetString("M324___1400____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400____22___Name {
            get {
                return ResourceManager.GetString("M324___1400____22___Name", resourceCulture);
            }
        }
        
        internal static string M324___1400____22___SubGroup {
            get {
                return ResourceManager.GetString("M324___1400____22___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400____23___Description {
            get {
                return ResourceManager.GetString("M324___1400____23___Description", resourceCulture);
            }
        }
        
        internal static string M324___1400____23___MainGroup {
            get {
                return ResourceManager.GetString("M324___1400____23___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400____23___Name {
            get {
                return ResourceManager.GetString("M324___1400____23___Name", resourceCulture);
            }
        }
        
        internal static string M324___1400____23___SubGroup {
            get {
                return ResourceManager.GetString("M324___1400____23___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400___Description {
            get {
                return ResourceManager.GetString("M324___1400___Description", resourceCulture);
            }
        }
        
        internal static string M324___1400___MainGroup {
            get {
                return ResourceManager.GetString("M324___1400___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1400___Name {
            get {
                return ResourceManager.GetString("M324___1400___Name", resourceCulture);
            }
        }
        
        internal static string M324___1400___SubGroup {
            get {
                return ResourceManager.GetString("M324___1400___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1401_____30___Description {
            get {
                return ResourceManager.GetString("M324___1401_____30___Description", resourceCulture);
            }
        }
        
        internal static string M324___1401_____30___MainGroup {
            get {
                return ResourceManager.GetString("M324___1401_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1401_____30___Name {
            get {
                return ResourceManager.GetString("M324___1401_____30___Name", resourceCulture);
            }
        }
        
        internal static string M324___1401_____30___SubGroup {
            get {
                return ResourceManager.GetString("M324___1401_____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1401_____31___Description {
            get {
                return ResourceManager.GetString("M324___1401_____31___Description", resourceCulture);
            }
        }
        
        internal static string M324___1401_____31___MainGroup {
            get {
                return ResourceManager.GetString("M324___1401_____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1401_____31___Name {
            get {
                return ResourceManager.GetString("M324___1401_____31___Name", resourceCulture);
            }
        }
        
        internal static string M324___1401_____31___SubGroup {
            get {
                return ResourceManager.GetString("M324___1401_____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1401_____6___Description {
            get {
                return ResourceManager.GetString("M324___1401_____6___Description", resourceCulture);
            }
        }
        
        internal static string M324___1401_____6___MainGroup {
            get {
                return ResourceManager.GetString("M324___1401_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1401_____6___Name {
            get {
                return ResourceManager.GetString("M324___1401_____6___Name", resourceCulture);
            }
        }
        
        internal static string M324___1401_____6___SubGroup {
            get {
                return ResourceManager.GetString("M324___1401_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1401___Description {
            get {
                return ResourceManager.GetString("M324___1401___Description", resourceCulture);
            }
        }
        
        internal static string M324___1401___MainGroup {
            get {
                return ResourceManager.GetString("M324___1401___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1401___SubGroup {
            get {
                return ResourceManager.GetString("M324___1401___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1404___Description {
            get {
                return ResourceManager.GetString("M324___1404___Description", resourceCulture);
            }
        }
        
        internal static string M324___1404___MainGroup {
            get {
                return ResourceManager.GetString("M324___1404___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1404___Name {
            get {
                return ResourceManager.GetString("M324___1404___Name", resourceCulture);
            }
        }
        
        internal static string M324___1404___SubGroup {
            get {
                return ResourceManager.GetString("M324___1404___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1406_____1___MainGroup {
            get {
                return ResourceManager.GetString("M324___1406_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1406_____1___Name {
            get {
                return ResourceManager.GetString("M324___1406_____1___Name", resourceCulture);
            }
        }
        
        internal static string M324___1406_____1___SubGroup {
            get {
                return ResourceManager.GetString("M324___1406_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1406_____16___MainGroup {
            get {
                return ResourceManager.GetString("M324___1406_____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1406_____16___Name {
            get {
                return ResourceManager.GetString("M324___1406_____16___Name", resourceCulture);
            }
        }
        
        internal static string M324___1406_____16___SubGroup {
            get {
                return ResourceManager.GetString("M324___1406_____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1406_____4___MainGroup {
            get {
                return ResourceManager.GetString("M324___1406_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1406_____4___Name {
            get {
                return ResourceManager.GetString("M324___1406_____4___Name", resourceCulture);
            }
        }
        
        internal static string M324___1406_____4___SubGroup {
            get {
                return ResourceManager.GetString("M324___1406_____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1406___Description {
            get {
                return ResourceManager.GetString("M324___1406___Description", resourceCulture);
            }
        }
        
        internal static string M324___1406___MainGroup {
            get {
                return ResourceManager.GetString("M324___1406___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1406___Name {
            get {
                return ResourceManager.GetString("M324___1406___Name", resourceCulture);
            }
        }
        
        internal static string M324___1406___SubGroup {
            get {
                return ResourceManager.GetString("M324___1406___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1407_____1___MainGroup {
            get {
                return ResourceManager.GetString("M324___1407_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1407_____1___Name {
            get {
                return ResourceManager.GetString("M324___1407_____1___Name", resourceCulture);
            }
        }
        
        internal static string M324___1407_____1___SubGroup {
            get {
                return ResourceManager.GetString("M324___1407_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1407_____5___MainGroup {
            get {
                return ResourceManager.GetString("M324___1407_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1407_____5___Name {
            get {
                return ResourceManager.GetString("M324___1407_____5___Name", resourceCulture);
            }
        }
        
        internal static string M324___1407_____5___SubGroup {
            get {
                return ResourceManager.GetString("M324___1407_____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1407_____6___MainGroup {
            get {
                return ResourceManager.GetString("M324___1407_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1407_____6___Name {
            get {
                return ResourceManager.GetString("M324___1407_____6___Name", resourceCulture);
            }
        }
        
        internal static string M324___1407_____6___SubGroup {
            get {
                return ResourceManager.GetString("M324___1407_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1407___Description {
            get {
                return ResourceManager.GetString("M324___1407___Description", resourceCulture);
            }
        }
        
        internal static string M324___1407___MainGroup {
            get {
                return ResourceManager.GetString("M324___1407___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1407___Name {
            get {
                return ResourceManager.GetString("M324___1407___Name", resourceCulture);
            }
        }
        
        internal static string M324___1407___SubGroup {
            get {
                return ResourceManager.GetString("M324___1407___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1408___Description {
            get {
                return ResourceManager.GetString("M324___1408___Description", resourceCulture);
            }
        }
        
        internal static string M324___1408___MainGroup {
            get {
                return ResourceManager.GetString("M324___1408___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1408___Name {
            get {
                return ResourceManager.GetString("M324___1408___Name", resourceCulture);
            }
        }
        
        internal static string M324___1408___SubGroup {
            get {
                return ResourceManager.GetString("M324___1408___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1409___Description {
            get {
                return ResourceManager.GetString("M324___1409___Description", resourceCulture);
            }
        }
        
        internal static string M324___1409___MainGroup {
            get {
                return ResourceManager.GetString("M324___1409___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1409___Name {
            get {
                return ResourceManager.GetString("M324___1409___Name", resourceCulture);
            }
        }
        
        internal static string M324___1409___SubGroup {
            get {
                return ResourceManager.GetString("M324___1409___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1420___Description {
            get {
                return ResourceManager.GetString("M324___1420___Description", resourceCulture);
            }
        }
        
        internal static string M324___1420___MainGroup {
            get {
                return ResourceManager.GetString("M324___1420___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1420___Name {
            get {
                return ResourceManager.GetString("M324___1420___Name", resourceCulture);
            }
        }
        
        internal static string M324___1420___SubGroup {
            get {
                return ResourceManager.GetString("M324___1420___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1421___Description {
            get {
                return ResourceManager.GetString("M324___1421___Description", resourceCulture);
            }
        }
        
        internal static string M324___1421___MainGroup {
            get {
                return ResourceManager.GetString("M324___1421___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1421___Name {
            get {
                return ResourceManager.GetString("M324___1421___Name", resourceCulture);
            }
        }
        
        internal static string M324___1421___SubGroup {
            get {
                return ResourceManager.GetString("M324___1421___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1424___Description {
            get {
                return ResourceManager.GetString("M324___1424___Description", resourceCulture);
            }
        }
        
        internal static string M324___1424___MainGroup {
            get {
                return ResourceManager.GetString("M324___1424___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1424___Name {
            get {
                return ResourceManager.GetString("M324___1424___Name", resourceCulture);
            }
        }
        
        internal static string M324___1424___SubGroup {
            get {
                return ResourceManager.GetString("M324___1424___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1425___Description {
            get {
                return ResourceManager.GetString("M324___1425___Description", resourceCulture);
            }
        }
        
        internal static string M324___1425___MainGroup {
            get {
                return ResourceManager.GetString("M324___1425___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1425___Name {
            get {
                return ResourceManager.GetString("M324___1425___Name", resourceCulture);
            }
        }
        
        internal static string M324___1425___SubGroup {
            get {
                return ResourceManager.GetString("M324___1425___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1426___Description {
            get {
                return ResourceManager.GetString("M324___1426___Description", resourceCulture);
            }
        }
        
        internal static string M324___1426___MainGroup {
            get {
                return ResourceManager.GetString("M324___1426___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1426___Name {
            get {
                return ResourceManager.GetString("M324___1426___Name", resourceCulture);
            }
        }
        
        internal static string M324___1426___SubGroup {
            get {
                return ResourceManager.GetString("M324___1426___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___1427___Description {
            get {
                return ResourceManager.GetString("M324___1427___Description", resourceCulture);
            }
        }
        
        internal static string M324___1427___MainGroup {
            get {
                return ResourceManager.GetString("M324___1427___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1427___Name {
            get {
                return ResourceManager.GetString("M324___1427___Name", resourceCulture);
            }
        }
        
        internal static string M324___1427___SubGroup {
            get {
                return ResourceManager.GetString("M324___1427___SubGroup", resourceCulture);
            }
        }
        
        internal static string M324___2___Description {
            get {
                return ResourceManager.GetString("M324___2___Description", resourceCulture);
            }
        }
        
        internal static string M324___2___MainGroup {
            get {
                return ResourceManager.GetString("M324___2___MainGroup", resourceCulture);
            }
        }
    }
}
