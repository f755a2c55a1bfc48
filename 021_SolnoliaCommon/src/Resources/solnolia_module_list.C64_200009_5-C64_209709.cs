namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C64___200009____5___Name {
            get {
                return ResourceManager.GetString("C64___200009____5___Name", resourceCulture);
            }
        }
        
        internal static string C64___200009____5___SubGroup {
            get {
                return ResourceManager.GetString("C64___200009____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___200009___MainGroup {
            get {
                return ResourceManager.GetString("C64___200009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___200009___Name {
            get {
                return ResourceManager.GetString("C64___200009___Name", resourceCulture);
            }
        }
        
        internal static string C64___200009___SubGroup {
            get {
                return ResourceManager.GetString("C64___200009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C64___200010____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___200010____1___Name {
            get {
                return ResourceManager.GetString("C64___200010____1___Name", resourceCulture);
            }
        }
        
        internal static string C64___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C64___200010____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___200010____2___MainGroup {
            get {
                return ResourceManager.GetString("C64___200010____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___200010____2___Name {
            get {
                return ResourceManager.GetString("C64___200010____2___Name", resourceCulture);
            }
        }
        
        internal static string C64___200010____2___SubGroup {
            get {
                return ResourceManager.GetString("C64___200010____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___200010____7___MainGroup {
            get {
                return ResourceManager.GetString("C64___200010____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___200010____7___Name {
            get {
                return ResourceManager.GetString("C64___200010____7___Name", resourceCulture);
            }
        }
        
        internal static string C64___200010____7___SubGroup {
            get {
                return ResourceManager.GetString("C64___200010____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___200010___MainGroup {
            get {
                return ResourceManager.GetString("C64___200010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___200010___Name {
            get {
                return ResourceManager.GetString("C64___200010___Name", resourceCulture);
            }
        }
        
        internal static string C64___200010___SubGroup {
            get {
                return ResourceManager.GetString("C64___200010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___200051___MainGroup {
            get {
                return ResourceManager.GetString("C64___200051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___200051___Name {
            get {
                return ResourceManager.GetString("C64___200051___Name", resourceCulture);
            }
        }
        
        internal static string C64___200051___SubGroup {
            get {
                return ResourceManager.GetString("C64___200051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___200061___MainGroup {
            get {
                return ResourceManager.GetString("C64___200061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___200061___Name {
            get {
                return ResourceManager.GetString("C64___200061___Name", resourceCulture);
            }
        }
        
        internal static string C64___200061___SubGroup {
            get {
                return ResourceManager.GetString("C64___200061___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___200168___Description {
            get {
                return ResourceManager.GetString("C64___200168___Description", resourceCulture);
            }
        }
        
        internal static string C64___200168___MainGroup {
            get {
                return ResourceManager.GetString("C64___200168___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___200168___Name {
            get {
                return ResourceManager.GetString("C64___200168___Name", resourceCulture);
            }
        }
        
        internal static string C64___200168___SubGroup {
            get {
                return ResourceManager.GetString("C64___200168___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___200169___Description {
            get {
                return ResourceManager.GetString("C64___200169___Description", resourceCulture);
            }
        }
        
        internal static string C64___200169___MainGroup {
            get {
                return ResourceManager.GetString("C64___200169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___200169___Name {
            get {
                return ResourceManager.GetString("C64___200169___Name", resourceCulture);
            }
        }
        
        internal static string C64___200169___SubGroup {
            get {
                return ResourceManager.GetString("C64___200169___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___200170___Description {
            get {
                return ResourceManager.GetString("C64___200170___Description", resourceCulture);
            }
        }
        
        internal static string C64___200170___MainGroup {
            get {
                return ResourceManager.GetString("C64___200170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___200170___Name {
            get {
                return ResourceManager.GetString("C64___200170___Name", resourceCulture);
            }
        }
        
        internal static string C64___200170___SubGroup {
            get {
                return ResourceManager.GetString("C64___200170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___201000___MainGroup {
            get {
                return ResourceManager.GetString("C64___201000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___201000___Name {
            get {
                return ResourceManager.GetString("C64___201000___Name", resourceCulture);
            }
        }
        
        internal static string C64___201000___SubGroup {
            get {
                return ResourceManager.GetString("C64___201000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___201001___MainGroup {
            get {
                return ResourceManager.GetString("C64___201001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___201001___Name {
            get {
                return ResourceManager.GetString("C64___201001___Name", resourceCulture);
            }
        }
        
        internal static string C64___201001___SubGroup {
            get {
                return ResourceManager.GetString("C64___201001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___201002___MainGroup {
            get {
                return ResourceManager.GetString("C64___201002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___201002___Name {
            get {
                return ResourceManager.GetString("C64___201002___Name", resourceCulture);
            }
        }
        
        internal static string C64___201002___SubGroup {
            get {
                return ResourceManager.GetString("C64___201002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___201003___MainGroup {
            get {
                return ResourceManager.GetString("C64___201003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___201003___Name {
            get {
                return ResourceManager.GetString("C64___201003___Name", resourceCulture);
            }
        }
        
        internal static string C64___201003___SubGroup {
            get {
                return ResourceManager.GetString("C64___201003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___201004___MainGroup {
            get {
                return ResourceManager.GetString("C64___201004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___201004___Name {
            get {
                return ResourceManager.GetString("C64___201004___Name", resourceCulture);
            }
        }
        
        internal static string C64___201004___SubGroup {
            get {
                return ResourceManager.GetString("C64___201004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___201005___MainGroup {
            get {
                return ResourceManager.GetString("C64___201005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___201005___Name {
            get {
                return ResourceManager.GetString("C64___201005___Name", resourceCulture);
            }
        }
        
        internal static string C64___201005___SubGroup {
            get {
                return ResourceManager.GetString("C64___201005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____0___MainGroup {
            get {
                return ResourceManager.GetString("C64___202930____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____0___Name {
            get {
                return ResourceManager.GetString("C64___202930____0___Name", resourceCulture);
            }
        }
        
        internal static string C64___202930____0___SubGroup {
            get {
                return ResourceManager.GetString("C64___202930____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____1___MainGroup {
            get {
                return ResourceManager.GetString("C64___202930____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____1___Name {
            get {
                return ResourceManager.GetString("C64___202930____1___Name", resourceCulture);
            }
        }
        
        internal static string C64___202930____1___SubGroup {
            get {
                return ResourceManager.GetString("C64___202930____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____2___MainGroup {
            get {
                return ResourceManager.GetString("C64___202930____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____2___Name {
            get {
                return ResourceManager.GetString("C64___202930____2___Name", resourceCulture);
            }
        }
        
        internal static string C64___202930____2___SubGroup {
            get {
                return ResourceManager.GetString("C64___202930____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____3___MainGroup {
            get {
                return ResourceManager.GetString("C64___202930____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____3___Name {
            get {
                return ResourceManager.GetString("C64___202930____3___Name", resourceCulture);
            }
        }
        
        internal static string C64___202930____3___SubGroup {
            get {
                return ResourceManager.GetString("C64___202930____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____4___MainGroup {
            get {
                return ResourceManager.GetString("C64___202930____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____4___Name {
            get {
                return ResourceManager.GetString("C64___202930____4___Name", resourceCulture);
            }
        }
        
        internal static string C64___202930____4___SubGroup {
            get {
                return ResourceManager.GetString("C64___202930____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____5___MainGroup {
            get {
                return ResourceManager.GetString("C64___202930____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____5___Name {
            get {
                return ResourceManager.GetString("C64___202930____5___Name", resourceCulture);
            }
        }
        
        internal static string C64___202930____5___SubGroup {
            get {
                return ResourceManager.GetString("C64___202930____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____7___MainGroup {
            get {
                return ResourceManager.GetString("C64___202930____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930____7___Name {
            get {
                return ResourceManager.GetString("C64___202930____7___Name", resourceCulture);
            }
        }
        
        internal static string C64___202930____7___SubGroup {
            get {
                return ResourceManager.GetString("C64___202930____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930___MainGroup {
            get {
                return ResourceManager.GetString("C64___202930___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202930___Name {
            get {
                return ResourceManager.GetString("C64___202930___Name", resourceCulture);
            }
        }
        
        internal static string C64___202930___SubGroup {
            get {
                return ResourceManager.GetString("C64___202930___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202936______748362163___Description {
            get {
                return ResourceManager.GetString("C64___202936_____-748362163___Description", resourceCulture);
            }
        }
        
        internal static string C64___202936______748362163___MainGroup {
            get {
                return ResourceManager.GetString("C64___202936_____-748362163___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202936______748362163___Name {
            get {
                return ResourceManager.GetString("C64___202936_____-748362163___Name", resourceCulture);
            }
        }
        
        internal static string C64___202936______748362163___SubGroup {
            get {
                return ResourceManager.GetString("C64___202936_____-748362163___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202936______999720373___Description {
            get {
                return ResourceManager.GetString("C64___202936_____-999720373___Description", resourceCulture);
            }
        }
        
        internal static string C64___202936______999720373___MainGroup {
            get {
                return ResourceManager.GetString("C64___202936_____-999720373___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202936______999720373___Name {
            get {
                return ResourceManager.GetString("C64___202936_____-999720373___Name", resourceCulture);
            }
        }
        
        internal static string C64___202936______999720373___SubGroup {
            get {
                return ResourceManager.GetString("C64___202936_____-999720373___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202936_____748371092___Description {
            get {
                return ResourceManager.GetString("C64___202936_____748371092___Description", resourceCulture);
            }
        }
        
        internal static string C64___202936_____748371092___MainGroup {
            get {
                return ResourceManager.GetString("C64___202936_____748371092___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202936_____748371092___Name {
            get {
                return ResourceManager.GetString("C64___202936_____748371092___Name", resourceCulture);
            }
        }
        
        internal static string C64___202936_____748371092___SubGroup {
            get {
                return ResourceManager.GetString("C64___202936_____748371092___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202936___Description {
            get {
                return ResourceManager.GetString("C64___202936___Description", resourceCulture);
            }
        }
        
        internal static string C64___202936___MainGroup {
            get {
                return ResourceManager.GetString("C64___202936___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202936___Name {
            get {
                return ResourceManager.GetString("C64___202936___Name", resourceCulture);
            }
        }
        
        internal static string C64___202936___SubGroup {
            get {
                return ResourceManager.GetString("C64___202936___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202960_____0___MainGroup {
            get {
                return ResourceManager.GetString("C64___202960_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202960_____0___Name {
            get {
                return ResourceManager.GetString("C64___202960_____0___Name", resourceCulture);
            }
        }
        
        internal static string C64___202960_____0___SubGroup {
            get {
                return ResourceManager.GetString("C64___202960_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202960_____1112502132___Description {
            get {
                return ResourceManager.GetString("C64___202960_____1112502132___Description", resourceCulture);
            }
        }
        
        internal static string C64___202960_____1112502132___MainGroup {
            get {
                return ResourceManager.GetString("C64___202960_____1112502132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202960_____1112502132___Name {
            get {
                return ResourceManager.GetString("C64___202960_____1112502132___Name", resourceCulture);
            }
        }
        
        internal static string C64___202960_____1112502132___SubGroup {
            get {
                return ResourceManager.GetString("C64___202960_____1112502132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202960___MainGroup {
            get {
                return ResourceManager.GetString("C64___202960___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202960___Name {
            get {
                return ResourceManager.GetString("C64___202960___Name", resourceCulture);
            }
        }
        
        internal static string C64___202960___SubGroup {
            get {
                return ResourceManager.GetString("C64___202960___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____102___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____102___Name {
            get {
                return ResourceManager.GetString("C64___202961_____102___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____102___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____104___Description {
            get {
                return ResourceManager.GetString("C64___202961_____104___Description", resourceCulture);
            }
        }
        
        internal static string C64___202961_____104___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____104___Name {
            get {
                return ResourceManager.GetString("C64___202961_____104___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____104___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____122___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____122___Name {
            get {
                return ResourceManager.GetString("C64___202961_____122___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____122___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____123___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____123___Name {
            get {
                return ResourceManager.GetString("C64___202961_____123___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____123___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____123___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____160___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____160___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____160___Name {
            get {
                return ResourceManager.GetString("C64___202961_____160___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____160___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____160___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____161___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____161___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____161___Name {
            get {
                return ResourceManager.GetString("C64___202961_____161___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____161___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____161___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____170___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____170___Name {
            get {
                return ResourceManager.GetString("C64___202961_____170___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____170___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____171___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____171___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____171___Name {
            get {
                return ResourceManager.GetString("C64___202961_____171___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____171___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____171___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____310___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____310___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____310___Name {
            get {
                return ResourceManager.GetString("C64___202961_____310___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____310___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____310___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____311___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____311___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____311___Name {
            get {
                return ResourceManager.GetString("C64___202961_____311___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____311___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____311___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____312___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____312___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____312___Name {
            get {
                return ResourceManager.GetString("C64___202961_____312___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____312___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____312___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____313___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____313___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____313___Name {
            get {
                return ResourceManager.GetString("C64___202961_____313___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____313___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____330___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____330___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____330___Name {
            get {
                return ResourceManager.GetString("C64___202961_____330___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____330___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____330___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____331___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____331___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____331___Name {
            get {
                return ResourceManager.GetString("C64___202961_____331___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____331___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____331___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____410___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____410___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____410___Name {
            get {
                return ResourceManager.GetString("C64___202961_____410___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____410___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____410___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____411___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____411___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____411___Name {
            get {
                return ResourceManager.GetString("C64___202961_____411___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____411___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____411___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____412___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961_____412___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961_____412___Name {
            get {
                return ResourceManager.GetString("C64___202961_____412___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961_____412___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961_____412___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961___MainGroup {
            get {
                return ResourceManager.GetString("C64___202961___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202961___Name {
            get {
                return ResourceManager.GetString("C64___202961___Name", resourceCulture);
            }
        }
        
        internal static string C64___202961___SubGroup {
            get {
                return ResourceManager.GetString("C64___202961___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202962____0___MainGroup {
            get {
                return ResourceManager.GetString("C64___202962____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202962____0___Name {
            get {
                return ResourceManager.GetString("C64___202962____0___Name", resourceCulture);
            }
        }
        
        internal static string C64___202962____0___SubGroup {
            get {
                return ResourceManager.GetString("C64___202962____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202962____1___MainGroup {
            get {
                return ResourceManager.GetString("C64___202962____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202962____1___Name {
            get {
                return ResourceManager.GetString("C64___202962____1___Name", resourceCulture);
            }
        }
        
        internal static string C64___202962____1___SubGroup {
            get {
                return ResourceManager.GetString("C64___202962____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202962____2___MainGroup {
            get {
                return ResourceManager.GetString("C64___202962____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202962____2___Name {
            get {
                return ResourceManager.GetString("C64___202962____2___Name", resourceCulture);
            }
        }
        
        internal static string C64___202962____2___SubGroup {
            get {
                return ResourceManager.GetString("C64___202962____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202962____3___MainGroup {
            get {
                return ResourceManager.GetString("C64___202962____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202962____3___Name {
            get {
                return ResourceManager.GetString("C64___202962____3___Name", resourceCulture);
            }
        }
        
        internal static string C64___202962____3___SubGroup {
            get {
                return ResourceManager.GetString("C64___202962____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202962____8___MainGroup {
            get {
                return ResourceManager.GetString("C64___202962____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202962____8___Name {
            get {
                return ResourceManager.GetString("C64___202962____8___Name", resourceCulture);
            }
        }
        
        internal static string C64___202962____8___SubGroup {
            get {
                return ResourceManager.GetString("C64___202962____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202962___MainGroup {
            get {
                return ResourceManager.GetString("C64___202962___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202962___Name {
            get {
                return ResourceManager.GetString("C64___202962___Name", resourceCulture);
            }
        }
        
        internal static string C64___202962___SubGroup {
            get {
                return ResourceManager.GetString("C64___202962___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202970_____1112502132___Description {
            get {
                return ResourceManager.GetString("C64___202970_____1112502132___Description", resourceCulture);
            }
        }
        
        internal static string C64___202970_____1112502132___MainGroup {
            get {
                return ResourceManager.GetString("C64___202970_____1112502132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202970_____1112502132___Name {
            get {
                return ResourceManager.GetString("C64___202970_____1112502132___Name", resourceCulture);
            }
        }
        
        internal static string C64___202970_____1112502132___SubGroup {
            get {
                return ResourceManager.GetString("C64___202970_____1112502132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202970___MainGroup {
            get {
                return ResourceManager.GetString("C64___202970___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202970___Name {
            get {
                return ResourceManager.GetString("C64___202970___Name", resourceCulture);
            }
        }
        
        internal static string C64___202970___SubGroup {
            get {
                return ResourceManager.GetString("C64___202970___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___202971___MainGroup {
            get {
                return ResourceManager.GetString("C64___202971___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___202971___Name {
            get {
                return ResourceManager.GetString("C64___202971___Name", resourceCulture);
            }
        }
        
        internal static string C64___202971___SubGroup {
            get {
                return ResourceManager.GetString("C64___202971___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___209700_____0___MainGroup {
            get {
                return ResourceManager.GetString("C64___209700_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209700_____0___Name {
            get {
                return ResourceManager.GetString("C64___209700_____0___Name", resourceCulture);
            }
        }
        
        internal static string C64___209700_____123___MainGroup {
            get {
                return ResourceManager.GetString("C64___209700_____123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209700_____123___Name {
            get {
                return ResourceManager.GetString("C64___209700_____123___Name", resourceCulture);
            }
        }
        
        internal static string C64___209700_____213___MainGroup {
            get {
                return ResourceManager.GetString("C64___209700_____213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209700_____213___Name {
            get {
                return ResourceManager.GetString("C64___209700_____213___Name", resourceCulture);
            }
        }
        
        internal static string C64___209700___MainGroup {
            get {
                return ResourceManager.GetString("C64___209700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209700___Name {
            get {
                return ResourceManager.GetString("C64___209700___Name", resourceCulture);
            }
        }
        
        internal static string C64___209701___MainGroup {
            get {
                return ResourceManager.GetString("C64___209701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209701___Name {
            get {
                return ResourceManager.GetString("C64___209701___Name", resourceCulture);
            }
        }
        
        internal static string C64___209702___MainGroup {
            get {
                return ResourceManager.GetString("C64___209702___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209702___Name {
            get {
                return ResourceManager.GetString("C64___209702___Name", resourceCulture);
            }
        }
        
        internal static string C64___209703___MainGroup {
            get {
                return ResourceManager.GetString("C64___209703___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209703___Name {
            get {
                return ResourceManager.GetString("C64___209703___Name", resourceCulture);
            }
        }
        
        internal static string C64___209704___MainGroup {
            get {
                return ResourceManager.GetString("C64___209704___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209704___Name {
            get {
                return ResourceManager.GetString("C64___209704___Name", resourceCulture);
            }
        }
        
        internal static string C64___209705___MainGroup {
            get {
                return ResourceManager.GetString("C64___209705___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209705___Name {
            get {
                return ResourceManager.GetString("C64___209705___Name", resourceCulture);
            }
        }
        
        internal static string C64___209706___MainGroup {
            get {
                return ResourceManager.GetString("C64___209706___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209706___Name {
            get {
                return ResourceManager.GetString("C64___209706___Name", resourceCulture);
            }
        }
        
        internal static string C64___209707___MainGroup {
            get {
                return ResourceManager.GetString("C64___209707___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209707___Name {
            get {
                return ResourceManager.GetString("C64___209707___Name", resourceCulture);
            }
        }
        
        internal static string C64___209708___MainGroup {
            get {
                return ResourceManager.GetString("C64___209708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209708___Name {
            get {
                return ResourceManager.GetString("C64___209708___Name", resourceCulture);
            }
        }
        
        internal static string C64___209709___MainGroup {
            get {
                return ResourceManager.GetString("C64___209709___MainGroup", resourceCulture);
            }
        }
    }
}
