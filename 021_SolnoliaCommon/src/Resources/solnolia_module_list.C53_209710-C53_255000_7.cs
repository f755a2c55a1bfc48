namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C53___209710___SubGroup {
            get {
                return ResourceManager.GetString("C53___209710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209711___MainGroup {
            get {
                return ResourceManager.GetString("C53___209711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209711___Name {
            get {
                return ResourceManager.GetString("C53___209711___Name", resourceCulture);
            }
        }
        
        internal static string C53___209711___SubGroup {
            get {
                return ResourceManager.GetString("C53___209711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209712___MainGroup {
            get {
                return ResourceManager.GetString("C53___209712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209712___Name {
            get {
                return ResourceManager.GetString("C53___209712___Name", resourceCulture);
            }
        }
        
        internal static string C53___209712___SubGroup {
            get {
                return ResourceManager.GetString("C53___209712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209713___MainGroup {
            get {
                return ResourceManager.GetString("C53___209713___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209713___Name {
            get {
                return ResourceManager.GetString("C53___209713___Name", resourceCulture);
            }
        }
        
        internal static string C53___209713___SubGroup {
            get {
                return ResourceManager.GetString("C53___209713___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209714___MainGroup {
            get {
                return ResourceManager.GetString("C53___209714___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209714___Name {
            get {
                return ResourceManager.GetString("C53___209714___Name", resourceCulture);
            }
        }
        
        internal static string C53___209714___SubGroup {
            get {
                return ResourceManager.GetString("C53___209714___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209715___MainGroup {
            get {
                return ResourceManager.GetString("C53___209715___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209715___Name {
            get {
                return ResourceManager.GetString("C53___209715___Name", resourceCulture);
            }
        }
        
        internal static string C53___209715___SubGroup {
            get {
                return ResourceManager.GetString("C53___209715___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209716___MainGroup {
            get {
                return ResourceManager.GetString("C53___209716___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209716___Name {
            get {
                return ResourceManager.GetString("C53___209716___Name", resourceCulture);
            }
        }
        
        internal static string C53___209716___SubGroup {
            get {
                return ResourceManager.GetString("C53___209716___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209717___MainGroup {
            get {
                return ResourceManager.GetString("C53___209717___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209717___Name {
            get {
                return ResourceManager.GetString("C53___209717___Name", resourceCulture);
            }
        }
        
        internal static string C53___209717___SubGroup {
            get {
                return ResourceManager.GetString("C53___209717___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209718___MainGroup {
            get {
                return ResourceManager.GetString("C53___209718___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209718___Name {
            get {
                return ResourceManager.GetString("C53___209718___Name", resourceCulture);
            }
        }
        
        internal static string C53___209718___SubGroup {
            get {
                return ResourceManager.GetString("C53___209718___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209719___MainGroup {
            get {
                return ResourceManager.GetString("C53___209719___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209719___Name {
            get {
                return ResourceManager.GetString("C53___209719___Name", resourceCulture);
            }
        }
        
        internal static string C53___209719___SubGroup {
            get {
                return ResourceManager.GetString("C53___209719___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209720___MainGroup {
            get {
                return ResourceManager.GetString("C53___209720___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209720___Name {
            get {
                return ResourceManager.GetString("C53___209720___Name", resourceCulture);
            }
        }
        
        internal static string C53___209720___SubGroup {
            get {
                return ResourceManager.GetString("C53___209720___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209721___MainGroup {
            get {
                return ResourceManager.GetString("C53___209721___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209721___Name {
            get {
                return ResourceManager.GetString("C53___209721___Name", resourceCulture);
            }
        }
        
        internal static string C53___209721___SubGroup {
            get {
                return ResourceManager.GetString("C53___209721___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209722___MainGroup {
            get {
                return ResourceManager.GetString("C53___209722___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209722___Name {
            get {
                return ResourceManager.GetString("C53___209722___Name", resourceCulture);
            }
        }
        
        internal static string C53___209722___SubGroup {
            get {
                return ResourceManager.GetString("C53___209722___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209723___MainGroup {
            get {
                return ResourceManager.GetString("C53___209723___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209723___Name {
            get {
                return ResourceManager.GetString("C53___209723___Name", resourceCulture);
            }
        }
        
        internal static string C53___209723___SubGroup {
            get {
                return ResourceManager.GetString("C53___209723___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209724___MainGroup {
            get {
                return ResourceManager.GetString("C53___209724___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209724___Name {
            get {
                return ResourceManager.GetString("C53___209724___Name", resourceCulture);
            }
        }
        
        internal static string C53___209724___SubGroup {
            get {
                return ResourceManager.GetString("C53___209724___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209725___MainGroup {
            get {
                return ResourceManager.GetString("C53___209725___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209725___Name {
            get {
                return ResourceManager.GetString("C53___209725___Name", resourceCulture);
            }
        }
        
        internal static string C53___209725___SubGroup {
            get {
                return ResourceManager.GetString("C53___209725___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209726___MainGroup {
            get {
                return ResourceManager.GetString("C53___209726___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209726___Name {
            get {
                return ResourceManager.GetString("C53___209726___Name", resourceCulture);
            }
        }
        
        internal static string C53___209726___SubGroup {
            get {
                return ResourceManager.GetString("C53___209726___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209727___MainGroup {
            get {
                return ResourceManager.GetString("C53___209727___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209727___Name {
            get {
                return ResourceManager.GetString("C53___209727___Name", resourceCulture);
            }
        }
        
        internal static string C53___209727___SubGroup {
            get {
                return ResourceManager.GetString("C53___209727___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209728___MainGroup {
            get {
                return ResourceManager.GetString("C53___209728___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209728___Name {
            get {
                return ResourceManager.GetString("C53___209728___Name", resourceCulture);
            }
        }
        
        internal static string C53___209728___SubGroup {
            get {
                return ResourceManager.GetString("C53___209728___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209729___MainGroup {
            get {
                return ResourceManager.GetString("C53___209729___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209729___Name {
            get {
                return ResourceManager.GetString("C53___209729___Name", resourceCulture);
            }
        }
        
        internal static string C53___209729___SubGroup {
            get {
                return ResourceManager.GetString("C53___209729___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209730___MainGroup {
            get {
                return ResourceManager.GetString("C53___209730___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209730___Name {
            get {
                return ResourceManager.GetString("C53___209730___Name", resourceCulture);
            }
        }
        
        internal static string C53___209730___SubGroup {
            get {
                return ResourceManager.GetString("C53___209730___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209731___MainGroup {
            get {
                return ResourceManager.GetString("C53___209731___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209731___Name {
            get {
                return ResourceManager.GetString("C53___209731___Name", resourceCulture);
            }
        }
        
        internal static string C53___209731___SubGroup {
            get {
                return ResourceManager.GetString("C53___209731___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209732___MainGroup {
            get {
                return ResourceManager.GetString("C53___209732___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209732___Name {
            get {
                return ResourceManager.GetString("C53___209732___Name", resourceCulture);
            }
        }
        
        internal static string C53___209732___SubGroup {
            get {
                return ResourceManager.GetString("C53___209732___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209733___MainGroup {
            get {
                return ResourceManager.GetString("C53___209733___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209733___Name {
            get {
                return ResourceManager.GetString("C53___209733___Name", resourceCulture);
            }
        }
        
        internal static string C53___209733___SubGroup {
            get {
                return ResourceManager.GetString("C53___209733___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209734___MainGroup {
            get {
                return ResourceManager.GetString("C53___209734___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209734___Name {
            get {
                return ResourceManager.GetString("C53___209734___Name", resourceCulture);
            }
        }
        
        internal static string C53___209734___SubGroup {
            get {
                return ResourceManager.GetString("C53___209734___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209735___MainGroup {
            get {
                return ResourceManager.GetString("C53___209735___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209735___Name {
            get {
                return ResourceManager.GetString("C53___209735___Name", resourceCulture);
            }
        }
        
        internal static string C53___209735___SubGroup {
            get {
                return ResourceManager.GetString("C53___209735___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209736___MainGroup {
            get {
                return ResourceManager.GetString("C53___209736___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209736___Name {
            get {
                return ResourceManager.GetString("C53___209736___Name", resourceCulture);
            }
        }
        
        internal static string C53___209736___SubGroup {
            get {
                return ResourceManager.GetString("C53___209736___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209737___MainGroup {
            get {
                return ResourceManager.GetString("C53___209737___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209737___Name {
            get {
                return ResourceManager.GetString("C53___209737___Name", resourceCulture);
            }
        }
        
        internal static string C53___209737___SubGroup {
            get {
                return ResourceManager.GetString("C53___209737___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209738___MainGroup {
            get {
                return ResourceManager.GetString("C53___209738___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209738___Name {
            get {
                return ResourceManager.GetString("C53___209738___Name", resourceCulture);
            }
        }
        
        internal static string C53___209738___SubGroup {
            get {
                return ResourceManager.GetString("C53___209738___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209739___MainGroup {
            get {
                return ResourceManager.GetString("C53___209739___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209739___Name {
            get {
                return ResourceManager.GetString("C53___209739___Name", resourceCulture);
            }
        }
        
        internal static string C53___209739___SubGroup {
            get {
                return ResourceManager.GetString("C53___209739___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209740___MainGroup {
            get {
                return ResourceManager.GetString("C53___209740___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209740___Name {
            get {
                return ResourceManager.GetString("C53___209740___Name", resourceCulture);
            }
        }
        
        internal static string C53___209740___SubGroup {
            get {
                return ResourceManager.GetString("C53___209740___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209741___MainGroup {
            get {
                return ResourceManager.GetString("C53___209741___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209741___Name {
            get {
                return ResourceManager.GetString("C53___209741___Name", resourceCulture);
            }
        }
        
        internal static string C53___209741___SubGroup {
            get {
                return ResourceManager.GetString("C53___209741___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209742___MainGroup {
            get {
                return ResourceManager.GetString("C53___209742___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209742___Name {
            get {
                return ResourceManager.GetString("C53___209742___Name", resourceCulture);
            }
        }
        
        internal static string C53___209742___SubGroup {
            get {
                return ResourceManager.GetString("C53___209742___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209743___MainGroup {
            get {
                return ResourceManager.GetString("C53___209743___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209743___Name {
            get {
                return ResourceManager.GetString("C53___209743___Name", resourceCulture);
            }
        }
        
        internal static string C53___209743___SubGroup {
            get {
                return ResourceManager.GetString("C53___209743___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209744___MainGroup {
            get {
                return ResourceManager.GetString("C53___209744___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209744___Name {
            get {
                return ResourceManager.GetString("C53___209744___Name", resourceCulture);
            }
        }
        
        internal static string C53___209744___SubGroup {
            get {
                return ResourceManager.GetString("C53___209744___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209745___MainGroup {
            get {
                return ResourceManager.GetString("C53___209745___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209745___Name {
            get {
                return ResourceManager.GetString("C53___209745___Name", resourceCulture);
            }
        }
        
        internal static string C53___209745___SubGroup {
            get {
                return ResourceManager.GetString("C53___209745___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209746___MainGroup {
            get {
                return ResourceManager.GetString("C53___209746___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209746___Name {
            get {
                return ResourceManager.GetString("C53___209746___Name", resourceCulture);
            }
        }
        
        internal static string C53___209746___SubGroup {
            get {
                return ResourceManager.GetString("C53___209746___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209747___MainGroup {
            get {
                return ResourceManager.GetString("C53___209747___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209747___Name {
            get {
                return ResourceManager.GetString("C53___209747___Name", resourceCulture);
            }
        }
        
        internal static string C53___209747___SubGroup {
            get {
                return ResourceManager.GetString("C53___209747___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209748___MainGroup {
            get {
                return ResourceManager.GetString("C53___209748___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209748___Name {
            get {
                return ResourceManager.GetString("C53___209748___Name", resourceCulture);
            }
        }
        
        internal static string C53___209748___SubGroup {
            get {
                return ResourceManager.GetString("C53___209748___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209749___MainGroup {
            get {
                return ResourceManager.GetString("C53___209749___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209749___Name {
            get {
                return ResourceManager.GetString("C53___209749___Name", resourceCulture);
            }
        }
        
        internal static string C53___209749___SubGroup {
            get {
                return ResourceManager.GetString("C53___209749___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209750___MainGroup {
            get {
                return ResourceManager.GetString("C53___209750___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209750___Name {
            get {
                return ResourceManager.GetString("C53___209750___Name", resourceCulture);
            }
        }
        
        internal static string C53___209750___SubGroup {
            get {
                return ResourceManager.GetString("C53___209750___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209751___MainGroup {
            get {
                return ResourceManager.GetString("C53___209751___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209751___Name {
            get {
                return ResourceManager.GetString("C53___209751___Name", resourceCulture);
            }
        }
        
        internal static string C53___209751___SubGroup {
            get {
                return ResourceManager.GetString("C53___209751___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209752___MainGroup {
            get {
                return ResourceManager.GetString("C53___209752___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209752___Name {
            get {
                return ResourceManager.GetString("C53___209752___Name", resourceCulture);
            }
        }
        
        internal static string C53___209752___SubGroup {
            get {
                return ResourceManager.GetString("C53___209752___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209753___MainGroup {
            get {
                return ResourceManager.GetString("C53___209753___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209753___Name {
            get {
                return ResourceManager.GetString("C53___209753___Name", resourceCulture);
            }
        }
        
        internal static string C53___209753___SubGroup {
            get {
                return ResourceManager.GetString("C53___209753___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209754___MainGroup {
            get {
                return ResourceManager.GetString("C53___209754___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209754___Name {
            get {
                return ResourceManager.GetString("C53___209754___Name", resourceCulture);
            }
        }
        
        internal static string C53___209754___SubGroup {
            get {
                return ResourceManager.GetString("C53___209754___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209755___MainGroup {
            get {
                return ResourceManager.GetString("C53___209755___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209755___Name {
            get {
                return ResourceManager.GetString("C53___209755___Name", resourceCulture);
            }
        }
        
        internal static string C53___209755___SubGroup {
            get {
                return ResourceManager.GetString("C53___209755___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209756___MainGroup {
            get {
                return ResourceManager.GetString("C53___209756___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209756___Name {
            get {
                return ResourceManager.GetString("C53___209756___Name", resourceCulture);
            }
        }
        
        internal static string C53___209756___SubGroup {
            get {
                return ResourceManager.GetString("C53___209756___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209757___MainGroup {
            get {
                return ResourceManager.GetString("C53___209757___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209757___Name {
            get {
                return ResourceManager.GetString("C53___209757___Name", resourceCulture);
            }
        }
        
        internal static string C53___209757___SubGroup {
            get {
                return ResourceManager.GetString("C53___209757___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___240010____0___MainGroup {
            get {
                return ResourceManager.GetString("C53___240010____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___240010____0___Name {
            get {
                return ResourceManager.GetString("C53___240010____0___Name", resourceCulture);
            }
        }
        
        internal static string C53___240010____1___MainGroup {
            get {
                return ResourceManager.GetString("C53___240010____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___240010____1___Name {
            get {
                return ResourceManager.GetString("C53___240010____1___Name", resourceCulture);
            }
        }
        
        internal static string C53___240010____2___MainGroup {
            get {
                return ResourceManager.GetString("C53___240010____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___240010____2___Name {
            get {
                return ResourceManager.GetString("C53___240010____2___Name", resourceCulture);
            }
        }
        
        internal static string C53___240010____3___MainGroup {
            get {
                return ResourceManager.GetString("C53___240010____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___240010____3___Name {
            get {
                return ResourceManager.GetString("C53___240010____3___Name", resourceCulture);
            }
        }
        
        internal static string C53___240010____4___MainGroup {
            get {
                return ResourceManager.GetString("C53___240010____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___240010____4___Name {
            get {
                return ResourceManager.GetString("C53___240010____4___Name", resourceCulture);
            }
        }
        
        internal static string C53___240010____5___MainGroup {
            get {
                return ResourceManager.GetString("C53___240010____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___240010____5___Name {
            get {
                return ResourceManager.GetString("C53___240010____5___Name", resourceCulture);
            }
        }
        
        internal static string C53___240010___MainGroup {
            get {
                return ResourceManager.GetString("C53___240010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___240010___Name {
            get {
                return ResourceManager.GetString("C53___240010___Name", resourceCulture);
            }
        }
        
        internal static string C53___250000____0___MainGroup {
            get {
                return ResourceManager.GetString("C53___250000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250000____0___Name {
            get {
                return ResourceManager.GetString("C53___250000____0___Name", resourceCulture);
            }
        }
        
        internal static string C53___250000____1___MainGroup {
            get {
                return ResourceManager.GetString("C53___250000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250000____1___Name {
            get {
                return ResourceManager.GetString("C53___250000____1___Name", resourceCulture);
            }
        }
        
        internal static string C53___250000____7___MainGroup {
            get {
                return ResourceManager.GetString("C53___250000____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250000____7___Name {
            get {
                return ResourceManager.GetString("C53___250000____7___Name", resourceCulture);
            }
        }
        
        internal static string C53___250000___Description {
            get {
                return ResourceManager.GetString("C53___250000___Description", resourceCulture);
            }
        }
        
        internal static string C53___250000___MainGroup {
            get {
                return ResourceManager.GetString("C53___250000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250000___Name {
            get {
                return ResourceManager.GetString("C53___250000___Name", resourceCulture);
            }
        }
        
        internal static string C53___250001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C53___250001_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250001_____0___Name {
            get {
                return ResourceManager.GetString("C53___250001_____0___Name", resourceCulture);
            }
        }
        
        internal static string C53___250001_____102___MainGroup {
            get {
                return ResourceManager.GetString("C53___250001_____102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250001_____102___Name {
            get {
                return ResourceManager.GetString("C53___250001_____102___Name", resourceCulture);
            }
        }
        
        internal static string C53___250001_____105___MainGroup {
            get {
                return ResourceManager.GetString("C53___250001_____105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250001_____105___Name {
            get {
                return ResourceManager.GetString("C53___250001_____105___Name", resourceCulture);
            }
        }
        
        internal static string C53___250001_____110___MainGroup {
            get {
                return ResourceManager.GetString("C53___250001_____110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250001_____110___Name {
            get {
                return ResourceManager.GetString("C53___250001_____110___Name", resourceCulture);
            }
        }
        
        internal static string C53___250001___MainGroup {
            get {
                return ResourceManager.GetString("C53___250001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250001___Name {
            get {
                return ResourceManager.GetString("C53___250001___Name", resourceCulture);
            }
        }
        
        internal static string C53___250002___MainGroup {
            get {
                return ResourceManager.GetString("C53___250002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250002___Name {
            get {
                return ResourceManager.GetString("C53___250002___Name", resourceCulture);
            }
        }
        
        internal static string C53___250003___MainGroup {
            get {
                return ResourceManager.GetString("C53___250003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250003___Name {
            get {
                return ResourceManager.GetString("C53___250003___Name", resourceCulture);
            }
        }
        
        internal static string C53___250004___MainGroup {
            get {
                return ResourceManager.GetString("C53___250004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250004___Name {
            get {
                return ResourceManager.GetString("C53___250004___Name", resourceCulture);
            }
        }
        
        internal static string C53___250110___Description {
            get {
                return ResourceManager.GetString("C53___250110___Description", resourceCulture);
            }
        }
        
        internal static string C53___250110___MainGroup {
            get {
                return ResourceManager.GetString("C53___250110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250110___Name {
            get {
                return ResourceManager.GetString("C53___250110___Name", resourceCulture);
            }
        }
        
        internal static string C53___250111___MainGroup {
            get {
                return ResourceManager.GetString("C53___250111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250111___Name {
            get {
                return ResourceManager.GetString("C53___250111___Name", resourceCulture);
            }
        }
        
        internal static string C53___250120____0___MainGroup {
            get {
                return ResourceManager.GetString("C53___250120____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250120____0___Name {
            get {
                return ResourceManager.GetString("C53___250120____0___Name", resourceCulture);
            }
        }
        
        internal static string C53___250120____1___MainGroup {
            get {
                return ResourceManager.GetString("C53___250120____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250120____1___Name {
            get {
                return ResourceManager.GetString("C53___250120____1___Name", resourceCulture);
            }
        }
        
        internal static string C53___250120___Description {
            get {
                return ResourceManager.GetString("C53___250120___Description", resourceCulture);
            }
        }
        
        internal static string C53___250120___MainGroup {
            get {
                return ResourceManager.GetString("C53___250120___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250120___Name {
            get {
                return ResourceManager.GetString("C53___250120___Name", resourceCulture);
            }
        }
        
        internal static string C53___250122___MainGroup {
            get {
                return ResourceManager.GetString("C53___250122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250122___Name {
            get {
                return ResourceManager.GetString("C53___250122___Name", resourceCulture);
            }
        }
        
        internal static string C53___250124___MainGroup {
            get {
                return ResourceManager.GetString("C53___250124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250124___Name {
            get {
                return ResourceManager.GetString("C53___250124___Name", resourceCulture);
            }
        }
        
        internal static string C53___250126___MainGroup {
            get {
                return ResourceManager.GetString("C53___250126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250126___Name {
            get {
                return ResourceManager.GetString("C53___250126___Name", resourceCulture);
            }
        }
        
        internal static string C53___250127___MainGroup {
            get {
                return ResourceManager.GetString("C53___250127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250127___Name {
            get {
                return ResourceManager.GetString("C53___250127___Name", resourceCulture);
            }
        }
        
        internal static string C53___250128___MainGroup {
            get {
                return ResourceManager.GetString("C53___250128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250128___Name {
            get {
                return ResourceManager.GetString("C53___250128___Name", resourceCulture);
            }
        }
        
        internal static string C53___250129___MainGroup {
            get {
                return ResourceManager.GetString("C53___250129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250129___Name {
            get {
                return ResourceManager.GetString("C53___250129___Name", resourceCulture);
            }
        }
        
        internal static string C53___250130___MainGroup {
            get {
                return ResourceManager.GetString("C53___250130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___250130___Name {
            get {
                return ResourceManager.GetString("C53___250130___Name", resourceCulture);
            }
        }
        
        internal static string C53___254001___MainGroup {
            get {
                return ResourceManager.GetString("C53___254001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___254001___Name {
            get {
                return ResourceManager.GetString("C53___254001___Name", resourceCulture);
            }
        }
        
        internal static string C53___254001___SubGroup {
            get {
                return ResourceManager.GetString("C53___254001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___254002___MainGroup {
            get {
                return ResourceManager.GetString("C53___254002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___254002___Name {
            get {
                return ResourceManager.GetString("C53___254002___Name", resourceCulture);
            }
        }
        
        internal static string C53___254002___SubGroup {
            get {
                return ResourceManager.GetString("C53___254002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___254003___MainGroup {
            get {
                return ResourceManager.GetString("C53___254003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___254003___Name {
            get {
                return ResourceManager.GetString("C53___254003___Name", resourceCulture);
            }
        }
        
        internal static string C53___254003___SubGroup {
            get {
                return ResourceManager.GetString("C53___254003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___255000____0___MainGroup {
            get {
                return ResourceManager.GetString("C53___255000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___255000____0___Name {
            get {
                return ResourceManager.GetString("C53___255000____0___Name", resourceCulture);
            }
        }
        
        internal static string C53___255000____1___MainGroup {
            get {
                return ResourceManager.GetString("C53___255000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___255000____1___Name {
            get {
                return ResourceManager.GetString("C53___255000____1___Name", resourceCulture);
            }
        }
        
        internal static string C53___255000____7___MainGroup {
            get {
                return ResourceManager.GetString("C53___255000____7___MainGroup", resourceCulture);
            }
        }
    }
}
