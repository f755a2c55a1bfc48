namespace Solnolia.Common.Resources {
    using System.Resources;
    internal partial class solnolia_module_list2 {
        internal static string C75___200009___SubGroup {
            get {
                return ResourceManager.GetString("C75___200009___SubGroup", resourceCulture);
            }
        }
        internal static string C75___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C75___200010____1___MainGroup", resourceCulture);
            }
        }
        internal static string C75___200010____1___Name {
            get {
                return ResourceManager.GetString("C75___200010____1___Name", resourceCulture);
            }
        }
        internal static string C75___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C75___200010____1___SubGroup", resourceCulture);
            }
        }
        internal static string C75___200010___MainGroup {
            get {
                return ResourceManager.GetString("C75___200010___MainGroup", resourceCulture);
            }
        }
        internal static string C75___200010___Name {
            get {
                return ResourceManager.GetString("C75___200010___Name", resourceCulture);
            }
        }
        internal static string C75___200010___SubGroup {
            get {
                return ResourceManager.GetString("C75___200010___SubGroup", resourceCulture);
            }
        }
        internal static string C75___200168___Description {
            get {
                return ResourceManager.GetString("C75___200168___Description", resourceCulture);
            }
        }
        internal static string C75___200168___MainGroup {
            get {
                return ResourceManager.GetString("C75___200168___MainGroup", resourceCulture);
            }
        }
        internal static string C75___200168___Name {
            get {
                return ResourceManager.GetString("C75___200168___Name", resourceCulture);
            }
        }
        internal static string C75___200168___SubGroup {
            get {
                return ResourceManager.GetString("C75___200168___SubGroup", resourceCulture);
            }
        }
        internal static string C75___200169___Description {
            get {
                return ResourceManager.GetString("C75___200169___Description", resourceCulture);
            }
        }
        internal static string C75___200169___MainGroup {
            get {
                return ResourceManager.GetString("C75___200169___MainGroup", resourceCulture);
            }
        }
        internal static string C75___200169___Name {
            get {
                return ResourceManager.GetString("C75___200169___Name", resourceCulture);
            }
        }
        internal static string C75___200169___SubGroup {
            get {
                return ResourceManager.GetString("C75___200169___SubGroup", resourceCulture);
            }
        }
        internal static string C75___201000___MainGroup {
            get {
                return ResourceManager.GetString("C75___201000___MainGroup", resourceCulture);
            }
        }
        internal static string C75___201000___Name {
            get {
                return ResourceManager.GetString("C75___201000___Name", resourceCulture);
            }
        }
        internal static string C75___201001___MainGroup {
            get {
                return ResourceManager.GetString("C75___201001___MainGroup", resourceCulture);
            }
        }
        internal static string C75___201001___Name {
            get {
                return ResourceManager.GetString("C75___201001___Name", resourceCulture);
            }
        }
        internal static string C75___201002___MainGroup {
            get {
                return ResourceManager.GetString("C75___201002___MainGroup", resourceCulture);
            }
        }
        internal static string C75___201002___Name {
            get {
                return ResourceManager.GetString("C75___201002___Name", resourceCulture);
            }
        }
        internal static string C75___201003___Description {
            get {
                return ResourceManager.GetString("C75___201003___Description", resourceCulture);
            }
        }
        internal static string C75___201003___MainGroup {
            get {
                return ResourceManager.GetString("C75___201003___MainGroup", resourceCulture);
            }
        }
        internal static string C75___201003___Name {
            get {
                return ResourceManager.GetString("C75___201003___Name", resourceCulture);
            }
        }
        internal static string C75___201004___MainGroup {
            get {
                return ResourceManager.GetString("C75___201004___MainGroup", resourceCulture);
            }
        }
        internal static string C75___201004___Name {
            get {
                return ResourceManager.GetString("C75___201004___Name", resourceCulture);
            }
        }
        internal static string C75___201005___MainGroup {
            get {
                return ResourceManager.GetString("C75___201005___MainGroup", resourceCulture);
            }
        }
        internal static string C75___201005___Name {
            get {
                return ResourceManager.GetString("C75___201005___Name", resourceCulture);
            }
        }
        internal static string C75___209700_____0___MainGroup {
            get {
                return ResourceManager.GetString("C75___209700_____0___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209700_____0___Name {
            get {
                return ResourceManager.GetString("C75___209700_____0___Name", resourceCulture);
            }
        }
        internal static string C75___209700_____0___SubGroup {
            get {
                return ResourceManager.GetString("C75___209700_____0___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209700_____213___MainGroup {
            get {
                return ResourceManager.GetString("C75___209700_____213___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209700_____213___Name {
            get {
                return ResourceManager.GetString("C75___209700_____213___Name", resourceCulture);
            }
        }
        internal static string C75___209700_____213___SubGroup {
            get {
                return ResourceManager.GetString("C75___209700_____213___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209700___MainGroup {
            get {
                return ResourceManager.GetString("C75___209700___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209700___Name {
            get {
                return ResourceManager.GetString("C75___209700___Name", resourceCulture);
            }
        }
        internal static string C75___209700___SubGroup {
            get {
                return ResourceManager.GetString("C75___209700___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209701___MainGroup {
            get {
                return ResourceManager.GetString("C75___209701___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209701___Name {
            get {
                return ResourceManager.GetString("C75___209701___Name", resourceCulture);
            }
        }
        internal static string C75___209701___SubGroup {
            get {
                return ResourceManager.GetString("C75___209701___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209702___MainGroup {
            get {
                return ResourceManager.GetString("C75___209702___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209702___Name {
            get {
                return ResourceManager.GetString("C75___209702___Name", resourceCulture);
            }
        }
        internal static string C75___209702___SubGroup {
            get {
                return ResourceManager.GetString("C75___209702___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209703___MainGroup {
            get {
                return ResourceManager.GetString("C75___209703___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209703___Name {
            get {
                return ResourceManager.GetString("C75___209703___Name", resourceCulture);
            }
        }
        internal static string C75___209703___SubGroup {
            get {
                return ResourceManager.GetString("C75___209703___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209704___MainGroup {
            get {
                return ResourceManager.GetString("C75___209704___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209704___Name {
            get {
                return ResourceManager.GetString("C75___209704___Name", resourceCulture);
            }
        }
        internal static string C75___209704___SubGroup {
            get {
                return ResourceManager.GetString("C75___209704___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209705___MainGroup {
            get {
                return ResourceManager.GetString("C75___209705___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209705___Name {
            get {
                return ResourceManager.GetString("C75___209705___Name", resourceCulture);
            }
        }
        internal static string C75___209705___SubGroup {
            get {
                return ResourceManager.GetString("C75___209705___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209706___MainGroup {
            get {
                return ResourceManager.GetString("C75___209706___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209706___Name {
            get {
                return ResourceManager.GetString("C75___209706___Name", resourceCulture);
            }
        }
        internal static string C75___209706___SubGroup {
            get {
                return ResourceManager.GetString("C75___209706___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209707___MainGroup {
            get {
                return ResourceManager.GetString("C75___209707___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209707___Name {
            get {
                return ResourceManager.GetString("C75___209707___Name", resourceCulture);
            }
        }
        internal static string C75___209707___SubGroup {
            get {
                return ResourceManager.GetString("C75___209707___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209708___MainGroup {
            get {
                return ResourceManager.GetString("C75___209708___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209708___Name {
            get {
                return ResourceManager.GetString("C75___209708___Name", resourceCulture);
            }
        }
        internal static string C75___209708___SubGroup {
            get {
                return ResourceManager.GetString("C75___209708___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209709___MainGroup {
            get {
                return ResourceManager.GetString("C75___209709___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209709___Name {
            get {
                return ResourceManager.GetString("C75___209709___Name", resourceCulture);
            }
        }
        internal static string C75___209709___SubGroup {
            get {
                return ResourceManager.GetString("C75___209709___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209710___MainGroup {
            get {
                return ResourceManager.GetString("C75___209710___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209710___Name {
            get {
                return ResourceManager.GetString("C75___209710___Name", resourceCulture);
            }
        }
        internal static string C75___209710___SubGroup {
            get {
                return ResourceManager.GetString("C75___209710___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209711___MainGroup {
            get {
                return ResourceManager.GetString("C75___209711___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209711___Name {
            get {
                return ResourceManager.GetString("C75___209711___Name", resourceCulture);
            }
        }
        internal static string C75___209711___SubGroup {
            get {
                return ResourceManager.GetString("C75___209711___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209712___MainGroup {
            get {
                return ResourceManager.GetString("C75___209712___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209712___Name {
            get {
                return ResourceManager.GetString("C75___209712___Name", resourceCulture);
            }
        }
        internal static string C75___209712___SubGroup {
            get {
                return ResourceManager.GetString("C75___209712___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209713___MainGroup {
            get {
                return ResourceManager.GetString("C75___209713___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209713___Name {
            get {
                return ResourceManager.GetString("C75___209713___Name", resourceCulture);
            }
        }
        internal static string C75___209713___SubGroup {
            get {
                return ResourceManager.GetString("C75___209713___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209714___MainGroup {
            get {
                return ResourceManager.GetString("C75___209714___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209714___Name {
            get {
                return ResourceManager.GetString("C75___209714___Name", resourceCulture);
            }
        }
        internal static string C75___209714___SubGroup {
            get {
                return ResourceManager.GetString("C75___209714___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209715___MainGroup {
            get {
                return ResourceManager.GetString("C75___209715___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209715___Name {
            get {
                return ResourceManager.GetString("C75___209715___Name", resourceCulture);
            }
        }
        internal static string C75___209715___SubGroup {
            get {
                return ResourceManager.GetString("C75___209715___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209716___MainGroup {
            get {
                return ResourceManager.GetString("C75___209716___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209716___Name {
            get {
                return ResourceManager.GetString("C75___209716___Name", resourceCulture);
            }
        }
        internal static string C75___209716___SubGroup {
            get {
                return ResourceManager.GetString("C75___209716___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209717___MainGroup {
            get {
                return ResourceManager.GetString("C75___209717___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209717___Name {
            get {
                return ResourceManager.GetString("C75___209717___Name", resourceCulture);
            }
        }
        internal static string C75___209717___SubGroup {
            get {
                return ResourceManager.GetString("C75___209717___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209718___MainGroup {
            get {
                return ResourceManager.GetString("C75___209718___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209718___Name {
            get {
                return ResourceManager.GetString("C75___209718___Name", resourceCulture);
            }
        }
        internal static string C75___209718___SubGroup {
            get {
                return ResourceManager.GetString("C75___209718___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209719___MainGroup {
            get {
                return ResourceManager.GetString("C75___209719___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209719___Name {
            get {
                return ResourceManager.GetString("C75___209719___Name", resourceCulture);
            }
        }
        internal static string C75___209719___SubGroup {
            get {
                return ResourceManager.GetString("C75___209719___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209720___MainGroup {
            get {
                return ResourceManager.GetString("C75___209720___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209720___Name {
            get {
                return ResourceManager.GetString("C75___209720___Name", resourceCulture);
            }
        }
        internal static string C75___209720___SubGroup {
            get {
                return ResourceManager.GetString("C75___209720___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209721___MainGroup {
            get {
                return ResourceManager.GetString("C75___209721___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209721___Name {
            get {
                return ResourceManager.GetString("C75___209721___Name", resourceCulture);
            }
        }
        internal static string C75___209721___SubGroup {
            get {
                return ResourceManager.GetString("C75___209721___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209722___MainGroup {
            get {
                return ResourceManager.GetString("C75___209722___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209722___Name {
            get {
                return ResourceManager.GetString("C75___209722___Name", resourceCulture);
            }
        }
        internal static string C75___209722___SubGroup {
            get {
                return ResourceManager.GetString("C75___209722___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209723___MainGroup {
            get {
                return ResourceManager.GetString("C75___209723___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209723___Name {
            get {
                return ResourceManager.GetString("C75___209723___Name", resourceCulture);
            }
        }
        internal static string C75___209723___SubGroup {
            get {
                return ResourceManager.GetString("C75___209723___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209724___MainGroup {
            get {
                return ResourceManager.GetString("C75___209724___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209724___Name {
            get {
                return ResourceManager.GetString("C75___209724___Name", resourceCulture);
            }
        }
        internal static string C75___209724___SubGroup {
            get {
                return ResourceManager.GetString("C75___209724___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209725___MainGroup {
            get {
                return ResourceManager.GetString("C75___209725___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209725___Name {
            get {
                return ResourceManager.GetString("C75___209725___Name", resourceCulture);
            }
        }
        internal static string C75___209725___SubGroup {
            get {
                return ResourceManager.GetString("C75___209725___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209726___MainGroup {
            get {
                return ResourceManager.GetString("C75___209726___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209726___Name {
            get {
                return ResourceManager.GetString("C75___209726___Name", resourceCulture);
            }
        }
        internal static string C75___209726___SubGroup {
            get {
                return ResourceManager.GetString("C75___209726___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209727___MainGroup {
            get {
                return ResourceManager.GetString("C75___209727___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209727___Name {
            get {
                return ResourceManager.GetString("C75___209727___Name", resourceCulture);
            }
        }
        internal static string C75___209727___SubGroup {
            get {
                return ResourceManager.GetString("C75___209727___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209728___MainGroup {
            get {
                return ResourceManager.GetString("C75___209728___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209728___Name {
            get {
                return ResourceManager.GetString("C75___209728___Name", resourceCulture);
            }
        }
        internal static string C75___209728___SubGroup {
            get {
                return ResourceManager.GetString("C75___209728___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209729___MainGroup {
            get {
                return ResourceManager.GetString("C75___209729___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209729___Name {
            get {
                return ResourceManager.GetString("C75___209729___Name", resourceCulture);
            }
        }
        internal static string C75___209729___SubGroup {
            get {
                return ResourceManager.GetString("C75___209729___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209730___MainGroup {
            get {
                return ResourceManager.GetString("C75___209730___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209730___Name {
            get {
                return ResourceManager.GetString("C75___209730___Name", resourceCulture);
            }
        }
        internal static string C75___209730___SubGroup {
            get {
                return ResourceManager.GetString("C75___209730___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209731___MainGroup {
            get {
                return ResourceManager.GetString("C75___209731___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209731___Name {
            get {
                return ResourceManager.GetString("C75___209731___Name", resourceCulture);
            }
        }
        internal static string C75___209731___SubGroup {
            get {
                return ResourceManager.GetString("C75___209731___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209732___MainGroup {
            get {
                return ResourceManager.GetString("C75___209732___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209732___Name {
            get {
                return ResourceManager.GetString("C75___209732___Name", resourceCulture);
            }
        }
        internal static string C75___209732___SubGroup {
            get {
                return ResourceManager.GetString("C75___209732___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209733___MainGroup {
            get {
                return ResourceManager.GetString("C75___209733___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209733___Name {
            get {
                return ResourceManager.GetString("C75___209733___Name", resourceCulture);
            }
        }
        internal static string C75___209733___SubGroup {
            get {
                return ResourceManager.GetString("C75___209733___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209734___MainGroup {
            get {
                return ResourceManager.GetString("C75___209734___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209734___Name {
            get {
                return ResourceManager.GetString("C75___209734___Name", resourceCulture);
            }
        }
        internal static string C75___209734___SubGroup {
            get {
                return ResourceManager.GetString("C75___209734___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209735___MainGroup {
            get {
                return ResourceManager.GetString("C75___209735___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209735___Name {
            get {
                return ResourceManager.GetString("C75___209735___Name", resourceCulture);
            }
        }
        internal static string C75___209735___SubGroup {
            get {
                return ResourceManager.GetString("C75___209735___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209736___MainGroup {
            get {
                return ResourceManager.GetString("C75___209736___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209736___Name {
            get {
                return ResourceManager.GetString("C75___209736___Name", resourceCulture);
            }
        }
        internal static string C75___209736___SubGroup {
            get {
                return ResourceManager.GetString("C75___209736___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209737___MainGroup {
            get {
                return ResourceManager.GetString("C75___209737___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209737___Name {
            get {
                return ResourceManager.GetString("C75___209737___Name", resourceCulture);
            }
        }
        internal static string C75___209737___SubGroup {
            get {
                return ResourceManager.GetString("C75___209737___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209738___MainGroup {
            get {
                return ResourceManager.GetString("C75___209738___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209738___Name {
            get {
                return ResourceManager.GetString("C75___209738___Name", resourceCulture);
            }
        }
        internal static string C75___209738___SubGroup {
            get {
                return ResourceManager.GetString("C75___209738___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209739___MainGroup {
            get {
                return ResourceManager.GetString("C75___209739___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209739___Name {
            get {
                return ResourceManager.GetString("C75___209739___Name", resourceCulture);
            }
        }
        internal static string C75___209739___SubGroup {
            get {
                return ResourceManager.GetString("C75___209739___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209740___MainGroup {
            get {
                return ResourceManager.GetString("C75___209740___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209740___Name {
            get {
                return ResourceManager.GetString("C75___209740___Name", resourceCulture);
            }
        }
        internal static string C75___209740___SubGroup {
            get {
                return ResourceManager.GetString("C75___209740___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209741___MainGroup {
            get {
                return ResourceManager.GetString("C75___209741___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209741___Name {
            get {
                return ResourceManager.GetString("C75___209741___Name", resourceCulture);
            }
        }
        internal static string C75___209741___SubGroup {
            get {
                return ResourceManager.GetString("C75___209741___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209742___MainGroup {
            get {
                return ResourceManager.GetString("C75___209742___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209742___Name {
            get {
                return ResourceManager.GetString("C75___209742___Name", resourceCulture);
            }
        }
        internal static string C75___209742___SubGroup {
            get {
                return ResourceManager.GetString("C75___209742___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209743___MainGroup {
            get {
                return ResourceManager.GetString("C75___209743___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209743___Name {
            get {
                return ResourceManager.GetString("C75___209743___Name", resourceCulture);
            }
        }
        internal static string C75___209743___SubGroup {
            get {
                return ResourceManager.GetString("C75___209743___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209744___MainGroup {
            get {
                return ResourceManager.GetString("C75___209744___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209744___Name {
            get {
                return ResourceManager.GetString("C75___209744___Name", resourceCulture);
            }
        }
        internal static string C75___209744___SubGroup {
            get {
                return ResourceManager.GetString("C75___209744___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209745___MainGroup {
            get {
                return ResourceManager.GetString("C75___209745___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209745___Name {
            get {
                return ResourceManager.GetString("C75___209745___Name", resourceCulture);
            }
        }
        internal static string C75___209745___SubGroup {
            get {
                return ResourceManager.GetString("C75___209745___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209746___MainGroup {
            get {
                return ResourceManager.GetString("C75___209746___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209746___Name {
            get {
                return ResourceManager.GetString("C75___209746___Name", resourceCulture);
            }
        }
        internal static string C75___209746___SubGroup {
            get {
                return ResourceManager.GetString("C75___209746___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209747___MainGroup {
            get {
                return ResourceManager.GetString("C75___209747___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209747___Name {
            get {
                return ResourceManager.GetString("C75___209747___Name", resourceCulture);
            }
        }
        internal static string C75___209747___SubGroup {
            get {
                return ResourceManager.GetString("C75___209747___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209748___MainGroup {
            get {
                return ResourceManager.GetString("C75___209748___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209748___Name {
            get {
                return ResourceManager.GetString("C75___209748___Name", resourceCulture);
            }
        }
        internal static string C75___209748___SubGroup {
            get {
                return ResourceManager.GetString("C75___209748___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209749___MainGroup {
            get {
                return ResourceManager.GetString("C75___209749___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209749___Name {
            get {
                return ResourceManager.GetString("C75___209749___Name", resourceCulture);
            }
        }
        internal static string C75___209749___SubGroup {
            get {
                return ResourceManager.GetString("C75___209749___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209750___MainGroup {
            get {
                return ResourceManager.GetString("C75___209750___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209750___Name {
            get {
                return ResourceManager.GetString("C75___209750___Name", resourceCulture);
            }
        }
        internal static string C75___209750___SubGroup {
            get {
                return ResourceManager.GetString("C75___209750___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209751___MainGroup {
            get {
                return ResourceManager.GetString("C75___209751___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209751___Name {
            get {
                return ResourceManager.GetString("C75___209751___Name", resourceCulture);
            }
        }
        internal static string C75___209751___SubGroup {
            get {
                return ResourceManager.GetString("C75___209751___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209752___MainGroup {
            get {
                return ResourceManager.GetString("C75___209752___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209752___Name {
            get {
                return ResourceManager.GetString("C75___209752___Name", resourceCulture);
            }
        }
        internal static string C75___209752___SubGroup {
            get {
                return ResourceManager.GetString("C75___209752___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209753___MainGroup {
            get {
                return ResourceManager.GetString("C75___209753___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209753___Name {
            get {
                return ResourceManager.GetString("C75___209753___Name", resourceCulture);
            }
        }
        internal static string C75___209753___SubGroup {
            get {
                return ResourceManager.GetString("C75___209753___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209754___MainGroup {
            get {
                return ResourceManager.GetString("C75___209754___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209754___Name {
            get {
                return ResourceManager.GetString("C75___209754___Name", resourceCulture);
            }
        }
        internal static string C75___209754___SubGroup {
            get {
                return ResourceManager.GetString("C75___209754___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209755___MainGroup {
            get {
                return ResourceManager.GetString("C75___209755___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209755___Name {
            get {
                return ResourceManager.GetString("C75___209755___Name", resourceCulture);
            }
        }
        internal static string C75___209755___SubGroup {
            get {
                return ResourceManager.GetString("C75___209755___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209756___MainGroup {
            get {
                return ResourceManager.GetString("C75___209756___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209756___Name {
            get {
                return ResourceManager.GetString("C75___209756___Name", resourceCulture);
            }
        }
        internal static string C75___209756___SubGroup {
            get {
                return ResourceManager.GetString("C75___209756___SubGroup", resourceCulture);
            }
        }
        internal static string C75___209757___MainGroup {
            get {
                return ResourceManager.GetString("C75___209757___MainGroup", resourceCulture);
            }
        }
        internal static string C75___209757___Name {
            get {
                return ResourceManager.GetString("C75___209757___Name", resourceCulture);
            }
        }
        internal static string C75___209757___SubGroup {
            get {
                return ResourceManager.GetString("C75___209757___SubGroup", resourceCulture);
            }
        }
        internal static string C75___210000___Description {
            get {
                return ResourceManager.GetString("C75___210000___Description", resourceCulture);
            }
        }
        internal static string C75___210000___MainGroup {
            get {
                return ResourceManager.GetString("C75___210000___MainGroup", resourceCulture);
            }
        }
        internal static string C75___210000___Name {
            get {
                return ResourceManager.GetString("C75___210000___Name", resourceCulture);
            }
        }
        internal static string C75___210001___MainGroup {
            get {
                return ResourceManager.GetString("C75___210001___MainGroup", resourceCulture);
            }
        }
        internal static string C75___210001___Name {
            get {
                return ResourceManager.GetString("C75___210001___Name", resourceCulture);
            }
        }
        internal static string C75___210006___MainGroup {
            get {
                return ResourceManager.GetString("C75___210006___MainGroup", resourceCulture);
            }
        }
        internal static string C75___210006___Name {
            get {
                return ResourceManager.GetString("C75___210006___Name", resourceCulture);
            }
        }
        internal static string C75___210007___MainGroup {
            get {
                return ResourceManager.GetString("C75___210007___MainGroup", resourceCulture);
            }
        }
        internal static string C75___210007___Name {
            get {
                return ResourceManager.GetString("C75___210007___Name", resourceCulture);
            }
        }
        internal static string C75___210008___MainGroup {
            get {
                return ResourceManager.GetString("C75___210008___MainGroup", resourceCulture);
            }
        }
        internal static string C75___210008___Name {
            get {
                return ResourceManager.GetString("C75___210008___Name", resourceCulture);
            }
        }
        internal static string C75___210009___MainGroup {
            get {
                return ResourceManager.GetString("C75___210009___MainGroup", resourceCulture);
            }
        }
        internal static string C75___210009___Name {
            get {
                return ResourceManager.GetString("C75___210009___Name", resourceCulture);
            }
        }
        internal static string C75___210011___MainGroup {
            get {
                return ResourceManager.GetString("C75___210011___MainGroup", resourceCulture);
            }
        }
    }
}
