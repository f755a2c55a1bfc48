namespace Solnolia.Common.Resources {
    
    
    internal partial class solnolia_module_list2 {
        
        internal static string C79___209736___Name {
            get {
                return ResourceManager.GetString("C79___209736___Name", resourceCulture);
            }
        }
        
        internal static string C79___209736___SubGroup {
            get {
                return ResourceManager.GetString("C79___209736___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209737___MainGroup {
            get {
                return ResourceManager.GetString("C79___209737___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209737___Name {
            get {
                return ResourceManager.GetString("C79___209737___Name", resourceCulture);
            }
        }
        
        internal static string C79___209737___SubGroup {
            get {
                return ResourceManager.GetString("C79___209737___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209738___MainGroup {
            get {
                return ResourceManager.GetString("C79___209738___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209738___Name {
            get {
                return ResourceManager.GetString("C79___209738___Name", resourceCulture);
            }
        }
        
        internal static string C79___209738___SubGroup {
            get {
                return ResourceManager.GetString("C79___209738___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209739___MainGroup {
            get {
                return ResourceManager.GetString("C79___209739___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209739___Name {
            get {
                return ResourceManager.GetString("C79___209739___Name", resourceCulture);
            }
        }
        
        internal static string C79___209739___SubGroup {
            get {
                return ResourceManager.GetString("C79___209739___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209740___MainGroup {
            get {
                return ResourceManager.GetString("C79___209740___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209740___Name {
            get {
                return ResourceManager.GetString("C79___209740___Name", resourceCulture);
            }
        }
        
        internal static string C79___209740___SubGroup {
            get {
                return ResourceManager.GetString("C79___209740___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209741___MainGroup {
            get {
                return ResourceManager.GetString("C79___209741___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209741___Name {
            get {
                return ResourceManager.GetString("C79___209741___Name", resourceCulture);
            }
        }
        
        internal static string C79___209741___SubGroup {
            get {
                return ResourceManager.GetString("C79___209741___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209742___MainGroup {
            get {
                return ResourceManager.GetString("C79___209742___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209742___Name {
            get {
                return ResourceManager.GetString("C79___209742___Name", resourceCulture);
            }
        }
        
        internal static string C79___209742___SubGroup {
            get {
                return ResourceManager.GetString("C79___209742___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209743___MainGroup {
            get {
                return ResourceManager.GetString("C79___209743___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209743___Name {
            get {
                return ResourceManager.GetString("C79___209743___Name", resourceCulture);
            }
        }
        
        internal static string C79___209743___SubGroup {
            get {
                return ResourceManager.GetString("C79___209743___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209744___MainGroup {
            get {
                return ResourceManager.GetString("C79___209744___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209744___Name {
            get {
                return ResourceManager.GetString("C79___209744___Name", resourceCulture);
            }
        }
        
        internal static string C79___209744___SubGroup {
            get {
                return ResourceManager.GetString("C79___209744___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209745___MainGroup {
            get {
                return ResourceManager.GetString("C79___209745___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209745___Name {
            get {
                return ResourceManager.GetString("C79___209745___Name", resourceCulture);
            }
        }
        
        internal static string C79___209745___SubGroup {
            get {
                return ResourceManager.GetString("C79___209745___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209746___MainGroup {
            get {
                return ResourceManager.GetString("C79___209746___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209746___Name {
            get {
                return ResourceManager.GetString("C79___209746___Name", resourceCulture);
            }
        }
        
        internal static string C79___209746___SubGroup {
            get {
                return ResourceManager.GetString("C79___209746___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209747___MainGroup {
            get {
                return ResourceManager.GetString("C79___209747___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209747___Name {
            get {
                return ResourceManager.GetString("C79___209747___Name", resourceCulture);
            }
        }
        
        internal static string C79___209747___SubGroup {
            get {
                return ResourceManager.GetString("C79___209747___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209748___MainGroup {
            get {
                return ResourceManager.GetString("C79___209748___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209748___Name {
            get {
                return ResourceManager.GetString("C79___209748___Name", resourceCulture);
            }
        }
        
        internal static string C79___209748___SubGroup {
            get {
                return ResourceManager.GetString("C79___209748___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209749___MainGroup {
            get {
                return ResourceManager.GetString("C79___209749___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209749___Name {
            get {
                return ResourceManager.GetString("C79___209749___Name", resourceCulture);
            }
        }
        
        internal static string C79___209749___SubGroup {
            get {
                return ResourceManager.GetString("C79___209749___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209750___MainGroup {
            get {
                return ResourceManager.GetString("C79___209750___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209750___Name {
            get {
                return ResourceManager.GetString("C79___209750___Name", resourceCulture);
            }
        }
        
        internal static string C79___209750___SubGroup {
            get {
                return ResourceManager.GetString("C79___209750___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209751___MainGroup {
            get {
                return ResourceManager.GetString("C79___209751___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209751___Name {
            get {
                return ResourceManager.GetString("C79___209751___Name", resourceCulture);
            }
        }
        
        internal static string C79___209751___SubGroup {
            get {
                return ResourceManager.GetString("C79___209751___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209752___MainGroup {
            get {
                return ResourceManager.GetString("C79___209752___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209752___Name {
            get {
                return ResourceManager.GetString("C79___209752___Name", resourceCulture);
            }
        }
        
        internal static string C79___209752___SubGroup {
            get {
                return ResourceManager.GetString("C79___209752___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209753___MainGroup {
            get {
                return ResourceManager.GetString("C79___209753___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209753___Name {
            get {
                return ResourceManager.GetString("C79___209753___Name", resourceCulture);
            }
        }
        
        internal static string C79___209753___SubGroup {
            get {
                return ResourceManager.GetString("C79___209753___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209754___MainGroup {
            get {
                return ResourceManager.GetString("C79___209754___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209754___Name {
            get {
                return ResourceManager.GetString("C79___209754___Name", resourceCulture);
            }
        }
        
        internal static string C79___209754___SubGroup {
            get {
                return ResourceManager.GetString("C79___209754___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209755___MainGroup {
            get {
                return ResourceManager.GetString("C79___209755___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209755___Name {
            get {
                return ResourceManager.GetString("C79___209755___Name", resourceCulture);
            }
        }
        
        internal static string C79___209755___SubGroup {
            get {
                return ResourceManager.GetString("C79___209755___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209756___MainGroup {
            get {
                return ResourceManager.GetString("C79___209756___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209756___Name {
            get {
                return ResourceManager.GetString("C79___209756___Name", resourceCulture);
            }
        }
        
        internal static string C79___209756___SubGroup {
            get {
                return ResourceManager.GetString("C79___209756___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___209757___MainGroup {
            get {
                return ResourceManager.GetString("C79___209757___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___209757___Name {
            get {
                return ResourceManager.GetString("C79___209757___Name", resourceCulture);
            }
        }
        
        internal static string C79___209757___SubGroup {
            get {
                return ResourceManager.GetString("C79___209757___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___210000___Description {
            get {
                return ResourceManager.GetString("C79___210000___Description", resourceCulture);
            }
        }
        
        internal static string C79___210000___MainGroup {
            get {
                return ResourceManager.GetString("C79___210000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210000___Name {
            get {
                return ResourceManager.GetString("C79___210000___Name", resourceCulture);
            }
        }
        
        internal static string C79___210001___MainGroup {
            get {
                return ResourceManager.GetString("C79___210001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210001___Name {
            get {
                return ResourceManager.GetString("C79___210001___Name", resourceCulture);
            }
        }
        
        internal static string C79___210006___MainGroup {
            get {
                return ResourceManager.GetString("C79___210006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210006___Name {
            get {
                return ResourceManager.GetString("C79___210006___Name", resourceCulture);
            }
        }
        
        internal static string C79___210007___MainGroup {
            get {
                return ResourceManager.GetString("C79___210007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210007___Name {
            get {
                return ResourceManager.GetString("C79___210007___Name", resourceCulture);
            }
        }
        
        internal static string C79___210008___MainGroup {
            get {
                return ResourceManager.GetString("C79___210008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210008___Name {
            get {
                return ResourceManager.GetString("C79___210008___Name", resourceCulture);
            }
        }
        
        internal static string C79___210009___MainGroup {
            get {
                return ResourceManager.GetString("C79___210009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210009___Name {
            get {
                return ResourceManager.GetString("C79___210009___Name", resourceCulture);
            }
        }
        
        internal static string C79___210011___MainGroup {
            get {
                return ResourceManager.GetString("C79___210011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210011___Name {
            get {
                return ResourceManager.GetString("C79___210011___Name", resourceCulture);
            }
        }
        
        internal static string C79___210050___MainGroup {
            get {
                return ResourceManager.GetString("C79___210050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210050___Name {
            get {
                return ResourceManager.GetString("C79___210050___Name", resourceCulture);
            }
        }
        
        internal static string C79___210051___MainGroup {
            get {
                return ResourceManager.GetString("C79___210051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210051___Name {
            get {
                return ResourceManager.GetString("C79___210051___Name", resourceCulture);
            }
        }
        
        internal static string C79___210056___MainGroup {
            get {
                return ResourceManager.GetString("C79___210056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210056___Name {
            get {
                return ResourceManager.GetString("C79___210056___Name", resourceCulture);
            }
        }
        
        internal static string C79___210057___MainGroup {
            get {
                return ResourceManager.GetString("C79___210057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210057___Name {
            get {
                return ResourceManager.GetString("C79___210057___Name", resourceCulture);
            }
        }
        
        internal static string C79___210058___MainGroup {
            get {
                return ResourceManager.GetString("C79___210058___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210058___Name {
            get {
                return ResourceManager.GetString("C79___210058___Name", resourceCulture);
            }
        }
        
        internal static string C79___210060___MainGroup {
            get {
                return ResourceManager.GetString("C79___210060___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210060___Name {
            get {
                return ResourceManager.GetString("C79___210060___Name", resourceCulture);
            }
        }
        
        internal static string C79___210061___MainGroup {
            get {
                return ResourceManager.GetString("C79___210061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210061___Name {
            get {
                return ResourceManager.GetString("C79___210061___Name", resourceCulture);
            }
        }
        
        internal static string C79___210600___Description {
            get {
                return ResourceManager.GetString("C79___210600___Description", resourceCulture);
            }
        }
        
        internal static string C79___210600___MainGroup {
            get {
                return ResourceManager.GetString("C79___210600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210600___Name {
            get {
                return ResourceManager.GetString("C79___210600___Name", resourceCulture);
            }
        }
        
        internal static string C79___210601___Description {
            get {
                return ResourceManager.GetString("C79___210601___Description", resourceCulture);
            }
        }
        
        internal static string C79___210601___MainGroup {
            get {
                return ResourceManager.GetString("C79___210601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210601___Name {
            get {
                return ResourceManager.GetString("C79___210601___Name", resourceCulture);
            }
        }
        
        internal static string C79___210609___Description {
            get {
                return ResourceManager.GetString("C79___210609___Description", resourceCulture);
            }
        }
        
        internal static string C79___210609___MainGroup {
            get {
                return ResourceManager.GetString("C79___210609___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210609___Name {
            get {
                return ResourceManager.GetString("C79___210609___Name", resourceCulture);
            }
        }
        
        internal static string C79___210610___Description {
            get {
                return ResourceManager.GetString("C79___210610___Description", resourceCulture);
            }
        }
        
        internal static string C79___210610___MainGroup {
            get {
                return ResourceManager.GetString("C79___210610___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___210610___Name {
            get {
                return ResourceManager.GetString("C79___210610___Name", resourceCulture);
            }
        }
        
        internal static string C79___212000___MainGroup {
            get {
                return ResourceManager.GetString("C79___212000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212000___Name {
            get {
                return ResourceManager.GetString("C79___212000___Name", resourceCulture);
            }
        }
        
        internal static string C79___212000___SubGroup {
            get {
                return ResourceManager.GetString("C79___212000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C79___212001_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212001_____0___Name {
            get {
                return ResourceManager.GetString("C79___212001_____0___Name", resourceCulture);
            }
        }
        
        internal static string C79___212001_____0___SubGroup {
            get {
                return ResourceManager.GetString("C79___212001_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C79___212001_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212001_____1___Name {
            get {
                return ResourceManager.GetString("C79___212001_____1___Name", resourceCulture);
            }
        }
        
        internal static string C79___212001_____1___SubGroup {
            get {
                return ResourceManager.GetString("C79___212001_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C79___212001_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212001_____2___Name {
            get {
                return ResourceManager.GetString("C79___212001_____2___Name", resourceCulture);
            }
        }
        
        internal static string C79___212001_____2___SubGroup {
            get {
                return ResourceManager.GetString("C79___212001_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212001___MainGroup {
            get {
                return ResourceManager.GetString("C79___212001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212001___Name {
            get {
                return ResourceManager.GetString("C79___212001___Name", resourceCulture);
            }
        }
        
        internal static string C79___212001___SubGroup {
            get {
                return ResourceManager.GetString("C79___212001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212002___MainGroup {
            get {
                return ResourceManager.GetString("C79___212002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212002___Name {
            get {
                return ResourceManager.GetString("C79___212002___Name", resourceCulture);
            }
        }
        
        internal static string C79___212002___SubGroup {
            get {
                return ResourceManager.GetString("C79___212002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212100___MainGroup {
            get {
                return ResourceManager.GetString("C79___212100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212100___Name {
            get {
                return ResourceManager.GetString("C79___212100___Name", resourceCulture);
            }
        }
        
        internal static string C79___212100___SubGroup {
            get {
                return ResourceManager.GetString("C79___212100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212101___MainGroup {
            get {
                return ResourceManager.GetString("C79___212101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212101___Name {
            get {
                return ResourceManager.GetString("C79___212101___Name", resourceCulture);
            }
        }
        
        internal static string C79___212101___SubGroup {
            get {
                return ResourceManager.GetString("C79___212101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212102___MainGroup {
            get {
                return ResourceManager.GetString("C79___212102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212102___Name {
            get {
                return ResourceManager.GetString("C79___212102___Name", resourceCulture);
            }
        }
        
        internal static string C79___212102___SubGroup {
            get {
                return ResourceManager.GetString("C79___212102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212103___MainGroup {
            get {
                return ResourceManager.GetString("C79___212103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212103___Name {
            get {
                return ResourceManager.GetString("C79___212103___Name", resourceCulture);
            }
        }
        
        internal static string C79___212103___SubGroup {
            get {
                return ResourceManager.GetString("C79___212103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212104___MainGroup {
            get {
                return ResourceManager.GetString("C79___212104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212104___Name {
            get {
                return ResourceManager.GetString("C79___212104___Name", resourceCulture);
            }
        }
        
        internal static string C79___212104___SubGroup {
            get {
                return ResourceManager.GetString("C79___212104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212105___MainGroup {
            get {
                return ResourceManager.GetString("C79___212105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212105___Name {
            get {
                return ResourceManager.GetString("C79___212105___Name", resourceCulture);
            }
        }
        
        internal static string C79___212105___SubGroup {
            get {
                return ResourceManager.GetString("C79___212105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212106___MainGroup {
            get {
                return ResourceManager.GetString("C79___212106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212106___Name {
            get {
                return ResourceManager.GetString("C79___212106___Name", resourceCulture);
            }
        }
        
        internal static string C79___212106___SubGroup {
            get {
                return ResourceManager.GetString("C79___212106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212107___MainGroup {
            get {
                return ResourceManager.GetString("C79___212107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212107___Name {
            get {
                return ResourceManager.GetString("C79___212107___Name", resourceCulture);
            }
        }
        
        internal static string C79___212107___SubGroup {
            get {
                return ResourceManager.GetString("C79___212107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212108___MainGroup {
            get {
                return ResourceManager.GetString("C79___212108___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212108___Name {
            get {
                return ResourceManager.GetString("C79___212108___Name", resourceCulture);
            }
        }
        
        internal static string C79___212108___SubGroup {
            get {
                return ResourceManager.GetString("C79___212108___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212109___MainGroup {
            get {
                return ResourceManager.GetString("C79___212109___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212109___Name {
            get {
                return ResourceManager.GetString("C79___212109___Name", resourceCulture);
            }
        }
        
        internal static string C79___212109___SubGroup {
            get {
                return ResourceManager.GetString("C79___212109___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212110___MainGroup {
            get {
                return ResourceManager.GetString("C79___212110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212110___Name {
            get {
                return ResourceManager.GetString("C79___212110___Name", resourceCulture);
            }
        }
        
        internal static string C79___212110___SubGroup {
            get {
                return ResourceManager.GetString("C79___212110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212111___MainGroup {
            get {
                return ResourceManager.GetString("C79___212111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212111___Name {
            get {
                return ResourceManager.GetString("C79___212111___Name", resourceCulture);
            }
        }
        
        internal static string C79___212111___SubGroup {
            get {
                return ResourceManager.GetString("C79___212111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212112___MainGroup {
            get {
                return ResourceManager.GetString("C79___212112___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212112___Name {
            get {
                return ResourceManager.GetString("C79___212112___Name", resourceCulture);
            }
        }
        
        internal static string C79___212112___SubGroup {
            get {
                return ResourceManager.GetString("C79___212112___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212113___MainGroup {
            get {
                return ResourceManager.GetString("C79___212113___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212113___Name {
            get {
                return ResourceManager.GetString("C79___212113___Name", resourceCulture);
            }
        }
        
        internal static string C79___212113___SubGroup {
            get {
                return ResourceManager.GetString("C79___212113___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212114___MainGroup {
            get {
                return ResourceManager.GetString("C79___212114___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212114___Name {
            get {
                return ResourceManager.GetString("C79___212114___Name", resourceCulture);
            }
        }
        
        internal static string C79___212114___SubGroup {
            get {
                return ResourceManager.GetString("C79___212114___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212115___MainGroup {
            get {
                return ResourceManager.GetString("C79___212115___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212115___Name {
            get {
                return ResourceManager.GetString("C79___212115___Name", resourceCulture);
            }
        }
        
        internal static string C79___212115___SubGroup {
            get {
                return ResourceManager.GetString("C79___212115___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212116___MainGroup {
            get {
                return ResourceManager.GetString("C79___212116___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212116___Name {
            get {
                return ResourceManager.GetString("C79___212116___Name", resourceCulture);
            }
        }
        
        internal static string C79___212116___SubGroup {
            get {
                return ResourceManager.GetString("C79___212116___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212117___MainGroup {
            get {
                return ResourceManager.GetString("C79___212117___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212117___Name {
            get {
                return ResourceManager.GetString("C79___212117___Name", resourceCulture);
            }
        }
        
        internal static string C79___212117___SubGroup {
            get {
                return ResourceManager.GetString("C79___212117___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212118___MainGroup {
            get {
                return ResourceManager.GetString("C79___212118___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212118___Name {
            get {
                return ResourceManager.GetString("C79___212118___Name", resourceCulture);
            }
        }
        
        internal static string C79___212118___SubGroup {
            get {
                return ResourceManager.GetString("C79___212118___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212119___MainGroup {
            get {
                return ResourceManager.GetString("C79___212119___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212119___Name {
            get {
                return ResourceManager.GetString("C79___212119___Name", resourceCulture);
            }
        }
        
        internal static string C79___212119___SubGroup {
            get {
                return ResourceManager.GetString("C79___212119___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212200___MainGroup {
            get {
                return ResourceManager.GetString("C79___212200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212200___Name {
            get {
                return ResourceManager.GetString("C79___212200___Name", resourceCulture);
            }
        }
        
        internal static string C79___212200___SubGroup {
            get {
                return ResourceManager.GetString("C79___212200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212201___MainGroup {
            get {
                return ResourceManager.GetString("C79___212201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212201___Name {
            get {
                return ResourceManager.GetString("C79___212201___Name", resourceCulture);
            }
        }
        
        internal static string C79___212201___SubGroup {
            get {
                return ResourceManager.GetString("C79___212201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212202___MainGroup {
            get {
                return ResourceManager.GetString("C79___212202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212202___Name {
            get {
                return ResourceManager.GetString("C79___212202___Name", resourceCulture);
            }
        }
        
        internal static string C79___212202___SubGroup {
            get {
                return ResourceManager.GetString("C79___212202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212203___MainGroup {
            get {
                return ResourceManager.GetString("C79___212203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212203___Name {
            get {
                return ResourceManager.GetString("C79___212203___Name", resourceCulture);
            }
        }
        
        internal static string C79___212203___SubGroup {
            get {
                return ResourceManager.GetString("C79___212203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212204___MainGroup {
            get {
                return ResourceManager.GetString("C79___212204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212204___Name {
            get {
                return ResourceManager.GetString("C79___212204___Name", resourceCulture);
            }
        }
        
        internal static string C79___212204___SubGroup {
            get {
                return ResourceManager.GetString("C79___212204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212205___MainGroup {
            get {
                return ResourceManager.GetString("C79___212205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212205___Name {
            get {
                return ResourceManager.GetString("C79___212205___Name", resourceCulture);
            }
        }
        
        internal static string C79___212205___SubGroup {
            get {
                return ResourceManager.GetString("C79___212205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212206___MainGroup {
            get {
                return ResourceManager.GetString("C79___212206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212206___Name {
            get {
                return ResourceManager.GetString("C79___212206___Name", resourceCulture);
            }
        }
        
        internal static string C79___212206___SubGroup {
            get {
                return ResourceManager.GetString("C79___212206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212207___MainGroup {
            get {
                return ResourceManager.GetString("C79___212207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212207___Name {
            get {
                return ResourceManager.GetString("C79___212207___Name", resourceCulture);
            }
        }
        
        internal static string C79___212207___SubGroup {
            get {
                return ResourceManager.GetString("C79___212207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212208___MainGroup {
            get {
                return ResourceManager.GetString("C79___212208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212208___Name {
            get {
                return ResourceManager.GetString("C79___212208___Name", resourceCulture);
            }
        }
        
        internal static string C79___212208___SubGroup {
            get {
                return ResourceManager.GetString("C79___212208___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212209___MainGroup {
            get {
                return ResourceManager.GetString("C79___212209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212209___Name {
            get {
                return ResourceManager.GetString("C79___212209___Name", resourceCulture);
            }
        }
        
        internal static string C79___212209___SubGroup {
            get {
                return ResourceManager.GetString("C79___212209___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212210___MainGroup {
            get {
                return ResourceManager.GetString("C79___212210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212210___Name {
            get {
                return ResourceManager.GetString("C79___212210___Name", resourceCulture);
            }
        }
        
        internal static string C79___212210___SubGroup {
            get {
                return ResourceManager.GetString("C79___212210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212211___MainGroup {
            get {
                return ResourceManager.GetString("C79___212211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212211___Name {
            get {
                return ResourceManager.GetString("C79___212211___Name", resourceCulture);
            }
        }
        
        internal static string C79___212211___SubGroup {
            get {
                return ResourceManager.GetString("C79___212211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___212212___MainGroup {
            get {
                return ResourceManager.GetString("C79___212212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___212212___Name {
            get {
                return ResourceManager.GetString("C79___212212___Name", resourceCulture);
            }
        }
        
        internal static string C79___212212___SubGroup {
            get {
                return ResourceManager.GetString("C79___212212___SubGroup", resourceCulture);
            }
        }
    }
}
