namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C64___209709___Name {
            get {
                return ResourceManager.GetString("C64___209709___Name", resourceCulture);
            }
        }
        
        internal static string C64___209710___MainGroup {
            get {
                return ResourceManager.GetString("C64___209710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209710___Name {
            get {
                return ResourceManager.GetString("C64___209710___Name", resourceCulture);
            }
        }

        internal static string C64___209711___MainGroup {
            get {
                return ResourceManager.GetString("C64___209711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209711___Name {
            get {
                return ResourceManager.GetString("C64___209711___Name", resourceCulture);
            }
        }
        
        internal static string C64___209712___MainGroup {
            get {
                return ResourceManager.GetString("C64___209712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209712___Name {
            get {
                return ResourceManager.GetString("C64___209712___Name", resourceCulture);
            }
        }
        
        internal static string C64___209713___MainGroup {
            get {
                return ResourceManager.GetString("C64___209713___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209713___Name {
            get {
                return ResourceManager.GetString("C64___209713___Name", resourceCulture);
            }
        }
        
        internal static string C64___209714___MainGroup {
            get {
                return ResourceManager.GetString("C64___209714___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209714___Name {
            get {
                return ResourceManager.GetString("C64___209714___Name", resourceCulture);
            }
        }
        
        internal static string C64___209715___MainGroup {
            get {
                return ResourceManager.GetString("C64___209715___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209715___Name {
            get {
                return ResourceManager.GetString("C64___209715___Name", resourceCulture);
            }
        }
        
        internal static string C64___209716___MainGroup {
            get {
                return ResourceManager.GetString("C64___209716___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209716___Name {
            get {
                return ResourceManager.GetString("C64___209716___Name", resourceCulture);
            }
        }
        
        internal static string C64___209717___MainGroup {
            get {
                return ResourceManager.GetString("C64___209717___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209717___Name {
            get {
                return ResourceManager.GetString("C64___209717___Name", resourceCulture);
            }
        }
        
        internal static string C64___209718___MainGroup {
            get {
                return ResourceManager.GetString("C64___209718___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209718___Name {
            get {
                return ResourceManager.GetString("C64___209718___Name", resourceCulture);
            }
        }
        
        internal static string C64___209719___MainGroup {
            get {
                return ResourceManager.GetString("C64___209719___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209719___Name {
            get {
                return ResourceManager.GetString("C64___209719___Name", resourceCulture);
            }
        }
        
        internal static string C64___209720___MainGroup {
            get {
                return ResourceManager.GetString("C64___209720___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209720___Name {
            get {
                return ResourceManager.GetString("C64___209720___Name", resourceCulture);
            }
        }
        
        internal static string C64___209721___MainGroup {
            get {
                return ResourceManager.GetString("C64___209721___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209721___Name {
            get {
                return ResourceManager.GetString("C64___209721___Name", resourceCulture);
            }
        }
        
        internal static string C64___209722___MainGroup {
            get {
                return ResourceManager.GetString("C64___209722___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209722___Name {
            get {
                return ResourceManager.GetString("C64___209722___Name", resourceCulture);
            }
        }
        
        internal static string C64___209723___MainGroup {
            get {
                return ResourceManager.GetString("C64___209723___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209723___Name {
            get {
                return ResourceManager.GetString("C64___209723___Name", resourceCulture);
            }
        }
        
        internal static string C64___209724___MainGroup {
            get {
                return ResourceManager.GetString("C64___209724___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209724___Name {
            get {
                return ResourceManager.GetString("C64___209724___Name", resourceCulture);
            }
        }
        
        internal static string C64___209725___MainGroup {
            get {
                return ResourceManager.GetString("C64___209725___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209725___Name {
            get {
                return ResourceManager.GetString("C64___209725___Name", resourceCulture);
            }
        }
        
        internal static string C64___209726___MainGroup {
            get {
                return ResourceManager.GetString("C64___209726___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209726___Name {
            get {
                return ResourceManager.GetString("C64___209726___Name", resourceCulture);
            }
        }
        
        internal static string C64___209727___MainGroup {
            get {
                return ResourceManager.GetString("C64___209727___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209727___Name {
            get {
                return ResourceManager.GetString("C64___209727___Name", resourceCulture);
            }
        }
        
        internal static string C64___209728___MainGroup {
            get {
                return ResourceManager.GetString("C64___209728___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209728___Name {
            get {
                return ResourceManager.GetString("C64___209728___Name", resourceCulture);
            }
        }
        
        internal static string C64___209729___MainGroup {
            get {
                return ResourceManager.GetString("C64___209729___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209729___Name {
            get {
                return ResourceManager.GetString("C64___209729___Name", resourceCulture);
            }
        }
        
        internal static string C64___209730___MainGroup {
            get {
                return ResourceManager.GetString("C64___209730___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209730___Name {
            get {
                return ResourceManager.GetString("C64___209730___Name", resourceCulture);
            }
        }
        
        internal static string C64___209731___MainGroup {
            get {
                return ResourceManager.GetString("C64___209731___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209731___Name {
            get {
                return ResourceManager.GetString("C64___209731___Name", resourceCulture);
            }
        }
        
        internal static string C64___209732___MainGroup {
            get {
                return ResourceManager.GetString("C64___209732___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209732___Name {
            get {
                return ResourceManager.GetString("C64___209732___Name", resourceCulture);
            }
        }
        
        internal static string C64___209733___MainGroup {
            get {
                return ResourceManager.GetString("C64___209733___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209733___Name {
            get {
                return ResourceManager.GetString("C64___209733___Name", resourceCulture);
            }
        }
        
        internal static string C64___209734___MainGroup {
            get {
                return ResourceManager.GetString("C64___209734___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209734___Name {
            get {
                return ResourceManager.GetString("C64___209734___Name", resourceCulture);
            }
        }
        
        internal static string C64___209735___MainGroup {
            get {
                return ResourceManager.GetString("C64___209735___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209735___Name {
            get {
                return ResourceManager.GetString("C64___209735___Name", resourceCulture);
            }
        }
        
        internal static string C64___209736___MainGroup {
            get {
                return ResourceManager.GetString("C64___209736___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209736___Name {
            get {
                return ResourceManager.GetString("C64___209736___Name", resourceCulture);
            }
        }
        
        internal static string C64___209737___MainGroup {
            get {
                return ResourceManager.GetString("C64___209737___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209737___Name {
            get {
                return ResourceManager.GetString("C64___209737___Name", resourceCulture);
            }
        }
        
        internal static string C64___209738___MainGroup {
            get {
                return ResourceManager.GetString("C64___209738___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209738___Name {
            get {
                return ResourceManager.GetString("C64___209738___Name", resourceCulture);
            }
        }
        
        internal static string C64___209739___MainGroup {
            get {
                return ResourceManager.GetString("C64___209739___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209739___Name {
            get {
                return ResourceManager.GetString("C64___209739___Name", resourceCulture);
            }
        }
        
        internal static string C64___209740___MainGroup {
            get {
                return ResourceManager.GetString("C64___209740___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209740___Name {
            get {
                return ResourceManager.GetString("C64___209740___Name", resourceCulture);
            }
        }
        
        internal static string C64___209741___MainGroup {
            get {
                return ResourceManager.GetString("C64___209741___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209741___Name {
            get {
                return ResourceManager.GetString("C64___209741___Name", resourceCulture);
            }
        }
        
        internal static string C64___209742___MainGroup {
            get {
                return ResourceManager.GetString("C64___209742___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209742___Name {
            get {
                return ResourceManager.GetString("C64___209742___Name", resourceCulture);
            }
        }
        
        internal static string C64___209743___MainGroup {
            get {
                return ResourceManager.GetString("C64___209743___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209743___Name {
            get {
                return ResourceManager.GetString("C64___209743___Name", resourceCulture);
            }
        }
        
        internal static string C64___209744___MainGroup {
            get {
                return ResourceManager.GetString("C64___209744___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209744___Name {
            get {
                return ResourceManager.GetString("C64___209744___Name", resourceCulture);
            }
        }
        
        internal static string C64___209745___MainGroup {
            get {
                return ResourceManager.GetString("C64___209745___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209745___Name {
            get {
                return ResourceManager.GetString("C64___209745___Name", resourceCulture);
            }
        }
        
        internal static string C64___209746___MainGroup {
            get {
                return ResourceManager.GetString("C64___209746___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209746___Name {
            get {
                return ResourceManager.GetString("C64___209746___Name", resourceCulture);
            }
        }
        
        internal static string C64___209747___MainGroup {
            get {
                return ResourceManager.GetString("C64___209747___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209747___Name {
            get {
                return ResourceManager.GetString("C64___209747___Name", resourceCulture);
            }
        }
        
        internal static string C64___209748___MainGroup {
            get {
                return ResourceManager.GetString("C64___209748___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209748___Name {
            get {
                return ResourceManager.GetString("C64___209748___Name", resourceCulture);
            }
        }
        
        internal static string C64___209749___MainGroup {
            get {
                return ResourceManager.GetString("C64___209749___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209749___Name {
            get {
                return ResourceManager.GetString("C64___209749___Name", resourceCulture);
            }
        }
        
        internal static string C64___209750___MainGroup {
            get {
                return ResourceManager.GetString("C64___209750___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209750___Name {
            get {
                return ResourceManager.GetString("C64___209750___Name", resourceCulture);
            }
        }
        
        internal static string C64___209751___MainGroup {
            get {
                return ResourceManager.GetString("C64___209751___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209751___Name {
            get {
                return ResourceManager.GetString("C64___209751___Name", resourceCulture);
            }
        }
        
        internal static string C64___209752___MainGroup {
            get {
                return ResourceManager.GetString("C64___209752___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209752___Name {
            get {
                return ResourceManager.GetString("C64___209752___Name", resourceCulture);
            }
        }
        
        internal static string C64___209753___MainGroup {
            get {
                return ResourceManager.GetString("C64___209753___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209753___Name {
            get {
                return ResourceManager.GetString("C64___209753___Name", resourceCulture);
            }
        }

        internal static string C64___209754___MainGroup {
            get {
                return ResourceManager.GetString("C64___209754___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209754___Name {
            get {
                return ResourceManager.GetString("C64___209754___Name", resourceCulture);
            }
        }
        
        internal static string C64___209755___MainGroup {
            get {
                return ResourceManager.GetString("C64___209755___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209755___Name {
            get {
                return ResourceManager.GetString("C64___209755___Name", resourceCulture);
            }
        }
        
        internal static string C64___209756___MainGroup {
            get {
                return ResourceManager.GetString("C64___209756___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209756___Name {
            get {
                return ResourceManager.GetString("C64___209756___Name", resourceCulture);
            }
        }
        
        internal static string C64___209757___MainGroup {
            get {
                return ResourceManager.GetString("C64___209757___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209757___Name {
            get {
                return ResourceManager.GetString("C64___209757___Name", resourceCulture);
            }
        }
        
        internal static string C64___209758___MainGroup {
            get {
                return ResourceManager.GetString("C64___209758___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209758___Name {
            get {
                return ResourceManager.GetString("C64___209758___Name", resourceCulture);
            }
        }
        
        internal static string C64___209759___MainGroup {
            get {
                return ResourceManager.GetString("C64___209759___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___209759___Name {
            get {
                return ResourceManager.GetString("C64___209759___Name", resourceCulture);
            }
        }
        
        internal static string C64___210000_____0___MainGroup {
            get {
                return ResourceManager.GetString("C64___210000_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210000_____0___Name {
            get {
                return ResourceManager.GetString("C64___210000_____0___Name", resourceCulture);
            }
        }
        
        internal static string C64___210000_____0___SubGroup {
            get {
                return ResourceManager.GetString("C64___210000_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210000_____1___MainGroup {
            get {
                return ResourceManager.GetString("C64___210000_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210000_____1___Name {
            get {
                return ResourceManager.GetString("C64___210000_____1___Name", resourceCulture);
            }
        }
        
        internal static string C64___210000_____1___SubGroup {
            get {
                return ResourceManager.GetString("C64___210000_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210000___MainGroup {
            get {
                return ResourceManager.GetString("C64___210000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210000___Name {
            get {
                return ResourceManager.GetString("C64___210000___Name", resourceCulture);
            }
        }
        
        internal static string C64___210000___SubGroup {
            get {
                return ResourceManager.GetString("C64___210000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210001___MainGroup {
            get {
                return ResourceManager.GetString("C64___210001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210001___Name {
            get {
                return ResourceManager.GetString("C64___210001___Name", resourceCulture);
            }
        }
        
        internal static string C64___210001___SubGroup {
            get {
                return ResourceManager.GetString("C64___210001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210006___MainGroup {
            get {
                return ResourceManager.GetString("C64___210006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210006___Name {
            get {
                return ResourceManager.GetString("C64___210006___Name", resourceCulture);
            }
        }
        
        internal static string C64___210006___SubGroup {
            get {
                return ResourceManager.GetString("C64___210006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210007___MainGroup {
            get {
                return ResourceManager.GetString("C64___210007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210007___Name {
            get {
                return ResourceManager.GetString("C64___210007___Name", resourceCulture);
            }
        }
        
        internal static string C64___210007___SubGroup {
            get {
                return ResourceManager.GetString("C64___210007___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210008___MainGroup {
            get {
                return ResourceManager.GetString("C64___210008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210008___Name {
            get {
                return ResourceManager.GetString("C64___210008___Name", resourceCulture);
            }
        }
        
        internal static string C64___210008___SubGroup {
            get {
                return ResourceManager.GetString("C64___210008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210009___MainGroup {
            get {
                return ResourceManager.GetString("C64___210009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210009___Name {
            get {
                return ResourceManager.GetString("C64___210009___Name", resourceCulture);
            }
        }
        
        internal static string C64___210009___SubGroup {
            get {
                return ResourceManager.GetString("C64___210009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210011___MainGroup {
            get {
                return ResourceManager.GetString("C64___210011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210011___Name {
            get {
                return ResourceManager.GetString("C64___210011___Name", resourceCulture);
            }
        }
        
        internal static string C64___210011___SubGroup {
            get {
                return ResourceManager.GetString("C64___210011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210050___MainGroup {
            get {
                return ResourceManager.GetString("C64___210050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210050___Name {
            get {
                return ResourceManager.GetString("C64___210050___Name", resourceCulture);
            }
        }
        
        internal static string C64___210050___SubGroup {
            get {
                return ResourceManager.GetString("C64___210050___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210051___MainGroup {
            get {
                return ResourceManager.GetString("C64___210051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210051___Name {
            get {
                return ResourceManager.GetString("C64___210051___Name", resourceCulture);
            }
        }
        
        internal static string C64___210051___SubGroup {
            get {
                return ResourceManager.GetString("C64___210051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210056___MainGroup {
            get {
                return ResourceManager.GetString("C64___210056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210056___Name {
            get {
                return ResourceManager.GetString("C64___210056___Name", resourceCulture);
            }
        }
        
        internal static string C64___210056___SubGroup {
            get {
                return ResourceManager.GetString("C64___210056___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210057___MainGroup {
            get {
                return ResourceManager.GetString("C64___210057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210057___Name {
            get {
                return ResourceManager.GetString("C64___210057___Name", resourceCulture);
            }
        }
        
        internal static string C64___210057___SubGroup {
            get {
                return ResourceManager.GetString("C64___210057___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210058___MainGroup {
            get {
                return ResourceManager.GetString("C64___210058___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210058___Name {
            get {
                return ResourceManager.GetString("C64___210058___Name", resourceCulture);
            }
        }
        
        internal static string C64___210058___SubGroup {
            get {
                return ResourceManager.GetString("C64___210058___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210060___MainGroup {
            get {
                return ResourceManager.GetString("C64___210060___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210060___Name {
            get {
                return ResourceManager.GetString("C64___210060___Name", resourceCulture);
            }
        }
        
        internal static string C64___210060___SubGroup {
            get {
                return ResourceManager.GetString("C64___210060___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210061___MainGroup {
            get {
                return ResourceManager.GetString("C64___210061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210061___Name {
            get {
                return ResourceManager.GetString("C64___210061___Name", resourceCulture);
            }
        }
        
        internal static string C64___210061___SubGroup {
            get {
                return ResourceManager.GetString("C64___210061___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210063___MainGroup {
            get {
                return ResourceManager.GetString("C64___210063___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210063___Name {
            get {
                return ResourceManager.GetString("C64___210063___Name", resourceCulture);
            }
        }
        
        internal static string C64___210063___SubGroup {
            get {
                return ResourceManager.GetString("C64___210063___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210064___MainGroup {
            get {
                return ResourceManager.GetString("C64___210064___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210064___Name {
            get {
                return ResourceManager.GetString("C64___210064___Name", resourceCulture);
            }
        }
        
        internal static string C64___210064___SubGroup {
            get {
                return ResourceManager.GetString("C64___210064___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210065___MainGroup {
            get {
                return ResourceManager.GetString("C64___210065___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210065___Name {
            get {
                return ResourceManager.GetString("C64___210065___Name", resourceCulture);
            }
        }
        
        internal static string C64___210065___SubGroup {
            get {
                return ResourceManager.GetString("C64___210065___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210600___Description {
            get {
                return ResourceManager.GetString("C64___210600___Description", resourceCulture);
            }
        }
        
        internal static string C64___210600___MainGroup {
            get {
                return ResourceManager.GetString("C64___210600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210600___Name {
            get {
                return ResourceManager.GetString("C64___210600___Name", resourceCulture);
            }
        }
        
        internal static string C64___210600___SubGroup {
            get {
                return ResourceManager.GetString("C64___210600___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210601___Description {
            get {
                return ResourceManager.GetString("C64___210601___Description", resourceCulture);
            }
        }
        
        internal static string C64___210601___MainGroup {
            get {
                return ResourceManager.GetString("C64___210601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210601___Name {
            get {
                return ResourceManager.GetString("C64___210601___Name", resourceCulture);
            }
        }
        
        internal static string C64___210601___SubGroup {
            get {
                return ResourceManager.GetString("C64___210601___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210609______1___Description {
            get {
                return ResourceManager.GetString("C64___210609______1___Description", resourceCulture);
            }
        }
        
        internal static string C64___210609______1___MainGroup {
            get {
                return ResourceManager.GetString("C64___210609______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210609______1___Name {
            get {
                return ResourceManager.GetString("C64___210609______1___Name", resourceCulture);
            }
        }
        
        internal static string C64___210609______1___SubGroup {
            get {
                return ResourceManager.GetString("C64___210609______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210609___Description {
            get {
                return ResourceManager.GetString("C64___210609___Description", resourceCulture);
            }
        }
        
        internal static string C64___210609___MainGroup {
            get {
                return ResourceManager.GetString("C64___210609___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210609___Name {
            get {
                return ResourceManager.GetString("C64___210609___Name", resourceCulture);
            }
        }
        
        internal static string C64___210609___SubGroup {
            get {
                return ResourceManager.GetString("C64___210609___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___210610___Description {
            get {
                return ResourceManager.GetString("C64___210610___Description", resourceCulture);
            }
        }
        
        internal static string C64___210610___MainGroup {
            get {
                return ResourceManager.GetString("C64___210610___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___210610___Name {
            get {
                return ResourceManager.GetString("C64___210610___Name", resourceCulture);
            }
        }
        
        internal static string C64___210610___SubGroup {
            get {
                return ResourceManager.GetString("C64___210610___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211010___MainGroup {
            get {
                return ResourceManager.GetString("C64___211010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211010___Name {
            get {
                return ResourceManager.GetString("C64___211010___Name", resourceCulture);
            }
        }
        
        internal static string C64___211010___SubGroup {
            get {
                return ResourceManager.GetString("C64___211010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211011___MainGroup {
            get {
                return ResourceManager.GetString("C64___211011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211011___Name {
            get {
                return ResourceManager.GetString("C64___211011___Name", resourceCulture);
            }
        }
        
        internal static string C64___211011___SubGroup {
            get {
                return ResourceManager.GetString("C64___211011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211012___MainGroup {
            get {
                return ResourceManager.GetString("C64___211012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211012___Name {
            get {
                return ResourceManager.GetString("C64___211012___Name", resourceCulture);
            }
        }
        
        internal static string C64___211012___SubGroup {
            get {
                return ResourceManager.GetString("C64___211012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211013___MainGroup {
            get {
                return ResourceManager.GetString("C64___211013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211013___Name {
            get {
                return ResourceManager.GetString("C64___211013___Name", resourceCulture);
            }
        }
        
        internal static string C64___211013___SubGroup {
            get {
                return ResourceManager.GetString("C64___211013___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211014___MainGroup {
            get {
                return ResourceManager.GetString("C64___211014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211014___Name {
            get {
                return ResourceManager.GetString("C64___211014___Name", resourceCulture);
            }
        }
        
        internal static string C64___211014___SubGroup {
            get {
                return ResourceManager.GetString("C64___211014___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211015___MainGroup {
            get {
                return ResourceManager.GetString("C64___211015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211015___Name {
            get {
                return ResourceManager.GetString("C64___211015___Name", resourceCulture);
            }
        }
        
        internal static string C64___211015___SubGroup {
            get {
                return ResourceManager.GetString("C64___211015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211016___MainGroup {
            get {
                return ResourceManager.GetString("C64___211016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211016___Name {
            get {
                return ResourceManager.GetString("C64___211016___Name", resourceCulture);
            }
        }
        
        internal static string C64___211016___SubGroup {
            get {
                return ResourceManager.GetString("C64___211016___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211017___MainGroup {
            get {
                return ResourceManager.GetString("C64___211017___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211017___Name {
            get {
                return ResourceManager.GetString("C64___211017___Name", resourceCulture);
            }
        }
        
        internal static string C64___211017___SubGroup {
            get {
                return ResourceManager.GetString("C64___211017___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211018___MainGroup {
            get {
                return ResourceManager.GetString("C64___211018___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211018___Name {
            get {
                return ResourceManager.GetString("C64___211018___Name", resourceCulture);
            }
        }
        
        internal static string C64___211018___SubGroup {
            get {
                return ResourceManager.GetString("C64___211018___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211019___MainGroup {
            get {
                return ResourceManager.GetString("C64___211019___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211019___Name {
            get {
                return ResourceManager.GetString("C64___211019___Name", resourceCulture);
            }
        }
        
        internal static string C64___211019___SubGroup {
            get {
                return ResourceManager.GetString("C64___211019___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211020___MainGroup {
            get {
                return ResourceManager.GetString("C64___211020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211020___Name {
            get {
                return ResourceManager.GetString("C64___211020___Name", resourceCulture);
            }
        }
        
        internal static string C64___211020___SubGroup {
            get {
                return ResourceManager.GetString("C64___211020___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211021___MainGroup {
            get {
                return ResourceManager.GetString("C64___211021___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211021___Name {
            get {
                return ResourceManager.GetString("C64___211021___Name", resourceCulture);
            }
        }
        
        internal static string C64___211021___SubGroup {
            get {
                return ResourceManager.GetString("C64___211021___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211022___MainGroup {
            get {
                return ResourceManager.GetString("C64___211022___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211022___Name {
            get {
                return ResourceManager.GetString("C64___211022___Name", resourceCulture);
            }
        }
        
        internal static string C64___211022___SubGroup {
            get {
                return ResourceManager.GetString("C64___211022___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211023___MainGroup {
            get {
                return ResourceManager.GetString("C64___211023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211023___Name {
            get {
                return ResourceManager.GetString("C64___211023___Name", resourceCulture);
            }
        }
        
        internal static string C64___211023___SubGroup {
            get {
                return ResourceManager.GetString("C64___211023___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___211024___MainGroup {
            get {
                return ResourceManager.GetString("C64___211024___MainGroup", resourceCulture);
            }
        }
        
        internal static string C64___211024___Name {
            get {
                return ResourceManager.GetString("C64___211024___Name", resourceCulture);
            }
        }
        
        internal static string C64___211024___SubGroup {
            get {
                return ResourceManager.GetString("C64___211024___SubGroup", resourceCulture);
            }
        }
        
        internal static string C64___212000___MainGroup {
            get {
                return ResourceManager.GetString("C64___212000___MainGroup", resourceCulture);
            }
        }
    }
}
