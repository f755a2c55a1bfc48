namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C62___209706___MainGroup {
            get {
                return ResourceManager.GetString("C62___209706___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209706___Name {
            get {
                return ResourceManager.GetString("C62___209706___Name", resourceCulture);
            }
        }
        
        internal static string C62___209706___SubGroup {
            get {
                return ResourceManager.GetString("C62___209706___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209707___MainGroup {
            get {
                return ResourceManager.GetString("C62___209707___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209707___Name {
            get {
                return ResourceManager.GetString("C62___209707___Name", resourceCulture);
            }
        }
        
        internal static string C62___209707___SubGroup {
            get {
                return ResourceManager.GetString("C62___209707___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209708___MainGroup {
            get {
                return ResourceManager.GetString("C62___209708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209708___Name {
            get {
                return ResourceManager.GetString("C62___209708___Name", resourceCulture);
            }
        }
        
        internal static string C62___209708___SubGroup {
            get {
                return ResourceManager.GetString("C62___209708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209709___MainGroup {
            get {
                return ResourceManager.GetString("C62___209709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209709___Name {
            get {
                return ResourceManager.GetString("C62___209709___Name", resourceCulture);
            }
        }
        
        internal static string C62___209709___SubGroup {
            get {
                return ResourceManager.GetString("C62___209709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209710___MainGroup {
            get {
                return ResourceManager.GetString("C62___209710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209710___Name {
            get {
                return ResourceManager.GetString("C62___209710___Name", resourceCulture);
            }
        }
        
        internal static string C62___209710___SubGroup {
            get {
                return ResourceManager.GetString("C62___209710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209711___MainGroup {
            get {
                return ResourceManager.GetString("C62___209711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209711___Name {
            get {
                return ResourceManager.GetString("C62___209711___Name", resourceCulture);
            }
        }
        
        internal static string C62___209711___SubGroup {
            get {
                return ResourceManager.GetString("C62___209711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209712___MainGroup {
            get {
                return ResourceManager.GetString("C62___209712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209712___Name {
            get {
                return ResourceManager.GetString("C62___209712___Name", resourceCulture);
            }
        }
        
        internal static string C62___209712___SubGroup {
            get {
                return ResourceManager.GetString("C62___209712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209713___MainGroup {
            get {
                return ResourceManager.GetString("C62___209713___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209713___Name {
            get {
                return ResourceManager.GetString("C62___209713___Name", resourceCulture);
            }
        }
        
        internal static string C62___209713___SubGroup {
            get {
                return ResourceManager.GetString("C62___209713___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209714___MainGroup {
            get {
                return ResourceManager.GetString("C62___209714___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209714___Name {
            get {
                return ResourceManager.GetString("C62___209714___Name", resourceCulture);
            }
        }
        
        internal static string C62___209714___SubGroup {
            get {
                return ResourceManager.GetString("C62___209714___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209715___MainGroup {
            get {
                return ResourceManager.GetString("C62___209715___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209715___Name {
            get {
                return ResourceManager.GetString("C62___209715___Name", resourceCulture);
            }
        }
        
        internal static string C62___209715___SubGroup {
            get {
                return ResourceManager.GetString("C62___209715___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209716___MainGroup {
            get {
                return ResourceManager.GetString("C62___209716___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209716___Name {
            get {
                return ResourceManager.GetString("C62___209716___Name", resourceCulture);
            }
        }
        
        internal static string C62___209716___SubGroup {
            get {
                return ResourceManager.GetString("C62___209716___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209717___MainGroup {
            get {
                return ResourceManager.GetString("C62___209717___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209717___Name {
            get {
                return ResourceManager.GetString("C62___209717___Name", resourceCulture);
            }
        }
        
        internal static string C62___209717___SubGroup {
            get {
                return ResourceManager.GetString("C62___209717___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209718___MainGroup {
            get {
                return ResourceManager.GetString("C62___209718___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209718___Name {
            get {
                return ResourceManager.GetString("C62___209718___Name", resourceCulture);
            }
        }
        
        internal static string C62___209718___SubGroup {
            get {
                return ResourceManager.GetString("C62___209718___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209719___MainGroup {
            get {
                return ResourceManager.GetString("C62___209719___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209719___Name {
            get {
                return ResourceManager.GetString("C62___209719___Name", resourceCulture);
            }
        }
        
        internal static string C62___209719___SubGroup {
            get {
                return ResourceManager.GetString("C62___209719___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209720___MainGroup {
            get {
                return ResourceManager.GetString("C62___209720___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209720___Name {
            get {
                return ResourceManager.GetString("C62___209720___Name", resourceCulture);
            }
        }
        
        internal static string C62___209720___SubGroup {
            get {
                return ResourceManager.GetString("C62___209720___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209721___MainGroup {
            get {
                return ResourceManager.GetString("C62___209721___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209721___Name {
            get {
                return ResourceManager.GetString("C62___209721___Name", resourceCulture);
            }
        }
        
        internal static string C62___209721___SubGroup {
            get {
                return ResourceManager.GetString("C62___209721___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209722___MainGroup {
            get {
                return ResourceManager.GetString("C62___209722___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209722___Name {
            get {
                return ResourceManager.GetString("C62___209722___Name", resourceCulture);
            }
        }
        
        internal static string C62___209722___SubGroup {
            get {
                return ResourceManager.GetString("C62___209722___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209723___MainGroup {
            get {
                return ResourceManager.GetString("C62___209723___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209723___Name {
            get {
                return ResourceManager.GetString("C62___209723___Name", resourceCulture);
            }
        }
        
        internal static string C62___209723___SubGroup {
            get {
                return ResourceManager.GetString("C62___209723___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209724___MainGroup {
            get {
                return ResourceManager.GetString("C62___209724___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209724___Name {
            get {
                return ResourceManager.GetString("C62___209724___Name", resourceCulture);
            }
        }
        
        internal static string C62___209724___SubGroup {
            get {
                return ResourceManager.GetString("C62___209724___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209725___MainGroup {
            get {
                return ResourceManager.GetString("C62___209725___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209725___Name {
            get {
                return ResourceManager.GetString("C62___209725___Name", resourceCulture);
            }
        }
        
        internal static string C62___209725___SubGroup {
            get {
                return ResourceManager.GetString("C62___209725___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209726___MainGroup {
            get {
                return ResourceManager.GetString("C62___209726___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209726___Name {
            get {
                return ResourceManager.GetString("C62___209726___Name", resourceCulture);
            }
        }
        
        internal static string C62___209726___SubGroup {
            get {
                return ResourceManager.GetString("C62___209726___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209727___MainGroup {
            get {
                return ResourceManager.GetString("C62___209727___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209727___Name {
            get {
                return ResourceManager.GetString("C62___209727___Name", resourceCulture);
            }
        }
        
        internal static string C62___209727___SubGroup {
            get {
                return ResourceManager.GetString("C62___209727___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209728___MainGroup {
            get {
                return ResourceManager.GetString("C62___209728___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209728___Name {
            get {
                return ResourceManager.GetString("C62___209728___Name", resourceCulture);
            }
        }
        
        internal static string C62___209728___SubGroup {
            get {
                return ResourceManager.GetString("C62___209728___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209729___MainGroup {
            get {
                return ResourceManager.GetString("C62___209729___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209729___Name {
            get {
                return ResourceManager.GetString("C62___209729___Name", resourceCulture);
            }
        }
        
        internal static string C62___209729___SubGroup {
            get {
                return ResourceManager.GetString("C62___209729___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209730___MainGroup {
            get {
                return ResourceManager.GetString("C62___209730___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209730___Name {
            get {
                return ResourceManager.GetString("C62___209730___Name", resourceCulture);
            }
        }
        
        internal static string C62___209730___SubGroup {
            get {
                return ResourceManager.GetString("C62___209730___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209731___MainGroup {
            get {
                return ResourceManager.GetString("C62___209731___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209731___Name {
            get {
                return ResourceManager.GetString("C62___209731___Name", resourceCulture);
            }
        }
        
        internal static string C62___209731___SubGroup {
            get {
                return ResourceManager.GetString("C62___209731___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209732___MainGroup {
            get {
                return ResourceManager.GetString("C62___209732___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209732___Name {
            get {
                return ResourceManager.GetString("C62___209732___Name", resourceCulture);
            }
        }
        
        internal static string C62___209732___SubGroup {
            get {
                return ResourceManager.GetString("C62___209732___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209733___MainGroup {
            get {
                return ResourceManager.GetString("C62___209733___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209733___Name {
            get {
                return ResourceManager.GetString("C62___209733___Name", resourceCulture);
            }
        }
        
        internal static string C62___209733___SubGroup {
            get {
                return ResourceManager.GetString("C62___209733___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209734___MainGroup {
            get {
                return ResourceManager.GetString("C62___209734___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209734___Name {
            get {
                return ResourceManager.GetString("C62___209734___Name", resourceCulture);
            }
        }
        
        internal static string C62___209734___SubGroup {
            get {
                return ResourceManager.GetString("C62___209734___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209735___MainGroup {
            get {
                return ResourceManager.GetString("C62___209735___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209735___Name {
            get {
                return ResourceManager.GetString("C62___209735___Name", resourceCulture);
            }
        }
        
        internal static string C62___209735___SubGroup {
            get {
                return ResourceManager.GetString("C62___209735___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209736___MainGroup {
            get {
                return ResourceManager.GetString("C62___209736___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209736___Name {
            get {
                return ResourceManager.GetString("C62___209736___Name", resourceCulture);
            }
        }
        
        internal static string C62___209736___SubGroup {
            get {
                return ResourceManager.GetString("C62___209736___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209737___MainGroup {
            get {
                return ResourceManager.GetString("C62___209737___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209737___Name {
            get {
                return ResourceManager.GetString("C62___209737___Name", resourceCulture);
            }
        }
        
        internal static string C62___209737___SubGroup {
            get {
                return ResourceManager.GetString("C62___209737___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209738___MainGroup {
            get {
                return ResourceManager.GetString("C62___209738___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209738___Name {
            get {
                return ResourceManager.GetString("C62___209738___Name", resourceCulture);
            }
        }
        
        internal static string C62___209738___SubGroup {
            get {
                return ResourceManager.GetString("C62___209738___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209739___MainGroup {
            get {
                return ResourceManager.GetString("C62___209739___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209739___Name {
            get {
                return ResourceManager.GetString("C62___209739___Name", resourceCulture);
            }
        }
        
        internal static string C62___209739___SubGroup {
            get {
                return ResourceManager.GetString("C62___209739___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209740___MainGroup {
            get {
                return ResourceManager.GetString("C62___209740___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209740___Name {
            get {
                return ResourceManager.GetString("C62___209740___Name", resourceCulture);
            }
        }
        
        internal static string C62___209740___SubGroup {
            get {
                return ResourceManager.GetString("C62___209740___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209741___MainGroup {
            get {
                return ResourceManager.GetString("C62___209741___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209741___Name {
            get {
                return ResourceManager.GetString("C62___209741___Name", resourceCulture);
            }
        }
        
        internal static string C62___209741___SubGroup {
            get {
                return ResourceManager.GetString("C62___209741___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209742___MainGroup {
            get {
                return ResourceManager.GetString("C62___209742___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209742___Name {
            get {
                return ResourceManager.GetString("C62___209742___Name", resourceCulture);
            }
        }
        
        internal static string C62___209742___SubGroup {
            get {
                return ResourceManager.GetString("C62___209742___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209743___MainGroup {
            get {
                return ResourceManager.GetString("C62___209743___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209743___Name {
            get {
                return ResourceManager.GetString("C62___209743___Name", resourceCulture);
            }
        }
        
        internal static string C62___209743___SubGroup {
            get {
                return ResourceManager.GetString("C62___209743___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209744___MainGroup {
            get {
                return ResourceManager.GetString("C62___209744___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209744___Name {
            get {
                return ResourceManager.GetString("C62___209744___Name", resourceCulture);
            }
        }
        
        internal static string C62___209744___SubGroup {
            get {
                return ResourceManager.GetString("C62___209744___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209745___MainGroup {
            get {
                return ResourceManager.GetString("C62___209745___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209745___Name {
            get {
                return ResourceManager.GetString("C62___209745___Name", resourceCulture);
            }
        }
        
        internal static string C62___209745___SubGroup {
            get {
                return ResourceManager.GetString("C62___209745___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209746___MainGroup {
            get {
                return ResourceManager.GetString("C62___209746___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209746___Name {
            get {
                return ResourceManager.GetString("C62___209746___Name", resourceCulture);
            }
        }
        
        internal static string C62___209746___SubGroup {
            get {
                return ResourceManager.GetString("C62___209746___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209747___MainGroup {
            get {
                return ResourceManager.GetString("C62___209747___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209747___Name {
            get {
                return ResourceManager.GetString("C62___209747___Name", resourceCulture);
            }
        }
        
        internal static string C62___209747___SubGroup {
            get {
                return ResourceManager.GetString("C62___209747___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209748___MainGroup {
            get {
                return ResourceManager.GetString("C62___209748___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209748___Name {
            get {
                return ResourceManager.GetString("C62___209748___Name", resourceCulture);
            }
        }
        
        internal static string C62___209748___SubGroup {
            get {
                return ResourceManager.GetString("C62___209748___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209749___MainGroup {
            get {
                return ResourceManager.GetString("C62___209749___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209749___Name {
            get {
                return ResourceManager.GetString("C62___209749___Name", resourceCulture);
            }
        }
        
        internal static string C62___209749___SubGroup {
            get {
                return ResourceManager.GetString("C62___209749___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209750___MainGroup {
            get {
                return ResourceManager.GetString("C62___209750___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209750___Name {
            get {
                return ResourceManager.GetString("C62___209750___Name", resourceCulture);
            }
        }
        
        internal static string C62___209750___SubGroup {
            get {
                return ResourceManager.GetString("C62___209750___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209751___MainGroup {
            get {
                return ResourceManager.GetString("C62___209751___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209751___Name {
            get {
                return ResourceManager.GetString("C62___209751___Name", resourceCulture);
            }
        }
        
        internal static string C62___209751___SubGroup {
            get {
                return ResourceManager.GetString("C62___209751___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209752___MainGroup {
            get {
                return ResourceManager.GetString("C62___209752___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209752___Name {
            get {
                return ResourceManager.GetString("C62___209752___Name", resourceCulture);
            }
        }
        
        internal static string C62___209752___SubGroup {
            get {
                return ResourceManager.GetString("C62___209752___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209753___MainGroup {
            get {
                return ResourceManager.GetString("C62___209753___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209753___Name {
            get {
                return ResourceManager.GetString("C62___209753___Name", resourceCulture);
            }
        }
        
        internal static string C62___209753___SubGroup {
            get {
                return ResourceManager.GetString("C62___209753___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209754___MainGroup {
            get {
                return ResourceManager.GetString("C62___209754___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209754___Name {
            get {
                return ResourceManager.GetString("C62___209754___Name", resourceCulture);
            }
        }
        
        internal static string C62___209754___SubGroup {
            get {
                return ResourceManager.GetString("C62___209754___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209755___MainGroup {
            get {
                return ResourceManager.GetString("C62___209755___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209755___Name {
            get {
                return ResourceManager.GetString("C62___209755___Name", resourceCulture);
            }
        }
        
        internal static string C62___209755___SubGroup {
            get {
                return ResourceManager.GetString("C62___209755___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209756___MainGroup {
            get {
                return ResourceManager.GetString("C62___209756___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209756___Name {
            get {
                return ResourceManager.GetString("C62___209756___Name", resourceCulture);
            }
        }
        
        internal static string C62___209756___SubGroup {
            get {
                return ResourceManager.GetString("C62___209756___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___209757___MainGroup {
            get {
                return ResourceManager.GetString("C62___209757___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___209757___Name {
            get {
                return ResourceManager.GetString("C62___209757___Name", resourceCulture);
            }
        }
        
        internal static string C62___209757___SubGroup {
            get {
                return ResourceManager.GetString("C62___209757___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380001___Description {
            get {
                return ResourceManager.GetString("C62___380001___Description", resourceCulture);
            }
        }
        
        internal static string C62___380001___MainGroup {
            get {
                return ResourceManager.GetString("C62___380001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380001___Name {
            get {
                return ResourceManager.GetString("C62___380001___Name", resourceCulture);
            }
        }
        
        internal static string C62___380001___SubGroup {
            get {
                return ResourceManager.GetString("C62___380001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380004___MainGroup {
            get {
                return ResourceManager.GetString("C62___380004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380004___Name {
            get {
                return ResourceManager.GetString("C62___380004___Name", resourceCulture);
            }
        }
        
        internal static string C62___380004___SubGroup {
            get {
                return ResourceManager.GetString("C62___380004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380005___MainGroup {
            get {
                return ResourceManager.GetString("C62___380005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380005___Name {
            get {
                return ResourceManager.GetString("C62___380005___Name", resourceCulture);
            }
        }
        
        internal static string C62___380005___SubGroup {
            get {
                return ResourceManager.GetString("C62___380005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380006___MainGroup {
            get {
                return ResourceManager.GetString("C62___380006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380006___Name {
            get {
                return ResourceManager.GetString("C62___380006___Name", resourceCulture);
            }
        }
        
        internal static string C62___380006___SubGroup {
            get {
                return ResourceManager.GetString("C62___380006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380029___MainGroup {
            get {
                return ResourceManager.GetString("C62___380029___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380029___Name {
            get {
                return ResourceManager.GetString("C62___380029___Name", resourceCulture);
            }
        }
        
        internal static string C62___380029___SubGroup {
            get {
                return ResourceManager.GetString("C62___380029___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380030___MainGroup {
            get {
                return ResourceManager.GetString("C62___380030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380030___Name {
            get {
                return ResourceManager.GetString("C62___380030___Name", resourceCulture);
            }
        }
        
        internal static string C62___380030___SubGroup {
            get {
                return ResourceManager.GetString("C62___380030___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380031___MainGroup {
            get {
                return ResourceManager.GetString("C62___380031___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380031___Name {
            get {
                return ResourceManager.GetString("C62___380031___Name", resourceCulture);
            }
        }
        
        internal static string C62___380031___SubGroup {
            get {
                return ResourceManager.GetString("C62___380031___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380032___MainGroup {
            get {
                return ResourceManager.GetString("C62___380032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380032___Name {
            get {
                return ResourceManager.GetString("C62___380032___Name", resourceCulture);
            }
        }
        
        internal static string C62___380032___SubGroup {
            get {
                return ResourceManager.GetString("C62___380032___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380033___MainGroup {
            get {
                return ResourceManager.GetString("C62___380033___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380033___Name {
            get {
                return ResourceManager.GetString("C62___380033___Name", resourceCulture);
            }
        }
        
        internal static string C62___380033___SubGroup {
            get {
                return ResourceManager.GetString("C62___380033___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380034___MainGroup {
            get {
                return ResourceManager.GetString("C62___380034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380034___Name {
            get {
                return ResourceManager.GetString("C62___380034___Name", resourceCulture);
            }
        }
        
        internal static string C62___380034___SubGroup {
            get {
                return ResourceManager.GetString("C62___380034___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380035___MainGroup {
            get {
                return ResourceManager.GetString("C62___380035___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380035___Name {
            get {
                return ResourceManager.GetString("C62___380035___Name", resourceCulture);
            }
        }
        
        internal static string C62___380035___SubGroup {
            get {
                return ResourceManager.GetString("C62___380035___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380036___MainGroup {
            get {
                return ResourceManager.GetString("C62___380036___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380036___Name {
            get {
                return ResourceManager.GetString("C62___380036___Name", resourceCulture);
            }
        }
        
        internal static string C62___380036___SubGroup {
            get {
                return ResourceManager.GetString("C62___380036___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380037___MainGroup {
            get {
                return ResourceManager.GetString("C62___380037___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380037___Name {
            get {
                return ResourceManager.GetString("C62___380037___Name", resourceCulture);
            }
        }
        
        internal static string C62___380037___SubGroup {
            get {
                return ResourceManager.GetString("C62___380037___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380038___MainGroup {
            get {
                return ResourceManager.GetString("C62___380038___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380038___Name {
            get {
                return ResourceManager.GetString("C62___380038___Name", resourceCulture);
            }
        }
        
        internal static string C62___380038___SubGroup {
            get {
                return ResourceManager.GetString("C62___380038___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380039___MainGroup {
            get {
                return ResourceManager.GetString("C62___380039___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380039___Name {
            get {
                return ResourceManager.GetString("C62___380039___Name", resourceCulture);
            }
        }
        
        internal static string C62___380039___SubGroup {
            get {
                return ResourceManager.GetString("C62___380039___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380040___MainGroup {
            get {
                return ResourceManager.GetString("C62___380040___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380040___Name {
            get {
                return ResourceManager.GetString("C62___380040___Name", resourceCulture);
            }
        }
        
        internal static string C62___380040___SubGroup {
            get {
                return ResourceManager.GetString("C62___380040___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380041___MainGroup {
            get {
                return ResourceManager.GetString("C62___380041___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380041___Name {
            get {
                return ResourceManager.GetString("C62___380041___Name", resourceCulture);
            }
        }
        
        internal static string C62___380041___SubGroup {
            get {
                return ResourceManager.GetString("C62___380041___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380042___MainGroup {
            get {
                return ResourceManager.GetString("C62___380042___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380042___Name {
            get {
                return ResourceManager.GetString("C62___380042___Name", resourceCulture);
            }
        }
        
        internal static string C62___380042___SubGroup {
            get {
                return ResourceManager.GetString("C62___380042___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380043___MainGroup {
            get {
                return ResourceManager.GetString("C62___380043___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380043___Name {
            get {
                return ResourceManager.GetString("C62___380043___Name", resourceCulture);
            }
        }
        
        internal static string C62___380043___SubGroup {
            get {
                return ResourceManager.GetString("C62___380043___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380044___MainGroup {
            get {
                return ResourceManager.GetString("C62___380044___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380044___Name {
            get {
                return ResourceManager.GetString("C62___380044___Name", resourceCulture);
            }
        }
        
        internal static string C62___380044___SubGroup {
            get {
                return ResourceManager.GetString("C62___380044___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380045___MainGroup {
            get {
                return ResourceManager.GetString("C62___380045___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380045___Name {
            get {
                return ResourceManager.GetString("C62___380045___Name", resourceCulture);
            }
        }
        
        internal static string C62___380045___SubGroup {
            get {
                return ResourceManager.GetString("C62___380045___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___380046___MainGroup {
            get {
                return ResourceManager.GetString("C62___380046___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___380046___Name {
            get {
                return ResourceManager.GetString("C62___380046___Name", resourceCulture);
            }
        }
        
        internal static string C62___380046___SubGroup {
            get {
                return ResourceManager.GetString("C62___380046___SubGroup", resourceCulture);
            }
        }
    }
}
