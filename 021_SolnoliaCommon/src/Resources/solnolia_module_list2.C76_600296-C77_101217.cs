namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C76___600296___MainGroup {
            get {
                return ResourceManager.GetString("C76___600296___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___600296___Name {
            get {
                return ResourceManager.GetString("C76___600296___Name", resourceCulture);
            }
        }
        
        internal static string C76___600296___SubGroup {
            get {
                return ResourceManager.GetString("C76___600296___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___600297___MainGroup {
            get {
                return ResourceManager.GetString("C76___600297___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___600297___Name {
            get {
                return ResourceManager.GetString("C76___600297___Name", resourceCulture);
            }
        }
        
        internal static string C76___600297___SubGroup {
            get {
                return ResourceManager.GetString("C76___600297___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___600310___MainGroup {
            get {
                return ResourceManager.GetString("C76___600310___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___600310___Name {
            get {
                return ResourceManager.GetString("C76___600310___Name", resourceCulture);
            }
        }
        
        internal static string C76___600310___SubGroup {
            get {
                return ResourceManager.GetString("C76___600310___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___600311___MainGroup {
            get {
                return ResourceManager.GetString("C76___600311___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___600311___Name {
            get {
                return ResourceManager.GetString("C76___600311___Name", resourceCulture);
            }
        }
        
        internal static string C76___600311___SubGroup {
            get {
                return ResourceManager.GetString("C76___600311___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___600312___MainGroup {
            get {
                return ResourceManager.GetString("C76___600312___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___600312___Name {
            get {
                return ResourceManager.GetString("C76___600312___Name", resourceCulture);
            }
        }
        
        internal static string C76___600312___SubGroup {
            get {
                return ResourceManager.GetString("C76___600312___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___600313___MainGroup {
            get {
                return ResourceManager.GetString("C76___600313___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___600313___Name {
            get {
                return ResourceManager.GetString("C76___600313___Name", resourceCulture);
            }
        }
        
        internal static string C76___600313___SubGroup {
            get {
                return ResourceManager.GetString("C76___600313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___600314___MainGroup {
            get {
                return ResourceManager.GetString("C76___600314___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___600314___Name {
            get {
                return ResourceManager.GetString("C76___600314___Name", resourceCulture);
            }
        }
        
        internal static string C76___600314___SubGroup {
            get {
                return ResourceManager.GetString("C76___600314___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___600315___MainGroup {
            get {
                return ResourceManager.GetString("C76___600315___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___600315___Name {
            get {
                return ResourceManager.GetString("C76___600315___Name", resourceCulture);
            }
        }
        
        internal static string C76___600315___SubGroup {
            get {
                return ResourceManager.GetString("C76___600315___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___600316___MainGroup {
            get {
                return ResourceManager.GetString("C76___600316___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___600316___Name {
            get {
                return ResourceManager.GetString("C76___600316___Name", resourceCulture);
            }
        }
        
        internal static string C76___600316___SubGroup {
            get {
                return ResourceManager.GetString("C76___600316___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___600317___MainGroup {
            get {
                return ResourceManager.GetString("C76___600317___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___600317___Name {
            get {
                return ResourceManager.GetString("C76___600317___Name", resourceCulture);
            }
        }
        
        internal static string C76___600317___SubGroup {
            get {
                return ResourceManager.GetString("C76___600317___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________1___MainGroup {
            get {
                return ResourceManager.GetString("C77_________1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________1___Name {
            get {
                return ResourceManager.GetString("C77_________1___Name", resourceCulture);
            }
        }
        
        internal static string C77_________1___SubGroup {
            get {
                return ResourceManager.GetString("C77_________1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________10___MainGroup {
            get {
                return ResourceManager.GetString("C77_________10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________10___Name {
            get {
                return ResourceManager.GetString("C77_________10___Name", resourceCulture);
            }
        }
        
        internal static string C77_________10___SubGroup {
            get {
                return ResourceManager.GetString("C77_________10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________11___MainGroup {
            get {
                return ResourceManager.GetString("C77_________11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________11___Name {
            get {
                return ResourceManager.GetString("C77_________11___Name", resourceCulture);
            }
        }
        
        internal static string C77_________11___SubGroup {
            get {
                return ResourceManager.GetString("C77_________11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________12___MainGroup {
            get {
                return ResourceManager.GetString("C77_________12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________12___Name {
            get {
                return ResourceManager.GetString("C77_________12___Name", resourceCulture);
            }
        }
        
        internal static string C77_________12___SubGroup {
            get {
                return ResourceManager.GetString("C77_________12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________13___MainGroup {
            get {
                return ResourceManager.GetString("C77_________13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________13___Name {
            get {
                return ResourceManager.GetString("C77_________13___Name", resourceCulture);
            }
        }
        
        internal static string C77_________13___SubGroup {
            get {
                return ResourceManager.GetString("C77_________13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________14___MainGroup {
            get {
                return ResourceManager.GetString("C77_________14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________14___Name {
            get {
                return ResourceManager.GetString("C77_________14___Name", resourceCulture);
            }
        }
        
        internal static string C77_________14___SubGroup {
            get {
                return ResourceManager.GetString("C77_________14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________15___MainGroup {
            get {
                return ResourceManager.GetString("C77_________15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________15___Name {
            get {
                return ResourceManager.GetString("C77_________15___Name", resourceCulture);
            }
        }
        
        internal static string C77_________15___SubGroup {
            get {
                return ResourceManager.GetString("C77_________15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________16___MainGroup {
            get {
                return ResourceManager.GetString("C77_________16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________16___Name {
            get {
                return ResourceManager.GetString("C77_________16___Name", resourceCulture);
            }
        }
        
        internal static string C77_________16___SubGroup {
            get {
                return ResourceManager.GetString("C77_________16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________17___MainGroup {
            get {
                return ResourceManager.GetString("C77_________17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________17___Name {
            get {
                return ResourceManager.GetString("C77_________17___Name", resourceCulture);
            }
        }
        
        internal static string C77_________17___SubGroup {
            get {
                return ResourceManager.GetString("C77_________17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________18___MainGroup {
            get {
                return ResourceManager.GetString("C77_________18___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________18___Name {
            get {
                return ResourceManager.GetString("C77_________18___Name", resourceCulture);
            }
        }
        
        internal static string C77_________18___SubGroup {
            get {
                return ResourceManager.GetString("C77_________18___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________19___MainGroup {
            get {
                return ResourceManager.GetString("C77_________19___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________19___Name {
            get {
                return ResourceManager.GetString("C77_________19___Name", resourceCulture);
            }
        }
        
        internal static string C77_________19___SubGroup {
            get {
                return ResourceManager.GetString("C77_________19___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________2___MainGroup {
            get {
                return ResourceManager.GetString("C77_________2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________2___Name {
            get {
                return ResourceManager.GetString("C77_________2___Name", resourceCulture);
            }
        }
        
        internal static string C77_________2___SubGroup {
            get {
                return ResourceManager.GetString("C77_________2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________20___MainGroup {
            get {
                return ResourceManager.GetString("C77_________20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________20___Name {
            get {
                return ResourceManager.GetString("C77_________20___Name", resourceCulture);
            }
        }
        
        internal static string C77_________20___SubGroup {
            get {
                return ResourceManager.GetString("C77_________20___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________21___MainGroup {
            get {
                return ResourceManager.GetString("C77_________21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________21___Name {
            get {
                return ResourceManager.GetString("C77_________21___Name", resourceCulture);
            }
        }
        
        internal static string C77_________21___SubGroup {
            get {
                return ResourceManager.GetString("C77_________21___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________22___MainGroup {
            get {
                return ResourceManager.GetString("C77_________22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________22___Name {
            get {
                return ResourceManager.GetString("C77_________22___Name", resourceCulture);
            }
        }
        
        internal static string C77_________22___SubGroup {
            get {
                return ResourceManager.GetString("C77_________22___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________3___MainGroup {
            get {
                return ResourceManager.GetString("C77_________3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________3___Name {
            get {
                return ResourceManager.GetString("C77_________3___Name", resourceCulture);
            }
        }
        
        internal static string C77_________3___SubGroup {
            get {
                return ResourceManager.GetString("C77_________3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________4___MainGroup {
            get {
                return ResourceManager.GetString("C77_________4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________4___Name {
            get {
                return ResourceManager.GetString("C77_________4___Name", resourceCulture);
            }
        }
        
        internal static string C77_________4___SubGroup {
            get {
                return ResourceManager.GetString("C77_________4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________5___MainGroup {
            get {
                return ResourceManager.GetString("C77_________5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________5___Name {
            get {
                return ResourceManager.GetString("C77_________5___Name", resourceCulture);
            }
        }
        
        internal static string C77_________5___SubGroup {
            get {
                return ResourceManager.GetString("C77_________5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________6___MainGroup {
            get {
                return ResourceManager.GetString("C77_________6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________6___Name {
            get {
                return ResourceManager.GetString("C77_________6___Name", resourceCulture);
            }
        }
        
        internal static string C77_________6___SubGroup {
            get {
                return ResourceManager.GetString("C77_________6___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________7___MainGroup {
            get {
                return ResourceManager.GetString("C77_________7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________7___Name {
            get {
                return ResourceManager.GetString("C77_________7___Name", resourceCulture);
            }
        }
        
        internal static string C77_________7___SubGroup {
            get {
                return ResourceManager.GetString("C77_________7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________8___MainGroup {
            get {
                return ResourceManager.GetString("C77_________8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________8___Name {
            get {
                return ResourceManager.GetString("C77_________8___Name", resourceCulture);
            }
        }
        
        internal static string C77_________8___SubGroup {
            get {
                return ResourceManager.GetString("C77_________8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77_________9___MainGroup {
            get {
                return ResourceManager.GetString("C77_________9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77_________9___Name {
            get {
                return ResourceManager.GetString("C77_________9___Name", resourceCulture);
            }
        }
        
        internal static string C77_________9___SubGroup {
            get {
                return ResourceManager.GetString("C77_________9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77______MainGroup {
            get {
                return ResourceManager.GetString("C77______MainGroup", resourceCulture);
            }
        }
        
        internal static string C77______Name {
            get {
                return ResourceManager.GetString("C77______Name", resourceCulture);
            }
        }
        
        internal static string C77______SubGroup {
            get {
                return ResourceManager.GetString("C77______SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100600___MainGroup {
            get {
                return ResourceManager.GetString("C77___100600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100600___Name {
            get {
                return ResourceManager.GetString("C77___100600___Name", resourceCulture);
            }
        }
        
        internal static string C77___100600___SubGroup {
            get {
                return ResourceManager.GetString("C77___100600___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100601___MainGroup {
            get {
                return ResourceManager.GetString("C77___100601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100601___Name {
            get {
                return ResourceManager.GetString("C77___100601___Name", resourceCulture);
            }
        }
        
        internal static string C77___100601___SubGroup {
            get {
                return ResourceManager.GetString("C77___100601___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100602___MainGroup {
            get {
                return ResourceManager.GetString("C77___100602___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100602___Name {
            get {
                return ResourceManager.GetString("C77___100602___Name", resourceCulture);
            }
        }
        
        internal static string C77___100602___SubGroup {
            get {
                return ResourceManager.GetString("C77___100602___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100613___MainGroup {
            get {
                return ResourceManager.GetString("C77___100613___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100613___Name {
            get {
                return ResourceManager.GetString("C77___100613___Name", resourceCulture);
            }
        }
        
        internal static string C77___100613___SubGroup {
            get {
                return ResourceManager.GetString("C77___100613___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100614___MainGroup {
            get {
                return ResourceManager.GetString("C77___100614___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100614___Name {
            get {
                return ResourceManager.GetString("C77___100614___Name", resourceCulture);
            }
        }
        
        internal static string C77___100614___SubGroup {
            get {
                return ResourceManager.GetString("C77___100614___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100700___MainGroup {
            get {
                return ResourceManager.GetString("C77___100700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100700___Name {
            get {
                return ResourceManager.GetString("C77___100700___Name", resourceCulture);
            }
        }
        
        internal static string C77___100700___SubGroup {
            get {
                return ResourceManager.GetString("C77___100700___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100701___MainGroup {
            get {
                return ResourceManager.GetString("C77___100701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100701___Name {
            get {
                return ResourceManager.GetString("C77___100701___Name", resourceCulture);
            }
        }
        
        internal static string C77___100701___SubGroup {
            get {
                return ResourceManager.GetString("C77___100701___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100708___MainGroup {
            get {
                return ResourceManager.GetString("C77___100708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100708___Name {
            get {
                return ResourceManager.GetString("C77___100708___Name", resourceCulture);
            }
        }
        
        internal static string C77___100708___SubGroup {
            get {
                return ResourceManager.GetString("C77___100708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100709___MainGroup {
            get {
                return ResourceManager.GetString("C77___100709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100709___Name {
            get {
                return ResourceManager.GetString("C77___100709___Name", resourceCulture);
            }
        }
        
        internal static string C77___100709___SubGroup {
            get {
                return ResourceManager.GetString("C77___100709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100710___MainGroup {
            get {
                return ResourceManager.GetString("C77___100710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100710___Name {
            get {
                return ResourceManager.GetString("C77___100710___Name", resourceCulture);
            }
        }
        
        internal static string C77___100710___SubGroup {
            get {
                return ResourceManager.GetString("C77___100710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100711___MainGroup {
            get {
                return ResourceManager.GetString("C77___100711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100711___Name {
            get {
                return ResourceManager.GetString("C77___100711___Name", resourceCulture);
            }
        }
        
        internal static string C77___100711___SubGroup {
            get {
                return ResourceManager.GetString("C77___100711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100712___MainGroup {
            get {
                return ResourceManager.GetString("C77___100712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100712___Name {
            get {
                return ResourceManager.GetString("C77___100712___Name", resourceCulture);
            }
        }
        
        internal static string C77___100712___SubGroup {
            get {
                return ResourceManager.GetString("C77___100712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100800___MainGroup {
            get {
                return ResourceManager.GetString("C77___100800___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100800___Name {
            get {
                return ResourceManager.GetString("C77___100800___Name", resourceCulture);
            }
        }
        
        internal static string C77___100800___SubGroup {
            get {
                return ResourceManager.GetString("C77___100800___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100804___MainGroup {
            get {
                return ResourceManager.GetString("C77___100804___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100804___Name {
            get {
                return ResourceManager.GetString("C77___100804___Name", resourceCulture);
            }
        }
        
        internal static string C77___100804___SubGroup {
            get {
                return ResourceManager.GetString("C77___100804___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100805___MainGroup {
            get {
                return ResourceManager.GetString("C77___100805___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100805___Name {
            get {
                return ResourceManager.GetString("C77___100805___Name", resourceCulture);
            }
        }
        
        internal static string C77___100805___SubGroup {
            get {
                return ResourceManager.GetString("C77___100805___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100806___MainGroup {
            get {
                return ResourceManager.GetString("C77___100806___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100806___Name {
            get {
                return ResourceManager.GetString("C77___100806___Name", resourceCulture);
            }
        }
        
        internal static string C77___100806___SubGroup {
            get {
                return ResourceManager.GetString("C77___100806___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100810___MainGroup {
            get {
                return ResourceManager.GetString("C77___100810___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100810___Name {
            get {
                return ResourceManager.GetString("C77___100810___Name", resourceCulture);
            }
        }
        
        internal static string C77___100810___SubGroup {
            get {
                return ResourceManager.GetString("C77___100810___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100811___MainGroup {
            get {
                return ResourceManager.GetString("C77___100811___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100811___Name {
            get {
                return ResourceManager.GetString("C77___100811___Name", resourceCulture);
            }
        }
        
        internal static string C77___100811___SubGroup {
            get {
                return ResourceManager.GetString("C77___100811___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100812___MainGroup {
            get {
                return ResourceManager.GetString("C77___100812___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100812___Name {
            get {
                return ResourceManager.GetString("C77___100812___Name", resourceCulture);
            }
        }
        
        internal static string C77___100812___SubGroup {
            get {
                return ResourceManager.GetString("C77___100812___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100813___MainGroup {
            get {
                return ResourceManager.GetString("C77___100813___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100813___Name {
            get {
                return ResourceManager.GetString("C77___100813___Name", resourceCulture);
            }
        }
        
        internal static string C77___100813___SubGroup {
            get {
                return ResourceManager.GetString("C77___100813___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100817___MainGroup {
            get {
                return ResourceManager.GetString("C77___100817___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100817___Name {
            get {
                return ResourceManager.GetString("C77___100817___Name", resourceCulture);
            }
        }
        
        internal static string C77___100817___SubGroup {
            get {
                return ResourceManager.GetString("C77___100817___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___100829___MainGroup {
            get {
                return ResourceManager.GetString("C77___100829___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___100829___Name {
            get {
                return ResourceManager.GetString("C77___100829___Name", resourceCulture);
            }
        }
        
        internal static string C77___100829___SubGroup {
            get {
                return ResourceManager.GetString("C77___100829___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101100___MainGroup {
            get {
                return ResourceManager.GetString("C77___101100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101100___Name {
            get {
                return ResourceManager.GetString("C77___101100___Name", resourceCulture);
            }
        }
        
        internal static string C77___101100___SubGroup {
            get {
                return ResourceManager.GetString("C77___101100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101101___MainGroup {
            get {
                return ResourceManager.GetString("C77___101101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101101___Name {
            get {
                return ResourceManager.GetString("C77___101101___Name", resourceCulture);
            }
        }
        
        internal static string C77___101101___SubGroup {
            get {
                return ResourceManager.GetString("C77___101101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101102___MainGroup {
            get {
                return ResourceManager.GetString("C77___101102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101102___Name {
            get {
                return ResourceManager.GetString("C77___101102___Name", resourceCulture);
            }
        }
        
        internal static string C77___101102___SubGroup {
            get {
                return ResourceManager.GetString("C77___101102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101103___MainGroup {
            get {
                return ResourceManager.GetString("C77___101103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101103___Name {
            get {
                return ResourceManager.GetString("C77___101103___Name", resourceCulture);
            }
        }
        
        internal static string C77___101103___SubGroup {
            get {
                return ResourceManager.GetString("C77___101103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101132___MainGroup {
            get {
                return ResourceManager.GetString("C77___101132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101132___Name {
            get {
                return ResourceManager.GetString("C77___101132___Name", resourceCulture);
            }
        }
        
        internal static string C77___101132___SubGroup {
            get {
                return ResourceManager.GetString("C77___101132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101133___MainGroup {
            get {
                return ResourceManager.GetString("C77___101133___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101133___Name {
            get {
                return ResourceManager.GetString("C77___101133___Name", resourceCulture);
            }
        }
        
        internal static string C77___101133___SubGroup {
            get {
                return ResourceManager.GetString("C77___101133___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101164___MainGroup {
            get {
                return ResourceManager.GetString("C77___101164___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101164___Name {
            get {
                return ResourceManager.GetString("C77___101164___Name", resourceCulture);
            }
        }
        
        internal static string C77___101164___SubGroup {
            get {
                return ResourceManager.GetString("C77___101164___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101165___MainGroup {
            get {
                return ResourceManager.GetString("C77___101165___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101165___Name {
            get {
                return ResourceManager.GetString("C77___101165___Name", resourceCulture);
            }
        }
        
        internal static string C77___101165___SubGroup {
            get {
                return ResourceManager.GetString("C77___101165___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101200___MainGroup {
            get {
                return ResourceManager.GetString("C77___101200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101200___Name {
            get {
                return ResourceManager.GetString("C77___101200___Name", resourceCulture);
            }
        }
        
        internal static string C77___101200___SubGroup {
            get {
                return ResourceManager.GetString("C77___101200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101201___MainGroup {
            get {
                return ResourceManager.GetString("C77___101201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101201___Name {
            get {
                return ResourceManager.GetString("C77___101201___Name", resourceCulture);
            }
        }
        
        internal static string C77___101201___SubGroup {
            get {
                return ResourceManager.GetString("C77___101201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101202___MainGroup {
            get {
                return ResourceManager.GetString("C77___101202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101202___Name {
            get {
                return ResourceManager.GetString("C77___101202___Name", resourceCulture);
            }
        }
        
        internal static string C77___101202___SubGroup {
            get {
                return ResourceManager.GetString("C77___101202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101203___MainGroup {
            get {
                return ResourceManager.GetString("C77___101203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101203___Name {
            get {
                return ResourceManager.GetString("C77___101203___Name", resourceCulture);
            }
        }
        
        internal static string C77___101203___SubGroup {
            get {
                return ResourceManager.GetString("C77___101203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101210___MainGroup {
            get {
                return ResourceManager.GetString("C77___101210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101210___Name {
            get {
                return ResourceManager.GetString("C77___101210___Name", resourceCulture);
            }
        }
        
        internal static string C77___101210___SubGroup {
            get {
                return ResourceManager.GetString("C77___101210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101211___MainGroup {
            get {
                return ResourceManager.GetString("C77___101211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101211___Name {
            get {
                return ResourceManager.GetString("C77___101211___Name", resourceCulture);
            }
        }
        
        internal static string C77___101211___SubGroup {
            get {
                return ResourceManager.GetString("C77___101211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101212___MainGroup {
            get {
                return ResourceManager.GetString("C77___101212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101212___Name {
            get {
                return ResourceManager.GetString("C77___101212___Name", resourceCulture);
            }
        }
        
        internal static string C77___101212___SubGroup {
            get {
                return ResourceManager.GetString("C77___101212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101213___MainGroup {
            get {
                return ResourceManager.GetString("C77___101213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101213___Name {
            get {
                return ResourceManager.GetString("C77___101213___Name", resourceCulture);
            }
        }
        
        internal static string C77___101213___SubGroup {
            get {
                return ResourceManager.GetString("C77___101213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101214___MainGroup {
            get {
                return ResourceManager.GetString("C77___101214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101214___Name {
            get {
                return ResourceManager.GetString("C77___101214___Name", resourceCulture);
            }
        }
        
        internal static string C77___101214___SubGroup {
            get {
                return ResourceManager.GetString("C77___101214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101215___MainGroup {
            get {
                return ResourceManager.GetString("C77___101215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101215___Name {
            get {
                return ResourceManager.GetString("C77___101215___Name", resourceCulture);
            }
        }
        
        internal static string C77___101215___SubGroup {
            get {
                return ResourceManager.GetString("C77___101215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101216___MainGroup {
            get {
                return ResourceManager.GetString("C77___101216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___101216___Name {
            get {
                return ResourceManager.GetString("C77___101216___Name", resourceCulture);
            }
        }
        
        internal static string C77___101216___SubGroup {
            get {
                return ResourceManager.GetString("C77___101216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___101217___MainGroup {
            get {
                return ResourceManager.GetString("C77___101217___MainGroup", resourceCulture);
            }
        }
    }
}
