namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C63___104205___SubGroup {
            get {
                return ResourceManager.GetString("C63___104205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104206______1___MainGroup {
            get {
                return ResourceManager.GetString("C63___104206______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104206______1___Name {
            get {
                return ResourceManager.GetString("C63___104206______1___Name", resourceCulture);
            }
        }
        
        internal static string C63___104206______1___SubGroup {
            get {
                return ResourceManager.GetString("C63___104206______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104206___MainGroup {
            get {
                return ResourceManager.GetString("C63___104206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104206___Name {
            get {
                return ResourceManager.GetString("C63___104206___Name", resourceCulture);
            }
        }
        
        internal static string C63___104206___SubGroup {
            get {
                return ResourceManager.GetString("C63___104206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104207___MainGroup {
            get {
                return ResourceManager.GetString("C63___104207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104207___Name {
            get {
                return ResourceManager.GetString("C63___104207___Name", resourceCulture);
            }
        }
        
        internal static string C63___104207___SubGroup {
            get {
                return ResourceManager.GetString("C63___104207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104208___MainGroup {
            get {
                return ResourceManager.GetString("C63___104208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104208___Name {
            get {
                return ResourceManager.GetString("C63___104208___Name", resourceCulture);
            }
        }
        
        internal static string C63___104208___SubGroup {
            get {
                return ResourceManager.GetString("C63___104208___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104209___MainGroup {
            get {
                return ResourceManager.GetString("C63___104209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104209___Name {
            get {
                return ResourceManager.GetString("C63___104209___Name", resourceCulture);
            }
        }
        
        internal static string C63___104209___SubGroup {
            get {
                return ResourceManager.GetString("C63___104209___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104210___MainGroup {
            get {
                return ResourceManager.GetString("C63___104210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104210___Name {
            get {
                return ResourceManager.GetString("C63___104210___Name", resourceCulture);
            }
        }
        
        internal static string C63___104210___SubGroup {
            get {
                return ResourceManager.GetString("C63___104210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104211___MainGroup {
            get {
                return ResourceManager.GetString("C63___104211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104211___Name {
            get {
                return ResourceManager.GetString("C63___104211___Name", resourceCulture);
            }
        }
        
        internal static string C63___104211___SubGroup {
            get {
                return ResourceManager.GetString("C63___104211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104212___MainGroup {
            get {
                return ResourceManager.GetString("C63___104212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104212___Name {
            get {
                return ResourceManager.GetString("C63___104212___Name", resourceCulture);
            }
        }
        
        internal static string C63___104212___SubGroup {
            get {
                return ResourceManager.GetString("C63___104212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104213___MainGroup {
            get {
                return ResourceManager.GetString("C63___104213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104213___Name {
            get {
                return ResourceManager.GetString("C63___104213___Name", resourceCulture);
            }
        }
        
        internal static string C63___104213___SubGroup {
            get {
                return ResourceManager.GetString("C63___104213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104214___MainGroup {
            get {
                return ResourceManager.GetString("C63___104214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104214___Name {
            get {
                return ResourceManager.GetString("C63___104214___Name", resourceCulture);
            }
        }
        
        internal static string C63___104214___SubGroup {
            get {
                return ResourceManager.GetString("C63___104214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104215___MainGroup {
            get {
                return ResourceManager.GetString("C63___104215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104215___Name {
            get {
                return ResourceManager.GetString("C63___104215___Name", resourceCulture);
            }
        }
        
        internal static string C63___104215___SubGroup {
            get {
                return ResourceManager.GetString("C63___104215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104216___MainGroup {
            get {
                return ResourceManager.GetString("C63___104216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104216___Name {
            get {
                return ResourceManager.GetString("C63___104216___Name", resourceCulture);
            }
        }
        
        internal static string C63___104216___SubGroup {
            get {
                return ResourceManager.GetString("C63___104216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104217___MainGroup {
            get {
                return ResourceManager.GetString("C63___104217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104217___Name {
            get {
                return ResourceManager.GetString("C63___104217___Name", resourceCulture);
            }
        }
        
        internal static string C63___104217___SubGroup {
            get {
                return ResourceManager.GetString("C63___104217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104218___MainGroup {
            get {
                return ResourceManager.GetString("C63___104218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104218___Name {
            get {
                return ResourceManager.GetString("C63___104218___Name", resourceCulture);
            }
        }
        
        internal static string C63___104218___SubGroup {
            get {
                return ResourceManager.GetString("C63___104218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104219___MainGroup {
            get {
                return ResourceManager.GetString("C63___104219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104219___Name {
            get {
                return ResourceManager.GetString("C63___104219___Name", resourceCulture);
            }
        }
        
        internal static string C63___104219___SubGroup {
            get {
                return ResourceManager.GetString("C63___104219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104220___MainGroup {
            get {
                return ResourceManager.GetString("C63___104220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104220___Name {
            get {
                return ResourceManager.GetString("C63___104220___Name", resourceCulture);
            }
        }
        
        internal static string C63___104220___SubGroup {
            get {
                return ResourceManager.GetString("C63___104220___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104221___MainGroup {
            get {
                return ResourceManager.GetString("C63___104221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104221___Name {
            get {
                return ResourceManager.GetString("C63___104221___Name", resourceCulture);
            }
        }
        
        internal static string C63___104221___SubGroup {
            get {
                return ResourceManager.GetString("C63___104221___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104222___MainGroup {
            get {
                return ResourceManager.GetString("C63___104222___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104222___Name {
            get {
                return ResourceManager.GetString("C63___104222___Name", resourceCulture);
            }
        }
        
        internal static string C63___104222___SubGroup {
            get {
                return ResourceManager.GetString("C63___104222___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104223___MainGroup {
            get {
                return ResourceManager.GetString("C63___104223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104223___Name {
            get {
                return ResourceManager.GetString("C63___104223___Name", resourceCulture);
            }
        }
        
        internal static string C63___104223___SubGroup {
            get {
                return ResourceManager.GetString("C63___104223___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104224___MainGroup {
            get {
                return ResourceManager.GetString("C63___104224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104224___Name {
            get {
                return ResourceManager.GetString("C63___104224___Name", resourceCulture);
            }
        }
        
        internal static string C63___104224___SubGroup {
            get {
                return ResourceManager.GetString("C63___104224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104225___MainGroup {
            get {
                return ResourceManager.GetString("C63___104225___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104225___Name {
            get {
                return ResourceManager.GetString("C63___104225___Name", resourceCulture);
            }
        }
        
        internal static string C63___104225___SubGroup {
            get {
                return ResourceManager.GetString("C63___104225___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104226___MainGroup {
            get {
                return ResourceManager.GetString("C63___104226___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104226___Name {
            get {
                return ResourceManager.GetString("C63___104226___Name", resourceCulture);
            }
        }
        
        internal static string C63___104226___SubGroup {
            get {
                return ResourceManager.GetString("C63___104226___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104227___MainGroup {
            get {
                return ResourceManager.GetString("C63___104227___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104227___Name {
            get {
                return ResourceManager.GetString("C63___104227___Name", resourceCulture);
            }
        }
        
        internal static string C63___104227___SubGroup {
            get {
                return ResourceManager.GetString("C63___104227___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104228___MainGroup {
            get {
                return ResourceManager.GetString("C63___104228___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104228___Name {
            get {
                return ResourceManager.GetString("C63___104228___Name", resourceCulture);
            }
        }
        
        internal static string C63___104228___SubGroup {
            get {
                return ResourceManager.GetString("C63___104228___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104229___MainGroup {
            get {
                return ResourceManager.GetString("C63___104229___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104229___Name {
            get {
                return ResourceManager.GetString("C63___104229___Name", resourceCulture);
            }
        }
        
        internal static string C63___104229___SubGroup {
            get {
                return ResourceManager.GetString("C63___104229___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104230___MainGroup {
            get {
                return ResourceManager.GetString("C63___104230___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104230___Name {
            get {
                return ResourceManager.GetString("C63___104230___Name", resourceCulture);
            }
        }
        
        internal static string C63___104230___SubGroup {
            get {
                return ResourceManager.GetString("C63___104230___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104231___MainGroup {
            get {
                return ResourceManager.GetString("C63___104231___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104231___Name {
            get {
                return ResourceManager.GetString("C63___104231___Name", resourceCulture);
            }
        }
        
        internal static string C63___104231___SubGroup {
            get {
                return ResourceManager.GetString("C63___104231___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104232___MainGroup {
            get {
                return ResourceManager.GetString("C63___104232___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104232___Name {
            get {
                return ResourceManager.GetString("C63___104232___Name", resourceCulture);
            }
        }
        
        internal static string C63___104232___SubGroup {
            get {
                return ResourceManager.GetString("C63___104232___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104233___MainGroup {
            get {
                return ResourceManager.GetString("C63___104233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104233___Name {
            get {
                return ResourceManager.GetString("C63___104233___Name", resourceCulture);
            }
        }
        
        internal static string C63___104233___SubGroup {
            get {
                return ResourceManager.GetString("C63___104233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104234___MainGroup {
            get {
                return ResourceManager.GetString("C63___104234___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104234___Name {
            get {
                return ResourceManager.GetString("C63___104234___Name", resourceCulture);
            }
        }
        
        internal static string C63___104234___SubGroup {
            get {
                return ResourceManager.GetString("C63___104234___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104235___MainGroup {
            get {
                return ResourceManager.GetString("C63___104235___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104235___Name {
            get {
                return ResourceManager.GetString("C63___104235___Name", resourceCulture);
            }
        }
        
        internal static string C63___104235___SubGroup {
            get {
                return ResourceManager.GetString("C63___104235___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104236___MainGroup {
            get {
                return ResourceManager.GetString("C63___104236___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104236___Name {
            get {
                return ResourceManager.GetString("C63___104236___Name", resourceCulture);
            }
        }
        
        internal static string C63___104236___SubGroup {
            get {
                return ResourceManager.GetString("C63___104236___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104237___MainGroup {
            get {
                return ResourceManager.GetString("C63___104237___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104237___Name {
            get {
                return ResourceManager.GetString("C63___104237___Name", resourceCulture);
            }
        }
        
        internal static string C63___104237___SubGroup {
            get {
                return ResourceManager.GetString("C63___104237___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104238___MainGroup {
            get {
                return ResourceManager.GetString("C63___104238___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104238___Name {
            get {
                return ResourceManager.GetString("C63___104238___Name", resourceCulture);
            }
        }
        
        internal static string C63___104238___SubGroup {
            get {
                return ResourceManager.GetString("C63___104238___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104239___MainGroup {
            get {
                return ResourceManager.GetString("C63___104239___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104239___Name {
            get {
                return ResourceManager.GetString("C63___104239___Name", resourceCulture);
            }
        }
        
        internal static string C63___104239___SubGroup {
            get {
                return ResourceManager.GetString("C63___104239___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104240___MainGroup {
            get {
                return ResourceManager.GetString("C63___104240___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104240___Name {
            get {
                return ResourceManager.GetString("C63___104240___Name", resourceCulture);
            }
        }
        
        internal static string C63___104240___SubGroup {
            get {
                return ResourceManager.GetString("C63___104240___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104241___MainGroup {
            get {
                return ResourceManager.GetString("C63___104241___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104241___Name {
            get {
                return ResourceManager.GetString("C63___104241___Name", resourceCulture);
            }
        }
        
        internal static string C63___104241___SubGroup {
            get {
                return ResourceManager.GetString("C63___104241___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104242___MainGroup {
            get {
                return ResourceManager.GetString("C63___104242___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104242___Name {
            get {
                return ResourceManager.GetString("C63___104242___Name", resourceCulture);
            }
        }
        
        internal static string C63___104242___SubGroup {
            get {
                return ResourceManager.GetString("C63___104242___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104243___MainGroup {
            get {
                return ResourceManager.GetString("C63___104243___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104243___Name {
            get {
                return ResourceManager.GetString("C63___104243___Name", resourceCulture);
            }
        }
        
        internal static string C63___104243___SubGroup {
            get {
                return ResourceManager.GetString("C63___104243___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104244___MainGroup {
            get {
                return ResourceManager.GetString("C63___104244___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104244___Name {
            get {
                return ResourceManager.GetString("C63___104244___Name", resourceCulture);
            }
        }
        
        internal static string C63___104244___SubGroup {
            get {
                return ResourceManager.GetString("C63___104244___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104245___MainGroup {
            get {
                return ResourceManager.GetString("C63___104245___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104245___Name {
            get {
                return ResourceManager.GetString("C63___104245___Name", resourceCulture);
            }
        }
        
        internal static string C63___104245___SubGroup {
            get {
                return ResourceManager.GetString("C63___104245___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104246___MainGroup {
            get {
                return ResourceManager.GetString("C63___104246___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104246___Name {
            get {
                return ResourceManager.GetString("C63___104246___Name", resourceCulture);
            }
        }
        
        internal static string C63___104246___SubGroup {
            get {
                return ResourceManager.GetString("C63___104246___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104247___MainGroup {
            get {
                return ResourceManager.GetString("C63___104247___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104247___Name {
            get {
                return ResourceManager.GetString("C63___104247___Name", resourceCulture);
            }
        }
        
        internal static string C63___104247___SubGroup {
            get {
                return ResourceManager.GetString("C63___104247___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104248___MainGroup {
            get {
                return ResourceManager.GetString("C63___104248___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104248___Name {
            get {
                return ResourceManager.GetString("C63___104248___Name", resourceCulture);
            }
        }
        
        internal static string C63___104248___SubGroup {
            get {
                return ResourceManager.GetString("C63___104248___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104249___MainGroup {
            get {
                return ResourceManager.GetString("C63___104249___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104249___Name {
            get {
                return ResourceManager.GetString("C63___104249___Name", resourceCulture);
            }
        }
        
        internal static string C63___104249___SubGroup {
            get {
                return ResourceManager.GetString("C63___104249___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104250______1___MainGroup {
            get {
                return ResourceManager.GetString("C63___104250______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104250______1___Name {
            get {
                return ResourceManager.GetString("C63___104250______1___Name", resourceCulture);
            }
        }
        
        internal static string C63___104250______1___SubGroup {
            get {
                return ResourceManager.GetString("C63___104250______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104250___MainGroup {
            get {
                return ResourceManager.GetString("C63___104250___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104250___Name {
            get {
                return ResourceManager.GetString("C63___104250___Name", resourceCulture);
            }
        }
        
        internal static string C63___104250___SubGroup {
            get {
                return ResourceManager.GetString("C63___104250___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104251___MainGroup {
            get {
                return ResourceManager.GetString("C63___104251___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104251___Name {
            get {
                return ResourceManager.GetString("C63___104251___Name", resourceCulture);
            }
        }
        
        internal static string C63___104251___SubGroup {
            get {
                return ResourceManager.GetString("C63___104251___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104252___MainGroup {
            get {
                return ResourceManager.GetString("C63___104252___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104252___Name {
            get {
                return ResourceManager.GetString("C63___104252___Name", resourceCulture);
            }
        }
        
        internal static string C63___104252___SubGroup {
            get {
                return ResourceManager.GetString("C63___104252___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104253___MainGroup {
            get {
                return ResourceManager.GetString("C63___104253___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104253___Name {
            get {
                return ResourceManager.GetString("C63___104253___Name", resourceCulture);
            }
        }
        
        internal static string C63___104253___SubGroup {
            get {
                return ResourceManager.GetString("C63___104253___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104254___MainGroup {
            get {
                return ResourceManager.GetString("C63___104254___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104254___Name {
            get {
                return ResourceManager.GetString("C63___104254___Name", resourceCulture);
            }
        }
        
        internal static string C63___104254___SubGroup {
            get {
                return ResourceManager.GetString("C63___104254___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104255___MainGroup {
            get {
                return ResourceManager.GetString("C63___104255___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104255___Name {
            get {
                return ResourceManager.GetString("C63___104255___Name", resourceCulture);
            }
        }
        
        internal static string C63___104255___SubGroup {
            get {
                return ResourceManager.GetString("C63___104255___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104256___MainGroup {
            get {
                return ResourceManager.GetString("C63___104256___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104256___Name {
            get {
                return ResourceManager.GetString("C63___104256___Name", resourceCulture);
            }
        }
        
        internal static string C63___104256___SubGroup {
            get {
                return ResourceManager.GetString("C63___104256___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104500___MainGroup {
            get {
                return ResourceManager.GetString("C63___104500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104500___Name {
            get {
                return ResourceManager.GetString("C63___104500___Name", resourceCulture);
            }
        }
        
        internal static string C63___104500___SubGroup {
            get {
                return ResourceManager.GetString("C63___104500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104501___MainGroup {
            get {
                return ResourceManager.GetString("C63___104501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104501___Name {
            get {
                return ResourceManager.GetString("C63___104501___Name", resourceCulture);
            }
        }
        
        internal static string C63___104501___SubGroup {
            get {
                return ResourceManager.GetString("C63___104501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104502___MainGroup {
            get {
                return ResourceManager.GetString("C63___104502___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104502___Name {
            get {
                return ResourceManager.GetString("C63___104502___Name", resourceCulture);
            }
        }
        
        internal static string C63___104502___SubGroup {
            get {
                return ResourceManager.GetString("C63___104502___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104503___MainGroup {
            get {
                return ResourceManager.GetString("C63___104503___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104503___Name {
            get {
                return ResourceManager.GetString("C63___104503___Name", resourceCulture);
            }
        }
        
        internal static string C63___104503___SubGroup {
            get {
                return ResourceManager.GetString("C63___104503___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104504___MainGroup {
            get {
                return ResourceManager.GetString("C63___104504___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104504___Name {
            get {
                return ResourceManager.GetString("C63___104504___Name", resourceCulture);
            }
        }
        
        internal static string C63___104504___SubGroup {
            get {
                return ResourceManager.GetString("C63___104504___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104505___MainGroup {
            get {
                return ResourceManager.GetString("C63___104505___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104505___Name {
            get {
                return ResourceManager.GetString("C63___104505___Name", resourceCulture);
            }
        }
        
        internal static string C63___104505___SubGroup {
            get {
                return ResourceManager.GetString("C63___104505___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104506___MainGroup {
            get {
                return ResourceManager.GetString("C63___104506___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104506___Name {
            get {
                return ResourceManager.GetString("C63___104506___Name", resourceCulture);
            }
        }
        
        internal static string C63___104506___SubGroup {
            get {
                return ResourceManager.GetString("C63___104506___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104507___MainGroup {
            get {
                return ResourceManager.GetString("C63___104507___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104507___Name {
            get {
                return ResourceManager.GetString("C63___104507___Name", resourceCulture);
            }
        }
        
        internal static string C63___104507___SubGroup {
            get {
                return ResourceManager.GetString("C63___104507___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104508___MainGroup {
            get {
                return ResourceManager.GetString("C63___104508___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104508___Name {
            get {
                return ResourceManager.GetString("C63___104508___Name", resourceCulture);
            }
        }
        
        internal static string C63___104508___SubGroup {
            get {
                return ResourceManager.GetString("C63___104508___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104509___MainGroup {
            get {
                return ResourceManager.GetString("C63___104509___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104509___Name {
            get {
                return ResourceManager.GetString("C63___104509___Name", resourceCulture);
            }
        }
        
        internal static string C63___104509___SubGroup {
            get {
                return ResourceManager.GetString("C63___104509___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104531___MainGroup {
            get {
                return ResourceManager.GetString("C63___104531___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104531___Name {
            get {
                return ResourceManager.GetString("C63___104531___Name", resourceCulture);
            }
        }
        
        internal static string C63___104531___SubGroup {
            get {
                return ResourceManager.GetString("C63___104531___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104532___MainGroup {
            get {
                return ResourceManager.GetString("C63___104532___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104532___Name {
            get {
                return ResourceManager.GetString("C63___104532___Name", resourceCulture);
            }
        }
        
        internal static string C63___104532___SubGroup {
            get {
                return ResourceManager.GetString("C63___104532___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104533___MainGroup {
            get {
                return ResourceManager.GetString("C63___104533___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104533___Name {
            get {
                return ResourceManager.GetString("C63___104533___Name", resourceCulture);
            }
        }
        
        internal static string C63___104533___SubGroup {
            get {
                return ResourceManager.GetString("C63___104533___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104534___MainGroup {
            get {
                return ResourceManager.GetString("C63___104534___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104534___Name {
            get {
                return ResourceManager.GetString("C63___104534___Name", resourceCulture);
            }
        }
        
        internal static string C63___104534___SubGroup {
            get {
                return ResourceManager.GetString("C63___104534___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104800___MainGroup {
            get {
                return ResourceManager.GetString("C63___104800___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104800___Name {
            get {
                return ResourceManager.GetString("C63___104800___Name", resourceCulture);
            }
        }
        
        internal static string C63___104800___SubGroup {
            get {
                return ResourceManager.GetString("C63___104800___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104801___MainGroup {
            get {
                return ResourceManager.GetString("C63___104801___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104801___Name {
            get {
                return ResourceManager.GetString("C63___104801___Name", resourceCulture);
            }
        }
        
        internal static string C63___104801___SubGroup {
            get {
                return ResourceManager.GetString("C63___104801___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104802___MainGroup {
            get {
                return ResourceManager.GetString("C63___104802___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104802___Name {
            get {
                return ResourceManager.GetString("C63___104802___Name", resourceCulture);
            }
        }
        
        internal static string C63___104802___SubGroup {
            get {
                return ResourceManager.GetString("C63___104802___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104803___MainGroup {
            get {
                return ResourceManager.GetString("C63___104803___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104803___Name {
            get {
                return ResourceManager.GetString("C63___104803___Name", resourceCulture);
            }
        }
        
        internal static string C63___104803___SubGroup {
            get {
                return ResourceManager.GetString("C63___104803___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104804___MainGroup {
            get {
                return ResourceManager.GetString("C63___104804___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104804___Name {
            get {
                return ResourceManager.GetString("C63___104804___Name", resourceCulture);
            }
        }
        
        internal static string C63___104804___SubGroup {
            get {
                return ResourceManager.GetString("C63___104804___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104805___MainGroup {
            get {
                return ResourceManager.GetString("C63___104805___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104805___Name {
            get {
                return ResourceManager.GetString("C63___104805___Name", resourceCulture);
            }
        }
        
        internal static string C63___104805___SubGroup {
            get {
                return ResourceManager.GetString("C63___104805___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___104806___MainGroup {
            get {
                return ResourceManager.GetString("C63___104806___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___104806___Name {
            get {
                return ResourceManager.GetString("C63___104806___Name", resourceCulture);
            }
        }
    }
}
