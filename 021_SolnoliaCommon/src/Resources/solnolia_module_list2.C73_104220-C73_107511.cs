namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C73___104220___SubGroup {
            get {
                return ResourceManager.GetString("C73___104220___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104221___MainGroup {
            get {
                return ResourceManager.GetString("C73___104221___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104221___Name {
            get {
                return ResourceManager.GetString("C73___104221___Name", resourceCulture);
            }
        }
        internal static string C73___104221___SubGroup {
            get {
                return ResourceManager.GetString("C73___104221___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104222___MainGroup {
            get {
                return ResourceManager.GetString("C73___104222___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104222___Name {
            get {
                return ResourceManager.GetString("C73___104222___Name", resourceCulture);
            }
        }
        internal static string C73___104222___SubGroup {
            get {
                return ResourceManager.GetString("C73___104222___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104223___MainGroup {
            get {
                return ResourceManager.GetString("C73___104223___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104223___Name {
            get {
                return ResourceManager.GetString("C73___104223___Name", resourceCulture);
            }
        }
        internal static string C73___104223___SubGroup {
            get {
                return ResourceManager.GetString("C73___104223___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104224___MainGroup {
            get {
                return ResourceManager.GetString("C73___104224___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104224___Name {
            get {
                return ResourceManager.GetString("C73___104224___Name", resourceCulture);
            }
        }
        internal static string C73___104224___SubGroup {
            get {
                return ResourceManager.GetString("C73___104224___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104225___MainGroup {
            get {
                return ResourceManager.GetString("C73___104225___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104225___Name {
            get {
                return ResourceManager.GetString("C73___104225___Name", resourceCulture);
            }
        }
        internal static string C73___104225___SubGroup {
            get {
                return ResourceManager.GetString("C73___104225___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104226___MainGroup {
            get {
                return ResourceManager.GetString("C73___104226___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104226___Name {
            get {
                return ResourceManager.GetString("C73___104226___Name", resourceCulture);
            }
        }
        internal static string C73___104226___SubGroup {
            get {
                return ResourceManager.GetString("C73___104226___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104227___MainGroup {
            get {
                return ResourceManager.GetString("C73___104227___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104227___Name {
            get {
                return ResourceManager.GetString("C73___104227___Name", resourceCulture);
            }
        }
        internal static string C73___104227___SubGroup {
            get {
                return ResourceManager.GetString("C73___104227___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104228___MainGroup {
            get {
                return ResourceManager.GetString("C73___104228___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104228___Name {
            get {
                return ResourceManager.GetString("C73___104228___Name", resourceCulture);
            }
        }
        internal static string C73___104228___SubGroup {
            get {
                return ResourceManager.GetString("C73___104228___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104229___MainGroup {
            get {
                return ResourceManager.GetString("C73___104229___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104229___Name {
            get {
                return ResourceManager.GetString("C73___104229___Name", resourceCulture);
            }
        }
        internal static string C73___104229___SubGroup {
            get {
                return ResourceManager.GetString("C73___104229___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104230___MainGroup {
            get {
                return ResourceManager.GetString("C73___104230___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104230___Name {
            get {
                return ResourceManager.GetString("C73___104230___Name", resourceCulture);
            }
        }
        internal static string C73___104230___SubGroup {
            get {
                return ResourceManager.GetString("C73___104230___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104231___MainGroup {
            get {
                return ResourceManager.GetString("C73___104231___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104231___Name {
            get {
                return ResourceManager.GetString("C73___104231___Name", resourceCulture);
            }
        }
        internal static string C73___104231___SubGroup {
            get {
                return ResourceManager.GetString("C73___104231___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104232___MainGroup {
            get {
                return ResourceManager.GetString("C73___104232___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104232___Name {
            get {
                return ResourceManager.GetString("C73___104232___Name", resourceCulture);
            }
        }
        internal static string C73___104232___SubGroup {
            get {
                return ResourceManager.GetString("C73___104232___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104233___MainGroup {
            get {
                return ResourceManager.GetString("C73___104233___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104233___Name {
            get {
                return ResourceManager.GetString("C73___104233___Name", resourceCulture);
            }
        }
        internal static string C73___104233___SubGroup {
            get {
                return ResourceManager.GetString("C73___104233___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104234___MainGroup {
            get {
                return ResourceManager.GetString("C73___104234___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104234___Name {
            get {
                return ResourceManager.GetString("C73___104234___Name", resourceCulture);
            }
        }
        internal static string C73___104234___SubGroup {
            get {
                return ResourceManager.GetString("C73___104234___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104235___MainGroup {
            get {
                return ResourceManager.GetString("C73___104235___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104235___Name {
            get {
                return ResourceManager.GetString("C73___104235___Name", resourceCulture);
            }
        }
        internal static string C73___104235___SubGroup {
            get {
                return ResourceManager.GetString("C73___104235___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104236___MainGroup {
            get {
                return ResourceManager.GetString("C73___104236___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104236___Name {
            get {
                return ResourceManager.GetString("C73___104236___Name", resourceCulture);
            }
        }
        internal static string C73___104236___SubGroup {
            get {
                return ResourceManager.GetString("C73___104236___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104237___MainGroup {
            get {
                return ResourceManager.GetString("C73___104237___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104237___Name {
            get {
                return ResourceManager.GetString("C73___104237___Name", resourceCulture);
            }
        }
        internal static string C73___104237___SubGroup {
            get {
                return ResourceManager.GetString("C73___104237___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104238___MainGroup {
            get {
                return ResourceManager.GetString("C73___104238___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104238___Name {
            get {
                return ResourceManager.GetString("C73___104238___Name", resourceCulture);
            }
        }
        internal static string C73___104238___SubGroup {
            get {
                return ResourceManager.GetString("C73___104238___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104239___MainGroup {
            get {
                return ResourceManager.GetString("C73___104239___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104239___Name {
            get {
                return ResourceManager.GetString("C73___104239___Name", resourceCulture);
            }
        }
        internal static string C73___104239___SubGroup {
            get {
                return ResourceManager.GetString("C73___104239___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104240___MainGroup {
            get {
                return ResourceManager.GetString("C73___104240___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104240___Name {
            get {
                return ResourceManager.GetString("C73___104240___Name", resourceCulture);
            }
        }
        internal static string C73___104240___SubGroup {
            get {
                return ResourceManager.GetString("C73___104240___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104241___MainGroup {
            get {
                return ResourceManager.GetString("C73___104241___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104241___Name {
            get {
                return ResourceManager.GetString("C73___104241___Name", resourceCulture);
            }
        }
        internal static string C73___104241___SubGroup {
            get {
                return ResourceManager.GetString("C73___104241___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104242___MainGroup {
            get {
                return ResourceManager.GetString("C73___104242___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104242___Name {
            get {
                return ResourceManager.GetString("C73___104242___Name", resourceCulture);
            }
        }
        internal static string C73___104242___SubGroup {
            get {
                return ResourceManager.GetString("C73___104242___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104243___MainGroup {
            get {
                return ResourceManager.GetString("C73___104243___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104243___Name {
            get {
                return ResourceManager.GetString("C73___104243___Name", resourceCulture);
            }
        }
        internal static string C73___104243___SubGroup {
            get {
                return ResourceManager.GetString("C73___104243___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104244___MainGroup {
            get {
                return ResourceManager.GetString("C73___104244___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104244___Name {
            get {
                return ResourceManager.GetString("C73___104244___Name", resourceCulture);
            }
        }
        internal static string C73___104244___SubGroup {
            get {
                return ResourceManager.GetString("C73___104244___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104245___MainGroup {
            get {
                return ResourceManager.GetString("C73___104245___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104245___Name {
            get {
                return ResourceManager.GetString("C73___104245___Name", resourceCulture);
            }
        }
        internal static string C73___104245___SubGroup {
            get {
                return ResourceManager.GetString("C73___104245___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104246___MainGroup {
            get {
                return ResourceManager.GetString("C73___104246___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104246___Name {
            get {
                return ResourceManager.GetString("C73___104246___Name", resourceCulture);
            }
        }
        internal static string C73___104246___SubGroup {
            get {
                return ResourceManager.GetString("C73___104246___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104247___MainGroup {
            get {
                return ResourceManager.GetString("C73___104247___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104247___Name {
            get {
                return ResourceManager.GetString("C73___104247___Name", resourceCulture);
            }
        }
        internal static string C73___104247___SubGroup {
            get {
                return ResourceManager.GetString("C73___104247___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104248___MainGroup {
            get {
                return ResourceManager.GetString("C73___104248___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104248___Name {
            get {
                return ResourceManager.GetString("C73___104248___Name", resourceCulture);
            }
        }
        internal static string C73___104248___SubGroup {
            get {
                return ResourceManager.GetString("C73___104248___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104249___MainGroup {
            get {
                return ResourceManager.GetString("C73___104249___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104249___Name {
            get {
                return ResourceManager.GetString("C73___104249___Name", resourceCulture);
            }
        }
        internal static string C73___104249___SubGroup {
            get {
                return ResourceManager.GetString("C73___104249___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104250______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___104250______1___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104250______1___Name {
            get {
                return ResourceManager.GetString("C73___104250______1___Name", resourceCulture);
            }
        }
        internal static string C73___104250______1___SubGroup {
            get {
                return ResourceManager.GetString("C73___104250______1___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104250___MainGroup {
            get {
                return ResourceManager.GetString("C73___104250___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104250___Name {
            get {
                return ResourceManager.GetString("C73___104250___Name", resourceCulture);
            }
        }
        internal static string C73___104250___SubGroup {
            get {
                return ResourceManager.GetString("C73___104250___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104251___MainGroup {
            get {
                return ResourceManager.GetString("C73___104251___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104251___Name {
            get {
                return ResourceManager.GetString("C73___104251___Name", resourceCulture);
            }
        }
        internal static string C73___104251___SubGroup {
            get {
                return ResourceManager.GetString("C73___104251___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104252___MainGroup {
            get {
                return ResourceManager.GetString("C73___104252___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104252___Name {
            get {
                return ResourceManager.GetString("C73___104252___Name", resourceCulture);
            }
        }
        internal static string C73___104252___SubGroup {
            get {
                return ResourceManager.GetString("C73___104252___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104253___MainGroup {
            get {
                return ResourceManager.GetString("C73___104253___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104253___Name {
            get {
                return ResourceManager.GetString("C73___104253___Name", resourceCulture);
            }
        }
        internal static string C73___104253___SubGroup {
            get {
                return ResourceManager.GetString("C73___104253___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104254___MainGroup {
            get {
                return ResourceManager.GetString("C73___104254___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104254___Name {
            get {
                return ResourceManager.GetString("C73___104254___Name", resourceCulture);
            }
        }
        internal static string C73___104254___SubGroup {
            get {
                return ResourceManager.GetString("C73___104254___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104255___MainGroup {
            get {
                return ResourceManager.GetString("C73___104255___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104255___Name {
            get {
                return ResourceManager.GetString("C73___104255___Name", resourceCulture);
            }
        }
        internal static string C73___104255___SubGroup {
            get {
                return ResourceManager.GetString("C73___104255___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104256___MainGroup {
            get {
                return ResourceManager.GetString("C73___104256___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104256___Name {
            get {
                return ResourceManager.GetString("C73___104256___Name", resourceCulture);
            }
        }
        internal static string C73___104256___SubGroup {
            get {
                return ResourceManager.GetString("C73___104256___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104500___MainGroup {
            get {
                return ResourceManager.GetString("C73___104500___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104500___Name {
            get {
                return ResourceManager.GetString("C73___104500___Name", resourceCulture);
            }
        }
        internal static string C73___104500___SubGroup {
            get {
                return ResourceManager.GetString("C73___104500___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104501___MainGroup {
            get {
                return ResourceManager.GetString("C73___104501___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104501___Name {
            get {
                return ResourceManager.GetString("C73___104501___Name", resourceCulture);
            }
        }
        internal static string C73___104501___SubGroup {
            get {
                return ResourceManager.GetString("C73___104501___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104502___MainGroup {
            get {
                return ResourceManager.GetString("C73___104502___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104502___Name {
            get {
                return ResourceManager.GetString("C73___104502___Name", resourceCulture);
            }
        }
        internal static string C73___104502___SubGroup {
            get {
                return ResourceManager.GetString("C73___104502___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104503___MainGroup {
            get {
                return ResourceManager.GetString("C73___104503___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104503___Name {
            get {
                return ResourceManager.GetString("C73___104503___Name", resourceCulture);
            }
        }
        internal static string C73___104503___SubGroup {
            get {
                return ResourceManager.GetString("C73___104503___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104504___MainGroup {
            get {
                return ResourceManager.GetString("C73___104504___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104504___Name {
            get {
                return ResourceManager.GetString("C73___104504___Name", resourceCulture);
            }
        }
        internal static string C73___104504___SubGroup {
            get {
                return ResourceManager.GetString("C73___104504___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104505___MainGroup {
            get {
                return ResourceManager.GetString("C73___104505___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104505___Name {
            get {
                return ResourceManager.GetString("C73___104505___Name", resourceCulture);
            }
        }
        internal static string C73___104505___SubGroup {
            get {
                return ResourceManager.GetString("C73___104505___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104506___MainGroup {
            get {
                return ResourceManager.GetString("C73___104506___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104506___Name {
            get {
                return ResourceManager.GetString("C73___104506___Name", resourceCulture);
            }
        }
        internal static string C73___104506___SubGroup {
            get {
                return ResourceManager.GetString("C73___104506___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104507___MainGroup {
            get {
                return ResourceManager.GetString("C73___104507___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104507___Name {
            get {
                return ResourceManager.GetString("C73___104507___Name", resourceCulture);
            }
        }
        internal static string C73___104507___SubGroup {
            get {
                return ResourceManager.GetString("C73___104507___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104508___MainGroup {
            get {
                return ResourceManager.GetString("C73___104508___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104508___Name {
            get {
                return ResourceManager.GetString("C73___104508___Name", resourceCulture);
            }
        }
        internal static string C73___104508___SubGroup {
            get {
                return ResourceManager.GetString("C73___104508___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104509___MainGroup {
            get {
                return ResourceManager.GetString("C73___104509___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104509___Name {
            get {
                return ResourceManager.GetString("C73___104509___Name", resourceCulture);
            }
        }
        internal static string C73___104509___SubGroup {
            get {
                return ResourceManager.GetString("C73___104509___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104531___MainGroup {
            get {
                return ResourceManager.GetString("C73___104531___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104531___Name {
            get {
                return ResourceManager.GetString("C73___104531___Name", resourceCulture);
            }
        }
        internal static string C73___104531___SubGroup {
            get {
                return ResourceManager.GetString("C73___104531___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104532___MainGroup {
            get {
                return ResourceManager.GetString("C73___104532___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104532___Name {
            get {
                return ResourceManager.GetString("C73___104532___Name", resourceCulture);
            }
        }
        internal static string C73___104532___SubGroup {
            get {
                return ResourceManager.GetString("C73___104532___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104533___MainGroup {
            get {
                return ResourceManager.GetString("C73___104533___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104533___Name {
            get {
                return ResourceManager.GetString("C73___104533___Name", resourceCulture);
            }
        }
        internal static string C73___104533___SubGroup {
            get {
                return ResourceManager.GetString("C73___104533___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104534___MainGroup {
            get {
                return ResourceManager.GetString("C73___104534___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104534___Name {
            get {
                return ResourceManager.GetString("C73___104534___Name", resourceCulture);
            }
        }
        internal static string C73___104534___SubGroup {
            get {
                return ResourceManager.GetString("C73___104534___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104800___MainGroup {
            get {
                return ResourceManager.GetString("C73___104800___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104800___Name {
            get {
                return ResourceManager.GetString("C73___104800___Name", resourceCulture);
            }
        }
        internal static string C73___104800___SubGroup {
            get {
                return ResourceManager.GetString("C73___104800___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104801___MainGroup {
            get {
                return ResourceManager.GetString("C73___104801___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104801___Name {
            get {
                return ResourceManager.GetString("C73___104801___Name", resourceCulture);
            }
        }
        internal static string C73___104801___SubGroup {
            get {
                return ResourceManager.GetString("C73___104801___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104802___MainGroup {
            get {
                return ResourceManager.GetString("C73___104802___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104802___Name {
            get {
                return ResourceManager.GetString("C73___104802___Name", resourceCulture);
            }
        }
        internal static string C73___104802___SubGroup {
            get {
                return ResourceManager.GetString("C73___104802___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104803___MainGroup {
            get {
                return ResourceManager.GetString("C73___104803___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104803___Name {
            get {
                return ResourceManager.GetString("C73___104803___Name", resourceCulture);
            }
        }
        internal static string C73___104803___SubGroup {
            get {
                return ResourceManager.GetString("C73___104803___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104804___MainGroup {
            get {
                return ResourceManager.GetString("C73___104804___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104804___Name {
            get {
                return ResourceManager.GetString("C73___104804___Name", resourceCulture);
            }
        }
        internal static string C73___104804___SubGroup {
            get {
                return ResourceManager.GetString("C73___104804___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104805___MainGroup {
            get {
                return ResourceManager.GetString("C73___104805___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104805___Name {
            get {
                return ResourceManager.GetString("C73___104805___Name", resourceCulture);
            }
        }
        internal static string C73___104805___SubGroup {
            get {
                return ResourceManager.GetString("C73___104805___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104806___MainGroup {
            get {
                return ResourceManager.GetString("C73___104806___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104806___Name {
            get {
                return ResourceManager.GetString("C73___104806___Name", resourceCulture);
            }
        }
        internal static string C73___104806___SubGroup {
            get {
                return ResourceManager.GetString("C73___104806___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104807___MainGroup {
            get {
                return ResourceManager.GetString("C73___104807___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104807___Name {
            get {
                return ResourceManager.GetString("C73___104807___Name", resourceCulture);
            }
        }
        internal static string C73___104807___SubGroup {
            get {
                return ResourceManager.GetString("C73___104807___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104808___MainGroup {
            get {
                return ResourceManager.GetString("C73___104808___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104808___Name {
            get {
                return ResourceManager.GetString("C73___104808___Name", resourceCulture);
            }
        }
        internal static string C73___104808___SubGroup {
            get {
                return ResourceManager.GetString("C73___104808___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104809___MainGroup {
            get {
                return ResourceManager.GetString("C73___104809___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104809___Name {
            get {
                return ResourceManager.GetString("C73___104809___Name", resourceCulture);
            }
        }
        internal static string C73___104809___SubGroup {
            get {
                return ResourceManager.GetString("C73___104809___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104810___MainGroup {
            get {
                return ResourceManager.GetString("C73___104810___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104810___Name {
            get {
                return ResourceManager.GetString("C73___104810___Name", resourceCulture);
            }
        }
        internal static string C73___104810___SubGroup {
            get {
                return ResourceManager.GetString("C73___104810___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104900___MainGroup {
            get {
                return ResourceManager.GetString("C73___104900___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104900___Name {
            get {
                return ResourceManager.GetString("C73___104900___Name", resourceCulture);
            }
        }
        internal static string C73___104900___SubGroup {
            get {
                return ResourceManager.GetString("C73___104900___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104901___MainGroup {
            get {
                return ResourceManager.GetString("C73___104901___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104901___Name {
            get {
                return ResourceManager.GetString("C73___104901___Name", resourceCulture);
            }
        }
        internal static string C73___104901___SubGroup {
            get {
                return ResourceManager.GetString("C73___104901___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104902___MainGroup {
            get {
                return ResourceManager.GetString("C73___104902___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104902___Name {
            get {
                return ResourceManager.GetString("C73___104902___Name", resourceCulture);
            }
        }
        internal static string C73___104902___SubGroup {
            get {
                return ResourceManager.GetString("C73___104902___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104903___MainGroup {
            get {
                return ResourceManager.GetString("C73___104903___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104903___Name {
            get {
                return ResourceManager.GetString("C73___104903___Name", resourceCulture);
            }
        }
        internal static string C73___104903___SubGroup {
            get {
                return ResourceManager.GetString("C73___104903___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104904___MainGroup {
            get {
                return ResourceManager.GetString("C73___104904___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104904___Name {
            get {
                return ResourceManager.GetString("C73___104904___Name", resourceCulture);
            }
        }
        internal static string C73___104904___SubGroup {
            get {
                return ResourceManager.GetString("C73___104904___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104905___MainGroup {
            get {
                return ResourceManager.GetString("C73___104905___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104905___Name {
            get {
                return ResourceManager.GetString("C73___104905___Name", resourceCulture);
            }
        }
        internal static string C73___104905___SubGroup {
            get {
                return ResourceManager.GetString("C73___104905___SubGroup", resourceCulture);
            }
        }
        internal static string C73___104906___MainGroup {
            get {
                return ResourceManager.GetString("C73___104906___MainGroup", resourceCulture);
            }
        }
        internal static string C73___104906___Name {
            get {
                return ResourceManager.GetString("C73___104906___Name", resourceCulture);
            }
        }
        internal static string C73___104906___SubGroup {
            get {
                return ResourceManager.GetString("C73___104906___SubGroup", resourceCulture);
            }
        }
        internal static string C73___107500___MainGroup {
            get {
                return ResourceManager.GetString("C73___107500___MainGroup", resourceCulture);
            }
        }
        internal static string C73___107500___Name {
            get {
                return ResourceManager.GetString("C73___107500___Name", resourceCulture);
            }
        }
        internal static string C73___107500___SubGroup {
            get {
                return ResourceManager.GetString("C73___107500___SubGroup", resourceCulture);
            }
        }
        internal static string C73___107501_____30___MainGroup {
            get {
                return ResourceManager.GetString("C73___107501_____30___MainGroup", resourceCulture);
            }
        }
        internal static string C73___107501_____30___Name {
            get {
                return ResourceManager.GetString("C73___107501_____30___Name", resourceCulture);
            }
        }
        internal static string C73___107501_____30___SubGroup {
            get {
                return ResourceManager.GetString("C73___107501_____30___SubGroup", resourceCulture);
            }
        }
        internal static string C73___107501___MainGroup {
            get {
                return ResourceManager.GetString("C73___107501___MainGroup", resourceCulture);
            }
        }
        internal static string C73___107501___Name {
            get {
                return ResourceManager.GetString("C73___107501___Name", resourceCulture);
            }
        }
        internal static string C73___107501___SubGroup {
            get {
                return ResourceManager.GetString("C73___107501___SubGroup", resourceCulture);
            }
        }
        internal static string C73___107510___MainGroup {
            get {
                return ResourceManager.GetString("C73___107510___MainGroup", resourceCulture);
            }
        }
        internal static string C73___107510___Name {
            get {
                return ResourceManager.GetString("C73___107510___Name", resourceCulture);
            }
        }
        internal static string C73___107510___SubGroup {
            get {
                return ResourceManager.GetString("C73___107510___SubGroup", resourceCulture);
            }
        }
        internal static string C73___107511___MainGroup {
            get {
                return ResourceManager.GetString("C73___107511___MainGroup", resourceCulture);
            }
        }
        internal static string C73___107511___Name {
            get {
                return ResourceManager.GetString("C73___107511___Name", resourceCulture);
            }
        }
    }
}
