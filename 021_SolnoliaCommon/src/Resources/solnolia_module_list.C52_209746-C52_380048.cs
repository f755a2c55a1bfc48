namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C52___209746___Name {
            get {
                return ResourceManager.GetString("C52___209746___Name", resourceCulture);
            }
        }
        
        internal static string C52___209746___SubGroup {
            get {
                return ResourceManager.GetString("C52___209746___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209747___MainGroup {
            get {
                return ResourceManager.GetString("C52___209747___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209747___Name {
            get {
                return ResourceManager.GetString("C52___209747___Name", resourceCulture);
            }
        }
        
        internal static string C52___209747___SubGroup {
            get {
                return ResourceManager.GetString("C52___209747___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209748___MainGroup {
            get {
                return ResourceManager.GetString("C52___209748___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209748___Name {
            get {
                return ResourceManager.GetString("C52___209748___Name", resourceCulture);
            }
        }
        
        internal static string C52___209748___SubGroup {
            get {
                return ResourceManager.GetString("C52___209748___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209749___MainGroup {
            get {
                return ResourceManager.GetString("C52___209749___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209749___Name {
            get {
                return ResourceManager.GetString("C52___209749___Name", resourceCulture);
            }
        }
        
        internal static string C52___209749___SubGroup {
            get {
                return ResourceManager.GetString("C52___209749___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209750___MainGroup {
            get {
                return ResourceManager.GetString("C52___209750___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209750___Name {
            get {
                return ResourceManager.GetString("C52___209750___Name", resourceCulture);
            }
        }
        
        internal static string C52___209750___SubGroup {
            get {
                return ResourceManager.GetString("C52___209750___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209751___MainGroup {
            get {
                return ResourceManager.GetString("C52___209751___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209751___Name {
            get {
                return ResourceManager.GetString("C52___209751___Name", resourceCulture);
            }
        }
        
        internal static string C52___209751___SubGroup {
            get {
                return ResourceManager.GetString("C52___209751___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209752___MainGroup {
            get {
                return ResourceManager.GetString("C52___209752___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209752___Name {
            get {
                return ResourceManager.GetString("C52___209752___Name", resourceCulture);
            }
        }
        
        internal static string C52___209752___SubGroup {
            get {
                return ResourceManager.GetString("C52___209752___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209753___MainGroup {
            get {
                return ResourceManager.GetString("C52___209753___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209753___Name {
            get {
                return ResourceManager.GetString("C52___209753___Name", resourceCulture);
            }
        }
        
        internal static string C52___209753___SubGroup {
            get {
                return ResourceManager.GetString("C52___209753___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209754___MainGroup {
            get {
                return ResourceManager.GetString("C52___209754___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209754___Name {
            get {
                return ResourceManager.GetString("C52___209754___Name", resourceCulture);
            }
        }
        
        internal static string C52___209754___SubGroup {
            get {
                return ResourceManager.GetString("C52___209754___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209755___MainGroup {
            get {
                return ResourceManager.GetString("C52___209755___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209755___Name {
            get {
                return ResourceManager.GetString("C52___209755___Name", resourceCulture);
            }
        }
        
        internal static string C52___209755___SubGroup {
            get {
                return ResourceManager.GetString("C52___209755___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209756___MainGroup {
            get {
                return ResourceManager.GetString("C52___209756___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209756___Name {
            get {
                return ResourceManager.GetString("C52___209756___Name", resourceCulture);
            }
        }
        
        internal static string C52___209756___SubGroup {
            get {
                return ResourceManager.GetString("C52___209756___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___209757___MainGroup {
            get {
                return ResourceManager.GetString("C52___209757___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___209757___Name {
            get {
                return ResourceManager.GetString("C52___209757___Name", resourceCulture);
            }
        }
        
        internal static string C52___209757___SubGroup {
            get {
                return ResourceManager.GetString("C52___209757___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___210000___Description {
            get {
                return ResourceManager.GetString("C52___210000___Description", resourceCulture);
            }
        }
        
        internal static string C52___210000___MainGroup {
            get {
                return ResourceManager.GetString("C52___210000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210000___Name {
            get {
                return ResourceManager.GetString("C52___210000___Name", resourceCulture);
            }
        }
        
        internal static string C52___210001___MainGroup {
            get {
                return ResourceManager.GetString("C52___210001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210001___Name {
            get {
                return ResourceManager.GetString("C52___210001___Name", resourceCulture);
            }
        }
        
        internal static string C52___210006___MainGroup {
            get {
                return ResourceManager.GetString("C52___210006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210006___Name {
            get {
                return ResourceManager.GetString("C52___210006___Name", resourceCulture);
            }
        }
        
        internal static string C52___210007___MainGroup {
            get {
                return ResourceManager.GetString("C52___210007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210007___Name {
            get {
                return ResourceManager.GetString("C52___210007___Name", resourceCulture);
            }
        }
        
        internal static string C52___210008___MainGroup {
            get {
                return ResourceManager.GetString("C52___210008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210008___Name {
            get {
                return ResourceManager.GetString("C52___210008___Name", resourceCulture);
            }
        }
        
        internal static string C52___210009___MainGroup {
            get {
                return ResourceManager.GetString("C52___210009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210009___Name {
            get {
                return ResourceManager.GetString("C52___210009___Name", resourceCulture);
            }
        }
        
        internal static string C52___210011___MainGroup {
            get {
                return ResourceManager.GetString("C52___210011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210011___Name {
            get {
                return ResourceManager.GetString("C52___210011___Name", resourceCulture);
            }
        }
        
        internal static string C52___210050___MainGroup {
            get {
                return ResourceManager.GetString("C52___210050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210050___Name {
            get {
                return ResourceManager.GetString("C52___210050___Name", resourceCulture);
            }
        }
        
        internal static string C52___210051___MainGroup {
            get {
                return ResourceManager.GetString("C52___210051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210051___Name {
            get {
                return ResourceManager.GetString("C52___210051___Name", resourceCulture);
            }
        }
        
        internal static string C52___210056___MainGroup {
            get {
                return ResourceManager.GetString("C52___210056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210056___Name {
            get {
                return ResourceManager.GetString("C52___210056___Name", resourceCulture);
            }
        }
        
        internal static string C52___210057___MainGroup {
            get {
                return ResourceManager.GetString("C52___210057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210057___Name {
            get {
                return ResourceManager.GetString("C52___210057___Name", resourceCulture);
            }
        }
        
        internal static string C52___210058___MainGroup {
            get {
                return ResourceManager.GetString("C52___210058___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210058___Name {
            get {
                return ResourceManager.GetString("C52___210058___Name", resourceCulture);
            }
        }
        
        internal static string C52___210060___MainGroup {
            get {
                return ResourceManager.GetString("C52___210060___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210060___Name {
            get {
                return ResourceManager.GetString("C52___210060___Name", resourceCulture);
            }
        }
        
        internal static string C52___210061___MainGroup {
            get {
                return ResourceManager.GetString("C52___210061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210061___Name {
            get {
                return ResourceManager.GetString("C52___210061___Name", resourceCulture);
            }
        }
        
        internal static string C52___210600___Description {
            get {
                return ResourceManager.GetString("C52___210600___Description", resourceCulture);
            }
        }
        
        internal static string C52___210600___MainGroup {
            get {
                return ResourceManager.GetString("C52___210600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210600___Name {
            get {
                return ResourceManager.GetString("C52___210600___Name", resourceCulture);
            }
        }
        
        internal static string C52___210601___Description {
            get {
                return ResourceManager.GetString("C52___210601___Description", resourceCulture);
            }
        }
        
        internal static string C52___210601___MainGroup {
            get {
                return ResourceManager.GetString("C52___210601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210601___Name {
            get {
                return ResourceManager.GetString("C52___210601___Name", resourceCulture);
            }
        }
        
        internal static string C52___210609___Description {
            get {
                return ResourceManager.GetString("C52___210609___Description", resourceCulture);
            }
        }
        
        internal static string C52___210609___MainGroup {
            get {
                return ResourceManager.GetString("C52___210609___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210609___Name {
            get {
                return ResourceManager.GetString("C52___210609___Name", resourceCulture);
            }
        }
        
        internal static string C52___210610___Description {
            get {
                return ResourceManager.GetString("C52___210610___Description", resourceCulture);
            }
        }
        
        internal static string C52___210610___MainGroup {
            get {
                return ResourceManager.GetString("C52___210610___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___210610___Name {
            get {
                return ResourceManager.GetString("C52___210610___Name", resourceCulture);
            }
        }
        
        internal static string C52___250000____0___MainGroup {
            get {
                return ResourceManager.GetString("C52___250000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250000____0___Name {
            get {
                return ResourceManager.GetString("C52___250000____0___Name", resourceCulture);
            }
        }
        
        internal static string C52___250000____1___MainGroup {
            get {
                return ResourceManager.GetString("C52___250000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250000____1___Name {
            get {
                return ResourceManager.GetString("C52___250000____1___Name", resourceCulture);
            }
        }
        
        internal static string C52___250000____7___MainGroup {
            get {
                return ResourceManager.GetString("C52___250000____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250000____7___Name {
            get {
                return ResourceManager.GetString("C52___250000____7___Name", resourceCulture);
            }
        }
        
        internal static string C52___250000___MainGroup {
            get {
                return ResourceManager.GetString("C52___250000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250000___Name {
            get {
                return ResourceManager.GetString("C52___250000___Name", resourceCulture);
            }
        }
        
        internal static string C52___250001___MainGroup {
            get {
                return ResourceManager.GetString("C52___250001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250001___Name {
            get {
                return ResourceManager.GetString("C52___250001___Name", resourceCulture);
            }
        }
        
        internal static string C52___250002___MainGroup {
            get {
                return ResourceManager.GetString("C52___250002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250002___Name {
            get {
                return ResourceManager.GetString("C52___250002___Name", resourceCulture);
            }
        }
        
        internal static string C52___250003___MainGroup {
            get {
                return ResourceManager.GetString("C52___250003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250003___Name {
            get {
                return ResourceManager.GetString("C52___250003___Name", resourceCulture);
            }
        }
        
        internal static string C52___250004___MainGroup {
            get {
                return ResourceManager.GetString("C52___250004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250004___Name {
            get {
                return ResourceManager.GetString("C52___250004___Name", resourceCulture);
            }
        }
        
        internal static string C52___250110___Description {
            get {
                return ResourceManager.GetString("C52___250110___Description", resourceCulture);
            }
        }
        
        internal static string C52___250110___MainGroup {
            get {
                return ResourceManager.GetString("C52___250110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250110___Name {
            get {
                return ResourceManager.GetString("C52___250110___Name", resourceCulture);
            }
        }
        
        internal static string C52___250111___MainGroup {
            get {
                return ResourceManager.GetString("C52___250111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250111___Name {
            get {
                return ResourceManager.GetString("C52___250111___Name", resourceCulture);
            }
        }
        
        internal static string C52___250120____0___MainGroup {
            get {
                return ResourceManager.GetString("C52___250120____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250120____0___Name {
            get {
                return ResourceManager.GetString("C52___250120____0___Name", resourceCulture);
            }
        }
        
        internal static string C52___250120____1___MainGroup {
            get {
                return ResourceManager.GetString("C52___250120____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250120____1___Name {
            get {
                return ResourceManager.GetString("C52___250120____1___Name", resourceCulture);
            }
        }
        
        internal static string C52___250120___MainGroup {
            get {
                return ResourceManager.GetString("C52___250120___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250120___Name {
            get {
                return ResourceManager.GetString("C52___250120___Name", resourceCulture);
            }
        }
        
        internal static string C52___250122___MainGroup {
            get {
                return ResourceManager.GetString("C52___250122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250122___Name {
            get {
                return ResourceManager.GetString("C52___250122___Name", resourceCulture);
            }
        }
        
        internal static string C52___250124___MainGroup {
            get {
                return ResourceManager.GetString("C52___250124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250124___Name {
            get {
                return ResourceManager.GetString("C52___250124___Name", resourceCulture);
            }
        }
        
        internal static string C52___250126___MainGroup {
            get {
                return ResourceManager.GetString("C52___250126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250126___Name {
            get {
                return ResourceManager.GetString("C52___250126___Name", resourceCulture);
            }
        }
        
        internal static string C52___250127___MainGroup {
            get {
                return ResourceManager.GetString("C52___250127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250127___Name {
            get {
                return ResourceManager.GetString("C52___250127___Name", resourceCulture);
            }
        }
        
        internal static string C52___250128___MainGroup {
            get {
                return ResourceManager.GetString("C52___250128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250128___Name {
            get {
                return ResourceManager.GetString("C52___250128___Name", resourceCulture);
            }
        }
        
        internal static string C52___250129___MainGroup {
            get {
                return ResourceManager.GetString("C52___250129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250129___Name {
            get {
                return ResourceManager.GetString("C52___250129___Name", resourceCulture);
            }
        }
        
        internal static string C52___250130___MainGroup {
            get {
                return ResourceManager.GetString("C52___250130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___250130___Name {
            get {
                return ResourceManager.GetString("C52___250130___Name", resourceCulture);
            }
        }
        
        internal static string C52___255000____0___MainGroup {
            get {
                return ResourceManager.GetString("C52___255000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255000____0___Name {
            get {
                return ResourceManager.GetString("C52___255000____0___Name", resourceCulture);
            }
        }
        
        internal static string C52___255000____1___MainGroup {
            get {
                return ResourceManager.GetString("C52___255000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255000____1___Name {
            get {
                return ResourceManager.GetString("C52___255000____1___Name", resourceCulture);
            }
        }
        
        internal static string C52___255000____7___MainGroup {
            get {
                return ResourceManager.GetString("C52___255000____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255000____7___Name {
            get {
                return ResourceManager.GetString("C52___255000____7___Name", resourceCulture);
            }
        }
        
        internal static string C52___255000___MainGroup {
            get {
                return ResourceManager.GetString("C52___255000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255000___Name {
            get {
                return ResourceManager.GetString("C52___255000___Name", resourceCulture);
            }
        }
        
        internal static string C52___255001___MainGroup {
            get {
                return ResourceManager.GetString("C52___255001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255001___Name {
            get {
                return ResourceManager.GetString("C52___255001___Name", resourceCulture);
            }
        }
        
        internal static string C52___255002___MainGroup {
            get {
                return ResourceManager.GetString("C52___255002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255002___Name {
            get {
                return ResourceManager.GetString("C52___255002___Name", resourceCulture);
            }
        }
        
        internal static string C52___255003___MainGroup {
            get {
                return ResourceManager.GetString("C52___255003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255003___Name {
            get {
                return ResourceManager.GetString("C52___255003___Name", resourceCulture);
            }
        }
        
        internal static string C52___255004___MainGroup {
            get {
                return ResourceManager.GetString("C52___255004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255004___Name {
            get {
                return ResourceManager.GetString("C52___255004___Name", resourceCulture);
            }
        }
        
        internal static string C52___255110___Description {
            get {
                return ResourceManager.GetString("C52___255110___Description", resourceCulture);
            }
        }
        
        internal static string C52___255110___MainGroup {
            get {
                return ResourceManager.GetString("C52___255110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255110___Name {
            get {
                return ResourceManager.GetString("C52___255110___Name", resourceCulture);
            }
        }
        
        internal static string C52___255111___MainGroup {
            get {
                return ResourceManager.GetString("C52___255111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255111___Name {
            get {
                return ResourceManager.GetString("C52___255111___Name", resourceCulture);
            }
        }
        
        internal static string C52___255122___MainGroup {
            get {
                return ResourceManager.GetString("C52___255122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255122___Name {
            get {
                return ResourceManager.GetString("C52___255122___Name", resourceCulture);
            }
        }
        
        internal static string C52___255124___MainGroup {
            get {
                return ResourceManager.GetString("C52___255124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255124___Name {
            get {
                return ResourceManager.GetString("C52___255124___Name", resourceCulture);
            }
        }
        
        internal static string C52___255126___MainGroup {
            get {
                return ResourceManager.GetString("C52___255126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255126___Name {
            get {
                return ResourceManager.GetString("C52___255126___Name", resourceCulture);
            }
        }
        
        internal static string C52___255127___MainGroup {
            get {
                return ResourceManager.GetString("C52___255127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255127___Name {
            get {
                return ResourceManager.GetString("C52___255127___Name", resourceCulture);
            }
        }
        
        internal static string C52___255128___MainGroup {
            get {
                return ResourceManager.GetString("C52___255128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255128___Name {
            get {
                return ResourceManager.GetString("C52___255128___Name", resourceCulture);
            }
        }
        
        internal static string C52___255129___MainGroup {
            get {
                return ResourceManager.GetString("C52___255129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255129___Name {
            get {
                return ResourceManager.GetString("C52___255129___Name", resourceCulture);
            }
        }
        
        internal static string C52___255130___MainGroup {
            get {
                return ResourceManager.GetString("C52___255130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___255130___Name {
            get {
                return ResourceManager.GetString("C52___255130___Name", resourceCulture);
            }
        }
        
        internal static string C52___380001___Description {
            get {
                return ResourceManager.GetString("C52___380001___Description", resourceCulture);
            }
        }
        
        internal static string C52___380001___MainGroup {
            get {
                return ResourceManager.GetString("C52___380001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380001___Name {
            get {
                return ResourceManager.GetString("C52___380001___Name", resourceCulture);
            }
        }
        
        internal static string C52___380001___SubGroup {
            get {
                return ResourceManager.GetString("C52___380001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380004___MainGroup {
            get {
                return ResourceManager.GetString("C52___380004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380004___Name {
            get {
                return ResourceManager.GetString("C52___380004___Name", resourceCulture);
            }
        }
        
        internal static string C52___380004___SubGroup {
            get {
                return ResourceManager.GetString("C52___380004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380005___MainGroup {
            get {
                return ResourceManager.GetString("C52___380005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380005___Name {
            get {
                return ResourceManager.GetString("C52___380005___Name", resourceCulture);
            }
        }
        
        internal static string C52___380005___SubGroup {
            get {
                return ResourceManager.GetString("C52___380005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380006___MainGroup {
            get {
                return ResourceManager.GetString("C52___380006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380006___Name {
            get {
                return ResourceManager.GetString("C52___380006___Name", resourceCulture);
            }
        }
        
        internal static string C52___380006___SubGroup {
            get {
                return ResourceManager.GetString("C52___380006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380029___MainGroup {
            get {
                return ResourceManager.GetString("C52___380029___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380029___Name {
            get {
                return ResourceManager.GetString("C52___380029___Name", resourceCulture);
            }
        }
        
        internal static string C52___380029___SubGroup {
            get {
                return ResourceManager.GetString("C52___380029___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380030___MainGroup {
            get {
                return ResourceManager.GetString("C52___380030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380030___Name {
            get {
                return ResourceManager.GetString("C52___380030___Name", resourceCulture);
            }
        }
        
        internal static string C52___380030___SubGroup {
            get {
                return ResourceManager.GetString("C52___380030___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380031___MainGroup {
            get {
                return ResourceManager.GetString("C52___380031___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380031___Name {
            get {
                return ResourceManager.GetString("C52___380031___Name", resourceCulture);
            }
        }
        
        internal static string C52___380031___SubGroup {
            get {
                return ResourceManager.GetString("C52___380031___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380032___MainGroup {
            get {
                return ResourceManager.GetString("C52___380032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380032___Name {
            get {
                return ResourceManager.GetString("C52___380032___Name", resourceCulture);
            }
        }
        
        internal static string C52___380032___SubGroup {
            get {
                return ResourceManager.GetString("C52___380032___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380033___MainGroup {
            get {
                return ResourceManager.GetString("C52___380033___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380033___Name {
            get {
                return ResourceManager.GetString("C52___380033___Name", resourceCulture);
            }
        }
        
        internal static string C52___380033___SubGroup {
            get {
                return ResourceManager.GetString("C52___380033___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380034___MainGroup {
            get {
                return ResourceManager.GetString("C52___380034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380034___Name {
            get {
                return ResourceManager.GetString("C52___380034___Name", resourceCulture);
            }
        }
        
        internal static string C52___380034___SubGroup {
            get {
                return ResourceManager.GetString("C52___380034___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380035___MainGroup {
            get {
                return ResourceManager.GetString("C52___380035___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380035___Name {
            get {
                return ResourceManager.GetString("C52___380035___Name", resourceCulture);
            }
        }
        
        internal static string C52___380035___SubGroup {
            get {
                return ResourceManager.GetString("C52___380035___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380036___MainGroup {
            get {
                return ResourceManager.GetString("C52___380036___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380036___Name {
            get {
                return ResourceManager.GetString("C52___380036___Name", resourceCulture);
            }
        }
        
        internal static string C52___380036___SubGroup {
            get {
                return ResourceManager.GetString("C52___380036___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380037___MainGroup {
            get {
                return ResourceManager.GetString("C52___380037___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380037___Name {
            get {
                return ResourceManager.GetString("C52___380037___Name", resourceCulture);
            }
        }
        
        internal static string C52___380037___SubGroup {
            get {
                return ResourceManager.GetString("C52___380037___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380038___MainGroup {
            get {
                return ResourceManager.GetString("C52___380038___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380038___Name {
            get {
                return ResourceManager.GetString("C52___380038___Name", resourceCulture);
            }
        }
        
        internal static string C52___380038___SubGroup {
            get {
                return ResourceManager.GetString("C52___380038___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380039___MainGroup {
            get {
                return ResourceManager.GetString("C52___380039___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380039___Name {
            get {
                return ResourceManager.GetString("C52___380039___Name", resourceCulture);
            }
        }
        
        internal static string C52___380039___SubGroup {
            get {
                return ResourceManager.GetString("C52___380039___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380040___MainGroup {
            get {
                return ResourceManager.GetString("C52___380040___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380040___Name {
            get {
                return ResourceManager.GetString("C52___380040___Name", resourceCulture);
            }
        }
        
        internal static string C52___380040___SubGroup {
            get {
                return ResourceManager.GetString("C52___380040___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380041___MainGroup {
            get {
                return ResourceManager.GetString("C52___380041___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380041___Name {
            get {
                return ResourceManager.GetString("C52___380041___Name", resourceCulture);
            }
        }
        
        internal static string C52___380041___SubGroup {
            get {
                return ResourceManager.GetString("C52___380041___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380042___MainGroup {
            get {
                return ResourceManager.GetString("C52___380042___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380042___Name {
            get {
                return ResourceManager.GetString("C52___380042___Name", resourceCulture);
            }
        }
        
        internal static string C52___380042___SubGroup {
            get {
                return ResourceManager.GetString("C52___380042___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380043___MainGroup {
            get {
                return ResourceManager.GetString("C52___380043___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380043___Name {
            get {
                return ResourceManager.GetString("C52___380043___Name", resourceCulture);
            }
        }
        
        internal static string C52___380043___SubGroup {
            get {
                return ResourceManager.GetString("C52___380043___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380044___MainGroup {
            get {
                return ResourceManager.GetString("C52___380044___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380044___Name {
            get {
                return ResourceManager.GetString("C52___380044___Name", resourceCulture);
            }
        }
        
        internal static string C52___380044___SubGroup {
            get {
                return ResourceManager.GetString("C52___380044___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380045___MainGroup {
            get {
                return ResourceManager.GetString("C52___380045___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380045___Name {
            get {
                return ResourceManager.GetString("C52___380045___Name", resourceCulture);
            }
        }
        
        internal static string C52___380045___SubGroup {
            get {
                return ResourceManager.GetString("C52___380045___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380046___MainGroup {
            get {
                return ResourceManager.GetString("C52___380046___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380046___Name {
            get {
                return ResourceManager.GetString("C52___380046___Name", resourceCulture);
            }
        }
        
        internal static string C52___380046___SubGroup {
            get {
                return ResourceManager.GetString("C52___380046___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380047___MainGroup {
            get {
                return ResourceManager.GetString("C52___380047___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380047___Name {
            get {
                return ResourceManager.GetString("C52___380047___Name", resourceCulture);
            }
        }
        
        internal static string C52___380047___SubGroup {
            get {
                return ResourceManager.GetString("C52___380047___SubGroup", resourceCulture);
            }
        }
        
        internal static string C52___380048___MainGroup {
            get {
                return ResourceManager.GetString("C52___380048___MainGroup", resourceCulture);
            }
        }
        
        internal static string C52___380048___Name {
            get {
                return ResourceManager.GetString("C52___380048___Name", resourceCulture);
            }
        }
    }
}
