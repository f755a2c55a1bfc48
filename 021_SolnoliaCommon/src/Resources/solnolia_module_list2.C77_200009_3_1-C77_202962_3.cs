namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C77___200009____3______1___Name {
            get {
                return ResourceManager.GetString("C77___200009____3______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____3______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____3______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____3___Name {
            get {
                return ResourceManager.GetString("C77___200009____3___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____5______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____5______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____5______1___Name {
            get {
                return ResourceManager.GetString("C77___200009____5______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____5______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____5______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____5___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____5___Name {
            get {
                return ResourceManager.GetString("C77___200009____5___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____5___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009___Name {
            get {
                return ResourceManager.GetString("C77___200009___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200010______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010______1___Name {
            get {
                return ResourceManager.GetString("C77___200010______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200010______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200010______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010____1______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200010____1______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010____1______1___Name {
            get {
                return ResourceManager.GetString("C77___200010____1______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200010____1______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200010____1______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200010____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010____1___Name {
            get {
                return ResourceManager.GetString("C77___200010____1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200010____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010____2___MainGroup {
            get {
                return ResourceManager.GetString("C77___200010____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010____2___Name {
            get {
                return ResourceManager.GetString("C77___200010____2___Name", resourceCulture);
            }
        }
        
        internal static string C77___200010____2___SubGroup {
            get {
                return ResourceManager.GetString("C77___200010____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010____7______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200010____7______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010____7______1___Name {
            get {
                return ResourceManager.GetString("C77___200010____7______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200010____7______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200010____7______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010____7___MainGroup {
            get {
                return ResourceManager.GetString("C77___200010____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010____7___Name {
            get {
                return ResourceManager.GetString("C77___200010____7___Name", resourceCulture);
            }
        }
        
        internal static string C77___200010____7___SubGroup {
            get {
                return ResourceManager.GetString("C77___200010____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010___MainGroup {
            get {
                return ResourceManager.GetString("C77___200010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200010___Name {
            get {
                return ResourceManager.GetString("C77___200010___Name", resourceCulture);
            }
        }
        
        internal static string C77___200010___SubGroup {
            get {
                return ResourceManager.GetString("C77___200010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200011______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200011______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200011______1___Name {
            get {
                return ResourceManager.GetString("C77___200011______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200011______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200011______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200011___MainGroup {
            get {
                return ResourceManager.GetString("C77___200011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200011___Name {
            get {
                return ResourceManager.GetString("C77___200011___Name", resourceCulture);
            }
        }
        
        internal static string C77___200011___SubGroup {
            get {
                return ResourceManager.GetString("C77___200011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200012______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200012______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200012______1___Name {
            get {
                return ResourceManager.GetString("C77___200012______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200012______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200012______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200012___MainGroup {
            get {
                return ResourceManager.GetString("C77___200012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200012___Name {
            get {
                return ResourceManager.GetString("C77___200012___Name", resourceCulture);
            }
        }
        
        internal static string C77___200012___SubGroup {
            get {
                return ResourceManager.GetString("C77___200012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200051___MainGroup {
            get {
                return ResourceManager.GetString("C77___200051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200051___Name {
            get {
                return ResourceManager.GetString("C77___200051___Name", resourceCulture);
            }
        }
        
        internal static string C77___200051___SubGroup {
            get {
                return ResourceManager.GetString("C77___200051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200061___Description {
            get {
                return ResourceManager.GetString("C77___200061___Description", resourceCulture);
            }
        }
        
        internal static string C77___200061___MainGroup {
            get {
                return ResourceManager.GetString("C77___200061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200061___Name {
            get {
                return ResourceManager.GetString("C77___200061___Name", resourceCulture);
            }
        }
        
        internal static string C77___200061___SubGroup {
            get {
                return ResourceManager.GetString("C77___200061___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200168___Description {
            get {
                return ResourceManager.GetString("C77___200168___Description", resourceCulture);
            }
        }
        
        internal static string C77___200168___MainGroup {
            get {
                return ResourceManager.GetString("C77___200168___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200168___Name {
            get {
                return ResourceManager.GetString("C77___200168___Name", resourceCulture);
            }
        }
        
        internal static string C77___200168___SubGroup {
            get {
                return ResourceManager.GetString("C77___200168___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200169___Description {
            get {
                return ResourceManager.GetString("C77___200169___Description", resourceCulture);
            }
        }
        
        internal static string C77___200169___MainGroup {
            get {
                return ResourceManager.GetString("C77___200169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200169___Name {
            get {
                return ResourceManager.GetString("C77___200169___Name", resourceCulture);
            }
        }
        
        internal static string C77___200169___SubGroup {
            get {
                return ResourceManager.GetString("C77___200169___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___200170___Description {
            get {
                return ResourceManager.GetString("C77___200170___Description", resourceCulture);
            }
        }
        
        internal static string C77___200170___MainGroup {
            get {
                return ResourceManager.GetString("C77___200170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200170___Name {
            get {
                return ResourceManager.GetString("C77___200170___Name", resourceCulture);
            }
        }
        
        internal static string C77___200170___SubGroup {
            get {
                return ResourceManager.GetString("C77___200170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201000___MainGroup {
            get {
                return ResourceManager.GetString("C77___201000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201000___Name {
            get {
                return ResourceManager.GetString("C77___201000___Name", resourceCulture);
            }
        }
        
        internal static string C77___201000___SubGroup {
            get {
                return ResourceManager.GetString("C77___201000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201001___MainGroup {
            get {
                return ResourceManager.GetString("C77___201001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201001___Name {
            get {
                return ResourceManager.GetString("C77___201001___Name", resourceCulture);
            }
        }
        
        internal static string C77___201001___SubGroup {
            get {
                return ResourceManager.GetString("C77___201001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201002___MainGroup {
            get {
                return ResourceManager.GetString("C77___201002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201002___Name {
            get {
                return ResourceManager.GetString("C77___201002___Name", resourceCulture);
            }
        }
        
        internal static string C77___201002___SubGroup {
            get {
                return ResourceManager.GetString("C77___201002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201003___MainGroup {
            get {
                return ResourceManager.GetString("C77___201003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201003___Name {
            get {
                return ResourceManager.GetString("C77___201003___Name", resourceCulture);
            }
        }
        
        internal static string C77___201003___SubGroup {
            get {
                return ResourceManager.GetString("C77___201003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201004___MainGroup {
            get {
                return ResourceManager.GetString("C77___201004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201004___Name {
            get {
                return ResourceManager.GetString("C77___201004___Name", resourceCulture);
            }
        }
        
        internal static string C77___201004___SubGroup {
            get {
                return ResourceManager.GetString("C77___201004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201005___MainGroup {
            get {
                return ResourceManager.GetString("C77___201005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201005___Name {
            get {
                return ResourceManager.GetString("C77___201005___Name", resourceCulture);
            }
        }
        
        internal static string C77___201005___SubGroup {
            get {
                return ResourceManager.GetString("C77___201005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100000____30___MainGroup {
            get {
                return ResourceManager.GetString("C77___201100000____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100000____30___Name {
            get {
                return ResourceManager.GetString("C77___201100000____30___Name", resourceCulture);
            }
        }
        
        internal static string C77___201100000____30___SubGroup {
            get {
                return ResourceManager.GetString("C77___201100000____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100000____31___MainGroup {
            get {
                return ResourceManager.GetString("C77___201100000____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100000____31___Name {
            get {
                return ResourceManager.GetString("C77___201100000____31___Name", resourceCulture);
            }
        }
        
        internal static string C77___201100000____31___SubGroup {
            get {
                return ResourceManager.GetString("C77___201100000____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100000___MainGroup {
            get {
                return ResourceManager.GetString("C77___201100000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100000___Name {
            get {
                return ResourceManager.GetString("C77___201100000___Name", resourceCulture);
            }
        }
        
        internal static string C77___201100000___SubGroup {
            get {
                return ResourceManager.GetString("C77___201100000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100002___MainGroup {
            get {
                return ResourceManager.GetString("C77___201100002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100002___Name {
            get {
                return ResourceManager.GetString("C77___201100002___Name", resourceCulture);
            }
        }
        
        internal static string C77___201100002___SubGroup {
            get {
                return ResourceManager.GetString("C77___201100002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100050___MainGroup {
            get {
                return ResourceManager.GetString("C77___201100050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100050___Name {
            get {
                return ResourceManager.GetString("C77___201100050___Name", resourceCulture);
            }
        }
        
        internal static string C77___201100050___SubGroup {
            get {
                return ResourceManager.GetString("C77___201100050___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100051___MainGroup {
            get {
                return ResourceManager.GetString("C77___201100051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100051___Name {
            get {
                return ResourceManager.GetString("C77___201100051___Name", resourceCulture);
            }
        }
        
        internal static string C77___201100051___SubGroup {
            get {
                return ResourceManager.GetString("C77___201100051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100052___MainGroup {
            get {
                return ResourceManager.GetString("C77___201100052___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___201100052___Name {
            get {
                return ResourceManager.GetString("C77___201100052___Name", resourceCulture);
            }
        }
        
        internal static string C77___201100052___SubGroup {
            get {
                return ResourceManager.GetString("C77___201100052___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____0___MainGroup {
            get {
                return ResourceManager.GetString("C77___202930____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____0___Name {
            get {
                return ResourceManager.GetString("C77___202930____0___Name", resourceCulture);
            }
        }
        
        internal static string C77___202930____0___SubGroup {
            get {
                return ResourceManager.GetString("C77___202930____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____1___MainGroup {
            get {
                return ResourceManager.GetString("C77___202930____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____1___Name {
            get {
                return ResourceManager.GetString("C77___202930____1___Name", resourceCulture);
            }
        }
        
        internal static string C77___202930____1___SubGroup {
            get {
                return ResourceManager.GetString("C77___202930____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____2___MainGroup {
            get {
                return ResourceManager.GetString("C77___202930____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____2___Name {
            get {
                return ResourceManager.GetString("C77___202930____2___Name", resourceCulture);
            }
        }
        
        internal static string C77___202930____2___SubGroup {
            get {
                return ResourceManager.GetString("C77___202930____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____3___MainGroup {
            get {
                return ResourceManager.GetString("C77___202930____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____3___Name {
            get {
                return ResourceManager.GetString("C77___202930____3___Name", resourceCulture);
            }
        }
        
        internal static string C77___202930____3___SubGroup {
            get {
                return ResourceManager.GetString("C77___202930____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____4___MainGroup {
            get {
                return ResourceManager.GetString("C77___202930____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____4___Name {
            get {
                return ResourceManager.GetString("C77___202930____4___Name", resourceCulture);
            }
        }
        
        internal static string C77___202930____4___SubGroup {
            get {
                return ResourceManager.GetString("C77___202930____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____5___MainGroup {
            get {
                return ResourceManager.GetString("C77___202930____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____5___Name {
            get {
                return ResourceManager.GetString("C77___202930____5___Name", resourceCulture);
            }
        }
        
        internal static string C77___202930____5___SubGroup {
            get {
                return ResourceManager.GetString("C77___202930____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____7___MainGroup {
            get {
                return ResourceManager.GetString("C77___202930____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930____7___Name {
            get {
                return ResourceManager.GetString("C77___202930____7___Name", resourceCulture);
            }
        }
        
        internal static string C77___202930____7___SubGroup {
            get {
                return ResourceManager.GetString("C77___202930____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930___MainGroup {
            get {
                return ResourceManager.GetString("C77___202930___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202930___Name {
            get {
                return ResourceManager.GetString("C77___202930___Name", resourceCulture);
            }
        }
        
        internal static string C77___202930___SubGroup {
            get {
                return ResourceManager.GetString("C77___202930___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202936______999720373___Description {
            get {
                return ResourceManager.GetString("C77___202936_____-999720373___Description", resourceCulture);
            }
        }
        
        internal static string C77___202936______999720373___MainGroup {
            get {
                return ResourceManager.GetString("C77___202936_____-999720373___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202936______999720373___Name {
            get {
                return ResourceManager.GetString("C77___202936_____-999720373___Name", resourceCulture);
            }
        }
        
        internal static string C77___202936______999720373___SubGroup {
            get {
                return ResourceManager.GetString("C77___202936_____-999720373___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202936___Description {
            get {
                return ResourceManager.GetString("C77___202936___Description", resourceCulture);
            }
        }
        
        internal static string C77___202936___MainGroup {
            get {
                return ResourceManager.GetString("C77___202936___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202936___Name {
            get {
                return ResourceManager.GetString("C77___202936___Name", resourceCulture);
            }
        }
        
        internal static string C77___202936___SubGroup {
            get {
                return ResourceManager.GetString("C77___202936___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202960_____0___MainGroup {
            get {
                return ResourceManager.GetString("C77___202960_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202960_____0___Name {
            get {
                return ResourceManager.GetString("C77___202960_____0___Name", resourceCulture);
            }
        }
        
        internal static string C77___202960_____0___SubGroup {
            get {
                return ResourceManager.GetString("C77___202960_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202960_____1112502132___Description {
            get {
                return ResourceManager.GetString("C77___202960_____1112502132___Description", resourceCulture);
            }
        }
        
        internal static string C77___202960_____1112502132___MainGroup {
            get {
                return ResourceManager.GetString("C77___202960_____1112502132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202960_____1112502132___Name {
            get {
                return ResourceManager.GetString("C77___202960_____1112502132___Name", resourceCulture);
            }
        }
        
        internal static string C77___202960_____1112502132___SubGroup {
            get {
                return ResourceManager.GetString("C77___202960_____1112502132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202960___MainGroup {
            get {
                return ResourceManager.GetString("C77___202960___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202960___Name {
            get {
                return ResourceManager.GetString("C77___202960___Name", resourceCulture);
            }
        }
        
        internal static string C77___202960___SubGroup {
            get {
                return ResourceManager.GetString("C77___202960___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____102___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____102___Name {
            get {
                return ResourceManager.GetString("C77___202961_____102___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____102___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____103___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____103___Name {
            get {
                return ResourceManager.GetString("C77___202961_____103___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____103___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____104___Description {
            get {
                return ResourceManager.GetString("C77___202961_____104___Description", resourceCulture);
            }
        }
        
        internal static string C77___202961_____104___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____104___Name {
            get {
                return ResourceManager.GetString("C77___202961_____104___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____104___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____122___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____122___Name {
            get {
                return ResourceManager.GetString("C77___202961_____122___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____122___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____123___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____123___Name {
            get {
                return ResourceManager.GetString("C77___202961_____123___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____123___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____123___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____160___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____160___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____160___Name {
            get {
                return ResourceManager.GetString("C77___202961_____160___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____160___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____160___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____161___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____161___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____161___Name {
            get {
                return ResourceManager.GetString("C77___202961_____161___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____161___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____161___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____170___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____170___Name {
            get {
                return ResourceManager.GetString("C77___202961_____170___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____170___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____171___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____171___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____171___Name {
            get {
                return ResourceManager.GetString("C77___202961_____171___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____171___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____171___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____301___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____301___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____301___Name {
            get {
                return ResourceManager.GetString("C77___202961_____301___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____301___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____301___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____310___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____310___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____310___Name {
            get {
                return ResourceManager.GetString("C77___202961_____310___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____310___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____310___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____311___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____311___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____311___Name {
            get {
                return ResourceManager.GetString("C77___202961_____311___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____311___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____311___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____312___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____312___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____312___Name {
            get {
                return ResourceManager.GetString("C77___202961_____312___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____312___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____312___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____313___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____313___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____313___Name {
            get {
                return ResourceManager.GetString("C77___202961_____313___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____313___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____330___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____330___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____330___Name {
            get {
                return ResourceManager.GetString("C77___202961_____330___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____330___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____330___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____331___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961_____331___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961_____331___Name {
            get {
                return ResourceManager.GetString("C77___202961_____331___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961_____331___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961_____331___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961___MainGroup {
            get {
                return ResourceManager.GetString("C77___202961___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202961___Name {
            get {
                return ResourceManager.GetString("C77___202961___Name", resourceCulture);
            }
        }
        
        internal static string C77___202961___SubGroup {
            get {
                return ResourceManager.GetString("C77___202961___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202962____0___MainGroup {
            get {
                return ResourceManager.GetString("C77___202962____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202962____0___Name {
            get {
                return ResourceManager.GetString("C77___202962____0___Name", resourceCulture);
            }
        }
        
        internal static string C77___202962____0___SubGroup {
            get {
                return ResourceManager.GetString("C77___202962____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202962____1___MainGroup {
            get {
                return ResourceManager.GetString("C77___202962____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202962____1___Name {
            get {
                return ResourceManager.GetString("C77___202962____1___Name", resourceCulture);
            }
        }
        
        internal static string C77___202962____1___SubGroup {
            get {
                return ResourceManager.GetString("C77___202962____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202962____2___MainGroup {
            get {
                return ResourceManager.GetString("C77___202962____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202962____2___Name {
            get {
                return ResourceManager.GetString("C77___202962____2___Name", resourceCulture);
            }
        }
        
        internal static string C77___202962____2___SubGroup {
            get {
                return ResourceManager.GetString("C77___202962____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___202962____3___MainGroup {
            get {
                return ResourceManager.GetString("C77___202962____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___202962____3___Name {
            get {
                return ResourceManager.GetString("C77___202962____3___Name", resourceCulture);
            }
        }
    }
}
