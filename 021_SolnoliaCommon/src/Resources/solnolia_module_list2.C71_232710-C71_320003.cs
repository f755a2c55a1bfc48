namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C71___232710___SubGroup {
            get {
                return ResourceManager.GetString("C71___232710___SubGroup", resourceCulture);
            }
        }
        internal static string C71___232711_____0___MainGroup {
            get {
                return ResourceManager.GetString("C71___232711_____0___MainGroup", resourceCulture);
            }
        }
        internal static string C71___232711_____0___Name {
            get {
                return ResourceManager.GetString("C71___232711_____0___Name", resourceCulture);
            }
        }
        internal static string C71___232711_____0___SubGroup {
            get {
                return ResourceManager.GetString("C71___232711_____0___SubGroup", resourceCulture);
            }
        }
        internal static string C71___232711_____1___MainGroup {
            get {
                return ResourceManager.GetString("C71___232711_____1___MainGroup", resourceCulture);
            }
        }
        internal static string C71___232711_____1___Name {
            get {
                return ResourceManager.GetString("C71___232711_____1___Name", resourceCulture);
            }
        }
        internal static string C71___232711_____1___SubGroup {
            get {
                return ResourceManager.GetString("C71___232711_____1___SubGroup", resourceCulture);
            }
        }
        internal static string C71___232711_____3___MainGroup {
            get {
                return ResourceManager.GetString("C71___232711_____3___MainGroup", resourceCulture);
            }
        }
        internal static string C71___232711_____3___Name {
            get {
                return ResourceManager.GetString("C71___232711_____3___Name", resourceCulture);
            }
        }
        internal static string C71___232711_____3___SubGroup {
            get {
                return ResourceManager.GetString("C71___232711_____3___SubGroup", resourceCulture);
            }
        }
        internal static string C71___232711_____5___MainGroup {
            get {
                return ResourceManager.GetString("C71___232711_____5___MainGroup", resourceCulture);
            }
        }
        internal static string C71___232711_____5___Name {
            get {
                return ResourceManager.GetString("C71___232711_____5___Name", resourceCulture);
            }
        }
        internal static string C71___232711_____5___SubGroup {
            get {
                return ResourceManager.GetString("C71___232711_____5___SubGroup", resourceCulture);
            }
        }
        internal static string C71___232711_____6___MainGroup {
            get {
                return ResourceManager.GetString("C71___232711_____6___MainGroup", resourceCulture);
            }
        }
        internal static string C71___232711_____6___Name {
            get {
                return ResourceManager.GetString("C71___232711_____6___Name", resourceCulture);
            }
        }
        internal static string C71___232711_____6___SubGroup {
            get {
                return ResourceManager.GetString("C71___232711_____6___SubGroup", resourceCulture);
            }
        }
        internal static string C71___232711_____7___MainGroup {
            get {
                return ResourceManager.GetString("C71___232711_____7___MainGroup", resourceCulture);
            }
        }
        internal static string C71___232711_____7___Name {
            get {
                return ResourceManager.GetString("C71___232711_____7___Name", resourceCulture);
            }
        }
        internal static string C71___232711_____7___SubGroup {
            get {
                return ResourceManager.GetString("C71___232711_____7___SubGroup", resourceCulture);
            }
        }
        internal static string C71___232711___MainGroup {
            get {
                return ResourceManager.GetString("C71___232711___MainGroup", resourceCulture);
            }
        }
        internal static string C71___232711___Name {
            get {
                return ResourceManager.GetString("C71___232711___Name", resourceCulture);
            }
        }
        internal static string C71___232711___SubGroup {
            get {
                return ResourceManager.GetString("C71___232711___SubGroup", resourceCulture);
            }
        }
        internal static string C71___232717___MainGroup {
            get {
                return ResourceManager.GetString("C71___232717___MainGroup", resourceCulture);
            }
        }
        internal static string C71___232717___Name {
            get {
                return ResourceManager.GetString("C71___232717___Name", resourceCulture);
            }
        }
        internal static string C71___232717___SubGroup {
            get {
                return ResourceManager.GetString("C71___232717___SubGroup", resourceCulture);
            }
        }
        internal static string C71___232718___MainGroup {
            get {
                return ResourceManager.GetString("C71___232718___MainGroup", resourceCulture);
            }
        }
        internal static string C71___232718___Name {
            get {
                return ResourceManager.GetString("C71___232718___Name", resourceCulture);
            }
        }
        internal static string C71___232718___SubGroup {
            get {
                return ResourceManager.GetString("C71___232718___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250000____0___MainGroup {
            get {
                return ResourceManager.GetString("C71___250000____0___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250000____0___Name {
            get {
                return ResourceManager.GetString("C71___250000____0___Name", resourceCulture);
            }
        }
        internal static string C71___250000____0___SubGroup {
            get {
                return ResourceManager.GetString("C71___250000____0___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250000____1___MainGroup {
            get {
                return ResourceManager.GetString("C71___250000____1___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250000____1___Name {
            get {
                return ResourceManager.GetString("C71___250000____1___Name", resourceCulture);
            }
        }
        internal static string C71___250000____1___SubGroup {
            get {
                return ResourceManager.GetString("C71___250000____1___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250000____7___MainGroup {
            get {
                return ResourceManager.GetString("C71___250000____7___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250000____7___Name {
            get {
                return ResourceManager.GetString("C71___250000____7___Name", resourceCulture);
            }
        }
        internal static string C71___250000____7___SubGroup {
            get {
                return ResourceManager.GetString("C71___250000____7___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250000___MainGroup {
            get {
                return ResourceManager.GetString("C71___250000___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250000___Name {
            get {
                return ResourceManager.GetString("C71___250000___Name", resourceCulture);
            }
        }
        internal static string C71___250000___SubGroup {
            get {
                return ResourceManager.GetString("C71___250000___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250001_____102___MainGroup {
            get {
                return ResourceManager.GetString("C71___250001_____102___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250001_____102___Name {
            get {
                return ResourceManager.GetString("C71___250001_____102___Name", resourceCulture);
            }
        }
        internal static string C71___250001_____102___SubGroup {
            get {
                return ResourceManager.GetString("C71___250001_____102___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250001_____105___MainGroup {
            get {
                return ResourceManager.GetString("C71___250001_____105___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250001_____105___Name {
            get {
                return ResourceManager.GetString("C71___250001_____105___Name", resourceCulture);
            }
        }
        internal static string C71___250001_____105___SubGroup {
            get {
                return ResourceManager.GetString("C71___250001_____105___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250001_____110___MainGroup {
            get {
                return ResourceManager.GetString("C71___250001_____110___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250001_____110___Name {
            get {
                return ResourceManager.GetString("C71___250001_____110___Name", resourceCulture);
            }
        }
        internal static string C71___250001_____110___SubGroup {
            get {
                return ResourceManager.GetString("C71___250001_____110___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250001___MainGroup {
            get {
                return ResourceManager.GetString("C71___250001___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250001___Name {
            get {
                return ResourceManager.GetString("C71___250001___Name", resourceCulture);
            }
        }
        internal static string C71___250001___SubGroup {
            get {
                return ResourceManager.GetString("C71___250001___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250002___MainGroup {
            get {
                return ResourceManager.GetString("C71___250002___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250002___Name {
            get {
                return ResourceManager.GetString("C71___250002___Name", resourceCulture);
            }
        }
        internal static string C71___250002___SubGroup {
            get {
                return ResourceManager.GetString("C71___250002___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250003___MainGroup {
            get {
                return ResourceManager.GetString("C71___250003___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250003___Name {
            get {
                return ResourceManager.GetString("C71___250003___Name", resourceCulture);
            }
        }
        internal static string C71___250003___SubGroup {
            get {
                return ResourceManager.GetString("C71___250003___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250004___MainGroup {
            get {
                return ResourceManager.GetString("C71___250004___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250004___Name {
            get {
                return ResourceManager.GetString("C71___250004___Name", resourceCulture);
            }
        }
        internal static string C71___250004___SubGroup {
            get {
                return ResourceManager.GetString("C71___250004___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250005___Description {
            get {
                return ResourceManager.GetString("C71___250005___Description", resourceCulture);
            }
        }
        internal static string C71___250005___MainGroup {
            get {
                return ResourceManager.GetString("C71___250005___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250005___Name {
            get {
                return ResourceManager.GetString("C71___250005___Name", resourceCulture);
            }
        }
        internal static string C71___250005___SubGroup {
            get {
                return ResourceManager.GetString("C71___250005___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250110___Description {
            get {
                return ResourceManager.GetString("C71___250110___Description", resourceCulture);
            }
        }
        internal static string C71___250110___MainGroup {
            get {
                return ResourceManager.GetString("C71___250110___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250110___Name {
            get {
                return ResourceManager.GetString("C71___250110___Name", resourceCulture);
            }
        }
        internal static string C71___250110___SubGroup {
            get {
                return ResourceManager.GetString("C71___250110___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250111___MainGroup {
            get {
                return ResourceManager.GetString("C71___250111___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250111___Name {
            get {
                return ResourceManager.GetString("C71___250111___Name", resourceCulture);
            }
        }
        internal static string C71___250111___SubGroup {
            get {
                return ResourceManager.GetString("C71___250111___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250120____0___MainGroup {
            get {
                return ResourceManager.GetString("C71___250120____0___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250120____0___Name {
            get {
                return ResourceManager.GetString("C71___250120____0___Name", resourceCulture);
            }
        }
        internal static string C71___250120____0___SubGroup {
            get {
                return ResourceManager.GetString("C71___250120____0___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250120____1___MainGroup {
            get {
                return ResourceManager.GetString("C71___250120____1___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250120____1___Name {
            get {
                return ResourceManager.GetString("C71___250120____1___Name", resourceCulture);
            }
        }
        internal static string C71___250120____1___SubGroup {
            get {
                return ResourceManager.GetString("C71___250120____1___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250120___MainGroup {
            get {
                return ResourceManager.GetString("C71___250120___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250120___Name {
            get {
                return ResourceManager.GetString("C71___250120___Name", resourceCulture);
            }
        }
        internal static string C71___250120___SubGroup {
            get {
                return ResourceManager.GetString("C71___250120___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250122___MainGroup {
            get {
                return ResourceManager.GetString("C71___250122___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250122___Name {
            get {
                return ResourceManager.GetString("C71___250122___Name", resourceCulture);
            }
        }
        internal static string C71___250122___SubGroup {
            get {
                return ResourceManager.GetString("C71___250122___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250124___MainGroup {
            get {
                return ResourceManager.GetString("C71___250124___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250124___Name {
            get {
                return ResourceManager.GetString("C71___250124___Name", resourceCulture);
            }
        }
        internal static string C71___250124___SubGroup {
            get {
                return ResourceManager.GetString("C71___250124___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250126___MainGroup {
            get {
                return ResourceManager.GetString("C71___250126___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250126___Name {
            get {
                return ResourceManager.GetString("C71___250126___Name", resourceCulture);
            }
        }
        internal static string C71___250126___SubGroup {
            get {
                return ResourceManager.GetString("C71___250126___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250127___MainGroup {
            get {
                return ResourceManager.GetString("C71___250127___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250127___Name {
            get {
                return ResourceManager.GetString("C71___250127___Name", resourceCulture);
            }
        }
        internal static string C71___250127___SubGroup {
            get {
                return ResourceManager.GetString("C71___250127___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250128___MainGroup {
            get {
                return ResourceManager.GetString("C71___250128___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250128___Name {
            get {
                return ResourceManager.GetString("C71___250128___Name", resourceCulture);
            }
        }
        internal static string C71___250128___SubGroup {
            get {
                return ResourceManager.GetString("C71___250128___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250129___MainGroup {
            get {
                return ResourceManager.GetString("C71___250129___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250129___Name {
            get {
                return ResourceManager.GetString("C71___250129___Name", resourceCulture);
            }
        }
        internal static string C71___250129___SubGroup {
            get {
                return ResourceManager.GetString("C71___250129___SubGroup", resourceCulture);
            }
        }
        internal static string C71___250130___MainGroup {
            get {
                return ResourceManager.GetString("C71___250130___MainGroup", resourceCulture);
            }
        }
        internal static string C71___250130___Name {
            get {
                return ResourceManager.GetString("C71___250130___Name", resourceCulture);
            }
        }
        internal static string C71___250130___SubGroup {
            get {
                return ResourceManager.GetString("C71___250130___SubGroup", resourceCulture);
            }
        }
        internal static string C71___254001______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___254001______1___MainGroup", resourceCulture);
            }
        }
        internal static string C71___254001______1___Name {
            get {
                return ResourceManager.GetString("C71___254001______1___Name", resourceCulture);
            }
        }
        internal static string C71___254001______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___254001______1___SubGroup", resourceCulture);
            }
        }
        internal static string C71___254001______2___MainGroup {
            get {
                return ResourceManager.GetString("C71___254001______2___MainGroup", resourceCulture);
            }
        }
        internal static string C71___254001______2___Name {
            get {
                return ResourceManager.GetString("C71___254001______2___Name", resourceCulture);
            }
        }
        internal static string C71___254001______2___SubGroup {
            get {
                return ResourceManager.GetString("C71___254001______2___SubGroup", resourceCulture);
            }
        }
        internal static string C71___254001___MainGroup {
            get {
                return ResourceManager.GetString("C71___254001___MainGroup", resourceCulture);
            }
        }
        internal static string C71___254001___Name {
            get {
                return ResourceManager.GetString("C71___254001___Name", resourceCulture);
            }
        }
        internal static string C71___254001___SubGroup {
            get {
                return ResourceManager.GetString("C71___254001___SubGroup", resourceCulture);
            }
        }
        internal static string C71___254002______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___254002______1___MainGroup", resourceCulture);
            }
        }
        internal static string C71___254002______1___Name {
            get {
                return ResourceManager.GetString("C71___254002______1___Name", resourceCulture);
            }
        }
        internal static string C71___254002______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___254002______1___SubGroup", resourceCulture);
            }
        }
        internal static string C71___254002______2___MainGroup {
            get {
                return ResourceManager.GetString("C71___254002______2___MainGroup", resourceCulture);
            }
        }
        internal static string C71___254002______2___Name {
            get {
                return ResourceManager.GetString("C71___254002______2___Name", resourceCulture);
            }
        }
        internal static string C71___254002______2___SubGroup {
            get {
                return ResourceManager.GetString("C71___254002______2___SubGroup", resourceCulture);
            }
        }
        internal static string C71___254002___MainGroup {
            get {
                return ResourceManager.GetString("C71___254002___MainGroup", resourceCulture);
            }
        }
        internal static string C71___254002___Name {
            get {
                return ResourceManager.GetString("C71___254002___Name", resourceCulture);
            }
        }
        internal static string C71___254002___SubGroup {
            get {
                return ResourceManager.GetString("C71___254002___SubGroup", resourceCulture);
            }
        }
        internal static string C71___254003______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___254003______1___MainGroup", resourceCulture);
            }
        }
        internal static string C71___254003______1___Name {
            get {
                return ResourceManager.GetString("C71___254003______1___Name", resourceCulture);
            }
        }
        internal static string C71___254003______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___254003______1___SubGroup", resourceCulture);
            }
        }
        internal static string C71___254003______2___MainGroup {
            get {
                return ResourceManager.GetString("C71___254003______2___MainGroup", resourceCulture);
            }
        }
        internal static string C71___254003______2___Name {
            get {
                return ResourceManager.GetString("C71___254003______2___Name", resourceCulture);
            }
        }
        internal static string C71___254003______2___SubGroup {
            get {
                return ResourceManager.GetString("C71___254003______2___SubGroup", resourceCulture);
            }
        }
        internal static string C71___254003___MainGroup {
            get {
                return ResourceManager.GetString("C71___254003___MainGroup", resourceCulture);
            }
        }
        internal static string C71___254003___Name {
            get {
                return ResourceManager.GetString("C71___254003___Name", resourceCulture);
            }
        }
        internal static string C71___254003___SubGroup {
            get {
                return ResourceManager.GetString("C71___254003___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255000____0___MainGroup {
            get {
                return ResourceManager.GetString("C71___255000____0___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255000____0___Name {
            get {
                return ResourceManager.GetString("C71___255000____0___Name", resourceCulture);
            }
        }
        internal static string C71___255000____0___SubGroup {
            get {
                return ResourceManager.GetString("C71___255000____0___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255000____1___MainGroup {
            get {
                return ResourceManager.GetString("C71___255000____1___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255000____1___Name {
            get {
                return ResourceManager.GetString("C71___255000____1___Name", resourceCulture);
            }
        }
        internal static string C71___255000____1___SubGroup {
            get {
                return ResourceManager.GetString("C71___255000____1___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255000____7___MainGroup {
            get {
                return ResourceManager.GetString("C71___255000____7___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255000____7___Name {
            get {
                return ResourceManager.GetString("C71___255000____7___Name", resourceCulture);
            }
        }
        internal static string C71___255000____7___SubGroup {
            get {
                return ResourceManager.GetString("C71___255000____7___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255000___MainGroup {
            get {
                return ResourceManager.GetString("C71___255000___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255000___Name {
            get {
                return ResourceManager.GetString("C71___255000___Name", resourceCulture);
            }
        }
        internal static string C71___255000___SubGroup {
            get {
                return ResourceManager.GetString("C71___255000___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255001_____102___MainGroup {
            get {
                return ResourceManager.GetString("C71___255001_____102___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255001_____102___Name {
            get {
                return ResourceManager.GetString("C71___255001_____102___Name", resourceCulture);
            }
        }
        internal static string C71___255001_____102___SubGroup {
            get {
                return ResourceManager.GetString("C71___255001_____102___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255001_____105___MainGroup {
            get {
                return ResourceManager.GetString("C71___255001_____105___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255001_____105___Name {
            get {
                return ResourceManager.GetString("C71___255001_____105___Name", resourceCulture);
            }
        }
        internal static string C71___255001_____105___SubGroup {
            get {
                return ResourceManager.GetString("C71___255001_____105___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255001_____110___MainGroup {
            get {
                return ResourceManager.GetString("C71___255001_____110___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255001_____110___Name {
            get {
                return ResourceManager.GetString("C71___255001_____110___Name", resourceCulture);
            }
        }
        internal static string C71___255001_____110___SubGroup {
            get {
                return ResourceManager.GetString("C71___255001_____110___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255001___MainGroup {
            get {
                return ResourceManager.GetString("C71___255001___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255001___Name {
            get {
                return ResourceManager.GetString("C71___255001___Name", resourceCulture);
            }
        }
        internal static string C71___255001___SubGroup {
            get {
                return ResourceManager.GetString("C71___255001___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255002___MainGroup {
            get {
                return ResourceManager.GetString("C71___255002___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255002___Name {
            get {
                return ResourceManager.GetString("C71___255002___Name", resourceCulture);
            }
        }
        internal static string C71___255002___SubGroup {
            get {
                return ResourceManager.GetString("C71___255002___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255003___MainGroup {
            get {
                return ResourceManager.GetString("C71___255003___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255003___Name {
            get {
                return ResourceManager.GetString("C71___255003___Name", resourceCulture);
            }
        }
        internal static string C71___255003___SubGroup {
            get {
                return ResourceManager.GetString("C71___255003___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255004___MainGroup {
            get {
                return ResourceManager.GetString("C71___255004___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255004___Name {
            get {
                return ResourceManager.GetString("C71___255004___Name", resourceCulture);
            }
        }
        internal static string C71___255004___SubGroup {
            get {
                return ResourceManager.GetString("C71___255004___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255110___Description {
            get {
                return ResourceManager.GetString("C71___255110___Description", resourceCulture);
            }
        }
        internal static string C71___255110___MainGroup {
            get {
                return ResourceManager.GetString("C71___255110___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255110___Name {
            get {
                return ResourceManager.GetString("C71___255110___Name", resourceCulture);
            }
        }
        internal static string C71___255110___SubGroup {
            get {
                return ResourceManager.GetString("C71___255110___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255111___MainGroup {
            get {
                return ResourceManager.GetString("C71___255111___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255111___Name {
            get {
                return ResourceManager.GetString("C71___255111___Name", resourceCulture);
            }
        }
        internal static string C71___255111___SubGroup {
            get {
                return ResourceManager.GetString("C71___255111___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255122___MainGroup {
            get {
                return ResourceManager.GetString("C71___255122___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255122___Name {
            get {
                return ResourceManager.GetString("C71___255122___Name", resourceCulture);
            }
        }
        internal static string C71___255122___SubGroup {
            get {
                return ResourceManager.GetString("C71___255122___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255124___MainGroup {
            get {
                return ResourceManager.GetString("C71___255124___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255124___Name {
            get {
                return ResourceManager.GetString("C71___255124___Name", resourceCulture);
            }
        }
        internal static string C71___255124___SubGroup {
            get {
                return ResourceManager.GetString("C71___255124___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255126___MainGroup {
            get {
                return ResourceManager.GetString("C71___255126___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255126___Name {
            get {
                return ResourceManager.GetString("C71___255126___Name", resourceCulture);
            }
        }
        internal static string C71___255126___SubGroup {
            get {
                return ResourceManager.GetString("C71___255126___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255127___MainGroup {
            get {
                return ResourceManager.GetString("C71___255127___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255127___Name {
            get {
                return ResourceManager.GetString("C71___255127___Name", resourceCulture);
            }
        }
        internal static string C71___255127___SubGroup {
            get {
                return ResourceManager.GetString("C71___255127___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255128___MainGroup {
            get {
                return ResourceManager.GetString("C71___255128___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255128___Name {
            get {
                return ResourceManager.GetString("C71___255128___Name", resourceCulture);
            }
        }
        internal static string C71___255128___SubGroup {
            get {
                return ResourceManager.GetString("C71___255128___SubGroup", resourceCulture);
            }
        }
        internal static string C71___255130___MainGroup {
            get {
                return ResourceManager.GetString("C71___255130___MainGroup", resourceCulture);
            }
        }
        internal static string C71___255130___Name {
            get {
                return ResourceManager.GetString("C71___255130___Name", resourceCulture);
            }
        }
        internal static string C71___255130___SubGroup {
            get {
                return ResourceManager.GetString("C71___255130___SubGroup", resourceCulture);
            }
        }
        internal static string C71___262965___MainGroup {
            get {
                return ResourceManager.GetString("C71___262965___MainGroup", resourceCulture);
            }
        }
        internal static string C71___262965___Name {
            get {
                return ResourceManager.GetString("C71___262965___Name", resourceCulture);
            }
        }
        internal static string C71___262966___MainGroup {
            get {
                return ResourceManager.GetString("C71___262966___MainGroup", resourceCulture);
            }
        }
        internal static string C71___262966___Name {
            get {
                return ResourceManager.GetString("C71___262966___Name", resourceCulture);
            }
        }
        internal static string C71___262967___MainGroup {
            get {
                return ResourceManager.GetString("C71___262967___MainGroup", resourceCulture);
            }
        }
        internal static string C71___262967___Name {
            get {
                return ResourceManager.GetString("C71___262967___Name", resourceCulture);
            }
        }
        internal static string C71___272702___MainGroup {
            get {
                return ResourceManager.GetString("C71___272702___MainGroup", resourceCulture);
            }
        }
        internal static string C71___272702___Name {
            get {
                return ResourceManager.GetString("C71___272702___Name", resourceCulture);
            }
        }
        internal static string C71___272704___MainGroup {
            get {
                return ResourceManager.GetString("C71___272704___MainGroup", resourceCulture);
            }
        }
        internal static string C71___272704___Name {
            get {
                return ResourceManager.GetString("C71___272704___Name", resourceCulture);
            }
        }
        internal static string C71___272705___MainGroup {
            get {
                return ResourceManager.GetString("C71___272705___MainGroup", resourceCulture);
            }
        }
        internal static string C71___272705___Name {
            get {
                return ResourceManager.GetString("C71___272705___Name", resourceCulture);
            }
        }
        internal static string C71___312977___MainGroup {
            get {
                return ResourceManager.GetString("C71___312977___MainGroup", resourceCulture);
            }
        }
        internal static string C71___312977___Name {
            get {
                return ResourceManager.GetString("C71___312977___Name", resourceCulture);
            }
        }
        internal static string C71___312977___SubGroup {
            get {
                return ResourceManager.GetString("C71___312977___SubGroup", resourceCulture);
            }
        }
        internal static string C71___312978___MainGroup {
            get {
                return ResourceManager.GetString("C71___312978___MainGroup", resourceCulture);
            }
        }
        internal static string C71___312978___Name {
            get {
                return ResourceManager.GetString("C71___312978___Name", resourceCulture);
            }
        }
        internal static string C71___312978___SubGroup {
            get {
                return ResourceManager.GetString("C71___312978___SubGroup", resourceCulture);
            }
        }
        internal static string C71___320000___MainGroup {
            get {
                return ResourceManager.GetString("C71___320000___MainGroup", resourceCulture);
            }
        }
        internal static string C71___320000___Name {
            get {
                return ResourceManager.GetString("C71___320000___Name", resourceCulture);
            }
        }
        internal static string C71___320000___SubGroup {
            get {
                return ResourceManager.GetString("C71___320000___SubGroup", resourceCulture);
            }
        }
        internal static string C71___320001___MainGroup {
            get {
                return ResourceManager.GetString("C71___320001___MainGroup", resourceCulture);
            }
        }
        internal static string C71___320001___Name {
            get {
                return ResourceManager.GetString("C71___320001___Name", resourceCulture);
            }
        }
        internal static string C71___320001___SubGroup {
            get {
                return ResourceManager.GetString("C71___320001___SubGroup", resourceCulture);
            }
        }
        internal static string C71___320002___MainGroup {
            get {
                return ResourceManager.GetString("C71___320002___MainGroup", resourceCulture);
            }
        }
        internal static string C71___320002___Name {
            get {
                return ResourceManager.GetString("C71___320002___Name", resourceCulture);
            }
        }
        internal static string C71___320002___SubGroup {
            get {
                return ResourceManager.GetString("C71___320002___SubGroup", resourceCulture);
            }
        }
        internal static string C71___320003___MainGroup {
            get {
                return ResourceManager.GetString("C71___320003___MainGroup", resourceCulture);
            }
        }
        internal static string C71___320003___Name {
            get {
                return ResourceManager.GetString("C71___320003___Name", resourceCulture);
            }
        }
    }
}
