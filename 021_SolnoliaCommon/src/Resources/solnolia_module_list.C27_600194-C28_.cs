namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C27___600194___MainGroup {
            get {
                return ResourceManager.GetString("C27___600194___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600194___Name {
            get {
                return ResourceManager.GetString("C27___600194___Name", resourceCulture);
            }
        }
        
        internal static string C27___600194___SubGroup {
            get {
                return ResourceManager.GetString("C27___600194___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600195___MainGroup {
            get {
                return ResourceManager.GetString("C27___600195___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600195___Name {
            get {
                return ResourceManager.GetString("C27___600195___Name", resourceCulture);
            }
        }
        
        internal static string C27___600195___SubGroup {
            get {
                return ResourceManager.GetString("C27___600195___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600196___MainGroup {
            get {
                return ResourceManager.GetString("C27___600196___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600196___Name {
            get {
                return ResourceManager.GetString("C27___600196___Name", resourceCulture);
            }
        }
        
        internal static string C27___600196___SubGroup {
            get {
                return ResourceManager.GetString("C27___600196___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600197___MainGroup {
            get {
                return ResourceManager.GetString("C27___600197___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600197___Name {
            get {
                return ResourceManager.GetString("C27___600197___Name", resourceCulture);
            }
        }
        
        internal static string C27___600197___SubGroup {
            get {
                return ResourceManager.GetString("C27___600197___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600210___MainGroup {
            get {
                return ResourceManager.GetString("C27___600210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600210___Name {
            get {
                return ResourceManager.GetString("C27___600210___Name", resourceCulture);
            }
        }
        
        internal static string C27___600210___SubGroup {
            get {
                return ResourceManager.GetString("C27___600210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600211___MainGroup {
            get {
                return ResourceManager.GetString("C27___600211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600211___Name {
            get {
                return ResourceManager.GetString("C27___600211___Name", resourceCulture);
            }
        }
        
        internal static string C27___600211___SubGroup {
            get {
                return ResourceManager.GetString("C27___600211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600212___MainGroup {
            get {
                return ResourceManager.GetString("C27___600212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600212___Name {
            get {
                return ResourceManager.GetString("C27___600212___Name", resourceCulture);
            }
        }
        
        internal static string C27___600212___SubGroup {
            get {
                return ResourceManager.GetString("C27___600212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600213___MainGroup {
            get {
                return ResourceManager.GetString("C27___600213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600213___Name {
            get {
                return ResourceManager.GetString("C27___600213___Name", resourceCulture);
            }
        }
        
        internal static string C27___600213___SubGroup {
            get {
                return ResourceManager.GetString("C27___600213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600214___MainGroup {
            get {
                return ResourceManager.GetString("C27___600214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600214___Name {
            get {
                return ResourceManager.GetString("C27___600214___Name", resourceCulture);
            }
        }
        
        internal static string C27___600214___SubGroup {
            get {
                return ResourceManager.GetString("C27___600214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600215___MainGroup {
            get {
                return ResourceManager.GetString("C27___600215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600215___Name {
            get {
                return ResourceManager.GetString("C27___600215___Name", resourceCulture);
            }
        }
        
        internal static string C27___600215___SubGroup {
            get {
                return ResourceManager.GetString("C27___600215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600216___MainGroup {
            get {
                return ResourceManager.GetString("C27___600216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600216___Name {
            get {
                return ResourceManager.GetString("C27___600216___Name", resourceCulture);
            }
        }
        
        internal static string C27___600216___SubGroup {
            get {
                return ResourceManager.GetString("C27___600216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600217___MainGroup {
            get {
                return ResourceManager.GetString("C27___600217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600217___Name {
            get {
                return ResourceManager.GetString("C27___600217___Name", resourceCulture);
            }
        }
        
        internal static string C27___600217___SubGroup {
            get {
                return ResourceManager.GetString("C27___600217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600230___MainGroup {
            get {
                return ResourceManager.GetString("C27___600230___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600230___Name {
            get {
                return ResourceManager.GetString("C27___600230___Name", resourceCulture);
            }
        }
        
        internal static string C27___600230___SubGroup {
            get {
                return ResourceManager.GetString("C27___600230___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600231___MainGroup {
            get {
                return ResourceManager.GetString("C27___600231___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600231___Name {
            get {
                return ResourceManager.GetString("C27___600231___Name", resourceCulture);
            }
        }
        
        internal static string C27___600231___SubGroup {
            get {
                return ResourceManager.GetString("C27___600231___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600232___MainGroup {
            get {
                return ResourceManager.GetString("C27___600232___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600232___Name {
            get {
                return ResourceManager.GetString("C27___600232___Name", resourceCulture);
            }
        }
        
        internal static string C27___600232___SubGroup {
            get {
                return ResourceManager.GetString("C27___600232___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600233___MainGroup {
            get {
                return ResourceManager.GetString("C27___600233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600233___Name {
            get {
                return ResourceManager.GetString("C27___600233___Name", resourceCulture);
            }
        }
        
        internal static string C27___600233___SubGroup {
            get {
                return ResourceManager.GetString("C27___600233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600234___MainGroup {
            get {
                return ResourceManager.GetString("C27___600234___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600234___Name {
            get {
                return ResourceManager.GetString("C27___600234___Name", resourceCulture);
            }
        }
        
        internal static string C27___600234___SubGroup {
            get {
                return ResourceManager.GetString("C27___600234___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600235___MainGroup {
            get {
                return ResourceManager.GetString("C27___600235___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600235___Name {
            get {
                return ResourceManager.GetString("C27___600235___Name", resourceCulture);
            }
        }
        
        internal static string C27___600235___SubGroup {
            get {
                return ResourceManager.GetString("C27___600235___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600236___MainGroup {
            get {
                return ResourceManager.GetString("C27___600236___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600236___Name {
            get {
                return ResourceManager.GetString("C27___600236___Name", resourceCulture);
            }
        }
        
        internal static string C27___600236___SubGroup {
            get {
                return ResourceManager.GetString("C27___600236___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600237___MainGroup {
            get {
                return ResourceManager.GetString("C27___600237___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600237___Name {
            get {
                return ResourceManager.GetString("C27___600237___Name", resourceCulture);
            }
        }
        
        internal static string C27___600237___SubGroup {
            get {
                return ResourceManager.GetString("C27___600237___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600250___MainGroup {
            get {
                return ResourceManager.GetString("C27___600250___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600250___Name {
            get {
                return ResourceManager.GetString("C27___600250___Name", resourceCulture);
            }
        }
        
        internal static string C27___600250___SubGroup {
            get {
                return ResourceManager.GetString("C27___600250___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600251___MainGroup {
            get {
                return ResourceManager.GetString("C27___600251___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600251___Name {
            get {
                return ResourceManager.GetString("C27___600251___Name", resourceCulture);
            }
        }
        
        internal static string C27___600251___SubGroup {
            get {
                return ResourceManager.GetString("C27___600251___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600252___MainGroup {
            get {
                return ResourceManager.GetString("C27___600252___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600252___Name {
            get {
                return ResourceManager.GetString("C27___600252___Name", resourceCulture);
            }
        }
        
        internal static string C27___600252___SubGroup {
            get {
                return ResourceManager.GetString("C27___600252___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600253___MainGroup {
            get {
                return ResourceManager.GetString("C27___600253___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600253___Name {
            get {
                return ResourceManager.GetString("C27___600253___Name", resourceCulture);
            }
        }
        
        internal static string C27___600253___SubGroup {
            get {
                return ResourceManager.GetString("C27___600253___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600254___MainGroup {
            get {
                return ResourceManager.GetString("C27___600254___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600254___Name {
            get {
                return ResourceManager.GetString("C27___600254___Name", resourceCulture);
            }
        }
        
        internal static string C27___600254___SubGroup {
            get {
                return ResourceManager.GetString("C27___600254___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600255___MainGroup {
            get {
                return ResourceManager.GetString("C27___600255___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600255___Name {
            get {
                return ResourceManager.GetString("C27___600255___Name", resourceCulture);
            }
        }
        
        internal static string C27___600255___SubGroup {
            get {
                return ResourceManager.GetString("C27___600255___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600256___MainGroup {
            get {
                return ResourceManager.GetString("C27___600256___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600256___Name {
            get {
                return ResourceManager.GetString("C27___600256___Name", resourceCulture);
            }
        }
        
        internal static string C27___600256___SubGroup {
            get {
                return ResourceManager.GetString("C27___600256___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600257___MainGroup {
            get {
                return ResourceManager.GetString("C27___600257___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600257___Name {
            get {
                return ResourceManager.GetString("C27___600257___Name", resourceCulture);
            }
        }
        
        internal static string C27___600257___SubGroup {
            get {
                return ResourceManager.GetString("C27___600257___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600270___MainGroup {
            get {
                return ResourceManager.GetString("C27___600270___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600270___Name {
            get {
                return ResourceManager.GetString("C27___600270___Name", resourceCulture);
            }
        }
        
        internal static string C27___600270___SubGroup {
            get {
                return ResourceManager.GetString("C27___600270___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600271___MainGroup {
            get {
                return ResourceManager.GetString("C27___600271___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600271___Name {
            get {
                return ResourceManager.GetString("C27___600271___Name", resourceCulture);
            }
        }
        
        internal static string C27___600271___SubGroup {
            get {
                return ResourceManager.GetString("C27___600271___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600272___MainGroup {
            get {
                return ResourceManager.GetString("C27___600272___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600272___Name {
            get {
                return ResourceManager.GetString("C27___600272___Name", resourceCulture);
            }
        }
        
        internal static string C27___600272___SubGroup {
            get {
                return ResourceManager.GetString("C27___600272___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600273___MainGroup {
            get {
                return ResourceManager.GetString("C27___600273___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600273___Name {
            get {
                return ResourceManager.GetString("C27___600273___Name", resourceCulture);
            }
        }
        
        internal static string C27___600273___SubGroup {
            get {
                return ResourceManager.GetString("C27___600273___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600274___MainGroup {
            get {
                return ResourceManager.GetString("C27___600274___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600274___Name {
            get {
                return ResourceManager.GetString("C27___600274___Name", resourceCulture);
            }
        }
        
        internal static string C27___600274___SubGroup {
            get {
                return ResourceManager.GetString("C27___600274___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600275___MainGroup {
            get {
                return ResourceManager.GetString("C27___600275___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600275___Name {
            get {
                return ResourceManager.GetString("C27___600275___Name", resourceCulture);
            }
        }
        
        internal static string C27___600275___SubGroup {
            get {
                return ResourceManager.GetString("C27___600275___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600276___MainGroup {
            get {
                return ResourceManager.GetString("C27___600276___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600276___Name {
            get {
                return ResourceManager.GetString("C27___600276___Name", resourceCulture);
            }
        }
        
        internal static string C27___600276___SubGroup {
            get {
                return ResourceManager.GetString("C27___600276___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600277___MainGroup {
            get {
                return ResourceManager.GetString("C27___600277___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600277___Name {
            get {
                return ResourceManager.GetString("C27___600277___Name", resourceCulture);
            }
        }
        
        internal static string C27___600277___SubGroup {
            get {
                return ResourceManager.GetString("C27___600277___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600290___MainGroup {
            get {
                return ResourceManager.GetString("C27___600290___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600290___Name {
            get {
                return ResourceManager.GetString("C27___600290___Name", resourceCulture);
            }
        }
        
        internal static string C27___600290___SubGroup {
            get {
                return ResourceManager.GetString("C27___600290___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600291___MainGroup {
            get {
                return ResourceManager.GetString("C27___600291___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600291___Name {
            get {
                return ResourceManager.GetString("C27___600291___Name", resourceCulture);
            }
        }
        
        internal static string C27___600291___SubGroup {
            get {
                return ResourceManager.GetString("C27___600291___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600292___MainGroup {
            get {
                return ResourceManager.GetString("C27___600292___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600292___Name {
            get {
                return ResourceManager.GetString("C27___600292___Name", resourceCulture);
            }
        }
        
        internal static string C27___600292___SubGroup {
            get {
                return ResourceManager.GetString("C27___600292___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600293___MainGroup {
            get {
                return ResourceManager.GetString("C27___600293___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600293___Name {
            get {
                return ResourceManager.GetString("C27___600293___Name", resourceCulture);
            }
        }
        
        internal static string C27___600293___SubGroup {
            get {
                return ResourceManager.GetString("C27___600293___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600294___MainGroup {
            get {
                return ResourceManager.GetString("C27___600294___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600294___Name {
            get {
                return ResourceManager.GetString("C27___600294___Name", resourceCulture);
            }
        }
        
        internal static string C27___600294___SubGroup {
            get {
                return ResourceManager.GetString("C27___600294___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600295___MainGroup {
            get {
                return ResourceManager.GetString("C27___600295___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600295___Name {
            get {
                return ResourceManager.GetString("C27___600295___Name", resourceCulture);
            }
        }
        
        internal static string C27___600295___SubGroup {
            get {
                return ResourceManager.GetString("C27___600295___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600296___MainGroup {
            get {
                return ResourceManager.GetString("C27___600296___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600296___Name {
            get {
                return ResourceManager.GetString("C27___600296___Name", resourceCulture);
            }
        }
        
        internal static string C27___600296___SubGroup {
            get {
                return ResourceManager.GetString("C27___600296___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600297___MainGroup {
            get {
                return ResourceManager.GetString("C27___600297___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600297___Name {
            get {
                return ResourceManager.GetString("C27___600297___Name", resourceCulture);
            }
        }
        
        internal static string C27___600297___SubGroup {
            get {
                return ResourceManager.GetString("C27___600297___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600310___MainGroup {
            get {
                return ResourceManager.GetString("C27___600310___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600310___Name {
            get {
                return ResourceManager.GetString("C27___600310___Name", resourceCulture);
            }
        }
        
        internal static string C27___600310___SubGroup {
            get {
                return ResourceManager.GetString("C27___600310___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600311___MainGroup {
            get {
                return ResourceManager.GetString("C27___600311___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600311___Name {
            get {
                return ResourceManager.GetString("C27___600311___Name", resourceCulture);
            }
        }
        
        internal static string C27___600311___SubGroup {
            get {
                return ResourceManager.GetString("C27___600311___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600312___MainGroup {
            get {
                return ResourceManager.GetString("C27___600312___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600312___Name {
            get {
                return ResourceManager.GetString("C27___600312___Name", resourceCulture);
            }
        }
        
        internal static string C27___600312___SubGroup {
            get {
                return ResourceManager.GetString("C27___600312___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600313___MainGroup {
            get {
                return ResourceManager.GetString("C27___600313___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600313___Name {
            get {
                return ResourceManager.GetString("C27___600313___Name", resourceCulture);
            }
        }
        
        internal static string C27___600313___SubGroup {
            get {
                return ResourceManager.GetString("C27___600313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600314___MainGroup {
            get {
                return ResourceManager.GetString("C27___600314___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600314___Name {
            get {
                return ResourceManager.GetString("C27___600314___Name", resourceCulture);
            }
        }
        
        internal static string C27___600314___SubGroup {
            get {
                return ResourceManager.GetString("C27___600314___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600315___MainGroup {
            get {
                return ResourceManager.GetString("C27___600315___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600315___Name {
            get {
                return ResourceManager.GetString("C27___600315___Name", resourceCulture);
            }
        }
        
        internal static string C27___600315___SubGroup {
            get {
                return ResourceManager.GetString("C27___600315___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600316___MainGroup {
            get {
                return ResourceManager.GetString("C27___600316___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600316___Name {
            get {
                return ResourceManager.GetString("C27___600316___Name", resourceCulture);
            }
        }
        
        internal static string C27___600316___SubGroup {
            get {
                return ResourceManager.GetString("C27___600316___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___600317___MainGroup {
            get {
                return ResourceManager.GetString("C27___600317___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___600317___Name {
            get {
                return ResourceManager.GetString("C27___600317___Name", resourceCulture);
            }
        }
        
        internal static string C27___600317___SubGroup {
            get {
                return ResourceManager.GetString("C27___600317___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________1___MainGroup {
            get {
                return ResourceManager.GetString("C28_________1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________1___Name {
            get {
                return ResourceManager.GetString("C28_________1___Name", resourceCulture);
            }
        }
        
        internal static string C28_________1___SubGroup {
            get {
                return ResourceManager.GetString("C28_________1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________10___MainGroup {
            get {
                return ResourceManager.GetString("C28_________10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________10___Name {
            get {
                return ResourceManager.GetString("C28_________10___Name", resourceCulture);
            }
        }
        
        internal static string C28_________10___SubGroup {
            get {
                return ResourceManager.GetString("C28_________10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________11___MainGroup {
            get {
                return ResourceManager.GetString("C28_________11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________11___Name {
            get {
                return ResourceManager.GetString("C28_________11___Name", resourceCulture);
            }
        }
        
        internal static string C28_________11___SubGroup {
            get {
                return ResourceManager.GetString("C28_________11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________12___MainGroup {
            get {
                return ResourceManager.GetString("C28_________12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________12___Name {
            get {
                return ResourceManager.GetString("C28_________12___Name", resourceCulture);
            }
        }
        
        internal static string C28_________12___SubGroup {
            get {
                return ResourceManager.GetString("C28_________12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________13___MainGroup {
            get {
                return ResourceManager.GetString("C28_________13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________13___Name {
            get {
                return ResourceManager.GetString("C28_________13___Name", resourceCulture);
            }
        }
        
        internal static string C28_________13___SubGroup {
            get {
                return ResourceManager.GetString("C28_________13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________14___MainGroup {
            get {
                return ResourceManager.GetString("C28_________14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________14___Name {
            get {
                return ResourceManager.GetString("C28_________14___Name", resourceCulture);
            }
        }
        
        internal static string C28_________14___SubGroup {
            get {
                return ResourceManager.GetString("C28_________14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________15___MainGroup {
            get {
                return ResourceManager.GetString("C28_________15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________15___Name {
            get {
                return ResourceManager.GetString("C28_________15___Name", resourceCulture);
            }
        }
        
        internal static string C28_________15___SubGroup {
            get {
                return ResourceManager.GetString("C28_________15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________16___MainGroup {
            get {
                return ResourceManager.GetString("C28_________16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________16___Name {
            get {
                return ResourceManager.GetString("C28_________16___Name", resourceCulture);
            }
        }
        
        internal static string C28_________16___SubGroup {
            get {
                return ResourceManager.GetString("C28_________16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________17___MainGroup {
            get {
                return ResourceManager.GetString("C28_________17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________17___Name {
            get {
                return ResourceManager.GetString("C28_________17___Name", resourceCulture);
            }
        }
        
        internal static string C28_________17___SubGroup {
            get {
                return ResourceManager.GetString("C28_________17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________18___MainGroup {
            get {
                return ResourceManager.GetString("C28_________18___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________18___Name {
            get {
                return ResourceManager.GetString("C28_________18___Name", resourceCulture);
            }
        }
        
        internal static string C28_________18___SubGroup {
            get {
                return ResourceManager.GetString("C28_________18___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________19___MainGroup {
            get {
                return ResourceManager.GetString("C28_________19___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________19___Name {
            get {
                return ResourceManager.GetString("C28_________19___Name", resourceCulture);
            }
        }
        
        internal static string C28_________19___SubGroup {
            get {
                return ResourceManager.GetString("C28_________19___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________2___MainGroup {
            get {
                return ResourceManager.GetString("C28_________2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________2___Name {
            get {
                return ResourceManager.GetString("C28_________2___Name", resourceCulture);
            }
        }
        
        internal static string C28_________2___SubGroup {
            get {
                return ResourceManager.GetString("C28_________2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________20___MainGroup {
            get {
                return ResourceManager.GetString("C28_________20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________20___Name {
            get {
                return ResourceManager.GetString("C28_________20___Name", resourceCulture);
            }
        }
        
        internal static string C28_________20___SubGroup {
            get {
                return ResourceManager.GetString("C28_________20___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________21___MainGroup {
            get {
                return ResourceManager.GetString("C28_________21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________21___Name {
            get {
                return ResourceManager.GetString("C28_________21___Name", resourceCulture);
            }
        }
        
        internal static string C28_________21___SubGroup {
            get {
                return ResourceManager.GetString("C28_________21___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________22___MainGroup {
            get {
                return ResourceManager.GetString("C28_________22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________22___Name {
            get {
                return ResourceManager.GetString("C28_________22___Name", resourceCulture);
            }
        }
        
        internal static string C28_________22___SubGroup {
            get {
                return ResourceManager.GetString("C28_________22___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________3___MainGroup {
            get {
                return ResourceManager.GetString("C28_________3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________3___Name {
            get {
                return ResourceManager.GetString("C28_________3___Name", resourceCulture);
            }
        }
        
        internal static string C28_________3___SubGroup {
            get {
                return ResourceManager.GetString("C28_________3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________4___MainGroup {
            get {
                return ResourceManager.GetString("C28_________4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________4___Name {
            get {
                return ResourceManager.GetString("C28_________4___Name", resourceCulture);
            }
        }
        
        internal static string C28_________4___SubGroup {
            get {
                return ResourceManager.GetString("C28_________4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________5___MainGroup {
            get {
                return ResourceManager.GetString("C28_________5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________5___Name {
            get {
                return ResourceManager.GetString("C28_________5___Name", resourceCulture);
            }
        }
        
        internal static string C28_________5___SubGroup {
            get {
                return ResourceManager.GetString("C28_________5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________6___MainGroup {
            get {
                return ResourceManager.GetString("C28_________6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________6___Name {
            get {
                return ResourceManager.GetString("C28_________6___Name", resourceCulture);
            }
        }
        
        internal static string C28_________6___SubGroup {
            get {
                return ResourceManager.GetString("C28_________6___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________7___MainGroup {
            get {
                return ResourceManager.GetString("C28_________7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________7___Name {
            get {
                return ResourceManager.GetString("C28_________7___Name", resourceCulture);
            }
        }
        
        internal static string C28_________7___SubGroup {
            get {
                return ResourceManager.GetString("C28_________7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________8___MainGroup {
            get {
                return ResourceManager.GetString("C28_________8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________8___Name {
            get {
                return ResourceManager.GetString("C28_________8___Name", resourceCulture);
            }
        }
        
        internal static string C28_________8___SubGroup {
            get {
                return ResourceManager.GetString("C28_________8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28_________9___MainGroup {
            get {
                return ResourceManager.GetString("C28_________9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28_________9___Name {
            get {
                return ResourceManager.GetString("C28_________9___Name", resourceCulture);
            }
        }
        
        internal static string C28_________9___SubGroup {
            get {
                return ResourceManager.GetString("C28_________9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28______MainGroup {
            get {
                return ResourceManager.GetString("C28______MainGroup", resourceCulture);
            }
        }
    }
}
