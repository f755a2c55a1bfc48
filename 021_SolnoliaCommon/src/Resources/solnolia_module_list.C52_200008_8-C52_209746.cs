namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {

        internal static string C52___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008____9___Name {
            get {
                return ResourceManager.GetString("C52___200008____9___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008___MainGroup {
            get {
                return ResourceManager.GetString("C52___200008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200008___Name {
            get {
                return ResourceManager.GetString("C52___200008___Name", resourceCulture);
            }
        }
        
        internal static string C52___200008___SubGroup {
            get {
                return ResourceManager.GetString("C52___200008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____10___MainGroup {
            get {
                return ResourceManager.GetString("C52___200009____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____10___Name {
            get {
                return ResourceManager.GetString("C52___200009____10___Name", resourceCulture);
            }
        }
        
        internal static string C52___200009____10___SubGroup {
            get {
                return ResourceManager.GetString("C52___200009____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____12___MainGroup {
            get {
                return ResourceManager.GetString("C52___200009____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____12___Name {
            get {
                return ResourceManager.GetString("C52___200009____12___Name", resourceCulture);
            }
        }
        
        internal static string C52___200009____12___SubGroup {
            get {
                return ResourceManager.GetString("C52___200009____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____16___MainGroup {
            get {
                return ResourceManager.GetString("C52___200009____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____16___Name {
            get {
                return ResourceManager.GetString("C52___200009____16___Name", resourceCulture);
            }
        }
        
        internal static string C52___200009____16___SubGroup {
            get {
                return ResourceManager.GetString("C52___200009____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____20___MainGroup {
            get {
                return ResourceManager.GetString("C52___200009____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____20___Name {
            get {
                return ResourceManager.GetString("C52___200009____20___Name", resourceCulture);
            }
        }
        
        internal static string C52___200009____20___SubGroup {
            get {
                return ResourceManager.GetString("C52___200009____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____21___MainGroup {
            get {
                return ResourceManager.GetString("C52___200009____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____21___Name {
            get {
                return ResourceManager.GetString("C52___200009____21___Name", resourceCulture);
            }
        }
        
        internal static string C52___200009____21___SubGroup {
            get {
                return ResourceManager.GetString("C52___200009____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____22___MainGroup {
            get {
                return ResourceManager.GetString("C52___200009____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____22___Name {
            get {
                return ResourceManager.GetString("C52___200009____22___Name", resourceCulture);
            }
        }
        
        internal static string C52___200009____22___SubGroup {
            get {
                return ResourceManager.GetString("C52___200009____22___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C52___200009____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____3___Name {
            get {
                return ResourceManager.GetString("C52___200009____3___Name", resourceCulture);
            }
        }
        
        internal static string C52___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C52___200009____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____5___MainGroup {
            get {
                return ResourceManager.GetString("C52___200009____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009____5___Name {
            get {
                return ResourceManager.GetString("C52___200009____5___Name", resourceCulture);
            }
        }
        
        internal static string C52___200009____5___SubGroup {
            get {
                return ResourceManager.GetString("C52___200009____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009___MainGroup {
            get {
                return ResourceManager.GetString("C52___200009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200009___Name {
            get {
                return ResourceManager.GetString("C52___200009___Name", resourceCulture);
            }
        }
        
        internal static string C52___200009___SubGroup {
            get {
                return ResourceManager.GetString("C52___200009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200010____7___MainGroup {
            get {
                return ResourceManager.GetString("C52___200010____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200010____7___Name {
            get {
                return ResourceManager.GetString("C52___200010____7___Name", resourceCulture);
            }
        }
        
        internal static string C52___200010____7___SubGroup {
            get {
                return ResourceManager.GetString("C52___200010____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200010___MainGroup {
            get {
                return ResourceManager.GetString("C52___200010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200010___Name {
            get {
                return ResourceManager.GetString("C52___200010___Name", resourceCulture);
            }
        }
        
        internal static string C52___200010___SubGroup {
            get {
                return ResourceManager.GetString("C52___200010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___200168___Description {
            get {
                return ResourceManager.GetString("C52___200168___Description", resourceCulture);
            }
        }
        
        internal static string C52___200168___MainGroup {
            get {
                return ResourceManager.GetString("C52___200168___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200168___Name {
            get {
                return ResourceManager.GetString("C52___200168___Name", resourceCulture);
            }
        }
        
        internal static string C52___200169___Description {
            get {
                return ResourceManager.GetString("C52___200169___Description", resourceCulture);
            }
        }
        
        internal static string C52___200169___MainGroup {
            get {
                return ResourceManager.GetString("C52___200169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___200169___Name {
            get {
                return ResourceManager.GetString("C52___200169___Name", resourceCulture);
            }
        }
        
        internal static string C52___201000___MainGroup {
            get {
                return ResourceManager.GetString("C52___201000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___201000___Name {
            get {
                return ResourceManager.GetString("C52___201000___Name", resourceCulture);
            }
        }
        
        internal static string C52___201001___MainGroup {
            get {
                return ResourceManager.GetString("C52___201001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___201001___Name {
            get {
                return ResourceManager.GetString("C52___201001___Name", resourceCulture);
            }
        }
        
        internal static string C52___201002___MainGroup {
            get {
                return ResourceManager.GetString("C52___201002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___201002___Name {
            get {
                return ResourceManager.GetString("C52___201002___Name", resourceCulture);
            }
        }
        
        internal static string C52___201003___Description {
            get {
                return ResourceManager.GetString("C52___201003___Description", resourceCulture);
            }
        }
        
        internal static string C52___201003___MainGroup {
            get {
                return ResourceManager.GetString("C52___201003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___201003___Name {
            get {
                return ResourceManager.GetString("C52___201003___Name", resourceCulture);
            }
        }
        
        internal static string C52___201004___MainGroup {
            get {
                return ResourceManager.GetString("C52___201004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___201004___Name {
            get {
                return ResourceManager.GetString("C52___201004___Name", resourceCulture);
            }
        }
        
        internal static string C52___201005___MainGroup {
            get {
                return ResourceManager.GetString("C52___201005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___201005___Name {
            get {
                return ResourceManager.GetString("C52___201005___Name", resourceCulture);
            }
        }
        
        internal static string C52___202930____0___MainGroup {
            get {
                return ResourceManager.GetString("C52___202930____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___202930____0___Name {
            get {
                return ResourceManager.GetString("C52___202930____0___Name", resourceCulture);
            }
        }
        
        internal static string C52___202930____1___MainGroup {
            get {
                return ResourceManager.GetString("C52___202930____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___202930____1___Name {
            get {
                return ResourceManager.GetString("C52___202930____1___Name", resourceCulture);
            }
        }
        
        internal static string C52___202930____2___MainGroup {
            get {
                return ResourceManager.GetString("C52___202930____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___202930____2___Name {
            get {
                return ResourceManager.GetString("C52___202930____2___Name", resourceCulture);
            }
        }
        
        internal static string C52___202930____3___MainGroup {
            get {
                return ResourceManager.GetString("C52___202930____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___202930____3___Name {
            get {
                return ResourceManager.GetString("C52___202930____3___Name", resourceCulture);
            }
        }
        
        internal static string C52___202930____4___MainGroup {
            get {
                return ResourceManager.GetString("C52___202930____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___202930____4___Name {
            get {
                return ResourceManager.GetString("C52___202930____4___Name", resourceCulture);
            }
        }
        
        internal static string C52___202930____5___MainGroup {
            get {
                return ResourceManager.GetString("C52___202930____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___202930____5___Name {
            get {
                return ResourceManager.GetString("C52___202930____5___Name", resourceCulture);
            }
        }
        
        internal static string C52___202930____6___MainGroup {
            get {
                return ResourceManager.GetString("C52___202930____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___202930____6___Name {
            get {
                return ResourceManager.GetString("C52___202930____6___Name", resourceCulture);
            }
        }
        
        internal static string C52___202930___MainGroup {
            get {
                return ResourceManager.GetString("C52___202930___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___202930___Name {
            get {
                return ResourceManager.GetString("C52___202930___Name", resourceCulture);
            }
        }
        
        internal static string C52___209700_____0___MainGroup {
            get {
                return ResourceManager.GetString("C52___209700_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209700_____0___Name {
            get {
                return ResourceManager.GetString("C52___209700_____0___Name", resourceCulture);
            }
        }
        
        internal static string C52___209700_____0___SubGroup {
            get {
                return ResourceManager.GetString("C52___209700_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209700_____213___MainGroup {
            get {
                return ResourceManager.GetString("C52___209700_____213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209700_____213___Name {
            get {
                return ResourceManager.GetString("C52___209700_____213___Name", resourceCulture);
            }
        }
        
        internal static string C52___209700_____213___SubGroup {
            get {
                return ResourceManager.GetString("C52___209700_____213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209700___MainGroup {
            get {
                return ResourceManager.GetString("C52___209700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209700___Name {
            get {
                return ResourceManager.GetString("C52___209700___Name", resourceCulture);
            }
        }
        
        internal static string C52___209700___SubGroup {
            get {
                return ResourceManager.GetString("C52___209700___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209701___MainGroup {
            get {
                return ResourceManager.GetString("C52___209701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209701___Name {
            get {
                return ResourceManager.GetString("C52___209701___Name", resourceCulture);
            }
        }
        
        internal static string C52___209701___SubGroup {
            get {
                return ResourceManager.GetString("C52___209701___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209702___MainGroup {
            get {
                return ResourceManager.GetString("C52___209702___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209702___Name {
            get {
                return ResourceManager.GetString("C52___209702___Name", resourceCulture);
            }
        }
        
        internal static string C52___209702___SubGroup {
            get {
                return ResourceManager.GetString("C52___209702___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209703___MainGroup {
            get {
                return ResourceManager.GetString("C52___209703___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209703___Name {
            get {
                return ResourceManager.GetString("C52___209703___Name", resourceCulture);
            }
        }
        
        internal static string C52___209703___SubGroup {
            get {
                return ResourceManager.GetString("C52___209703___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209704___MainGroup {
            get {
                return ResourceManager.GetString("C52___209704___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209704___Name {
            get {
                return ResourceManager.GetString("C52___209704___Name", resourceCulture);
            }
        }
        
        internal static string C52___209704___SubGroup {
            get {
                return ResourceManager.GetString("C52___209704___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209705___MainGroup {
            get {
                return ResourceManager.GetString("C52___209705___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209705___Name {
            get {
                return ResourceManager.GetString("C52___209705___Name", resourceCulture);
            }
        }
        
        internal static string C52___209705___SubGroup {
            get {
                return ResourceManager.GetString("C52___209705___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209706___MainGroup {
            get {
                return ResourceManager.GetString("C52___209706___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209706___Name {
            get {
                return ResourceManager.GetString("C52___209706___Name", resourceCulture);
            }
        }
        
        internal static string C52___209706___SubGroup {
            get {
                return ResourceManager.GetString("C52___209706___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209707___MainGroup {
            get {
                return ResourceManager.GetString("C52___209707___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209707___Name {
            get {
                return ResourceManager.GetString("C52___209707___Name", resourceCulture);
            }
        }
        
        internal static string C52___209707___SubGroup {
            get {
                return ResourceManager.GetString("C52___209707___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209708___MainGroup {
            get {
                return ResourceManager.GetString("C52___209708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209708___Name {
            get {
                return ResourceManager.GetString("C52___209708___Name", resourceCulture);
            }
        }
        
        internal static string C52___209708___SubGroup {
            get {
                return ResourceManager.GetString("C52___209708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209709___MainGroup {
            get {
                return ResourceManager.GetString("C52___209709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209709___Name {
            get {
                return ResourceManager.GetString("C52___209709___Name", resourceCulture);
            }
        }
        
        internal static string C52___209709___SubGroup {
            get {
                return ResourceManager.GetString("C52___209709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209710___MainGroup {
            get {
                return ResourceManager.GetString("C52___209710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209710___Name {
            get {
                return ResourceManager.GetString("C52___209710___Name", resourceCulture);
            }
        }
        
        internal static string C52___209710___SubGroup {
            get {
                return ResourceManager.GetString("C52___209710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209711___MainGroup {
            get {
                return ResourceManager.GetString("C52___209711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209711___Name {
            get {
                return ResourceManager.GetString("C52___209711___Name", resourceCulture);
            }
        }
        
        internal static string C52___209711___SubGroup {
            get {
                return ResourceManager.GetString("C52___209711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209712___MainGroup {
            get {
                return ResourceManager.GetString("C52___209712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209712___Name {
            get {
                return ResourceManager.GetString("C52___209712___Name", resourceCulture);
            }
        }
        
        internal static string C52___209712___SubGroup {
            get {
                return ResourceManager.GetString("C52___209712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209713___MainGroup {
            get {
                return ResourceManager.GetString("C52___209713___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209713___Name {
            get {
                return ResourceManager.GetString("C52___209713___Name", resourceCulture);
            }
        }
        
        internal static string C52___209713___SubGroup {
            get {
                return ResourceManager.GetString("C52___209713___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209714___MainGroup {
            get {
                return ResourceManager.GetString("C52___209714___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209714___Name {
            get {
                return ResourceManager.GetString("C52___209714___Name", resourceCulture);
            }
        }
        
        internal static string C52___209714___SubGroup {
            get {
                return ResourceManager.GetString("C52___209714___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209715___MainGroup {
            get {
                return ResourceManager.GetString("C52___209715___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209715___Name {
            get {
                return ResourceManager.GetString("C52___209715___Name", resourceCulture);
            }
        }
        
        internal static string C52___209715___SubGroup {
            get {
                return ResourceManager.GetString("C52___209715___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209716___MainGroup {
            get {
                return ResourceManager.GetString("C52___209716___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209716___Name {
            get {
                return ResourceManager.GetString("C52___209716___Name", resourceCulture);
            }
        }
        
        internal static string C52___209716___SubGroup {
            get {
                return ResourceManager.GetString("C52___209716___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209717___MainGroup {
            get {
                return ResourceManager.GetString("C52___209717___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209717___Name {
            get {
                return ResourceManager.GetString("C52___209717___Name", resourceCulture);
            }
        }
        
        internal static string C52___209717___SubGroup {
            get {
                return ResourceManager.GetString("C52___209717___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209718___MainGroup {
            get {
                return ResourceManager.GetString("C52___209718___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209718___Name {
            get {
                return ResourceManager.GetString("C52___209718___Name", resourceCulture);
            }
        }
        
        internal static string C52___209718___SubGroup {
            get {
                return ResourceManager.GetString("C52___209718___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209719___MainGroup {
            get {
                return ResourceManager.GetString("C52___209719___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209719___Name {
            get {
                return ResourceManager.GetString("C52___209719___Name", resourceCulture);
            }
        }
        
        internal static string C52___209719___SubGroup {
            get {
                return ResourceManager.GetString("C52___209719___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209720___MainGroup {
            get {
                return ResourceManager.GetString("C52___209720___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209720___Name {
            get {
                return ResourceManager.GetString("C52___209720___Name", resourceCulture);
            }
        }
        
        internal static string C52___209720___SubGroup {
            get {
                return ResourceManager.GetString("C52___209720___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209721___MainGroup {
            get {
                return ResourceManager.GetString("C52___209721___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209721___Name {
            get {
                return ResourceManager.GetString("C52___209721___Name", resourceCulture);
            }
        }
        
        internal static string C52___209721___SubGroup {
            get {
                return ResourceManager.GetString("C52___209721___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209722___MainGroup {
            get {
                return ResourceManager.GetString("C52___209722___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209722___Name {
            get {
                return ResourceManager.GetString("C52___209722___Name", resourceCulture);
            }
        }
        
        internal static string C52___209722___SubGroup {
            get {
                return ResourceManager.GetString("C52___209722___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209723___MainGroup {
            get {
                return ResourceManager.GetString("C52___209723___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209723___Name {
            get {
                return ResourceManager.GetString("C52___209723___Name", resourceCulture);
            }
        }
        
        internal static string C52___209723___SubGroup {
            get {
                return ResourceManager.GetString("C52___209723___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209724___MainGroup {
            get {
                return ResourceManager.GetString("C52___209724___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209724___Name {
            get {
                return ResourceManager.GetString("C52___209724___Name", resourceCulture);
            }
        }
        
        internal static string C52___209724___SubGroup {
            get {
                return ResourceManager.GetString("C52___209724___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209725___MainGroup {
            get {
                return ResourceManager.GetString("C52___209725___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209725___Name {
            get {
                return ResourceManager.GetString("C52___209725___Name", resourceCulture);
            }
        }
        
        internal static string C52___209725___SubGroup {
            get {
                return ResourceManager.GetString("C52___209725___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209726___MainGroup {
            get {
                return ResourceManager.GetString("C52___209726___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209726___Name {
            get {
                return ResourceManager.GetString("C52___209726___Name", resourceCulture);
            }
        }
        
        internal static string C52___209726___SubGroup {
            get {
                return ResourceManager.GetString("C52___209726___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209727___MainGroup {
            get {
                return ResourceManager.GetString("C52___209727___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209727___Name {
            get {
                return ResourceManager.GetString("C52___209727___Name", resourceCulture);
            }
        }
        
        internal static string C52___209727___SubGroup {
            get {
                return ResourceManager.GetString("C52___209727___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209728___MainGroup {
            get {
                return ResourceManager.GetString("C52___209728___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209728___Name {
            get {
                return ResourceManager.GetString("C52___209728___Name", resourceCulture);
            }
        }
        
        internal static string C52___209728___SubGroup {
            get {
                return ResourceManager.GetString("C52___209728___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209729___MainGroup {
            get {
                return ResourceManager.GetString("C52___209729___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209729___Name {
            get {
                return ResourceManager.GetString("C52___209729___Name", resourceCulture);
            }
        }
        
        internal static string C52___209729___SubGroup {
            get {
                return ResourceManager.GetString("C52___209729___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209730___MainGroup {
            get {
                return ResourceManager.GetString("C52___209730___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209730___Name {
            get {
                return ResourceManager.GetString("C52___209730___Name", resourceCulture);
            }
        }
        
        internal static string C52___209730___SubGroup {
            get {
                return ResourceManager.GetString("C52___209730___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209731___MainGroup {
            get {
                return ResourceManager.GetString("C52___209731___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209731___Name {
            get {
                return ResourceManager.GetString("C52___209731___Name", resourceCulture);
            }
        }
        
        internal static string C52___209731___SubGroup {
            get {
                return ResourceManager.GetString("C52___209731___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209732___MainGroup {
            get {
                return ResourceManager.GetString("C52___209732___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209732___Name {
            get {
                return ResourceManager.GetString("C52___209732___Name", resourceCulture);
            }
        }
        
        internal static string C52___209732___SubGroup {
            get {
                return ResourceManager.GetString("C52___209732___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209733___MainGroup {
            get {
                return ResourceManager.GetString("C52___209733___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209733___Name {
            get {
                return ResourceManager.GetString("C52___209733___Name", resourceCulture);
            }
        }
        
        internal static string C52___209733___SubGroup {
            get {
                return ResourceManager.GetString("C52___209733___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209734___MainGroup {
            get {
                return ResourceManager.GetString("C52___209734___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209734___Name {
            get {
                return ResourceManager.GetString("C52___209734___Name", resourceCulture);
            }
        }
        
        internal static string C52___209734___SubGroup {
            get {
                return ResourceManager.GetString("C52___209734___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209735___MainGroup {
            get {
                return ResourceManager.GetString("C52___209735___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209735___Name {
            get {
                return ResourceManager.GetString("C52___209735___Name", resourceCulture);
            }
        }
        
        internal static string C52___209735___SubGroup {
            get {
                return ResourceManager.GetString("C52___209735___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209736___MainGroup {
            get {
                return ResourceManager.GetString("C52___209736___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209736___Name {
            get {
                return ResourceManager.GetString("C52___209736___Name", resourceCulture);
            }
        }
        
        internal static string C52___209736___SubGroup {
            get {
                return ResourceManager.GetString("C52___209736___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209737___MainGroup {
            get {
                return ResourceManager.GetString("C52___209737___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209737___Name {
            get {
                return ResourceManager.GetString("C52___209737___Name", resourceCulture);
            }
        }
        
        internal static string C52___209737___SubGroup {
            get {
                return ResourceManager.GetString("C52___209737___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209738___MainGroup {
            get {
                return ResourceManager.GetString("C52___209738___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209738___Name {
            get {
                return ResourceManager.GetString("C52___209738___Name", resourceCulture);
            }
        }
        
        internal static string C52___209738___SubGroup {
            get {
                return ResourceManager.GetString("C52___209738___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209739___MainGroup {
            get {
                return ResourceManager.GetString("C52___209739___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209739___Name {
            get {
                return ResourceManager.GetString("C52___209739___Name", resourceCulture);
            }
        }
        
        internal static string C52___209739___SubGroup {
            get {
                return ResourceManager.GetString("C52___209739___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209740___MainGroup {
            get {
                return ResourceManager.GetString("C52___209740___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209740___Name {
            get {
                return ResourceManager.GetString("C52___209740___Name", resourceCulture);
            }
        }
        
        internal static string C52___209740___SubGroup {
            get {
                return ResourceManager.GetString("C52___209740___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209741___MainGroup {
            get {
                return ResourceManager.GetString("C52___209741___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209741___Name {
            get {
                return ResourceManager.GetString("C52___209741___Name", resourceCulture);
            }
        }
        
        internal static string C52___209741___SubGroup {
            get {
                return ResourceManager.GetString("C52___209741___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209742___MainGroup {
            get {
                return ResourceManager.GetString("C52___209742___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209742___Name {
            get {
                return ResourceManager.GetString("C52___209742___Name", resourceCulture);
            }
        }
        
        internal static string C52___209742___SubGroup {
            get {
                return ResourceManager.GetString("C52___209742___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209743___MainGroup {
            get {
                return ResourceManager.GetString("C52___209743___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209743___Name {
            get {
                return ResourceManager.GetString("C52___209743___Name", resourceCulture);
            }
        }
        
        internal static string C52___209743___SubGroup {
            get {
                return ResourceManager.GetString("C52___209743___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209744___MainGroup {
            get {
                return ResourceManager.GetString("C52___209744___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209744___Name {
            get {
                return ResourceManager.GetString("C52___209744___Name", resourceCulture);
            }
        }
        
        internal static string C52___209744___SubGroup {
            get {
                return ResourceManager.GetString("C52___209744___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209745___MainGroup {
            get {
                return ResourceManager.GetString("C52___209745___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209745___Name {
            get {
                return ResourceManager.GetString("C52___209745___Name", resourceCulture);
            }
        }
        
        internal static string C52___209745___SubGroup {
            get {
                return ResourceManager.GetString("C52___209745___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209746___MainGroup {
            get {
                return ResourceManager.GetString("C52___209746___MainGroup", resourceCulture);
            }
        }
    }
}
