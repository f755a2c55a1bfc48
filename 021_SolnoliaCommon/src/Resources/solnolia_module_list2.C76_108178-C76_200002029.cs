namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C76___108178___SubGroup {
            get {
                return ResourceManager.GetString("C76___108178___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108179___MainGroup {
            get {
                return ResourceManager.GetString("C76___108179___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108179___Name {
            get {
                return ResourceManager.GetString("C76___108179___Name", resourceCulture);
            }
        }
        
        internal static string C76___108179___SubGroup {
            get {
                return ResourceManager.GetString("C76___108179___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108180___MainGroup {
            get {
                return ResourceManager.GetString("C76___108180___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108180___Name {
            get {
                return ResourceManager.GetString("C76___108180___Name", resourceCulture);
            }
        }
        
        internal static string C76___108180___SubGroup {
            get {
                return ResourceManager.GetString("C76___108180___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108181___MainGroup {
            get {
                return ResourceManager.GetString("C76___108181___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108181___Name {
            get {
                return ResourceManager.GetString("C76___108181___Name", resourceCulture);
            }
        }
        
        internal static string C76___108181___SubGroup {
            get {
                return ResourceManager.GetString("C76___108181___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108182___MainGroup {
            get {
                return ResourceManager.GetString("C76___108182___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108182___Name {
            get {
                return ResourceManager.GetString("C76___108182___Name", resourceCulture);
            }
        }
        
        internal static string C76___108182___SubGroup {
            get {
                return ResourceManager.GetString("C76___108182___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108183___MainGroup {
            get {
                return ResourceManager.GetString("C76___108183___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108183___Name {
            get {
                return ResourceManager.GetString("C76___108183___Name", resourceCulture);
            }
        }
        
        internal static string C76___108183___SubGroup {
            get {
                return ResourceManager.GetString("C76___108183___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108184___MainGroup {
            get {
                return ResourceManager.GetString("C76___108184___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108184___Name {
            get {
                return ResourceManager.GetString("C76___108184___Name", resourceCulture);
            }
        }
        
        internal static string C76___108184___SubGroup {
            get {
                return ResourceManager.GetString("C76___108184___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108185___MainGroup {
            get {
                return ResourceManager.GetString("C76___108185___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108185___Name {
            get {
                return ResourceManager.GetString("C76___108185___Name", resourceCulture);
            }
        }
        
        internal static string C76___108185___SubGroup {
            get {
                return ResourceManager.GetString("C76___108185___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108186___MainGroup {
            get {
                return ResourceManager.GetString("C76___108186___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108186___Name {
            get {
                return ResourceManager.GetString("C76___108186___Name", resourceCulture);
            }
        }
        
        internal static string C76___108186___SubGroup {
            get {
                return ResourceManager.GetString("C76___108186___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108187___MainGroup {
            get {
                return ResourceManager.GetString("C76___108187___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108187___Name {
            get {
                return ResourceManager.GetString("C76___108187___Name", resourceCulture);
            }
        }
        
        internal static string C76___108187___SubGroup {
            get {
                return ResourceManager.GetString("C76___108187___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108188___MainGroup {
            get {
                return ResourceManager.GetString("C76___108188___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108188___Name {
            get {
                return ResourceManager.GetString("C76___108188___Name", resourceCulture);
            }
        }
        
        internal static string C76___108188___SubGroup {
            get {
                return ResourceManager.GetString("C76___108188___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108189___MainGroup {
            get {
                return ResourceManager.GetString("C76___108189___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108189___Name {
            get {
                return ResourceManager.GetString("C76___108189___Name", resourceCulture);
            }
        }
        
        internal static string C76___108189___SubGroup {
            get {
                return ResourceManager.GetString("C76___108189___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108190___MainGroup {
            get {
                return ResourceManager.GetString("C76___108190___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108190___Name {
            get {
                return ResourceManager.GetString("C76___108190___Name", resourceCulture);
            }
        }
        
        internal static string C76___108190___SubGroup {
            get {
                return ResourceManager.GetString("C76___108190___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108191___MainGroup {
            get {
                return ResourceManager.GetString("C76___108191___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108191___Name {
            get {
                return ResourceManager.GetString("C76___108191___Name", resourceCulture);
            }
        }
        
        internal static string C76___108191___SubGroup {
            get {
                return ResourceManager.GetString("C76___108191___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108192___MainGroup {
            get {
                return ResourceManager.GetString("C76___108192___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108192___Name {
            get {
                return ResourceManager.GetString("C76___108192___Name", resourceCulture);
            }
        }
        
        internal static string C76___108192___SubGroup {
            get {
                return ResourceManager.GetString("C76___108192___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108193___MainGroup {
            get {
                return ResourceManager.GetString("C76___108193___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108193___Name {
            get {
                return ResourceManager.GetString("C76___108193___Name", resourceCulture);
            }
        }
        
        internal static string C76___108193___SubGroup {
            get {
                return ResourceManager.GetString("C76___108193___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108194___MainGroup {
            get {
                return ResourceManager.GetString("C76___108194___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108194___Name {
            get {
                return ResourceManager.GetString("C76___108194___Name", resourceCulture);
            }
        }
        
        internal static string C76___108194___SubGroup {
            get {
                return ResourceManager.GetString("C76___108194___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108195___MainGroup {
            get {
                return ResourceManager.GetString("C76___108195___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108195___Name {
            get {
                return ResourceManager.GetString("C76___108195___Name", resourceCulture);
            }
        }
        
        internal static string C76___108195___SubGroup {
            get {
                return ResourceManager.GetString("C76___108195___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108196___MainGroup {
            get {
                return ResourceManager.GetString("C76___108196___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108196___Name {
            get {
                return ResourceManager.GetString("C76___108196___Name", resourceCulture);
            }
        }
        
        internal static string C76___108196___SubGroup {
            get {
                return ResourceManager.GetString("C76___108196___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108197___MainGroup {
            get {
                return ResourceManager.GetString("C76___108197___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108197___Name {
            get {
                return ResourceManager.GetString("C76___108197___Name", resourceCulture);
            }
        }
        
        internal static string C76___108197___SubGroup {
            get {
                return ResourceManager.GetString("C76___108197___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108198___MainGroup {
            get {
                return ResourceManager.GetString("C76___108198___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108198___Name {
            get {
                return ResourceManager.GetString("C76___108198___Name", resourceCulture);
            }
        }
        
        internal static string C76___108198___SubGroup {
            get {
                return ResourceManager.GetString("C76___108198___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108199___MainGroup {
            get {
                return ResourceManager.GetString("C76___108199___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108199___Name {
            get {
                return ResourceManager.GetString("C76___108199___Name", resourceCulture);
            }
        }
        
        internal static string C76___108199___SubGroup {
            get {
                return ResourceManager.GetString("C76___108199___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108200___MainGroup {
            get {
                return ResourceManager.GetString("C76___108200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108200___Name {
            get {
                return ResourceManager.GetString("C76___108200___Name", resourceCulture);
            }
        }
        
        internal static string C76___108200___SubGroup {
            get {
                return ResourceManager.GetString("C76___108200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108201___MainGroup {
            get {
                return ResourceManager.GetString("C76___108201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108201___Name {
            get {
                return ResourceManager.GetString("C76___108201___Name", resourceCulture);
            }
        }
        
        internal static string C76___108201___SubGroup {
            get {
                return ResourceManager.GetString("C76___108201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108202___MainGroup {
            get {
                return ResourceManager.GetString("C76___108202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108202___Name {
            get {
                return ResourceManager.GetString("C76___108202___Name", resourceCulture);
            }
        }
        
        internal static string C76___108202___SubGroup {
            get {
                return ResourceManager.GetString("C76___108202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108203___MainGroup {
            get {
                return ResourceManager.GetString("C76___108203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108203___Name {
            get {
                return ResourceManager.GetString("C76___108203___Name", resourceCulture);
            }
        }
        
        internal static string C76___108203___SubGroup {
            get {
                return ResourceManager.GetString("C76___108203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108204___MainGroup {
            get {
                return ResourceManager.GetString("C76___108204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108204___Name {
            get {
                return ResourceManager.GetString("C76___108204___Name", resourceCulture);
            }
        }
        
        internal static string C76___108204___SubGroup {
            get {
                return ResourceManager.GetString("C76___108204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108205___MainGroup {
            get {
                return ResourceManager.GetString("C76___108205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108205___Name {
            get {
                return ResourceManager.GetString("C76___108205___Name", resourceCulture);
            }
        }
        
        internal static string C76___108205___SubGroup {
            get {
                return ResourceManager.GetString("C76___108205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108206___MainGroup {
            get {
                return ResourceManager.GetString("C76___108206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108206___Name {
            get {
                return ResourceManager.GetString("C76___108206___Name", resourceCulture);
            }
        }
        
        internal static string C76___108206___SubGroup {
            get {
                return ResourceManager.GetString("C76___108206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108207___MainGroup {
            get {
                return ResourceManager.GetString("C76___108207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108207___Name {
            get {
                return ResourceManager.GetString("C76___108207___Name", resourceCulture);
            }
        }
        
        internal static string C76___108207___SubGroup {
            get {
                return ResourceManager.GetString("C76___108207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108208___MainGroup {
            get {
                return ResourceManager.GetString("C76___108208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108208___Name {
            get {
                return ResourceManager.GetString("C76___108208___Name", resourceCulture);
            }
        }
        
        internal static string C76___108208___SubGroup {
            get {
                return ResourceManager.GetString("C76___108208___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108209___MainGroup {
            get {
                return ResourceManager.GetString("C76___108209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108209___Name {
            get {
                return ResourceManager.GetString("C76___108209___Name", resourceCulture);
            }
        }
        
        internal static string C76___108209___SubGroup {
            get {
                return ResourceManager.GetString("C76___108209___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108210___MainGroup {
            get {
                return ResourceManager.GetString("C76___108210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108210___Name {
            get {
                return ResourceManager.GetString("C76___108210___Name", resourceCulture);
            }
        }
        
        internal static string C76___108210___SubGroup {
            get {
                return ResourceManager.GetString("C76___108210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108211___MainGroup {
            get {
                return ResourceManager.GetString("C76___108211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108211___Name {
            get {
                return ResourceManager.GetString("C76___108211___Name", resourceCulture);
            }
        }
        
        internal static string C76___108211___SubGroup {
            get {
                return ResourceManager.GetString("C76___108211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108212___MainGroup {
            get {
                return ResourceManager.GetString("C76___108212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108212___Name {
            get {
                return ResourceManager.GetString("C76___108212___Name", resourceCulture);
            }
        }
        
        internal static string C76___108212___SubGroup {
            get {
                return ResourceManager.GetString("C76___108212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108213___MainGroup {
            get {
                return ResourceManager.GetString("C76___108213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108213___Name {
            get {
                return ResourceManager.GetString("C76___108213___Name", resourceCulture);
            }
        }
        
        internal static string C76___108213___SubGroup {
            get {
                return ResourceManager.GetString("C76___108213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108214___MainGroup {
            get {
                return ResourceManager.GetString("C76___108214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108214___Name {
            get {
                return ResourceManager.GetString("C76___108214___Name", resourceCulture);
            }
        }
        
        internal static string C76___108214___SubGroup {
            get {
                return ResourceManager.GetString("C76___108214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108215___MainGroup {
            get {
                return ResourceManager.GetString("C76___108215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108215___Name {
            get {
                return ResourceManager.GetString("C76___108215___Name", resourceCulture);
            }
        }
        
        internal static string C76___108215___SubGroup {
            get {
                return ResourceManager.GetString("C76___108215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108216___MainGroup {
            get {
                return ResourceManager.GetString("C76___108216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108216___Name {
            get {
                return ResourceManager.GetString("C76___108216___Name", resourceCulture);
            }
        }
        
        internal static string C76___108216___SubGroup {
            get {
                return ResourceManager.GetString("C76___108216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108217___MainGroup {
            get {
                return ResourceManager.GetString("C76___108217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108217___Name {
            get {
                return ResourceManager.GetString("C76___108217___Name", resourceCulture);
            }
        }
        
        internal static string C76___108217___SubGroup {
            get {
                return ResourceManager.GetString("C76___108217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108218___MainGroup {
            get {
                return ResourceManager.GetString("C76___108218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108218___Name {
            get {
                return ResourceManager.GetString("C76___108218___Name", resourceCulture);
            }
        }
        
        internal static string C76___108218___SubGroup {
            get {
                return ResourceManager.GetString("C76___108218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108219___MainGroup {
            get {
                return ResourceManager.GetString("C76___108219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108219___Name {
            get {
                return ResourceManager.GetString("C76___108219___Name", resourceCulture);
            }
        }
        
        internal static string C76___108219___SubGroup {
            get {
                return ResourceManager.GetString("C76___108219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108220___MainGroup {
            get {
                return ResourceManager.GetString("C76___108220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108220___Name {
            get {
                return ResourceManager.GetString("C76___108220___Name", resourceCulture);
            }
        }
        
        internal static string C76___108220___SubGroup {
            get {
                return ResourceManager.GetString("C76___108220___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108221___MainGroup {
            get {
                return ResourceManager.GetString("C76___108221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108221___Name {
            get {
                return ResourceManager.GetString("C76___108221___Name", resourceCulture);
            }
        }
        
        internal static string C76___108221___SubGroup {
            get {
                return ResourceManager.GetString("C76___108221___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108222___MainGroup {
            get {
                return ResourceManager.GetString("C76___108222___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108222___Name {
            get {
                return ResourceManager.GetString("C76___108222___Name", resourceCulture);
            }
        }
        
        internal static string C76___108222___SubGroup {
            get {
                return ResourceManager.GetString("C76___108222___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108223___MainGroup {
            get {
                return ResourceManager.GetString("C76___108223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108223___Name {
            get {
                return ResourceManager.GetString("C76___108223___Name", resourceCulture);
            }
        }
        
        internal static string C76___108223___SubGroup {
            get {
                return ResourceManager.GetString("C76___108223___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108224___MainGroup {
            get {
                return ResourceManager.GetString("C76___108224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108224___Name {
            get {
                return ResourceManager.GetString("C76___108224___Name", resourceCulture);
            }
        }
        
        internal static string C76___108224___SubGroup {
            get {
                return ResourceManager.GetString("C76___108224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108225___MainGroup {
            get {
                return ResourceManager.GetString("C76___108225___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108225___Name {
            get {
                return ResourceManager.GetString("C76___108225___Name", resourceCulture);
            }
        }
        
        internal static string C76___108225___SubGroup {
            get {
                return ResourceManager.GetString("C76___108225___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108226___MainGroup {
            get {
                return ResourceManager.GetString("C76___108226___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108226___Name {
            get {
                return ResourceManager.GetString("C76___108226___Name", resourceCulture);
            }
        }
        
        internal static string C76___108226___SubGroup {
            get {
                return ResourceManager.GetString("C76___108226___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___108227___MainGroup {
            get {
                return ResourceManager.GetString("C76___108227___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___108227___Name {
            get {
                return ResourceManager.GetString("C76___108227___Name", resourceCulture);
            }
        }
        
        internal static string C76___108227___SubGroup {
            get {
                return ResourceManager.GetString("C76___108227___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200000___Description {
            get {
                return ResourceManager.GetString("C76___200000___Description", resourceCulture);
            }
        }
        
        internal static string C76___200000___MainGroup {
            get {
                return ResourceManager.GetString("C76___200000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200000___Name {
            get {
                return ResourceManager.GetString("C76___200000___Name", resourceCulture);
            }
        }
        
        internal static string C76___200000___SubGroup {
            get {
                return ResourceManager.GetString("C76___200000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002000___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002000___Name {
            get {
                return ResourceManager.GetString("C76___200002000___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002000___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____12___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002008____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____12___Name {
            get {
                return ResourceManager.GetString("C76___200002008____12___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002008____12___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002008____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____13___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____13___Name {
            get {
                return ResourceManager.GetString("C76___200002008____13___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002008____13___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002008____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____14___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____14___Name {
            get {
                return ResourceManager.GetString("C76___200002008____14___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002008____14___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002008____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____15___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____15___Name {
            get {
                return ResourceManager.GetString("C76___200002008____15___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002008____15___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002008____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____3___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____3___Name {
            get {
                return ResourceManager.GetString("C76___200002008____3___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002008____3___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002008____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____4___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002008____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____4___Name {
            get {
                return ResourceManager.GetString("C76___200002008____4___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002008____4___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002008____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____9___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002008____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008____9___Name {
            get {
                return ResourceManager.GetString("C76___200002008____9___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002008____9___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002008____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002008___Name {
            get {
                return ResourceManager.GetString("C76___200002008___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002008___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002011___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002011___Name {
            get {
                return ResourceManager.GetString("C76___200002011___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002011___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002012___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002012___Name {
            get {
                return ResourceManager.GetString("C76___200002012___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002012___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002013___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002013___Name {
            get {
                return ResourceManager.GetString("C76___200002013___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002013___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002013___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002014___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002014___Name {
            get {
                return ResourceManager.GetString("C76___200002014___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002014___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002014___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002015___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002015___Name {
            get {
                return ResourceManager.GetString("C76___200002015___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002015___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002016___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002016___Name {
            get {
                return ResourceManager.GetString("C76___200002016___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002016___SubGroup {
            get {
                return ResourceManager.GetString("C76___200002016___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002023______1___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002023_____-1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002023______1___Name {
            get {
                return ResourceManager.GetString("C76___200002023_____-1___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002023___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002023___Name {
            get {
                return ResourceManager.GetString("C76___200002023___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002024______1___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002024_____-1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002024______1___Name {
            get {
                return ResourceManager.GetString("C76___200002024_____-1___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002024___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002024___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002024___Name {
            get {
                return ResourceManager.GetString("C76___200002024___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002028___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002028___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002028___Name {
            get {
                return ResourceManager.GetString("C76___200002028___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002029_____4___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002029_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002029_____4___Name {
            get {
                return ResourceManager.GetString("C76___200002029_____4___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002029_____5___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002029_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002029_____5___Name {
            get {
                return ResourceManager.GetString("C76___200002029_____5___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002029_____6___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002029_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002029_____6___Name {
            get {
                return ResourceManager.GetString("C76___200002029_____6___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002029_____7___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002029_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002029_____7___Name {
            get {
                return ResourceManager.GetString("C76___200002029_____7___Name", resourceCulture);
            }
        }
        
        internal static string C76___200002029___Description {
            get {
                return ResourceManager.GetString("C76___200002029___Description", resourceCulture);
            }
        }
        
        internal static string C76___200002029___MainGroup {
            get {
                return ResourceManager.GetString("C76___200002029___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___200002029___Name {
            get {
                return ResourceManager.GetString("C76___200002029___Name", resourceCulture);
            }
        }
    }
}
