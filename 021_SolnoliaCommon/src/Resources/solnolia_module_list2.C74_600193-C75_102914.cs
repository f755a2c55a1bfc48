namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C74___600193___SubGroup {
            get {
                return ResourceManager.GetString("C74___600193___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600194___MainGroup {
            get {
                return ResourceManager.GetString("C74___600194___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600194___Name {
            get {
                return ResourceManager.GetString("C74___600194___Name", resourceCulture);
            }
        }
        
        internal static string C74___600194___SubGroup {
            get {
                return ResourceManager.GetString("C74___600194___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600195___MainGroup {
            get {
                return ResourceManager.GetString("C74___600195___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600195___Name {
            get {
                return ResourceManager.GetString("C74___600195___Name", resourceCulture);
            }
        }
        
        internal static string C74___600195___SubGroup {
            get {
                return ResourceManager.GetString("C74___600195___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600196___MainGroup {
            get {
                return ResourceManager.GetString("C74___600196___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600196___Name {
            get {
                return ResourceManager.GetString("C74___600196___Name", resourceCulture);
            }
        }
        
        internal static string C74___600196___SubGroup {
            get {
                return ResourceManager.GetString("C74___600196___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600197___MainGroup {
            get {
                return ResourceManager.GetString("C74___600197___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600197___Name {
            get {
                return ResourceManager.GetString("C74___600197___Name", resourceCulture);
            }
        }
        
        internal static string C74___600197___SubGroup {
            get {
                return ResourceManager.GetString("C74___600197___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600210___MainGroup {
            get {
                return ResourceManager.GetString("C74___600210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600210___Name {
            get {
                return ResourceManager.GetString("C74___600210___Name", resourceCulture);
            }
        }
        
        internal static string C74___600210___SubGroup {
            get {
                return ResourceManager.GetString("C74___600210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600211___MainGroup {
            get {
                return ResourceManager.GetString("C74___600211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600211___Name {
            get {
                return ResourceManager.GetString("C74___600211___Name", resourceCulture);
            }
        }
        
        internal static string C74___600211___SubGroup {
            get {
                return ResourceManager.GetString("C74___600211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600212___MainGroup {
            get {
                return ResourceManager.GetString("C74___600212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600212___Name {
            get {
                return ResourceManager.GetString("C74___600212___Name", resourceCulture);
            }
        }
        
        internal static string C74___600212___SubGroup {
            get {
                return ResourceManager.GetString("C74___600212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600213___MainGroup {
            get {
                return ResourceManager.GetString("C74___600213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600213___Name {
            get {
                return ResourceManager.GetString("C74___600213___Name", resourceCulture);
            }
        }
        
        internal static string C74___600213___SubGroup {
            get {
                return ResourceManager.GetString("C74___600213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600214___MainGroup {
            get {
                return ResourceManager.GetString("C74___600214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600214___Name {
            get {
                return ResourceManager.GetString("C74___600214___Name", resourceCulture);
            }
        }
        
        internal static string C74___600214___SubGroup {
            get {
                return ResourceManager.GetString("C74___600214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600215___MainGroup {
            get {
                return ResourceManager.GetString("C74___600215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600215___Name {
            get {
                return ResourceManager.GetString("C74___600215___Name", resourceCulture);
            }
        }
        
        internal static string C74___600215___SubGroup {
            get {
                return ResourceManager.GetString("C74___600215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600216___MainGroup {
            get {
                return ResourceManager.GetString("C74___600216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600216___Name {
            get {
                return ResourceManager.GetString("C74___600216___Name", resourceCulture);
            }
        }
        
        internal static string C74___600216___SubGroup {
            get {
                return ResourceManager.GetString("C74___600216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600217___MainGroup {
            get {
                return ResourceManager.GetString("C74___600217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600217___Name {
            get {
                return ResourceManager.GetString("C74___600217___Name", resourceCulture);
            }
        }
        
        internal static string C74___600217___SubGroup {
            get {
                return ResourceManager.GetString("C74___600217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600230___MainGroup {
            get {
                return ResourceManager.GetString("C74___600230___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600230___Name {
            get {
                return ResourceManager.GetString("C74___600230___Name", resourceCulture);
            }
        }
        
        internal static string C74___600230___SubGroup {
            get {
                return ResourceManager.GetString("C74___600230___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600231___MainGroup {
            get {
                return ResourceManager.GetString("C74___600231___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600231___Name {
            get {
                return ResourceManager.GetString("C74___600231___Name", resourceCulture);
            }
        }
        
        internal static string C74___600231___SubGroup {
            get {
                return ResourceManager.GetString("C74___600231___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600232___MainGroup {
            get {
                return ResourceManager.GetString("C74___600232___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600232___Name {
            get {
                return ResourceManager.GetString("C74___600232___Name", resourceCulture);
            }
        }
        
        internal static string C74___600232___SubGroup {
            get {
                return ResourceManager.GetString("C74___600232___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600233___MainGroup {
            get {
                return ResourceManager.GetString("C74___600233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600233___Name {
            get {
                return ResourceManager.GetString("C74___600233___Name", resourceCulture);
            }
        }
        
        internal static string C74___600233___SubGroup {
            get {
                return ResourceManager.GetString("C74___600233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600234___MainGroup {
            get {
                return ResourceManager.GetString("C74___600234___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600234___Name {
            get {
                return ResourceManager.GetString("C74___600234___Name", resourceCulture);
            }
        }
        
        internal static string C74___600234___SubGroup {
            get {
                return ResourceManager.GetString("C74___600234___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600235___MainGroup {
            get {
                return ResourceManager.GetString("C74___600235___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600235___Name {
            get {
                return ResourceManager.GetString("C74___600235___Name", resourceCulture);
            }
        }
        
        internal static string C74___600235___SubGroup {
            get {
                return ResourceManager.GetString("C74___600235___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600236___MainGroup {
            get {
                return ResourceManager.GetString("C74___600236___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600236___Name {
            get {
                return ResourceManager.GetString("C74___600236___Name", resourceCulture);
            }
        }
        
        internal static string C74___600236___SubGroup {
            get {
                return ResourceManager.GetString("C74___600236___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600237___MainGroup {
            get {
                return ResourceManager.GetString("C74___600237___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600237___Name {
            get {
                return ResourceManager.GetString("C74___600237___Name", resourceCulture);
            }
        }
        
        internal static string C74___600237___SubGroup {
            get {
                return ResourceManager.GetString("C74___600237___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600250___MainGroup {
            get {
                return ResourceManager.GetString("C74___600250___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600250___Name {
            get {
                return ResourceManager.GetString("C74___600250___Name", resourceCulture);
            }
        }
        
        internal static string C74___600250___SubGroup {
            get {
                return ResourceManager.GetString("C74___600250___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600251___MainGroup {
            get {
                return ResourceManager.GetString("C74___600251___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600251___Name {
            get {
                return ResourceManager.GetString("C74___600251___Name", resourceCulture);
            }
        }
        
        internal static string C74___600251___SubGroup {
            get {
                return ResourceManager.GetString("C74___600251___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600252___MainGroup {
            get {
                return ResourceManager.GetString("C74___600252___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600252___Name {
            get {
                return ResourceManager.GetString("C74___600252___Name", resourceCulture);
            }
        }
        
        internal static string C74___600252___SubGroup {
            get {
                return ResourceManager.GetString("C74___600252___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600253___MainGroup {
            get {
                return ResourceManager.GetString("C74___600253___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600253___Name {
            get {
                return ResourceManager.GetString("C74___600253___Name", resourceCulture);
            }
        }
        
        internal static string C74___600253___SubGroup {
            get {
                return ResourceManager.GetString("C74___600253___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600254___MainGroup {
            get {
                return ResourceManager.GetString("C74___600254___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600254___Name {
            get {
                return ResourceManager.GetString("C74___600254___Name", resourceCulture);
            }
        }
        
        internal static string C74___600254___SubGroup {
            get {
                return ResourceManager.GetString("C74___600254___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600255___MainGroup {
            get {
                return ResourceManager.GetString("C74___600255___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600255___Name {
            get {
                return ResourceManager.GetString("C74___600255___Name", resourceCulture);
            }
        }
        
        internal static string C74___600255___SubGroup {
            get {
                return ResourceManager.GetString("C74___600255___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600256___MainGroup {
            get {
                return ResourceManager.GetString("C74___600256___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600256___Name {
            get {
                return ResourceManager.GetString("C74___600256___Name", resourceCulture);
            }
        }
        
        internal static string C74___600256___SubGroup {
            get {
                return ResourceManager.GetString("C74___600256___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600257___MainGroup {
            get {
                return ResourceManager.GetString("C74___600257___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600257___Name {
            get {
                return ResourceManager.GetString("C74___600257___Name", resourceCulture);
            }
        }
        
        internal static string C74___600257___SubGroup {
            get {
                return ResourceManager.GetString("C74___600257___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600270___MainGroup {
            get {
                return ResourceManager.GetString("C74___600270___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600270___Name {
            get {
                return ResourceManager.GetString("C74___600270___Name", resourceCulture);
            }
        }
        
        internal static string C74___600270___SubGroup {
            get {
                return ResourceManager.GetString("C74___600270___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600271___MainGroup {
            get {
                return ResourceManager.GetString("C74___600271___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600271___Name {
            get {
                return ResourceManager.GetString("C74___600271___Name", resourceCulture);
            }
        }
        
        internal static string C74___600271___SubGroup {
            get {
                return ResourceManager.GetString("C74___600271___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600272___MainGroup {
            get {
                return ResourceManager.GetString("C74___600272___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600272___Name {
            get {
                return ResourceManager.GetString("C74___600272___Name", resourceCulture);
            }
        }
        
        internal static string C74___600272___SubGroup {
            get {
                return ResourceManager.GetString("C74___600272___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600273___MainGroup {
            get {
                return ResourceManager.GetString("C74___600273___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600273___Name {
            get {
                return ResourceManager.GetString("C74___600273___Name", resourceCulture);
            }
        }
        
        internal static string C74___600273___SubGroup {
            get {
                return ResourceManager.GetString("C74___600273___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600274___MainGroup {
            get {
                return ResourceManager.GetString("C74___600274___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600274___Name {
            get {
                return ResourceManager.GetString("C74___600274___Name", resourceCulture);
            }
        }
        
        internal static string C74___600274___SubGroup {
            get {
                return ResourceManager.GetString("C74___600274___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600275___MainGroup {
            get {
                return ResourceManager.GetString("C74___600275___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600275___Name {
            get {
                return ResourceManager.GetString("C74___600275___Name", resourceCulture);
            }
        }
        
        internal static string C74___600275___SubGroup {
            get {
                return ResourceManager.GetString("C74___600275___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600276___MainGroup {
            get {
                return ResourceManager.GetString("C74___600276___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600276___Name {
            get {
                return ResourceManager.GetString("C74___600276___Name", resourceCulture);
            }
        }
        
        internal static string C74___600276___SubGroup {
            get {
                return ResourceManager.GetString("C74___600276___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600277___MainGroup {
            get {
                return ResourceManager.GetString("C74___600277___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600277___Name {
            get {
                return ResourceManager.GetString("C74___600277___Name", resourceCulture);
            }
        }
        
        internal static string C74___600277___SubGroup {
            get {
                return ResourceManager.GetString("C74___600277___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600290___MainGroup {
            get {
                return ResourceManager.GetString("C74___600290___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600290___Name {
            get {
                return ResourceManager.GetString("C74___600290___Name", resourceCulture);
            }
        }
        
        internal static string C74___600290___SubGroup {
            get {
                return ResourceManager.GetString("C74___600290___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600291___MainGroup {
            get {
                return ResourceManager.GetString("C74___600291___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600291___Name {
            get {
                return ResourceManager.GetString("C74___600291___Name", resourceCulture);
            }
        }
        
        internal static string C74___600291___SubGroup {
            get {
                return ResourceManager.GetString("C74___600291___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600292___MainGroup {
            get {
                return ResourceManager.GetString("C74___600292___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600292___Name {
            get {
                return ResourceManager.GetString("C74___600292___Name", resourceCulture);
            }
        }
        
        internal static string C74___600292___SubGroup {
            get {
                return ResourceManager.GetString("C74___600292___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600293___MainGroup {
            get {
                return ResourceManager.GetString("C74___600293___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600293___Name {
            get {
                return ResourceManager.GetString("C74___600293___Name", resourceCulture);
            }
        }
        
        internal static string C74___600293___SubGroup {
            get {
                return ResourceManager.GetString("C74___600293___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600294___MainGroup {
            get {
                return ResourceManager.GetString("C74___600294___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600294___Name {
            get {
                return ResourceManager.GetString("C74___600294___Name", resourceCulture);
            }
        }
        
        internal static string C74___600294___SubGroup {
            get {
                return ResourceManager.GetString("C74___600294___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600295___MainGroup {
            get {
                return ResourceManager.GetString("C74___600295___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600295___Name {
            get {
                return ResourceManager.GetString("C74___600295___Name", resourceCulture);
            }
        }
        
        internal static string C74___600295___SubGroup {
            get {
                return ResourceManager.GetString("C74___600295___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600296___MainGroup {
            get {
                return ResourceManager.GetString("C74___600296___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600296___Name {
            get {
                return ResourceManager.GetString("C74___600296___Name", resourceCulture);
            }
        }
        
        internal static string C74___600296___SubGroup {
            get {
                return ResourceManager.GetString("C74___600296___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600297___MainGroup {
            get {
                return ResourceManager.GetString("C74___600297___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600297___Name {
            get {
                return ResourceManager.GetString("C74___600297___Name", resourceCulture);
            }
        }
        
        internal static string C74___600297___SubGroup {
            get {
                return ResourceManager.GetString("C74___600297___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600310___MainGroup {
            get {
                return ResourceManager.GetString("C74___600310___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600310___Name {
            get {
                return ResourceManager.GetString("C74___600310___Name", resourceCulture);
            }
        }
        
        internal static string C74___600310___SubGroup {
            get {
                return ResourceManager.GetString("C74___600310___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600311___MainGroup {
            get {
                return ResourceManager.GetString("C74___600311___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600311___Name {
            get {
                return ResourceManager.GetString("C74___600311___Name", resourceCulture);
            }
        }
        
        internal static string C74___600311___SubGroup {
            get {
                return ResourceManager.GetString("C74___600311___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600312___MainGroup {
            get {
                return ResourceManager.GetString("C74___600312___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600312___Name {
            get {
                return ResourceManager.GetString("C74___600312___Name", resourceCulture);
            }
        }
        
        internal static string C74___600312___SubGroup {
            get {
                return ResourceManager.GetString("C74___600312___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600313___MainGroup {
            get {
                return ResourceManager.GetString("C74___600313___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600313___Name {
            get {
                return ResourceManager.GetString("C74___600313___Name", resourceCulture);
            }
        }
        
        internal static string C74___600313___SubGroup {
            get {
                return ResourceManager.GetString("C74___600313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600314___MainGroup {
            get {
                return ResourceManager.GetString("C74___600314___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600314___Name {
            get {
                return ResourceManager.GetString("C74___600314___Name", resourceCulture);
            }
        }
        
        internal static string C74___600314___SubGroup {
            get {
                return ResourceManager.GetString("C74___600314___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600315___MainGroup {
            get {
                return ResourceManager.GetString("C74___600315___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600315___Name {
            get {
                return ResourceManager.GetString("C74___600315___Name", resourceCulture);
            }
        }
        
        internal static string C74___600315___SubGroup {
            get {
                return ResourceManager.GetString("C74___600315___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600316___MainGroup {
            get {
                return ResourceManager.GetString("C74___600316___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600316___Name {
            get {
                return ResourceManager.GetString("C74___600316___Name", resourceCulture);
            }
        }
        
        internal static string C74___600316___SubGroup {
            get {
                return ResourceManager.GetString("C74___600316___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___600317___MainGroup {
            get {
                return ResourceManager.GetString("C74___600317___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___600317___Name {
            get {
                return ResourceManager.GetString("C74___600317___Name", resourceCulture);
            }
        }
        
        internal static string C74___600317___SubGroup {
            get {
                return ResourceManager.GetString("C74___600317___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___100801___Description {
            get {
                return ResourceManager.GetString("C75___100801___Description", resourceCulture);
            }
        }
        
        internal static string C75___100801___MainGroup {
            get {
                return ResourceManager.GetString("C75___100801___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___100801___Name {
            get {
                return ResourceManager.GetString("C75___100801___Name", resourceCulture);
            }
        }
        
        internal static string C75___100801___SubGroup {
            get {
                return ResourceManager.GetString("C75___100801___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___100802___MainGroup {
            get {
                return ResourceManager.GetString("C75___100802___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___100802___Name {
            get {
                return ResourceManager.GetString("C75___100802___Name", resourceCulture);
            }
        }
        
        internal static string C75___100802___SubGroup {
            get {
                return ResourceManager.GetString("C75___100802___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___101100___MainGroup {
            get {
                return ResourceManager.GetString("C75___101100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___101100___Name {
            get {
                return ResourceManager.GetString("C75___101100___Name", resourceCulture);
            }
        }
        
        internal static string C75___101100___SubGroup {
            get {
                return ResourceManager.GetString("C75___101100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___101101___MainGroup {
            get {
                return ResourceManager.GetString("C75___101101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___101101___Name {
            get {
                return ResourceManager.GetString("C75___101101___Name", resourceCulture);
            }
        }
        
        internal static string C75___101101___SubGroup {
            get {
                return ResourceManager.GetString("C75___101101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___101102___MainGroup {
            get {
                return ResourceManager.GetString("C75___101102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___101102___Name {
            get {
                return ResourceManager.GetString("C75___101102___Name", resourceCulture);
            }
        }
        
        internal static string C75___101102___SubGroup {
            get {
                return ResourceManager.GetString("C75___101102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___101200___MainGroup {
            get {
                return ResourceManager.GetString("C75___101200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___101200___Name {
            get {
                return ResourceManager.GetString("C75___101200___Name", resourceCulture);
            }
        }
        
        internal static string C75___101200___SubGroup {
            get {
                return ResourceManager.GetString("C75___101200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___101201___MainGroup {
            get {
                return ResourceManager.GetString("C75___101201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___101201___Name {
            get {
                return ResourceManager.GetString("C75___101201___Name", resourceCulture);
            }
        }
        
        internal static string C75___101201___SubGroup {
            get {
                return ResourceManager.GetString("C75___101201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___101202___MainGroup {
            get {
                return ResourceManager.GetString("C75___101202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___101202___Name {
            get {
                return ResourceManager.GetString("C75___101202___Name", resourceCulture);
            }
        }
        
        internal static string C75___101202___SubGroup {
            get {
                return ResourceManager.GetString("C75___101202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102811___MainGroup {
            get {
                return ResourceManager.GetString("C75___102811___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102811___Name {
            get {
                return ResourceManager.GetString("C75___102811___Name", resourceCulture);
            }
        }
        
        internal static string C75___102811___SubGroup {
            get {
                return ResourceManager.GetString("C75___102811___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102812___MainGroup {
            get {
                return ResourceManager.GetString("C75___102812___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102812___Name {
            get {
                return ResourceManager.GetString("C75___102812___Name", resourceCulture);
            }
        }
        
        internal static string C75___102812___SubGroup {
            get {
                return ResourceManager.GetString("C75___102812___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102813___MainGroup {
            get {
                return ResourceManager.GetString("C75___102813___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102813___Name {
            get {
                return ResourceManager.GetString("C75___102813___Name", resourceCulture);
            }
        }
        
        internal static string C75___102813___SubGroup {
            get {
                return ResourceManager.GetString("C75___102813___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102814___MainGroup {
            get {
                return ResourceManager.GetString("C75___102814___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102814___Name {
            get {
                return ResourceManager.GetString("C75___102814___Name", resourceCulture);
            }
        }
        
        internal static string C75___102814___SubGroup {
            get {
                return ResourceManager.GetString("C75___102814___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102815___MainGroup {
            get {
                return ResourceManager.GetString("C75___102815___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102815___Name {
            get {
                return ResourceManager.GetString("C75___102815___Name", resourceCulture);
            }
        }
        
        internal static string C75___102815___SubGroup {
            get {
                return ResourceManager.GetString("C75___102815___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102816___MainGroup {
            get {
                return ResourceManager.GetString("C75___102816___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102816___Name {
            get {
                return ResourceManager.GetString("C75___102816___Name", resourceCulture);
            }
        }
        
        internal static string C75___102816___SubGroup {
            get {
                return ResourceManager.GetString("C75___102816___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102817___MainGroup {
            get {
                return ResourceManager.GetString("C75___102817___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102817___Name {
            get {
                return ResourceManager.GetString("C75___102817___Name", resourceCulture);
            }
        }
        
        internal static string C75___102817___SubGroup {
            get {
                return ResourceManager.GetString("C75___102817___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102818___MainGroup {
            get {
                return ResourceManager.GetString("C75___102818___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102818___Name {
            get {
                return ResourceManager.GetString("C75___102818___Name", resourceCulture);
            }
        }
        
        internal static string C75___102818___SubGroup {
            get {
                return ResourceManager.GetString("C75___102818___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102819___MainGroup {
            get {
                return ResourceManager.GetString("C75___102819___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102819___Name {
            get {
                return ResourceManager.GetString("C75___102819___Name", resourceCulture);
            }
        }
        
        internal static string C75___102819___SubGroup {
            get {
                return ResourceManager.GetString("C75___102819___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102820___MainGroup {
            get {
                return ResourceManager.GetString("C75___102820___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102820___Name {
            get {
                return ResourceManager.GetString("C75___102820___Name", resourceCulture);
            }
        }
        
        internal static string C75___102820___SubGroup {
            get {
                return ResourceManager.GetString("C75___102820___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102911___MainGroup {
            get {
                return ResourceManager.GetString("C75___102911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102911___Name {
            get {
                return ResourceManager.GetString("C75___102911___Name", resourceCulture);
            }
        }
        
        internal static string C75___102911___SubGroup {
            get {
                return ResourceManager.GetString("C75___102911___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102912___MainGroup {
            get {
                return ResourceManager.GetString("C75___102912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102912___Name {
            get {
                return ResourceManager.GetString("C75___102912___Name", resourceCulture);
            }
        }
        
        internal static string C75___102912___SubGroup {
            get {
                return ResourceManager.GetString("C75___102912___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102913___MainGroup {
            get {
                return ResourceManager.GetString("C75___102913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102913___Name {
            get {
                return ResourceManager.GetString("C75___102913___Name", resourceCulture);
            }
        }
        
        internal static string C75___102913___SubGroup {
            get {
                return ResourceManager.GetString("C75___102913___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___102914___MainGroup {
            get {
                return ResourceManager.GetString("C75___102914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___102914___Name {
            get {
                return ResourceManager.GetString("C75___102914___Name", resourceCulture);
            }
        }
    }
}
