namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {

        internal static string C35___600233___MainGroup {
            get {
                return ResourceManager.GetString("C35___600233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600233___Name {
            get {
                return ResourceManager.GetString("C35___600233___Name", resourceCulture);
            }
        }
        
        internal static string C35___600233___SubGroup {
            get {
                return ResourceManager.GetString("C35___600233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600234___MainGroup {
            get {
                return ResourceManager.GetString("C35___600234___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600234___Name {
            get {
                return ResourceManager.GetString("C35___600234___Name", resourceCulture);
            }
        }
        
        internal static string C35___600234___SubGroup {
            get {
                return ResourceManager.GetString("C35___600234___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600235___MainGroup {
            get {
                return ResourceManager.GetString("C35___600235___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600235___Name {
            get {
                return ResourceManager.GetString("C35___600235___Name", resourceCulture);
            }
        }
        
        internal static string C35___600235___SubGroup {
            get {
                return ResourceManager.GetString("C35___600235___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600236___MainGroup {
            get {
                return ResourceManager.GetString("C35___600236___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600236___Name {
            get {
                return ResourceManager.GetString("C35___600236___Name", resourceCulture);
            }
        }
        
        internal static string C35___600236___SubGroup {
            get {
                return ResourceManager.GetString("C35___600236___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600237___MainGroup {
            get {
                return ResourceManager.GetString("C35___600237___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600237___Name {
            get {
                return ResourceManager.GetString("C35___600237___Name", resourceCulture);
            }
        }
        
        internal static string C35___600237___SubGroup {
            get {
                return ResourceManager.GetString("C35___600237___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600250___MainGroup {
            get {
                return ResourceManager.GetString("C35___600250___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600250___Name {
            get {
                return ResourceManager.GetString("C35___600250___Name", resourceCulture);
            }
        }
        
        internal static string C35___600250___SubGroup {
            get {
                return ResourceManager.GetString("C35___600250___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600251___MainGroup {
            get {
                return ResourceManager.GetString("C35___600251___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600251___Name {
            get {
                return ResourceManager.GetString("C35___600251___Name", resourceCulture);
            }
        }
        
        internal static string C35___600251___SubGroup {
            get {
                return ResourceManager.GetString("C35___600251___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600252___MainGroup {
            get {
                return ResourceManager.GetString("C35___600252___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600252___Name {
            get {
                return ResourceManager.GetString("C35___600252___Name", resourceCulture);
            }
        }
        
        internal static string C35___600252___SubGroup {
            get {
                return ResourceManager.GetString("C35___600252___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600253___MainGroup {
            get {
                return ResourceManager.GetString("C35___600253___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600253___Name {
            get {
                return ResourceManager.GetString("C35___600253___Name", resourceCulture);
            }
        }
        
        internal static string C35___600253___SubGroup {
            get {
                return ResourceManager.GetString("C35___600253___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600254___MainGroup {
            get {
                return ResourceManager.GetString("C35___600254___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600254___Name {
            get {
                return ResourceManager.GetString("C35___600254___Name", resourceCulture);
            }
        }
        
        internal static string C35___600254___SubGroup {
            get {
                return ResourceManager.GetString("C35___600254___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600255___MainGroup {
            get {
                return ResourceManager.GetString("C35___600255___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600255___Name {
            get {
                return ResourceManager.GetString("C35___600255___Name", resourceCulture);
            }
        }
        
        internal static string C35___600255___SubGroup {
            get {
                return ResourceManager.GetString("C35___600255___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600256___MainGroup {
            get {
                return ResourceManager.GetString("C35___600256___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600256___Name {
            get {
                return ResourceManager.GetString("C35___600256___Name", resourceCulture);
            }
        }
        
        internal static string C35___600256___SubGroup {
            get {
                return ResourceManager.GetString("C35___600256___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600257___MainGroup {
            get {
                return ResourceManager.GetString("C35___600257___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600257___Name {
            get {
                return ResourceManager.GetString("C35___600257___Name", resourceCulture);
            }
        }
        
        internal static string C35___600257___SubGroup {
            get {
                return ResourceManager.GetString("C35___600257___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600270___MainGroup {
            get {
                return ResourceManager.GetString("C35___600270___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600270___Name {
            get {
                return ResourceManager.GetString("C35___600270___Name", resourceCulture);
            }
        }
        
        internal static string C35___600270___SubGroup {
            get {
                return ResourceManager.GetString("C35___600270___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600271___MainGroup {
            get {
                return ResourceManager.GetString("C35___600271___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600271___Name {
            get {
                return ResourceManager.GetString("C35___600271___Name", resourceCulture);
            }
        }
        
        internal static string C35___600271___SubGroup {
            get {
                return ResourceManager.GetString("C35___600271___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600272___MainGroup {
            get {
                return ResourceManager.GetString("C35___600272___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600272___Name {
            get {
                return ResourceManager.GetString("C35___600272___Name", resourceCulture);
            }
        }
        
        internal static string C35___600272___SubGroup {
            get {
                return ResourceManager.GetString("C35___600272___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600273___MainGroup {
            get {
                return ResourceManager.GetString("C35___600273___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600273___Name {
            get {
                return ResourceManager.GetString("C35___600273___Name", resourceCulture);
            }
        }
        
        internal static string C35___600273___SubGroup {
            get {
                return ResourceManager.GetString("C35___600273___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600274___MainGroup {
            get {
                return ResourceManager.GetString("C35___600274___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600274___Name {
            get {
                return ResourceManager.GetString("C35___600274___Name", resourceCulture);
            }
        }
        
        internal static string C35___600274___SubGroup {
            get {
                return ResourceManager.GetString("C35___600274___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600275___MainGroup {
            get {
                return ResourceManager.GetString("C35___600275___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600275___Name {
            get {
                return ResourceManager.GetString("C35___600275___Name", resourceCulture);
            }
        }
        
        internal static string C35___600275___SubGroup {
            get {
                return ResourceManager.GetString("C35___600275___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600276___MainGroup {
            get {
                return ResourceManager.GetString("C35___600276___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600276___Name {
            get {
                return ResourceManager.GetString("C35___600276___Name", resourceCulture);
            }
        }
        
        internal static string C35___600276___SubGroup {
            get {
                return ResourceManager.GetString("C35___600276___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600277___MainGroup {
            get {
                return ResourceManager.GetString("C35___600277___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600277___Name {
            get {
                return ResourceManager.GetString("C35___600277___Name", resourceCulture);
            }
        }
        
        internal static string C35___600277___SubGroup {
            get {
                return ResourceManager.GetString("C35___600277___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600290___MainGroup {
            get {
                return ResourceManager.GetString("C35___600290___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600290___Name {
            get {
                return ResourceManager.GetString("C35___600290___Name", resourceCulture);
            }
        }
        
        internal static string C35___600290___SubGroup {
            get {
                return ResourceManager.GetString("C35___600290___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600291___MainGroup {
            get {
                return ResourceManager.GetString("C35___600291___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600291___Name {
            get {
                return ResourceManager.GetString("C35___600291___Name", resourceCulture);
            }
        }
        
        internal static string C35___600291___SubGroup {
            get {
                return ResourceManager.GetString("C35___600291___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600292___MainGroup {
            get {
                return ResourceManager.GetString("C35___600292___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600292___Name {
            get {
                return ResourceManager.GetString("C35___600292___Name", resourceCulture);
            }
        }
        
        internal static string C35___600292___SubGroup {
            get {
                return ResourceManager.GetString("C35___600292___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600293___MainGroup {
            get {
                return ResourceManager.GetString("C35___600293___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600293___Name {
            get {
                return ResourceManager.GetString("C35___600293___Name", resourceCulture);
            }
        }
        
        internal static string C35___600293___SubGroup {
            get {
                return ResourceManager.GetString("C35___600293___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600294___MainGroup {
            get {
                return ResourceManager.GetString("C35___600294___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600294___Name {
            get {
                return ResourceManager.GetString("C35___600294___Name", resourceCulture);
            }
        }
        
        internal static string C35___600294___SubGroup {
            get {
                return ResourceManager.GetString("C35___600294___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600295___MainGroup {
            get {
                return ResourceManager.GetString("C35___600295___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600295___Name {
            get {
                return ResourceManager.GetString("C35___600295___Name", resourceCulture);
            }
        }
        
        internal static string C35___600295___SubGroup {
            get {
                return ResourceManager.GetString("C35___600295___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600296___MainGroup {
            get {
                return ResourceManager.GetString("C35___600296___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600296___Name {
            get {
                return ResourceManager.GetString("C35___600296___Name", resourceCulture);
            }
        }
        
        internal static string C35___600296___SubGroup {
            get {
                return ResourceManager.GetString("C35___600296___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600297___MainGroup {
            get {
                return ResourceManager.GetString("C35___600297___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600297___Name {
            get {
                return ResourceManager.GetString("C35___600297___Name", resourceCulture);
            }
        }
        
        internal static string C35___600297___SubGroup {
            get {
                return ResourceManager.GetString("C35___600297___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600310___MainGroup {
            get {
                return ResourceManager.GetString("C35___600310___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600310___Name {
            get {
                return ResourceManager.GetString("C35___600310___Name", resourceCulture);
            }
        }
        
        internal static string C35___600310___SubGroup {
            get {
                return ResourceManager.GetString("C35___600310___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600311___MainGroup {
            get {
                return ResourceManager.GetString("C35___600311___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600311___Name {
            get {
                return ResourceManager.GetString("C35___600311___Name", resourceCulture);
            }
        }
        
        internal static string C35___600311___SubGroup {
            get {
                return ResourceManager.GetString("C35___600311___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600312___MainGroup {
            get {
                return ResourceManager.GetString("C35___600312___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600312___Name {
            get {
                return ResourceManager.GetString("C35___600312___Name", resourceCulture);
            }
        }
        
        internal static string C35___600312___SubGroup {
            get {
                return ResourceManager.GetString("C35___600312___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600313___MainGroup {
            get {
                return ResourceManager.GetString("C35___600313___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600313___Name {
            get {
                return ResourceManager.GetString("C35___600313___Name", resourceCulture);
            }
        }
        
        internal static string C35___600313___SubGroup {
            get {
                return ResourceManager.GetString("C35___600313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600314___MainGroup {
            get {
                return ResourceManager.GetString("C35___600314___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600314___Name {
            get {
                return ResourceManager.GetString("C35___600314___Name", resourceCulture);
            }
        }
        
        internal static string C35___600314___SubGroup {
            get {
                return ResourceManager.GetString("C35___600314___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600315___MainGroup {
            get {
                return ResourceManager.GetString("C35___600315___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600315___Name {
            get {
                return ResourceManager.GetString("C35___600315___Name", resourceCulture);
            }
        }
        
        internal static string C35___600315___SubGroup {
            get {
                return ResourceManager.GetString("C35___600315___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600316___MainGroup {
            get {
                return ResourceManager.GetString("C35___600316___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600316___Name {
            get {
                return ResourceManager.GetString("C35___600316___Name", resourceCulture);
            }
        }
        
        internal static string C35___600316___SubGroup {
            get {
                return ResourceManager.GetString("C35___600316___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600317___MainGroup {
            get {
                return ResourceManager.GetString("C35___600317___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600317___Name {
            get {
                return ResourceManager.GetString("C35___600317___Name", resourceCulture);
            }
        }
        
        internal static string C35___600317___SubGroup {
            get {
                return ResourceManager.GetString("C35___600317___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________1___MainGroup {
            get {
                return ResourceManager.GetString("C51_________1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________1___Name {
            get {
                return ResourceManager.GetString("C51_________1___Name", resourceCulture);
            }
        }
        
        internal static string C51_________1___SubGroup {
            get {
                return ResourceManager.GetString("C51_________1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________10___MainGroup {
            get {
                return ResourceManager.GetString("C51_________10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________10___Name {
            get {
                return ResourceManager.GetString("C51_________10___Name", resourceCulture);
            }
        }
        
        internal static string C51_________10___SubGroup {
            get {
                return ResourceManager.GetString("C51_________10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________11___MainGroup {
            get {
                return ResourceManager.GetString("C51_________11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________11___Name {
            get {
                return ResourceManager.GetString("C51_________11___Name", resourceCulture);
            }
        }
        
        internal static string C51_________11___SubGroup {
            get {
                return ResourceManager.GetString("C51_________11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________12___MainGroup {
            get {
                return ResourceManager.GetString("C51_________12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________12___Name {
            get {
                return ResourceManager.GetString("C51_________12___Name", resourceCulture);
            }
        }
        
        internal static string C51_________12___SubGroup {
            get {
                return ResourceManager.GetString("C51_________12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________13___MainGroup {
            get {
                return ResourceManager.GetString("C51_________13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________13___Name {
            get {
                return ResourceManager.GetString("C51_________13___Name", resourceCulture);
            }
        }
        
        internal static string C51_________13___SubGroup {
            get {
                return ResourceManager.GetString("C51_________13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________14___MainGroup {
            get {
                return ResourceManager.GetString("C51_________14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________14___Name {
            get {
                return ResourceManager.GetString("C51_________14___Name", resourceCulture);
            }
        }
        
        internal static string C51_________14___SubGroup {
            get {
                return ResourceManager.GetString("C51_________14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________15___MainGroup {
            get {
                return ResourceManager.GetString("C51_________15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________15___Name {
            get {
                return ResourceManager.GetString("C51_________15___Name", resourceCulture);
            }
        }
        
        internal static string C51_________15___SubGroup {
            get {
                return ResourceManager.GetString("C51_________15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________16___MainGroup {
            get {
                return ResourceManager.GetString("C51_________16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________16___Name {
            get {
                return ResourceManager.GetString("C51_________16___Name", resourceCulture);
            }
        }
        
        internal static string C51_________16___SubGroup {
            get {
                return ResourceManager.GetString("C51_________16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________17___MainGroup {
            get {
                return ResourceManager.GetString("C51_________17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________17___Name {
            get {
                return ResourceManager.GetString("C51_________17___Name", resourceCulture);
            }
        }
        
        internal static string C51_________17___SubGroup {
            get {
                return ResourceManager.GetString("C51_________17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________18___MainGroup {
            get {
                return ResourceManager.GetString("C51_________18___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________18___Name {
            get {
                return ResourceManager.GetString("C51_________18___Name", resourceCulture);
            }
        }
        
        internal static string C51_________18___SubGroup {
            get {
                return ResourceManager.GetString("C51_________18___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________19___MainGroup {
            get {
                return ResourceManager.GetString("C51_________19___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________19___Name {
            get {
                return ResourceManager.GetString("C51_________19___Name", resourceCulture);
            }
        }
        
        internal static string C51_________19___SubGroup {
            get {
                return ResourceManager.GetString("C51_________19___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________2___MainGroup {
            get {
                return ResourceManager.GetString("C51_________2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________2___Name {
            get {
                return ResourceManager.GetString("C51_________2___Name", resourceCulture);
            }
        }
        
        internal static string C51_________2___SubGroup {
            get {
                return ResourceManager.GetString("C51_________2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________20___MainGroup {
            get {
                return ResourceManager.GetString("C51_________20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________20___Name {
            get {
                return ResourceManager.GetString("C51_________20___Name", resourceCulture);
            }
        }
        
        internal static string C51_________20___SubGroup {
            get {
                return ResourceManager.GetString("C51_________20___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________21___MainGroup {
            get {
                return ResourceManager.GetString("C51_________21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________21___Name {
            get {
                return ResourceManager.GetString("C51_________21___Name", resourceCulture);
            }
        }
        
        internal static string C51_________21___SubGroup {
            get {
                return ResourceManager.GetString("C51_________21___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________22___MainGroup {
            get {
                return ResourceManager.GetString("C51_________22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________22___Name {
            get {
                return ResourceManager.GetString("C51_________22___Name", resourceCulture);
            }
        }
        
        internal static string C51_________22___SubGroup {
            get {
                return ResourceManager.GetString("C51_________22___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________3___MainGroup {
            get {
                return ResourceManager.GetString("C51_________3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________3___Name {
            get {
                return ResourceManager.GetString("C51_________3___Name", resourceCulture);
            }
        }
        
        internal static string C51_________3___SubGroup {
            get {
                return ResourceManager.GetString("C51_________3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________4___MainGroup {
            get {
                return ResourceManager.GetString("C51_________4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________4___Name {
            get {
                return ResourceManager.GetString("C51_________4___Name", resourceCulture);
            }
        }
        
        internal static string C51_________4___SubGroup {
            get {
                return ResourceManager.GetString("C51_________4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________5___MainGroup {
            get {
                return ResourceManager.GetString("C51_________5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________5___Name {
            get {
                return ResourceManager.GetString("C51_________5___Name", resourceCulture);
            }
        }
        
        internal static string C51_________5___SubGroup {
            get {
                return ResourceManager.GetString("C51_________5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________6___MainGroup {
            get {
                return ResourceManager.GetString("C51_________6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________6___Name {
            get {
                return ResourceManager.GetString("C51_________6___Name", resourceCulture);
            }
        }
        
        internal static string C51_________6___SubGroup {
            get {
                return ResourceManager.GetString("C51_________6___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________7___MainGroup {
            get {
                return ResourceManager.GetString("C51_________7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________7___Name {
            get {
                return ResourceManager.GetString("C51_________7___Name", resourceCulture);
            }
        }
        
        internal static string C51_________7___SubGroup {
            get {
                return ResourceManager.GetString("C51_________7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________8___MainGroup {
            get {
                return ResourceManager.GetString("C51_________8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________8___Name {
            get {
                return ResourceManager.GetString("C51_________8___Name", resourceCulture);
            }
        }
        
        internal static string C51_________8___SubGroup {
            get {
                return ResourceManager.GetString("C51_________8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51_________9___MainGroup {
            get {
                return ResourceManager.GetString("C51_________9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51_________9___Name {
            get {
                return ResourceManager.GetString("C51_________9___Name", resourceCulture);
            }
        }
        
        internal static string C51_________9___SubGroup {
            get {
                return ResourceManager.GetString("C51_________9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51______MainGroup {
            get {
                return ResourceManager.GetString("C51______MainGroup", resourceCulture);
            }
        }
        
        internal static string C51______Name {
            get {
                return ResourceManager.GetString("C51______Name", resourceCulture);
            }
        }
        
        internal static string C51______SubGroup {
            get {
                return ResourceManager.GetString("C51______SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100600___MainGroup {
            get {
                return ResourceManager.GetString("C51___100600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100600___Name {
            get {
                return ResourceManager.GetString("C51___100600___Name", resourceCulture);
            }
        }
        
        internal static string C51___100600___SubGroup {
            get {
                return ResourceManager.GetString("C51___100600___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100601___MainGroup {
            get {
                return ResourceManager.GetString("C51___100601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100601___Name {
            get {
                return ResourceManager.GetString("C51___100601___Name", resourceCulture);
            }
        }
        
        internal static string C51___100601___SubGroup {
            get {
                return ResourceManager.GetString("C51___100601___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100602___MainGroup {
            get {
                return ResourceManager.GetString("C51___100602___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100602___Name {
            get {
                return ResourceManager.GetString("C51___100602___Name", resourceCulture);
            }
        }
        
        internal static string C51___100602___SubGroup {
            get {
                return ResourceManager.GetString("C51___100602___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100613___MainGroup {
            get {
                return ResourceManager.GetString("C51___100613___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100613___Name {
            get {
                return ResourceManager.GetString("C51___100613___Name", resourceCulture);
            }
        }
        
        internal static string C51___100613___SubGroup {
            get {
                return ResourceManager.GetString("C51___100613___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100614___MainGroup {
            get {
                return ResourceManager.GetString("C51___100614___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100614___Name {
            get {
                return ResourceManager.GetString("C51___100614___Name", resourceCulture);
            }
        }
        
        internal static string C51___100614___SubGroup {
            get {
                return ResourceManager.GetString("C51___100614___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100700___MainGroup {
            get {
                return ResourceManager.GetString("C51___100700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100700___Name {
            get {
                return ResourceManager.GetString("C51___100700___Name", resourceCulture);
            }
        }
        
        internal static string C51___100700___SubGroup {
            get {
                return ResourceManager.GetString("C51___100700___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100701___MainGroup {
            get {
                return ResourceManager.GetString("C51___100701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100701___Name {
            get {
                return ResourceManager.GetString("C51___100701___Name", resourceCulture);
            }
        }
        
        internal static string C51___100701___SubGroup {
            get {
                return ResourceManager.GetString("C51___100701___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100708___MainGroup {
            get {
                return ResourceManager.GetString("C51___100708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100708___Name {
            get {
                return ResourceManager.GetString("C51___100708___Name", resourceCulture);
            }
        }
        
        internal static string C51___100708___SubGroup {
            get {
                return ResourceManager.GetString("C51___100708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100709___MainGroup {
            get {
                return ResourceManager.GetString("C51___100709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100709___Name {
            get {
                return ResourceManager.GetString("C51___100709___Name", resourceCulture);
            }
        }
        
        internal static string C51___100709___SubGroup {
            get {
                return ResourceManager.GetString("C51___100709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100710___MainGroup {
            get {
                return ResourceManager.GetString("C51___100710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100710___Name {
            get {
                return ResourceManager.GetString("C51___100710___Name", resourceCulture);
            }
        }
        
        internal static string C51___100710___SubGroup {
            get {
                return ResourceManager.GetString("C51___100710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100711___MainGroup {
            get {
                return ResourceManager.GetString("C51___100711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100711___Name {
            get {
                return ResourceManager.GetString("C51___100711___Name", resourceCulture);
            }
        }
        
        internal static string C51___100711___SubGroup {
            get {
                return ResourceManager.GetString("C51___100711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100712___MainGroup {
            get {
                return ResourceManager.GetString("C51___100712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100712___Name {
            get {
                return ResourceManager.GetString("C51___100712___Name", resourceCulture);
            }
        }
        
        internal static string C51___100712___SubGroup {
            get {
                return ResourceManager.GetString("C51___100712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100800___MainGroup {
            get {
                return ResourceManager.GetString("C51___100800___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100800___Name {
            get {
                return ResourceManager.GetString("C51___100800___Name", resourceCulture);
            }
        }
        
        internal static string C51___100800___SubGroup {
            get {
                return ResourceManager.GetString("C51___100800___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100804___MainGroup {
            get {
                return ResourceManager.GetString("C51___100804___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100804___Name {
            get {
                return ResourceManager.GetString("C51___100804___Name", resourceCulture);
            }
        }
        
        internal static string C51___100804___SubGroup {
            get {
                return ResourceManager.GetString("C51___100804___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___100805___MainGroup {
            get {
                return ResourceManager.GetString("C51___100805___MainGroup", resourceCulture);
            }
        }
    }
}
