namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C65___600175___MainGroup {
            get {
                return ResourceManager.GetString("C65___600175___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600175___Name {
            get {
                return ResourceManager.GetString("C65___600175___Name", resourceCulture);
            }
        }
        
        internal static string C65___600175___SubGroup {
            get {
                return ResourceManager.GetString("C65___600175___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600176___MainGroup {
            get {
                return ResourceManager.GetString("C65___600176___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600176___Name {
            get {
                return ResourceManager.GetString("C65___600176___Name", resourceCulture);
            }
        }
        
        internal static string C65___600176___SubGroup {
            get {
                return ResourceManager.GetString("C65___600176___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600177___MainGroup {
            get {
                return ResourceManager.GetString("C65___600177___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600177___Name {
            get {
                return ResourceManager.GetString("C65___600177___Name", resourceCulture);
            }
        }
        
        internal static string C65___600177___SubGroup {
            get {
                return ResourceManager.GetString("C65___600177___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600190___MainGroup {
            get {
                return ResourceManager.GetString("C65___600190___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600190___Name {
            get {
                return ResourceManager.GetString("C65___600190___Name", resourceCulture);
            }
        }
        
        internal static string C65___600190___SubGroup {
            get {
                return ResourceManager.GetString("C65___600190___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600191___MainGroup {
            get {
                return ResourceManager.GetString("C65___600191___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600191___Name {
            get {
                return ResourceManager.GetString("C65___600191___Name", resourceCulture);
            }
        }
        
        internal static string C65___600191___SubGroup {
            get {
                return ResourceManager.GetString("C65___600191___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600192___MainGroup {
            get {
                return ResourceManager.GetString("C65___600192___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600192___Name {
            get {
                return ResourceManager.GetString("C65___600192___Name", resourceCulture);
            }
        }
        
        internal static string C65___600192___SubGroup {
            get {
                return ResourceManager.GetString("C65___600192___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600193___MainGroup {
            get {
                return ResourceManager.GetString("C65___600193___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600193___Name {
            get {
                return ResourceManager.GetString("C65___600193___Name", resourceCulture);
            }
        }
        
        internal static string C65___600193___SubGroup {
            get {
                return ResourceManager.GetString("C65___600193___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600194___MainGroup {
            get {
                return ResourceManager.GetString("C65___600194___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600194___Name {
            get {
                return ResourceManager.GetString("C65___600194___Name", resourceCulture);
            }
        }
        
        internal static string C65___600194___SubGroup {
            get {
                return ResourceManager.GetString("C65___600194___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600195___MainGroup {
            get {
                return ResourceManager.GetString("C65___600195___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600195___Name {
            get {
                return ResourceManager.GetString("C65___600195___Name", resourceCulture);
            }
        }
        
        internal static string C65___600195___SubGroup {
            get {
                return ResourceManager.GetString("C65___600195___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600196___MainGroup {
            get {
                return ResourceManager.GetString("C65___600196___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600196___Name {
            get {
                return ResourceManager.GetString("C65___600196___Name", resourceCulture);
            }
        }
        
        internal static string C65___600196___SubGroup {
            get {
                return ResourceManager.GetString("C65___600196___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600197___MainGroup {
            get {
                return ResourceManager.GetString("C65___600197___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600197___Name {
            get {
                return ResourceManager.GetString("C65___600197___Name", resourceCulture);
            }
        }
        
        internal static string C65___600197___SubGroup {
            get {
                return ResourceManager.GetString("C65___600197___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600210___MainGroup {
            get {
                return ResourceManager.GetString("C65___600210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600210___Name {
            get {
                return ResourceManager.GetString("C65___600210___Name", resourceCulture);
            }
        }
        
        internal static string C65___600210___SubGroup {
            get {
                return ResourceManager.GetString("C65___600210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600211___MainGroup {
            get {
                return ResourceManager.GetString("C65___600211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600211___Name {
            get {
                return ResourceManager.GetString("C65___600211___Name", resourceCulture);
            }
        }
        
        internal static string C65___600211___SubGroup {
            get {
                return ResourceManager.GetString("C65___600211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600212___MainGroup {
            get {
                return ResourceManager.GetString("C65___600212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600212___Name {
            get {
                return ResourceManager.GetString("C65___600212___Name", resourceCulture);
            }
        }
        
        internal static string C65___600212___SubGroup {
            get {
                return ResourceManager.GetString("C65___600212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600213___MainGroup {
            get {
                return ResourceManager.GetString("C65___600213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600213___Name {
            get {
                return ResourceManager.GetString("C65___600213___Name", resourceCulture);
            }
        }
        
        internal static string C65___600213___SubGroup {
            get {
                return ResourceManager.GetString("C65___600213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600214___MainGroup {
            get {
                return ResourceManager.GetString("C65___600214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600214___Name {
            get {
                return ResourceManager.GetString("C65___600214___Name", resourceCulture);
            }
        }
        
        internal static string C65___600214___SubGroup {
            get {
                return ResourceManager.GetString("C65___600214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600215___MainGroup {
            get {
                return ResourceManager.GetString("C65___600215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600215___Name {
            get {
                return ResourceManager.GetString("C65___600215___Name", resourceCulture);
            }
        }
        
        internal static string C65___600215___SubGroup {
            get {
                return ResourceManager.GetString("C65___600215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600216___MainGroup {
            get {
                return ResourceManager.GetString("C65___600216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600216___Name {
            get {
                return ResourceManager.GetString("C65___600216___Name", resourceCulture);
            }
        }
        
        internal static string C65___600216___SubGroup {
            get {
                return ResourceManager.GetString("C65___600216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600217___MainGroup {
            get {
                return ResourceManager.GetString("C65___600217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600217___Name {
            get {
                return ResourceManager.GetString("C65___600217___Name", resourceCulture);
            }
        }
        
        internal static string C65___600217___SubGroup {
            get {
                return ResourceManager.GetString("C65___600217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600230___MainGroup {
            get {
                return ResourceManager.GetString("C65___600230___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600230___Name {
            get {
                return ResourceManager.GetString("C65___600230___Name", resourceCulture);
            }
        }
        
        internal static string C65___600230___SubGroup {
            get {
                return ResourceManager.GetString("C65___600230___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600231___MainGroup {
            get {
                return ResourceManager.GetString("C65___600231___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600231___Name {
            get {
                return ResourceManager.GetString("C65___600231___Name", resourceCulture);
            }
        }
        
        internal static string C65___600231___SubGroup {
            get {
                return ResourceManager.GetString("C65___600231___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600232___MainGroup {
            get {
                return ResourceManager.GetString("C65___600232___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600232___Name {
            get {
                return ResourceManager.GetString("C65___600232___Name", resourceCulture);
            }
        }
        
        internal static string C65___600232___SubGroup {
            get {
                return ResourceManager.GetString("C65___600232___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600233___MainGroup {
            get {
                return ResourceManager.GetString("C65___600233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600233___Name {
            get {
                return ResourceManager.GetString("C65___600233___Name", resourceCulture);
            }
        }
        
        internal static string C65___600233___SubGroup {
            get {
                return ResourceManager.GetString("C65___600233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600234___MainGroup {
            get {
                return ResourceManager.GetString("C65___600234___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600234___Name {
            get {
                return ResourceManager.GetString("C65___600234___Name", resourceCulture);
            }
        }
        
        internal static string C65___600234___SubGroup {
            get {
                return ResourceManager.GetString("C65___600234___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600235___MainGroup {
            get {
                return ResourceManager.GetString("C65___600235___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600235___Name {
            get {
                return ResourceManager.GetString("C65___600235___Name", resourceCulture);
            }
        }
        
        internal static string C65___600235___SubGroup {
            get {
                return ResourceManager.GetString("C65___600235___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600236___MainGroup {
            get {
                return ResourceManager.GetString("C65___600236___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600236___Name {
            get {
                return ResourceManager.GetString("C65___600236___Name", resourceCulture);
            }
        }
        
        internal static string C65___600236___SubGroup {
            get {
                return ResourceManager.GetString("C65___600236___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600237___MainGroup {
            get {
                return ResourceManager.GetString("C65___600237___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600237___Name {
            get {
                return ResourceManager.GetString("C65___600237___Name", resourceCulture);
            }
        }
        
        internal static string C65___600237___SubGroup {
            get {
                return ResourceManager.GetString("C65___600237___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600250___MainGroup {
            get {
                return ResourceManager.GetString("C65___600250___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600250___Name {
            get {
                return ResourceManager.GetString("C65___600250___Name", resourceCulture);
            }
        }
        
        internal static string C65___600250___SubGroup {
            get {
                return ResourceManager.GetString("C65___600250___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600251___MainGroup {
            get {
                return ResourceManager.GetString("C65___600251___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600251___Name {
            get {
                return ResourceManager.GetString("C65___600251___Name", resourceCulture);
            }
        }
        
        internal static string C65___600251___SubGroup {
            get {
                return ResourceManager.GetString("C65___600251___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600252___MainGroup {
            get {
                return ResourceManager.GetString("C65___600252___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600252___Name {
            get {
                return ResourceManager.GetString("C65___600252___Name", resourceCulture);
            }
        }
        
        internal static string C65___600252___SubGroup {
            get {
                return ResourceManager.GetString("C65___600252___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600253___MainGroup {
            get {
                return ResourceManager.GetString("C65___600253___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600253___Name {
            get {
                return ResourceManager.GetString("C65___600253___Name", resourceCulture);
            }
        }
        
        internal static string C65___600253___SubGroup {
            get {
                return ResourceManager.GetString("C65___600253___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600254___MainGroup {
            get {
                return ResourceManager.GetString("C65___600254___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600254___Name {
            get {
                return ResourceManager.GetString("C65___600254___Name", resourceCulture);
            }
        }
        
        internal static string C65___600254___SubGroup {
            get {
                return ResourceManager.GetString("C65___600254___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600255___MainGroup {
            get {
                return ResourceManager.GetString("C65___600255___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600255___Name {
            get {
                return ResourceManager.GetString("C65___600255___Name", resourceCulture);
            }
        }
        
        internal static string C65___600255___SubGroup {
            get {
                return ResourceManager.GetString("C65___600255___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600256___MainGroup {
            get {
                return ResourceManager.GetString("C65___600256___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600256___Name {
            get {
                return ResourceManager.GetString("C65___600256___Name", resourceCulture);
            }
        }
        
        internal static string C65___600256___SubGroup {
            get {
                return ResourceManager.GetString("C65___600256___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600257___MainGroup {
            get {
                return ResourceManager.GetString("C65___600257___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600257___Name {
            get {
                return ResourceManager.GetString("C65___600257___Name", resourceCulture);
            }
        }
        
        internal static string C65___600257___SubGroup {
            get {
                return ResourceManager.GetString("C65___600257___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600270___MainGroup {
            get {
                return ResourceManager.GetString("C65___600270___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600270___Name {
            get {
                return ResourceManager.GetString("C65___600270___Name", resourceCulture);
            }
        }
        
        internal static string C65___600270___SubGroup {
            get {
                return ResourceManager.GetString("C65___600270___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600271___MainGroup {
            get {
                return ResourceManager.GetString("C65___600271___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600271___Name {
            get {
                return ResourceManager.GetString("C65___600271___Name", resourceCulture);
            }
        }
        
        internal static string C65___600271___SubGroup {
            get {
                return ResourceManager.GetString("C65___600271___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600272___MainGroup {
            get {
                return ResourceManager.GetString("C65___600272___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600272___Name {
            get {
                return ResourceManager.GetString("C65___600272___Name", resourceCulture);
            }
        }
        
        internal static string C65___600272___SubGroup {
            get {
                return ResourceManager.GetString("C65___600272___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600273___MainGroup {
            get {
                return ResourceManager.GetString("C65___600273___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600273___Name {
            get {
                return ResourceManager.GetString("C65___600273___Name", resourceCulture);
            }
        }
        
        internal static string C65___600273___SubGroup {
            get {
                return ResourceManager.GetString("C65___600273___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600274___MainGroup {
            get {
                return ResourceManager.GetString("C65___600274___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600274___Name {
            get {
                return ResourceManager.GetString("C65___600274___Name", resourceCulture);
            }
        }
        
        internal static string C65___600274___SubGroup {
            get {
                return ResourceManager.GetString("C65___600274___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600275___MainGroup {
            get {
                return ResourceManager.GetString("C65___600275___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600275___Name {
            get {
                return ResourceManager.GetString("C65___600275___Name", resourceCulture);
            }
        }
        
        internal static string C65___600275___SubGroup {
            get {
                return ResourceManager.GetString("C65___600275___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600276___MainGroup {
            get {
                return ResourceManager.GetString("C65___600276___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600276___Name {
            get {
                return ResourceManager.GetString("C65___600276___Name", resourceCulture);
            }
        }
        
        internal static string C65___600276___SubGroup {
            get {
                return ResourceManager.GetString("C65___600276___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600277___MainGroup {
            get {
                return ResourceManager.GetString("C65___600277___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600277___Name {
            get {
                return ResourceManager.GetString("C65___600277___Name", resourceCulture);
            }
        }
        
        internal static string C65___600277___SubGroup {
            get {
                return ResourceManager.GetString("C65___600277___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600290___MainGroup {
            get {
                return ResourceManager.GetString("C65___600290___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600290___Name {
            get {
                return ResourceManager.GetString("C65___600290___Name", resourceCulture);
            }
        }
        
        internal static string C65___600290___SubGroup {
            get {
                return ResourceManager.GetString("C65___600290___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600291___MainGroup {
            get {
                return ResourceManager.GetString("C65___600291___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600291___Name {
            get {
                return ResourceManager.GetString("C65___600291___Name", resourceCulture);
            }
        }
        
        internal static string C65___600291___SubGroup {
            get {
                return ResourceManager.GetString("C65___600291___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600292___MainGroup {
            get {
                return ResourceManager.GetString("C65___600292___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600292___Name {
            get {
                return ResourceManager.GetString("C65___600292___Name", resourceCulture);
            }
        }
        
        internal static string C65___600292___SubGroup {
            get {
                return ResourceManager.GetString("C65___600292___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600293___MainGroup {
            get {
                return ResourceManager.GetString("C65___600293___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600293___Name {
            get {
                return ResourceManager.GetString("C65___600293___Name", resourceCulture);
            }
        }
        
        internal static string C65___600293___SubGroup {
            get {
                return ResourceManager.GetString("C65___600293___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600294___MainGroup {
            get {
                return ResourceManager.GetString("C65___600294___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600294___Name {
            get {
                return ResourceManager.GetString("C65___600294___Name", resourceCulture);
            }
        }
        
        internal static string C65___600294___SubGroup {
            get {
                return ResourceManager.GetString("C65___600294___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600295___MainGroup {
            get {
                return ResourceManager.GetString("C65___600295___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600295___Name {
            get {
                return ResourceManager.GetString("C65___600295___Name", resourceCulture);
            }
        }
        
        internal static string C65___600295___SubGroup {
            get {
                return ResourceManager.GetString("C65___600295___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600296___MainGroup {
            get {
                return ResourceManager.GetString("C65___600296___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600296___Name {
            get {
                return ResourceManager.GetString("C65___600296___Name", resourceCulture);
            }
        }
        
        internal static string C65___600296___SubGroup {
            get {
                return ResourceManager.GetString("C65___600296___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600297___MainGroup {
            get {
                return ResourceManager.GetString("C65___600297___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600297___Name {
            get {
                return ResourceManager.GetString("C65___600297___Name", resourceCulture);
            }
        }
        
        internal static string C65___600297___SubGroup {
            get {
                return ResourceManager.GetString("C65___600297___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600310___MainGroup {
            get {
                return ResourceManager.GetString("C65___600310___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600310___Name {
            get {
                return ResourceManager.GetString("C65___600310___Name", resourceCulture);
            }
        }
        
        internal static string C65___600310___SubGroup {
            get {
                return ResourceManager.GetString("C65___600310___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600311___MainGroup {
            get {
                return ResourceManager.GetString("C65___600311___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600311___Name {
            get {
                return ResourceManager.GetString("C65___600311___Name", resourceCulture);
            }
        }
        
        internal static string C65___600311___SubGroup {
            get {
                return ResourceManager.GetString("C65___600311___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600312___MainGroup {
            get {
                return ResourceManager.GetString("C65___600312___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600312___Name {
            get {
                return ResourceManager.GetString("C65___600312___Name", resourceCulture);
            }
        }
        
        internal static string C65___600312___SubGroup {
            get {
                return ResourceManager.GetString("C65___600312___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600313___MainGroup {
            get {
                return ResourceManager.GetString("C65___600313___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600313___Name {
            get {
                return ResourceManager.GetString("C65___600313___Name", resourceCulture);
            }
        }
        
        internal static string C65___600313___SubGroup {
            get {
                return ResourceManager.GetString("C65___600313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600314___MainGroup {
            get {
                return ResourceManager.GetString("C65___600314___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600314___Name {
            get {
                return ResourceManager.GetString("C65___600314___Name", resourceCulture);
            }
        }
        
        internal static string C65___600314___SubGroup {
            get {
                return ResourceManager.GetString("C65___600314___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600315___MainGroup {
            get {
                return ResourceManager.GetString("C65___600315___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600315___Name {
            get {
                return ResourceManager.GetString("C65___600315___Name", resourceCulture);
            }
        }
        
        internal static string C65___600315___SubGroup {
            get {
                return ResourceManager.GetString("C65___600315___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600316___MainGroup {
            get {
                return ResourceManager.GetString("C65___600316___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600316___Name {
            get {
                return ResourceManager.GetString("C65___600316___Name", resourceCulture);
            }
        }
        
        internal static string C65___600316___SubGroup {
            get {
                return ResourceManager.GetString("C65___600316___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___600317___MainGroup {
            get {
                return ResourceManager.GetString("C65___600317___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___600317___Name {
            get {
                return ResourceManager.GetString("C65___600317___Name", resourceCulture);
            }
        }
        
        internal static string C65___600317___SubGroup {
            get {
                return ResourceManager.GetString("C65___600317___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100000000____15___MainGroup {
            get {
                return ResourceManager.GetString("C66___100000000____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100000000____15___Name {
            get {
                return ResourceManager.GetString("C66___100000000____15___Name", resourceCulture);
            }
        }
        
        internal static string C66___100000000___MainGroup {
            get {
                return ResourceManager.GetString("C66___100000000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100000000___Name {
            get {
                return ResourceManager.GetString("C66___100000000___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002000___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002000___Name {
            get {
                return ResourceManager.GetString("C66___100002000___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002008____16___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002008____16___Name {
            get {
                return ResourceManager.GetString("C66___100002008____16___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002008____3___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002008____3___Name {
            get {
                return ResourceManager.GetString("C66___100002008____3___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002008___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002008___Name {
            get {
                return ResourceManager.GetString("C66___100002008___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002011___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002011___Name {
            get {
                return ResourceManager.GetString("C66___100002011___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002013___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002013___Name {
            get {
                return ResourceManager.GetString("C66___100002013___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002015___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002015___Name {
            get {
                return ResourceManager.GetString("C66___100002015___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002016___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002016___Name {
            get {
                return ResourceManager.GetString("C66___100002016___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002023______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002023_____-1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002023______1___Name {
            get {
                return ResourceManager.GetString("C66___100002023_____-1___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002023___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002023___Name {
            get {
                return ResourceManager.GetString("C66___100002023___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002034___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002034___Name {
            get {
                return ResourceManager.GetString("C66___100002034___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002111___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002111___Name {
            get {
                return ResourceManager.GetString("C66___100002111___Name", resourceCulture);
            }
        }
        
        internal static string C66___100002764___MainGroup {
            get {
                return ResourceManager.GetString("C66___100002764___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100002764___Name {
            get {
                return ResourceManager.GetString("C66___100002764___Name", resourceCulture);
            }
        }
        
        internal static string C66___100500___Description {
            get {
                return ResourceManager.GetString("C66___100500___Description", resourceCulture);
            }
        }
        
        internal static string C66___100500___MainGroup {
            get {
                return ResourceManager.GetString("C66___100500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100500___Name {
            get {
                return ResourceManager.GetString("C66___100500___Name", resourceCulture);
            }
        }
        
        internal static string C66___100500___SubGroup {
            get {
                return ResourceManager.GetString("C66___100500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100501___Description {
            get {
                return ResourceManager.GetString("C66___100501___Description", resourceCulture);
            }
        }
        
        internal static string C66___100501___MainGroup {
            get {
                return ResourceManager.GetString("C66___100501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100501___Name {
            get {
                return ResourceManager.GetString("C66___100501___Name", resourceCulture);
            }
        }
        
        internal static string C66___100501___SubGroup {
            get {
                return ResourceManager.GetString("C66___100501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100600___MainGroup {
            get {
                return ResourceManager.GetString("C66___100600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100600___Name {
            get {
                return ResourceManager.GetString("C66___100600___Name", resourceCulture);
            }
        }
        
        internal static string C66___100600___SubGroup {
            get {
                return ResourceManager.GetString("C66___100600___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___100601___MainGroup {
            get {
                return ResourceManager.GetString("C66___100601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___100601___Name {
            get {
                return ResourceManager.GetString("C66___100601___Name", resourceCulture);
            }
        }
        
        internal static string C66___100601___SubGroup {
            get {
                return ResourceManager.GetString("C66___100601___SubGroup", resourceCulture);
            }
        }
    }
}
