namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list2 {
        
        internal static string C68___104237___MainGroup {
            get {
                return ResourceManager.GetString("C68___104237___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104237___Name {
            get {
                return ResourceManager.GetString("C68___104237___Name", resourceCulture);
            }
        }
        
        internal static string C68___104237___SubGroup {
            get {
                return ResourceManager.GetString("C68___104237___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104238___MainGroup {
            get {
                return ResourceManager.GetString("C68___104238___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104238___Name {
            get {
                return ResourceManager.GetString("C68___104238___Name", resourceCulture);
            }
        }
        
        internal static string C68___104238___SubGroup {
            get {
                return ResourceManager.GetString("C68___104238___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104239___MainGroup {
            get {
                return ResourceManager.GetString("C68___104239___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104239___Name {
            get {
                return ResourceManager.GetString("C68___104239___Name", resourceCulture);
            }
        }
        
        internal static string C68___104239___SubGroup {
            get {
                return ResourceManager.GetString("C68___104239___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104240___MainGroup {
            get {
                return ResourceManager.GetString("C68___104240___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104240___Name {
            get {
                return ResourceManager.GetString("C68___104240___Name", resourceCulture);
            }
        }
        
        internal static string C68___104240___SubGroup {
            get {
                return ResourceManager.GetString("C68___104240___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104241___MainGroup {
            get {
                return ResourceManager.GetString("C68___104241___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104241___Name {
            get {
                return ResourceManager.GetString("C68___104241___Name", resourceCulture);
            }
        }
        
        internal static string C68___104241___SubGroup {
            get {
                return ResourceManager.GetString("C68___104241___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104242___MainGroup {
            get {
                return ResourceManager.GetString("C68___104242___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104242___Name {
            get {
                return ResourceManager.GetString("C68___104242___Name", resourceCulture);
            }
        }
        
        internal static string C68___104242___SubGroup {
            get {
                return ResourceManager.GetString("C68___104242___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104243___MainGroup {
            get {
                return ResourceManager.GetString("C68___104243___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104243___Name {
            get {
                return ResourceManager.GetString("C68___104243___Name", resourceCulture);
            }
        }
        
        internal static string C68___104243___SubGroup {
            get {
                return ResourceManager.GetString("C68___104243___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104244___MainGroup {
            get {
                return ResourceManager.GetString("C68___104244___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104244___Name {
            get {
                return ResourceManager.GetString("C68___104244___Name", resourceCulture);
            }
        }
        
        internal static string C68___104244___SubGroup {
            get {
                return ResourceManager.GetString("C68___104244___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104245___MainGroup {
            get {
                return ResourceManager.GetString("C68___104245___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104245___Name {
            get {
                return ResourceManager.GetString("C68___104245___Name", resourceCulture);
            }
        }
        
        internal static string C68___104245___SubGroup {
            get {
                return ResourceManager.GetString("C68___104245___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104246___MainGroup {
            get {
                return ResourceManager.GetString("C68___104246___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104246___Name {
            get {
                return ResourceManager.GetString("C68___104246___Name", resourceCulture);
            }
        }
        
        internal static string C68___104246___SubGroup {
            get {
                return ResourceManager.GetString("C68___104246___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104247___MainGroup {
            get {
                return ResourceManager.GetString("C68___104247___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104247___Name {
            get {
                return ResourceManager.GetString("C68___104247___Name", resourceCulture);
            }
        }
        
        internal static string C68___104247___SubGroup {
            get {
                return ResourceManager.GetString("C68___104247___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104248___MainGroup {
            get {
                return ResourceManager.GetString("C68___104248___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104248___Name {
            get {
                return ResourceManager.GetString("C68___104248___Name", resourceCulture);
            }
        }
        
        internal static string C68___104248___SubGroup {
            get {
                return ResourceManager.GetString("C68___104248___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104249___MainGroup {
            get {
                return ResourceManager.GetString("C68___104249___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104249___Name {
            get {
                return ResourceManager.GetString("C68___104249___Name", resourceCulture);
            }
        }
        
        internal static string C68___104249___SubGroup {
            get {
                return ResourceManager.GetString("C68___104249___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104250______1___MainGroup {
            get {
                return ResourceManager.GetString("C68___104250______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104250______1___Name {
            get {
                return ResourceManager.GetString("C68___104250______1___Name", resourceCulture);
            }
        }
        
        internal static string C68___104250______1___SubGroup {
            get {
                return ResourceManager.GetString("C68___104250______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104250___MainGroup {
            get {
                return ResourceManager.GetString("C68___104250___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104250___Name {
            get {
                return ResourceManager.GetString("C68___104250___Name", resourceCulture);
            }
        }
        
        internal static string C68___104250___SubGroup {
            get {
                return ResourceManager.GetString("C68___104250___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104251___MainGroup {
            get {
                return ResourceManager.GetString("C68___104251___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104251___Name {
            get {
                return ResourceManager.GetString("C68___104251___Name", resourceCulture);
            }
        }
        
        internal static string C68___104251___SubGroup {
            get {
                return ResourceManager.GetString("C68___104251___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104252___MainGroup {
            get {
                return ResourceManager.GetString("C68___104252___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104252___Name {
            get {
                return ResourceManager.GetString("C68___104252___Name", resourceCulture);
            }
        }
        
        internal static string C68___104252___SubGroup {
            get {
                return ResourceManager.GetString("C68___104252___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104253___MainGroup {
            get {
                return ResourceManager.GetString("C68___104253___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104253___Name {
            get {
                return ResourceManager.GetString("C68___104253___Name", resourceCulture);
            }
        }
        
        internal static string C68___104253___SubGroup {
            get {
                return ResourceManager.GetString("C68___104253___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104254___MainGroup {
            get {
                return ResourceManager.GetString("C68___104254___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104254___Name {
            get {
                return ResourceManager.GetString("C68___104254___Name", resourceCulture);
            }
        }
        
        internal static string C68___104254___SubGroup {
            get {
                return ResourceManager.GetString("C68___104254___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104255___MainGroup {
            get {
                return ResourceManager.GetString("C68___104255___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104255___Name {
            get {
                return ResourceManager.GetString("C68___104255___Name", resourceCulture);
            }
        }
        
        internal static string C68___104255___SubGroup {
            get {
                return ResourceManager.GetString("C68___104255___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104256___MainGroup {
            get {
                return ResourceManager.GetString("C68___104256___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104256___Name {
            get {
                return ResourceManager.GetString("C68___104256___Name", resourceCulture);
            }
        }
        
        internal static string C68___104256___SubGroup {
            get {
                return ResourceManager.GetString("C68___104256___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104500___MainGroup {
            get {
                return ResourceManager.GetString("C68___104500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104500___Name {
            get {
                return ResourceManager.GetString("C68___104500___Name", resourceCulture);
            }
        }
        
        internal static string C68___104500___SubGroup {
            get {
                return ResourceManager.GetString("C68___104500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104501___MainGroup {
            get {
                return ResourceManager.GetString("C68___104501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104501___Name {
            get {
                return ResourceManager.GetString("C68___104501___Name", resourceCulture);
            }
        }
        
        internal static string C68___104501___SubGroup {
            get {
                return ResourceManager.GetString("C68___104501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104502___MainGroup {
            get {
                return ResourceManager.GetString("C68___104502___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104502___Name {
            get {
                return ResourceManager.GetString("C68___104502___Name", resourceCulture);
            }
        }
        
        internal static string C68___104502___SubGroup {
            get {
                return ResourceManager.GetString("C68___104502___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104503___MainGroup {
            get {
                return ResourceManager.GetString("C68___104503___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104503___Name {
            get {
                return ResourceManager.GetString("C68___104503___Name", resourceCulture);
            }
        }
        
        internal static string C68___104503___SubGroup {
            get {
                return ResourceManager.GetString("C68___104503___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104504___MainGroup {
            get {
                return ResourceManager.GetString("C68___104504___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104504___Name {
            get {
                return ResourceManager.GetString("C68___104504___Name", resourceCulture);
            }
        }
        
        internal static string C68___104504___SubGroup {
            get {
                return ResourceManager.GetString("C68___104504___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104505___MainGroup {
            get {
                return ResourceManager.GetString("C68___104505___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104505___Name {
            get {
                return ResourceManager.GetString("C68___104505___Name", resourceCulture);
            }
        }
        
        internal static string C68___104505___SubGroup {
            get {
                return ResourceManager.GetString("C68___104505___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104506___MainGroup {
            get {
                return ResourceManager.GetString("C68___104506___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104506___Name {
            get {
                return ResourceManager.GetString("C68___104506___Name", resourceCulture);
            }
        }
        
        internal static string C68___104506___SubGroup {
            get {
                return ResourceManager.GetString("C68___104506___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104507___MainGroup {
            get {
                return ResourceManager.GetString("C68___104507___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104507___Name {
            get {
                return ResourceManager.GetString("C68___104507___Name", resourceCulture);
            }
        }
        
        internal static string C68___104507___SubGroup {
            get {
                return ResourceManager.GetString("C68___104507___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104508___MainGroup {
            get {
                return ResourceManager.GetString("C68___104508___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104508___Name {
            get {
                return ResourceManager.GetString("C68___104508___Name", resourceCulture);
            }
        }
        
        internal static string C68___104508___SubGroup {
            get {
                return ResourceManager.GetString("C68___104508___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104509___MainGroup {
            get {
                return ResourceManager.GetString("C68___104509___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104509___Name {
            get {
                return ResourceManager.GetString("C68___104509___Name", resourceCulture);
            }
        }
        
        internal static string C68___104509___SubGroup {
            get {
                return ResourceManager.GetString("C68___104509___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104531___MainGroup {
            get {
                return ResourceManager.GetString("C68___104531___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104531___Name {
            get {
                return ResourceManager.GetString("C68___104531___Name", resourceCulture);
            }
        }
        
        internal static string C68___104531___SubGroup {
            get {
                return ResourceManager.GetString("C68___104531___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104532___MainGroup {
            get {
                return ResourceManager.GetString("C68___104532___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104532___Name {
            get {
                return ResourceManager.GetString("C68___104532___Name", resourceCulture);
            }
        }
        
        internal static string C68___104532___SubGroup {
            get {
                return ResourceManager.GetString("C68___104532___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104533___MainGroup {
            get {
                return ResourceManager.GetString("C68___104533___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104533___Name {
            get {
                return ResourceManager.GetString("C68___104533___Name", resourceCulture);
            }
        }
        
        internal static string C68___104533___SubGroup {
            get {
                return ResourceManager.GetString("C68___104533___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104534___MainGroup {
            get {
                return ResourceManager.GetString("C68___104534___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104534___Name {
            get {
                return ResourceManager.GetString("C68___104534___Name", resourceCulture);
            }
        }
        
        internal static string C68___104534___SubGroup {
            get {
                return ResourceManager.GetString("C68___104534___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104800___MainGroup {
            get {
                return ResourceManager.GetString("C68___104800___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104800___Name {
            get {
                return ResourceManager.GetString("C68___104800___Name", resourceCulture);
            }
        }
        
        internal static string C68___104800___SubGroup {
            get {
                return ResourceManager.GetString("C68___104800___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104801___MainGroup {
            get {
                return ResourceManager.GetString("C68___104801___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104801___Name {
            get {
                return ResourceManager.GetString("C68___104801___Name", resourceCulture);
            }
        }
        
        internal static string C68___104801___SubGroup {
            get {
                return ResourceManager.GetString("C68___104801___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104802___MainGroup {
            get {
                return ResourceManager.GetString("C68___104802___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104802___Name {
            get {
                return ResourceManager.GetString("C68___104802___Name", resourceCulture);
            }
        }
        
        internal static string C68___104802___SubGroup {
            get {
                return ResourceManager.GetString("C68___104802___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104803___MainGroup {
            get {
                return ResourceManager.GetString("C68___104803___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104803___Name {
            get {
                return ResourceManager.GetString("C68___104803___Name", resourceCulture);
            }
        }
        
        internal static string C68___104803___SubGroup {
            get {
                return ResourceManager.GetString("C68___104803___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104804___MainGroup {
            get {
                return ResourceManager.GetString("C68___104804___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104804___Name {
            get {
                return ResourceManager.GetString("C68___104804___Name", resourceCulture);
            }
        }
        
        internal static string C68___104804___SubGroup {
            get {
                return ResourceManager.GetString("C68___104804___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104805___MainGroup {
            get {
                return ResourceManager.GetString("C68___104805___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104805___Name {
            get {
                return ResourceManager.GetString("C68___104805___Name", resourceCulture);
            }
        }
        
        internal static string C68___104805___SubGroup {
            get {
                return ResourceManager.GetString("C68___104805___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104806___MainGroup {
            get {
                return ResourceManager.GetString("C68___104806___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104806___Name {
            get {
                return ResourceManager.GetString("C68___104806___Name", resourceCulture);
            }
        }
        
        internal static string C68___104806___SubGroup {
            get {
                return ResourceManager.GetString("C68___104806___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104807___MainGroup {
            get {
                return ResourceManager.GetString("C68___104807___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104807___Name {
            get {
                return ResourceManager.GetString("C68___104807___Name", resourceCulture);
            }
        }
        
        internal static string C68___104807___SubGroup {
            get {
                return ResourceManager.GetString("C68___104807___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104808___MainGroup {
            get {
                return ResourceManager.GetString("C68___104808___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104808___Name {
            get {
                return ResourceManager.GetString("C68___104808___Name", resourceCulture);
            }
        }
        
        internal static string C68___104808___SubGroup {
            get {
                return ResourceManager.GetString("C68___104808___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104809___MainGroup {
            get {
                return ResourceManager.GetString("C68___104809___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104809___Name {
            get {
                return ResourceManager.GetString("C68___104809___Name", resourceCulture);
            }
        }
        
        internal static string C68___104809___SubGroup {
            get {
                return ResourceManager.GetString("C68___104809___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104810___MainGroup {
            get {
                return ResourceManager.GetString("C68___104810___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104810___Name {
            get {
                return ResourceManager.GetString("C68___104810___Name", resourceCulture);
            }
        }
        
        internal static string C68___104810___SubGroup {
            get {
                return ResourceManager.GetString("C68___104810___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104900___MainGroup {
            get {
                return ResourceManager.GetString("C68___104900___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104900___Name {
            get {
                return ResourceManager.GetString("C68___104900___Name", resourceCulture);
            }
        }
        
        internal static string C68___104900___SubGroup {
            get {
                return ResourceManager.GetString("C68___104900___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104901___MainGroup {
            get {
                return ResourceManager.GetString("C68___104901___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104901___Name {
            get {
                return ResourceManager.GetString("C68___104901___Name", resourceCulture);
            }
        }
        
        internal static string C68___104901___SubGroup {
            get {
                return ResourceManager.GetString("C68___104901___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104902___MainGroup {
            get {
                return ResourceManager.GetString("C68___104902___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104902___Name {
            get {
                return ResourceManager.GetString("C68___104902___Name", resourceCulture);
            }
        }
        
        internal static string C68___104902___SubGroup {
            get {
                return ResourceManager.GetString("C68___104902___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104903___MainGroup {
            get {
                return ResourceManager.GetString("C68___104903___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104903___Name {
            get {
                return ResourceManager.GetString("C68___104903___Name", resourceCulture);
            }
        }
        
        internal static string C68___104903___SubGroup {
            get {
                return ResourceManager.GetString("C68___104903___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104904___MainGroup {
            get {
                return ResourceManager.GetString("C68___104904___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104904___Name {
            get {
                return ResourceManager.GetString("C68___104904___Name", resourceCulture);
            }
        }
        
        internal static string C68___104904___SubGroup {
            get {
                return ResourceManager.GetString("C68___104904___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104905___MainGroup {
            get {
                return ResourceManager.GetString("C68___104905___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104905___Name {
            get {
                return ResourceManager.GetString("C68___104905___Name", resourceCulture);
            }
        }
        
        internal static string C68___104905___SubGroup {
            get {
                return ResourceManager.GetString("C68___104905___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104906___MainGroup {
            get {
                return ResourceManager.GetString("C68___104906___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104906___Name {
            get {
                return ResourceManager.GetString("C68___104906___Name", resourceCulture);
            }
        }
        
        internal static string C68___104906___SubGroup {
            get {
                return ResourceManager.GetString("C68___104906___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___107500___MainGroup {
            get {
                return ResourceManager.GetString("C68___107500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___107500___Name {
            get {
                return ResourceManager.GetString("C68___107500___Name", resourceCulture);
            }
        }
        
        internal static string C68___107500___SubGroup {
            get {
                return ResourceManager.GetString("C68___107500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___107501_____30___MainGroup {
            get {
                return ResourceManager.GetString("C68___107501_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___107501_____30___Name {
            get {
                return ResourceManager.GetString("C68___107501_____30___Name", resourceCulture);
            }
        }
        
        internal static string C68___107501_____30___SubGroup {
            get {
                return ResourceManager.GetString("C68___107501_____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___107501___MainGroup {
            get {
                return ResourceManager.GetString("C68___107501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___107501___Name {
            get {
                return ResourceManager.GetString("C68___107501___Name", resourceCulture);
            }
        }
        
        internal static string C68___107501___SubGroup {
            get {
                return ResourceManager.GetString("C68___107501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___107510___MainGroup {
            get {
                return ResourceManager.GetString("C68___107510___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___107510___Name {
            get {
                return ResourceManager.GetString("C68___107510___Name", resourceCulture);
            }
        }
        
        internal static string C68___107510___SubGroup {
            get {
                return ResourceManager.GetString("C68___107510___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___107511___MainGroup {
            get {
                return ResourceManager.GetString("C68___107511___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___107511___Name {
            get {
                return ResourceManager.GetString("C68___107511___Name", resourceCulture);
            }
        }
        
        internal static string C68___107511___SubGroup {
            get {
                return ResourceManager.GetString("C68___107511___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___107512___MainGroup {
            get {
                return ResourceManager.GetString("C68___107512___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___107512___Name {
            get {
                return ResourceManager.GetString("C68___107512___Name", resourceCulture);
            }
        }
        
        internal static string C68___107512___SubGroup {
            get {
                return ResourceManager.GetString("C68___107512___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___107513___MainGroup {
            get {
                return ResourceManager.GetString("C68___107513___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___107513___Name {
            get {
                return ResourceManager.GetString("C68___107513___Name", resourceCulture);
            }
        }
        
        internal static string C68___107513___SubGroup {
            get {
                return ResourceManager.GetString("C68___107513___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___107520___MainGroup {
            get {
                return ResourceManager.GetString("C68___107520___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___107520___Name {
            get {
                return ResourceManager.GetString("C68___107520___Name", resourceCulture);
            }
        }
        
        internal static string C68___107520___SubGroup {
            get {
                return ResourceManager.GetString("C68___107520___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___107521___MainGroup {
            get {
                return ResourceManager.GetString("C68___107521___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___107521___Name {
            get {
                return ResourceManager.GetString("C68___107521___Name", resourceCulture);
            }
        }
        
        internal static string C68___107521___SubGroup {
            get {
                return ResourceManager.GetString("C68___107521___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___107522___MainGroup {
            get {
                return ResourceManager.GetString("C68___107522___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___107522___Name {
            get {
                return ResourceManager.GetString("C68___107522___Name", resourceCulture);
            }
        }
        
        internal static string C68___107522___SubGroup {
            get {
                return ResourceManager.GetString("C68___107522___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___107523___MainGroup {
            get {
                return ResourceManager.GetString("C68___107523___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___107523___Name {
            get {
                return ResourceManager.GetString("C68___107523___Name", resourceCulture);
            }
        }
        
        internal static string C68___107523___SubGroup {
            get {
                return ResourceManager.GetString("C68___107523___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___108002____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___108002____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108002____0___Name {
            get {
                return ResourceManager.GetString("C68___108002____0___Name", resourceCulture);
            }
        }
        
        internal static string C68___108002____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___108002____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108002____1___Name {
            get {
                return ResourceManager.GetString("C68___108002____1___Name", resourceCulture);
            }
        }
        
        internal static string C68___108002____2___MainGroup {
            get {
                return ResourceManager.GetString("C68___108002____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108002____2___Name {
            get {
                return ResourceManager.GetString("C68___108002____2___Name", resourceCulture);
            }
        }
        
        internal static string C68___108002____3___MainGroup {
            get {
                return ResourceManager.GetString("C68___108002____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108002____3___Name {
            get {
                return ResourceManager.GetString("C68___108002____3___Name", resourceCulture);
            }
        }
        
        internal static string C68___108002___MainGroup {
            get {
                return ResourceManager.GetString("C68___108002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108002___Name {
            get {
                return ResourceManager.GetString("C68___108002___Name", resourceCulture);
            }
        }
        
        internal static string C68___108003_____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___108003_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108003_____0___Name {
            get {
                return ResourceManager.GetString("C68___108003_____0___Name", resourceCulture);
            }
        }
        
        internal static string C68___108003_____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___108003_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108003_____1___Name {
            get {
                return ResourceManager.GetString("C68___108003_____1___Name", resourceCulture);
            }
        }
        
        internal static string C68___108003_____2___MainGroup {
            get {
                return ResourceManager.GetString("C68___108003_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108003_____2___Name {
            get {
                return ResourceManager.GetString("C68___108003_____2___Name", resourceCulture);
            }
        }
        
        internal static string C68___108003_____3___MainGroup {
            get {
                return ResourceManager.GetString("C68___108003_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108003_____3___Name {
            get {
                return ResourceManager.GetString("C68___108003_____3___Name", resourceCulture);
            }
        }
        
        internal static string C68___108003___MainGroup {
            get {
                return ResourceManager.GetString("C68___108003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108003___Name {
            get {
                return ResourceManager.GetString("C68___108003___Name", resourceCulture);
            }
        }
        
        internal static string C68___108004_____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___108004_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108004_____0___Name {
            get {
                return ResourceManager.GetString("C68___108004_____0___Name", resourceCulture);
            }
        }
        
        internal static string C68___108004_____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___108004_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108004_____1___Name {
            get {
                return ResourceManager.GetString("C68___108004_____1___Name", resourceCulture);
            }
        }
        
        internal static string C68___108004_____2___MainGroup {
            get {
                return ResourceManager.GetString("C68___108004_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108004_____2___Name {
            get {
                return ResourceManager.GetString("C68___108004_____2___Name", resourceCulture);
            }
        }
        
        internal static string C68___108004_____3___MainGroup {
            get {
                return ResourceManager.GetString("C68___108004_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108004_____3___Name {
            get {
                return ResourceManager.GetString("C68___108004_____3___Name", resourceCulture);
            }
        }
    }
}
