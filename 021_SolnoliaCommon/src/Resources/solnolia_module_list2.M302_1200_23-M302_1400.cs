namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M302___1200____23___SubGroup {
            get {
                return ResourceManager.GetString("M302___1200____23___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1200____8___Description {
            get {
                return ResourceManager.GetString("M302___1200____8___Description", resourceCulture);
            }
        }
        
        internal static string M302___1200____8___MainGroup {
            get {
                return ResourceManager.GetString("M302___1200____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1200____8___Name {
            get {
                return ResourceManager.GetString("M302___1200____8___Name", resourceCulture);
            }
        }
        
        internal static string M302___1200____8___SubGroup {
            get {
                return ResourceManager.GetString("M302___1200____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1200___Description {
            get {
                return ResourceManager.GetString("M302___1200___Description", resourceCulture);
            }
        }
        
        internal static string M302___1200___MainGroup {
            get {
                return ResourceManager.GetString("M302___1200___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1200___Name {
            get {
                return ResourceManager.GetString("M302___1200___Name", resourceCulture);
            }
        }
        
        internal static string M302___1200___SubGroup {
            get {
                return ResourceManager.GetString("M302___1200___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1201_____20___Description {
            get {
                return ResourceManager.GetString("M302___1201_____20___Description", resourceCulture);
            }
        }
        
        internal static string M302___1201_____20___MainGroup {
            get {
                return ResourceManager.GetString("M302___1201_____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1201_____20___Name {
            get {
                return ResourceManager.GetString("M302___1201_____20___Name", resourceCulture);
            }
        }
        
        internal static string M302___1201_____20___SubGroup {
            get {
                return ResourceManager.GetString("M302___1201_____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1201_____21___Description {
            get {
                return ResourceManager.GetString("M302___1201_____21___Description", resourceCulture);
            }
        }
        
        internal static string M302___1201_____21___MainGroup {
            get {
                return ResourceManager.GetString("M302___1201_____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1201_____21___Name {
            get {
                return ResourceManager.GetString("M302___1201_____21___Name", resourceCulture);
            }
        }
        
        internal static string M302___1201_____21___SubGroup {
            get {
                return ResourceManager.GetString("M302___1201_____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1201_____30___Description {
            get {
                return ResourceManager.GetString("M302___1201_____30___Description", resourceCulture);
            }
        }
        
        internal static string M302___1201_____30___MainGroup {
            get {
                return ResourceManager.GetString("M302___1201_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1201_____30___Name {
            get {
                return ResourceManager.GetString("M302___1201_____30___Name", resourceCulture);
            }
        }
        
        internal static string M302___1201_____30___SubGroup {
            get {
                return ResourceManager.GetString("M302___1201_____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1201_____31___Description {
            get {
                return ResourceManager.GetString("M302___1201_____31___Description", resourceCulture);
            }
        }
        
        internal static string M302___1201_____31___MainGroup {
            get {
                return ResourceManager.GetString("M302___1201_____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1201_____31___Name {
            get {
                return ResourceManager.GetString("M302___1201_____31___Name", resourceCulture);
            }
        }
        
        internal static string M302___1201_____31___SubGroup {
            get {
                return ResourceManager.GetString("M302___1201_____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1201_____6___Description {
            get {
                return ResourceManager.GetString("M302___1201_____6___Description", resourceCulture);
            }
        }
        
        internal static string M302___1201_____6___MainGroup {
            get {
                return ResourceManager.GetString("M302___1201_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1201_____6___Name {
            get {
                return ResourceManager.GetString("M302___1201_____6___Name", resourceCulture);
            }
        }
        
        internal static string M302___1201_____6___SubGroup {
            get {
                return ResourceManager.GetString("M302___1201_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1201___Description {
            get {
                return ResourceManager.GetString("M302___1201___Description", resourceCulture);
            }
        }
        
        internal static string M302___1201___MainGroup {
            get {
                return ResourceManager.GetString("M302___1201___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1201___SubGroup {
            get {
                return ResourceManager.GetString("M302___1201___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1204___Description {
            get {
                return ResourceManager.GetString("M302___1204___Description", resourceCulture);
            }
        }
        
        internal static string M302___1204___MainGroup {
            get {
                return ResourceManager.GetString("M302___1204___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1204___Name {
            get {
                return ResourceManager.GetString("M302___1204___Name", resourceCulture);
            }
        }
        
        internal static string M302___1204___SubGroup {
            get {
                return ResourceManager.GetString("M302___1204___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1207_____1___MainGroup {
            get {
                return ResourceManager.GetString("M302___1207_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1207_____1___Name {
            get {
                return ResourceManager.GetString("M302___1207_____1___Name", resourceCulture);
            }
        }
        
        internal static string M302___1207_____1___SubGroup {
            get {
                return ResourceManager.GetString("M302___1207_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1207_____5___MainGroup {
            get {
                return ResourceManager.GetString("M302___1207_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1207_____5___Name {
            get {
                return ResourceManager.GetString("M302___1207_____5___Name", resourceCulture);
            }
        }
        
        internal static string M302___1207_____5___SubGroup {
            get {
                return ResourceManager.GetString("M302___1207_____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1207_____6___MainGroup {
            get {
                return ResourceManager.GetString("M302___1207_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1207_____6___Name {
            get {
                return ResourceManager.GetString("M302___1207_____6___Name", resourceCulture);
            }
        }
        
        internal static string M302___1207_____6___SubGroup {
            get {
                return ResourceManager.GetString("M302___1207_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1207___Description {
            get {
                return ResourceManager.GetString("M302___1207___Description", resourceCulture);
            }
        }
        
        internal static string M302___1207___MainGroup {
            get {
                return ResourceManager.GetString("M302___1207___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1207___Name {
            get {
                return ResourceManager.GetString("M302___1207___Name", resourceCulture);
            }
        }
        
        internal static string M302___1207___SubGroup {
            get {
                return ResourceManager.GetString("M302___1207___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1208___Description {
            get {
                return ResourceManager.GetString("M302___1208___Description", resourceCulture);
            }
        }
        
        internal static string M302___1208___MainGroup {
            get {
                return ResourceManager.GetString("M302___1208___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1208___Name {
            get {
                return ResourceManager.GetString("M302___1208___Name", resourceCulture);
            }
        }
        
        internal static string M302___1208___SubGroup {
            get {
                return ResourceManager.GetString("M302___1208___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1209___Description {
            get {
                return ResourceManager.GetString("M302___1209___Description", resourceCulture);
            }
        }
        
        internal static string M302___1209___MainGroup {
            get {
                return ResourceManager.GetString("M302___1209___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1209___Name {
            get {
                return ResourceManager.GetString("M302___1209___Name", resourceCulture);
            }
        }
        
        internal static string M302___1209___SubGroup {
            get {
                return ResourceManager.GetString("M302___1209___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1210___Description {
            get {
                return ResourceManager.GetString("M302___1210___Description", resourceCulture);
            }
        }
        
        internal static string M302___1210___MainGroup {
            get {
                return ResourceManager.GetString("M302___1210___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1210___Name {
            get {
                return ResourceManager.GetString("M302___1210___Name", resourceCulture);
            }
        }
        
        internal static string M302___1210___SubGroup {
            get {
                return ResourceManager.GetString("M302___1210___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1220___Description {
            get {
                return ResourceManager.GetString("M302___1220___Description", resourceCulture);
            }
        }
        
        internal static string M302___1220___MainGroup {
            get {
                return ResourceManager.GetString("M302___1220___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1220___Name {
            get {
                return ResourceManager.GetString("M302___1220___Name", resourceCulture);
            }
        }
        
        internal static string M302___1220___SubGroup {
            get {
                return ResourceManager.GetString("M302___1220___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1221___Description {
            get {
                return ResourceManager.GetString("M302___1221___Description", resourceCulture);
            }
        }
        
        internal static string M302___1221___MainGroup {
            get {
                return ResourceManager.GetString("M302___1221___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1221___Name {
            get {
                return ResourceManager.GetString("M302___1221___Name", resourceCulture);
            }
        }
        
        internal static string M302___1221___SubGroup {
            get {
                return ResourceManager.GetString("M302___1221___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1222___Description {
            get {
                return ResourceManager.GetString("M302___1222___Description", resourceCulture);
            }
        }
        
        internal static string M302___1222___MainGroup {
            get {
                return ResourceManager.GetString("M302___1222___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1222___Name {
            get {
                return ResourceManager.GetString("M302___1222___Name", resourceCulture);
            }
        }
        
        internal static string M302___1222___SubGroup {
            get {
                return ResourceManager.GetString("M302___1222___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1223___Description {
            get {
                return ResourceManager.GetString("M302___1223___Description", resourceCulture);
            }
        }
        
        internal static string M302___1223___MainGroup {
            get {
                return ResourceManager.GetString("M302___1223___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1223___Name {
            get {
                return ResourceManager.GetString("M302___1223___Name", resourceCulture);
            }
        }
        
        internal static string M302___1223___SubGroup {
            get {
                return ResourceManager.GetString("M302___1223___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1224___Description {
            get {
                return ResourceManager.GetString("M302___1224___Description", resourceCulture);
            }
        }
        
        internal static string M302___1224___MainGroup {
            get {
                return ResourceManager.GetString("M302___1224___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1224___Name {
            get {
                return ResourceManager.GetString("M302___1224___Name", resourceCulture);
            }
        }
        
        internal static string M302___1224___SubGroup {
            get {
                return ResourceManager.GetString("M302___1224___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1225___Description {
            get {
                return ResourceManager.GetString("M302___1225___Description", resourceCulture);
            }
        }
        
        internal static string M302___1225___MainGroup {
            get {
                return ResourceManager.GetString("M302___1225___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1225___Name {
            get {
                return ResourceManager.GetString("M302___1225___Name", resourceCulture);
            }
        }
        
        internal static string M302___1225___SubGroup {
            get {
                return ResourceManager.GetString("M302___1225___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1226___Description {
            get {
                return ResourceManager.GetString("M302___1226___Description", resourceCulture);
            }
        }
        
        internal static string M302___1226___MainGroup {
            get {
                return ResourceManager.GetString("M302___1226___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1226___Name {
            get {
                return ResourceManager.GetString("M302___1226___Name", resourceCulture);
            }
        }
        
        internal static string M302___1226___SubGroup {
            get {
                return ResourceManager.GetString("M302___1226___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1227___Description {
            get {
                return ResourceManager.GetString("M302___1227___Description", resourceCulture);
            }
        }
        
        internal static string M302___1227___MainGroup {
            get {
                return ResourceManager.GetString("M302___1227___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1227___Name {
            get {
                return ResourceManager.GetString("M302___1227___Name", resourceCulture);
            }
        }
        
        internal static string M302___1227___SubGroup {
            get {
                return ResourceManager.GetString("M302___1227___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1300____19___Description {
            get {
                return ResourceManager.GetString("M302___1300____19___Description", resourceCulture);
            }
        }
        
        internal static string M302___1300____19___MainGroup {
            get {
                return ResourceManager.GetString("M302___1300____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1300____19___Name {
            get {
                return ResourceManager.GetString("M302___1300____19___Name", resourceCulture);
            }
        }
        
        internal static string M302___1300____19___SubGroup {
            get {
                return ResourceManager.GetString("M302___1300____19___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1300____20___Description {
            get {
                return ResourceManager.GetString("M302___1300____20___Description", resourceCulture);
            }
        }
        
        internal static string M302___1300____20___MainGroup {
            get {
                return ResourceManager.GetString("M302___1300____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1300____20___Name {
            get {
                return ResourceManager.GetString("M302___1300____20___Name", resourceCulture);
            }
        }
        
        internal static string M302___1300____20___SubGroup {
            get {
                return ResourceManager.GetString("M302___1300____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1300____23___Description {
            get {
                return ResourceManager.GetString("M302___1300____23___Description", resourceCulture);
            }
        }
        
        internal static string M302___1300____23___MainGroup {
            get {
                return ResourceManager.GetString("M302___1300____23___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1300____23___Name {
            get {
                return ResourceManager.GetString("M302___1300____23___Name", resourceCulture);
            }
        }
        
        internal static string M302___1300____23___SubGroup {
            get {
                return ResourceManager.GetString("M302___1300____23___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1300____8___Description {
            get {
                return ResourceManager.GetString("M302___1300____8___Description", resourceCulture);
            }
        }
        
        internal static string M302___1300____8___MainGroup {
            get {
                return ResourceManager.GetString("M302___1300____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1300____8___Name {
            get {
                return ResourceManager.GetString("M302___1300____8___Name", resourceCulture);
            }
        }
        
        internal static string M302___1300____8___SubGroup {
            get {
                return ResourceManager.GetString("M302___1300____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1300___Description {
            get {
                return ResourceManager.GetString("M302___1300___Description", resourceCulture);
            }
        }
        
        internal static string M302___1300___MainGroup {
            get {
                return ResourceManager.GetString("M302___1300___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1300___Name {
            get {
                return ResourceManager.GetString("M302___1300___Name", resourceCulture);
            }
        }
        
        internal static string M302___1300___SubGroup {
            get {
                return ResourceManager.GetString("M302___1300___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1301_____20___Description {
            get {
                return ResourceManager.GetString("M302___1301_____20___Description", resourceCulture);
            }
        }
        
        internal static string M302___1301_____20___MainGroup {
            get {
                return ResourceManager.GetString("M302___1301_____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1301_____20___Name {
            get {
                return ResourceManager.GetString("M302___1301_____20___Name", resourceCulture);
            }
        }
        
        internal static string M302___1301_____20___SubGroup {
            get {
                return ResourceManager.GetString("M302___1301_____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1301_____21___Description {
            get {
                return ResourceManager.GetString("M302___1301_____21___Description", resourceCulture);
            }
        }
        
        internal static string M302___1301_____21___MainGroup {
            get {
                return ResourceManager.GetString("M302___1301_____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1301_____21___Name {
            get {
                return ResourceManager.GetString("M302___1301_____21___Name", resourceCulture);
            }
        }
        
        internal static string M302___1301_____21___SubGroup {
            get {
                return ResourceManager.GetString("M302___1301_____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1301_____30___Description {
            get {
                return ResourceManager.GetString("M302___1301_____30___Description", resourceCulture);
            }
        }
        
        internal static string M302___1301_____30___MainGroup {
            get {
                return ResourceManager.GetString("M302___1301_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1301_____30___Name {
            get {
                return ResourceManager.GetString("M302___1301_____30___Name", resourceCulture);
            }
        }
        
        internal static string M302___1301_____30___SubGroup {
            get {
                return ResourceManager.GetString("M302___1301_____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1301_____31___Description {
            get {
                return ResourceManager.GetString("M302___1301_____31___Description", resourceCulture);
            }
        }
        
        internal static string M302___1301_____31___MainGroup {
            get {
                return ResourceManager.GetString("M302___1301_____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1301_____31___Name {
            get {
                return ResourceManager.GetString("M302___1301_____31___Name", resourceCulture);
            }
        }
        
        internal static string M302___1301_____31___SubGroup {
            get {
                return ResourceManager.GetString("M302___1301_____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1301_____6___Description {
            get {
                return ResourceManager.GetString("M302___1301_____6___Description", resourceCulture);
            }
        }
        
        internal static string M302___1301_____6___MainGroup {
            get {
                return ResourceManager.GetString("M302___1301_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1301_____6___Name {
            get {
                return ResourceManager.GetString("M302___1301_____6___Name", resourceCulture);
            }
        }
        
        internal static string M302___1301_____6___SubGroup {
            get {
                return ResourceManager.GetString("M302___1301_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1301___Description {
            get {
                return ResourceManager.GetString("M302___1301___Description", resourceCulture);
            }
        }
        
        internal static string M302___1301___MainGroup {
            get {
                return ResourceManager.GetString("M302___1301___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1301___Name {
            get {
                return ResourceManager.GetString("M302___1301___Name", resourceCulture);
            }
        }
        
        internal static string M302___1301___SubGroup {
            get {
                return ResourceManager.GetString("M302___1301___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1304___Description {
            get {
                return ResourceManager.GetString("M302___1304___Description", resourceCulture);
            }
        }
        
        internal static string M302___1304___MainGroup {
            get {
                return ResourceManager.GetString("M302___1304___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1304___Name {
            get {
                return ResourceManager.GetString("M302___1304___Name", resourceCulture);
            }
        }
        
        internal static string M302___1304___SubGroup {
            get {
                return ResourceManager.GetString("M302___1304___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1307_____1___MainGroup {
            get {
                return ResourceManager.GetString("M302___1307_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1307_____1___Name {
            get {
                return ResourceManager.GetString("M302___1307_____1___Name", resourceCulture);
            }
        }
        
        internal static string M302___1307_____1___SubGroup {
            get {
                return ResourceManager.GetString("M302___1307_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1307_____5___MainGroup {
            get {
                return ResourceManager.GetString("M302___1307_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1307_____5___Name {
            get {
                return ResourceManager.GetString("M302___1307_____5___Name", resourceCulture);
            }
        }
        
        internal static string M302___1307_____5___SubGroup {
            get {
                return ResourceManager.GetString("M302___1307_____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1307_____6___MainGroup {
            get {
                return ResourceManager.GetString("M302___1307_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1307_____6___Name {
            get {
                return ResourceManager.GetString("M302___1307_____6___Name", resourceCulture);
            }
        }
        
        internal static string M302___1307_____6___SubGroup {
            get {
                return ResourceManager.GetString("M302___1307_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1307___Description {
            get {
                return ResourceManager.GetString("M302___1307___Description", resourceCulture);
            }
        }
        
        internal static string M302___1307___MainGroup {
            get {
                return ResourceManager.GetString("M302___1307___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1307___Name {
            get {
                return ResourceManager.GetString("M302___1307___Name", resourceCulture);
            }
        }
        
        internal static string M302___1307___SubGroup {
            get {
                return ResourceManager.GetString("M302___1307___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1308___Description {
            get {
                return ResourceManager.GetString("M302___1308___Description", resourceCulture);
            }
        }
        
        internal static string M302___1308___MainGroup {
            get {
                return ResourceManager.GetString("M302___1308___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1308___Name {
            get {
                return ResourceManager.GetString("M302___1308___Name", resourceCulture);
            }
        }
        
        internal static string M302___1308___SubGroup {
            get {
                return ResourceManager.GetString("M302___1308___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1309___Description {
            get {
                return ResourceManager.GetString("M302___1309___Description", resourceCulture);
            }
        }
        
        internal static string M302___1309___MainGroup {
            get {
                return ResourceManager.GetString("M302___1309___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1309___Name {
            get {
                return ResourceManager.GetString("M302___1309___Name", resourceCulture);
            }
        }
        
        internal static string M302___1309___SubGroup {
            get {
                return ResourceManager.GetString("M302___1309___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1310___Description {
            get {
                return ResourceManager.GetString("M302___1310___Description", resourceCulture);
            }
        }
        
        internal static string M302___1310___MainGroup {
            get {
                return ResourceManager.GetString("M302___1310___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1310___Name {
            get {
                return ResourceManager.GetString("M302___1310___Name", resourceCulture);
            }
        }
        
        internal static string M302___1310___SubGroup {
            get {
                return ResourceManager.GetString("M302___1310___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1320___Description {
            get {
                return ResourceManager.GetString("M302___1320___Description", resourceCulture);
            }
        }
        
        internal static string M302___1320___MainGroup {
            get {
                return ResourceManager.GetString("M302___1320___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1320___Name {
            get {
                return ResourceManager.GetString("M302___1320___Name", resourceCulture);
            }
        }
        
        internal static string M302___1320___SubGroup {
            get {
                return ResourceManager.GetString("M302___1320___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1321___Description {
            get {
                return ResourceManager.GetString("M302___1321___Description", resourceCulture);
            }
        }
        
        internal static string M302___1321___MainGroup {
            get {
                return ResourceManager.GetString("M302___1321___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1321___Name {
            get {
                return ResourceManager.GetString("M302___1321___Name", resourceCulture);
            }
        }
        
        internal static string M302___1321___SubGroup {
            get {
                return ResourceManager.GetString("M302___1321___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1322___Description {
            get {
                return ResourceManager.GetString("M302___1322___Description", resourceCulture);
            }
        }
        
        internal static string M302___1322___MainGroup {
            get {
                return ResourceManager.GetString("M302___1322___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1322___Name {
            get {
                return ResourceManager.GetString("M302___1322___Name", resourceCulture);
            }
        }
        
        internal static string M302___1322___SubGroup {
            get {
                return ResourceManager.GetString("M302___1322___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1323___Description {
            get {
                return ResourceManager.GetString("M302___1323___Description", resourceCulture);
            }
        }
        
        internal static string M302___1323___MainGroup {
            get {
                return ResourceManager.GetString("M302___1323___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1323___Name {
            get {
                return ResourceManager.GetString("M302___1323___Name", resourceCulture);
            }
        }
        
        internal static string M302___1323___SubGroup {
            get {
                return ResourceManager.GetString("M302___1323___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1324___Description {
            get {
                return ResourceManager.GetString("M302___1324___Description", resourceCulture);
            }
        }
        
        internal static string M302___1324___MainGroup {
            get {
                return ResourceManager.GetString("M302___1324___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1324___Name {
            get {
                return ResourceManager.GetString("M302___1324___Name", resourceCulture);
            }
        }
        
        internal static string M302___1324___SubGroup {
            get {
                return ResourceManager.GetString("M302___1324___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1325___Description {
            get {
                return ResourceManager.GetString("M302___1325___Description", resourceCulture);
            }
        }
        
        internal static string M302___1325___MainGroup {
            get {
                return ResourceManager.GetString("M302___1325___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1325___Name {
            get {
                return ResourceManager.GetString("M302___1325___Name", resourceCulture);
            }
        }
        
        internal static string M302___1325___SubGroup {
            get {
                return ResourceManager.GetString("M302___1325___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1326___Description {
            get {
                return ResourceManager.GetString("M302___1326___Description", resourceCulture);
            }
        }
        
        internal static string M302___1326___MainGroup {
            get {
                return ResourceManager.GetString("M302___1326___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1326___Name {
            get {
                return ResourceManager.GetString("M302___1326___Name", resourceCulture);
            }
        }
        
        internal static string M302___1326___SubGroup {
            get {
                return ResourceManager.GetString("M302___1326___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1327___Description {
            get {
                return ResourceManager.GetString("M302___1327___Description", resourceCulture);
            }
        }
        
        internal static string M302___1327___MainGroup {
            get {
                return ResourceManager.GetString("M302___1327___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1327___Name {
            get {
                return ResourceManager.GetString("M302___1327___Name", resourceCulture);
            }
        }
        
        internal static string M302___1327___SubGroup {
            get {
                return ResourceManager.GetString("M302___1327___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1400____19___Description {
            get {
                return ResourceManager.GetString("M302___1400____19___Description", resourceCulture);
            }
        }
        
        internal static string M302___1400____19___MainGroup {
            get {
                return ResourceManager.GetString("M302___1400____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1400____19___Name {
            get {
                return ResourceManager.GetString("M302___1400____19___Name", resourceCulture);
            }
        }
        
        internal static string M302___1400____19___SubGroup {
            get {
                return ResourceManager.GetString("M302___1400____19___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1400____20___Description {
            get {
                return ResourceManager.GetString("M302___1400____20___Description", resourceCulture);
            }
        }
        
        internal static string M302___1400____20___MainGroup {
            get {
                return ResourceManager.GetString("M302___1400____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1400____20___Name {
            get {
                return ResourceManager.GetString("M302___1400____20___Name", resourceCulture);
            }
        }
        
        internal static string M302___1400____20___SubGroup {
            get {
                return ResourceManager.GetString("M302___1400____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1400____23___Description {
            get {
                return ResourceManager.GetString("M302___1400____23___Description", resourceCulture);
            }
        }
        
        internal static string M302___1400____23___MainGroup {
            get {
                return ResourceManager.GetString("M302___1400____23___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1400____23___Name {
            get {
                return ResourceManager.GetString("M302___1400____23___Name", resourceCulture);
            }
        }
        
        internal static string M302___1400____23___SubGroup {
            get {
                return ResourceManager.GetString("M302___1400____23___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1400____8___Description {
            get {
                return ResourceManager.GetString("M302___1400____8___Description", resourceCulture);
            }
        }
        
        internal static string M302___1400____8___MainGroup {
            get {
                return ResourceManager.GetString("M302___1400____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1400____8___Name {
            get {
                return ResourceManager.GetString("M302___1400____8___Name", resourceCulture);
            }
        }
        
        internal static string M302___1400____8___SubGroup {
            get {
                return ResourceManager.GetString("M302___1400____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M302___1400___Description {
            get {
                return ResourceManager.GetString("M302___1400___Description", resourceCulture);
            }
        }
        
        internal static string M302___1400___MainGroup {
            get {
                return ResourceManager.GetString("M302___1400___MainGroup", resourceCulture);
            }
        }
        
        internal static string M302___1400___Name {
            get {
                return ResourceManager.GetString("M302___1400___Name", resourceCulture);
            }
        }
    }
}
