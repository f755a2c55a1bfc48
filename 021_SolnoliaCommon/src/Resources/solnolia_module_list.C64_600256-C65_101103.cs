namespace Solnolia.Common.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list {
        
        internal static string C64___600256___SubGroup => ResourceManager.GetString("C64___600256___SubGroup", resourceCulture);
        
        internal static string C64___600257___MainGroup => ResourceManager.GetString("C64___600257___MainGroup", resourceCulture);
        
        internal static string C64___600257___Name => ResourceManager.GetString("C64___600257___Name", resourceCulture);
        
        internal static string C64___600257___SubGroup => ResourceManager.GetString("C64___600257___SubGroup", resourceCulture);
        
        internal static string C64___600270___MainGroup => ResourceManager.GetString("C64___600270___MainGroup", resourceCulture);
        
        internal static string C64___600270___Name => ResourceManager.GetString("C64___600270___Name", resourceCulture);
        
        internal static string C64___600270___SubGroup => ResourceManager.GetString("C64___600270___SubGroup", resourceCulture);
        
        internal static string C64___600271___MainGroup => ResourceManager.GetString("C64___600271___MainGroup", resourceCulture);
        
        internal static string C64___600271___Name => ResourceManager.GetString("C64___600271___Name", resourceCulture);
        
        internal static string C64___600271___SubGroup => ResourceManager.GetString("C64___600271___SubGroup", resourceCulture);
        
        internal static string C64___600272___MainGroup => ResourceManager.GetString("C64___600272___MainGroup", resourceCulture);
        
        internal static string C64___600272___Name => ResourceManager.GetString("C64___600272___Name", resourceCulture);
        
        internal static string C64___600272___SubGroup => ResourceManager.GetString("C64___600272___SubGroup", resourceCulture);
        
        internal static string C64___600273___MainGroup => ResourceManager.GetString("C64___600273___MainGroup", resourceCulture);
        
        internal static string C64___600273___Name => ResourceManager.GetString("C64___600273___Name", resourceCulture);
        
        internal static string C64___600273___SubGroup => ResourceManager.GetString("C64___600273___SubGroup", resourceCulture);
        
        internal static string C64___600274___MainGroup => ResourceManager.GetString("C64___600274___MainGroup", resourceCulture);
        
        internal static string C64___600274___Name => ResourceManager.GetString("C64___600274___Name", resourceCulture);
        
        internal static string C64___600274___SubGroup => ResourceManager.GetString("C64___600274___SubGroup", resourceCulture);
        
        internal static string C64___600275___MainGroup => ResourceManager.GetString("C64___600275___MainGroup", resourceCulture);
        
        internal static string C64___600275___Name => ResourceManager.GetString("C64___600275___Name", resourceCulture);
        
        internal static string C64___600275___SubGroup => ResourceManager.GetString("C64___600275___SubGroup", resourceCulture);
        
        internal static string C64___600276___MainGroup => ResourceManager.GetString("C64___600276___MainGroup", resourceCulture);
        
        internal static string C64___600276___Name => ResourceManager.GetString("C64___600276___Name", resourceCulture);
        
        internal static string C64___600276___SubGroup => ResourceManager.GetString("C64___600276___SubGroup", resourceCulture);
        
        internal static string C64___600277___MainGroup => ResourceManager.GetString("C64___600277___MainGroup", resourceCulture);
        
        internal static string C64___600277___Name => ResourceManager.GetString("C64___600277___Name", resourceCulture);
        
        internal static string C64___600277___SubGroup => ResourceManager.GetString("C64___600277___SubGroup", resourceCulture);
        
        internal static string C64___600290___MainGroup => ResourceManager.GetString("C64___600290___MainGroup", resourceCulture);
        
        internal static string C64___600290___Name => ResourceManager.GetString("C64___600290___Name", resourceCulture);
        
        internal static string C64___600290___SubGroup => ResourceManager.GetString("C64___600290___SubGroup", resourceCulture);
        
        internal static string C64___600291___MainGroup => ResourceManager.GetString("C64___600291___MainGroup", resourceCulture);
        
        internal static string C64___600291___Name => ResourceManager.GetString("C64___600291___Name", resourceCulture);
        
        internal static string C64___600291___SubGroup => ResourceManager.GetString("C64___600291___SubGroup", resourceCulture);
        
        internal static string C64___600292___MainGroup => ResourceManager.GetString("C64___600292___MainGroup", resourceCulture);
        
        internal static string C64___600292___Name => ResourceManager.GetString("C64___600292___Name", resourceCulture);
        
        internal static string C64___600292___SubGroup => ResourceManager.GetString("C64___600292___SubGroup", resourceCulture);
        
        internal static string C64___600293___MainGroup => ResourceManager.GetString("C64___600293___MainGroup", resourceCulture);
        
        internal static string C64___600293___Name => ResourceManager.GetString("C64___600293___Name", resourceCulture);
        
        internal static string C64___600293___SubGroup => ResourceManager.GetString("C64___600293___SubGroup", resourceCulture);
        
        internal static string C64___600294___MainGroup => ResourceManager.GetString("C64___600294___MainGroup", resourceCulture);
        
        internal static string C64___600294___Name => ResourceManager.GetString("C64___600294___Name", resourceCulture);
        
        internal static string C64___600294___SubGroup => ResourceManager.GetString("C64___600294___SubGroup", resourceCulture);
        
        internal static string C64___600295___MainGroup => ResourceManager.GetString("C64___600295___MainGroup", resourceCulture);
        
        internal static string C64___600295___Name => ResourceManager.GetString("C64___600295___Name", resourceCulture);
        
        internal static string C64___600295___SubGroup => ResourceManager.GetString("C64___600295___SubGroup", resourceCulture);
        
        internal static string C64___600296___MainGroup => ResourceManager.GetString("C64___600296___MainGroup", resourceCulture);
        
        internal static string C64___600296___Name => ResourceManager.GetString("C64___600296___Name", resourceCulture);
        
        internal static string C64___600296___SubGroup => ResourceManager.GetString("C64___600296___SubGroup", resourceCulture);
        
        internal static string C64___600297___MainGroup => ResourceManager.GetString("C64___600297___MainGroup", resourceCulture);
        
        internal static string C64___600297___Name => ResourceManager.GetString("C64___600297___Name", resourceCulture);
        
        internal static string C64___600297___SubGroup => ResourceManager.GetString("C64___600297___SubGroup", resourceCulture);
        
        internal static string C64___600310___MainGroup => ResourceManager.GetString("C64___600310___MainGroup", resourceCulture);
        
        internal static string C64___600310___Name => ResourceManager.GetString("C64___600310___Name", resourceCulture);
        
        internal static string C64___600310___SubGroup => ResourceManager.GetString("C64___600310___SubGroup", resourceCulture);
        
        internal static string C64___600311___MainGroup => ResourceManager.GetString("C64___600311___MainGroup", resourceCulture);
        
        internal static string C64___600311___Name => ResourceManager.GetString("C64___600311___Name", resourceCulture);
        
        internal static string C64___600311___SubGroup => ResourceManager.GetString("C64___600311___SubGroup", resourceCulture);
        
        internal static string C64___600312___MainGroup => ResourceManager.GetString("C64___600312___MainGroup", resourceCulture);
        
        internal static string C64___600312___Name => ResourceManager.GetString("C64___600312___Name", resourceCulture);
        
        internal static string C64___600312___SubGroup => ResourceManager.GetString("C64___600312___SubGroup", resourceCulture);
        
        internal static string C64___600313___MainGroup => ResourceManager.GetString("C64___600313___MainGroup", resourceCulture);
        
        internal static string C64___600313___Name => ResourceManager.GetString("C64___600313___Name", resourceCulture);
        
        internal static string C64___600313___SubGroup => ResourceManager.GetString("C64___600313___SubGroup", resourceCulture);
        
        internal static string C64___600314___MainGroup => ResourceManager.GetString("C64___600314___MainGroup", resourceCulture);
        
        internal static string C64___600314___Name => ResourceManager.GetString("C64___600314___Name", resourceCulture);
        
        internal static string C64___600314___SubGroup => ResourceManager.GetString("C64___600314___SubGroup", resourceCulture);
        
        internal static string C64___600315___MainGroup => ResourceManager.GetString("C64___600315___MainGroup", resourceCulture);
        
        internal static string C64___600315___Name => ResourceManager.GetString("C64___600315___Name", resourceCulture);
        
        internal static string C64___600315___SubGroup => ResourceManager.GetString("C64___600315___SubGroup", resourceCulture);
        
        internal static string C64___600316___MainGroup => ResourceManager.GetString("C64___600316___MainGroup", resourceCulture);
        
        internal static string C64___600316___Name => ResourceManager.GetString("C64___600316___Name", resourceCulture);
        
        internal static string C64___600316___SubGroup => ResourceManager.GetString("C64___600316___SubGroup", resourceCulture);
        
        internal static string C64___600317___MainGroup => ResourceManager.GetString("C64___600317___MainGroup", resourceCulture);
        
        internal static string C64___600317___Name => ResourceManager.GetString("C64___600317___Name", resourceCulture);
        
        internal static string C64___600317___SubGroup => ResourceManager.GetString("C64___600317___SubGroup", resourceCulture);
        
        internal static string C65_________1___MainGroup => ResourceManager.GetString("C65_________1___MainGroup", resourceCulture);
        
        internal static string C65_________1___Name => ResourceManager.GetString("C65_________1___Name", resourceCulture);
        
        internal static string C65_________1___SubGroup => ResourceManager.GetString("C65_________1___SubGroup", resourceCulture);
        
        internal static string C65_________10___MainGroup => ResourceManager.GetString("C65_________10___MainGroup", resourceCulture);
        
        internal static string C65_________10___Name => ResourceManager.GetString("C65_________10___Name", resourceCulture);
        
        internal static string C65_________10___SubGroup => ResourceManager.GetString("C65_________10___SubGroup", resourceCulture);
        
        internal static string C65_________11___MainGroup => ResourceManager.GetString("C65_________11___MainGroup", resourceCulture);
        
        internal static string C65_________11___Name => ResourceManager.GetString("C65_________11___Name", resourceCulture);
        
        internal static string C65_________11___SubGroup => ResourceManager.GetString("C65_________11___SubGroup", resourceCulture);
        
        internal static string C65_________12___MainGroup => ResourceManager.GetString("C65_________12___MainGroup", resourceCulture);
        
        internal static string C65_________12___Name => ResourceManager.GetString("C65_________12___Name", resourceCulture);
        
        internal static string C65_________12___SubGroup => ResourceManager.GetString("C65_________12___SubGroup", resourceCulture);
        
        internal static string C65_________13___MainGroup => ResourceManager.GetString("C65_________13___MainGroup", resourceCulture);
        
        internal static string C65_________13___Name => ResourceManager.GetString("C65_________13___Name", resourceCulture);
        
        internal static string C65_________13___SubGroup => ResourceManager.GetString("C65_________13___SubGroup", resourceCulture);
        
        internal static string C65_________14___MainGroup => ResourceManager.GetString("C65_________14___MainGroup", resourceCulture);
        
        internal static string C65_________14___Name => ResourceManager.GetString("C65_________14___Name", resourceCulture);
        
        internal static string C65_________14___SubGroup => ResourceManager.GetString("C65_________14___SubGroup", resourceCulture);
        
        internal static string C65_________15___MainGroup => ResourceManager.GetString("C65_________15___MainGroup", resourceCulture);
        
        internal static string C65_________15___Name => ResourceManager.GetString("C65_________15___Name", resourceCulture);
        
        internal static string C65_________15___SubGroup => ResourceManager.GetString("C65_________15___SubGroup", resourceCulture);
        
        internal static string C65_________16___MainGroup => ResourceManager.GetString("C65_________16___MainGroup", resourceCulture);
        
        internal static string C65_________16___Name => ResourceManager.GetString("C65_________16___Name", resourceCulture);
        
        internal static string C65_________16___SubGroup => ResourceManager.GetString("C65_________16___SubGroup", resourceCulture);
        
        internal static string C65_________17___MainGroup => ResourceManager.GetString("C65_________17___MainGroup", resourceCulture);
        
        internal static string C65_________17___Name => ResourceManager.GetString("C65_________17___Name", resourceCulture);
        
        internal static string C65_________17___SubGroup => ResourceManager.GetString("C65_________17___SubGroup", resourceCulture);
        
        internal static string C65_________18___MainGroup => ResourceManager.GetString("C65_________18___MainGroup", resourceCulture);
        
        internal static string C65_________18___Name => ResourceManager.GetString("C65_________18___Name", resourceCulture);
        
        internal static string C65_________18___SubGroup => ResourceManager.GetString("C65_________18___SubGroup", resourceCulture);
        
        internal static string C65_________19___MainGroup => ResourceManager.GetString("C65_________19___MainGroup", resourceCulture);
        
        internal static string C65_________19___Name => ResourceManager.GetString("C65_________19___Name", resourceCulture);
        
        internal static string C65_________19___SubGroup => ResourceManager.GetString("C65_________19___SubGroup", resourceCulture);
        
        internal static string C65_________2___MainGroup => ResourceManager.GetString("C65_________2___MainGroup", resourceCulture);
        
        internal static string C65_________2___Name => ResourceManager.GetString("C65_________2___Name", resourceCulture);
        
        internal static string C65_________2___SubGroup => ResourceManager.GetString("C65_________2___SubGroup", resourceCulture);
        
        internal static string C65_________20___MainGroup => ResourceManager.GetString("C65_________20___MainGroup", resourceCulture);
        
        internal static string C65_________20___Name => ResourceManager.GetString("C65_________20___Name", resourceCulture);
        
        internal static string C65_________20___SubGroup => ResourceManager.GetString("C65_________20___SubGroup", resourceCulture);
        
        internal static string C65_________21___MainGroup => ResourceManager.GetString("C65_________21___MainGroup", resourceCulture);
        
        internal static string C65_________21___Name => ResourceManager.GetString("C65_________21___Name", resourceCulture);
        
        internal static string C65_________21___SubGroup => ResourceManager.GetString("C65_________21___SubGroup", resourceCulture);
        
        internal static string C65_________22___MainGroup => ResourceManager.GetString("C65_________22___MainGroup", resourceCulture);
        
        internal static string C65_________22___Name => ResourceManager.GetString("C65_________22___Name", resourceCulture);
        
        internal static string C65_________22___SubGroup => ResourceManager.GetString("C65_________22___SubGroup", resourceCulture);
        
        internal static string C65_________3___MainGroup => ResourceManager.GetString("C65_________3___MainGroup", resourceCulture);
        
        internal static string C65_________3___Name => ResourceManager.GetString("C65_________3___Name", resourceCulture);
        
        internal static string C65_________3___SubGroup => ResourceManager.GetString("C65_________3___SubGroup", resourceCulture);
        
        internal static string C65_________4___MainGroup => ResourceManager.GetString("C65_________4___MainGroup", resourceCulture);
        
        internal static string C65_________4___Name => ResourceManager.GetString("C65_________4___Name", resourceCulture);
        
        internal static string C65_________4___SubGroup => ResourceManager.GetString("C65_________4___SubGroup", resourceCulture);
        
        internal static string C65_________5___MainGroup => ResourceManager.GetString("C65_________5___MainGroup", resourceCulture);
        
        internal static string C65_________5___Name => ResourceManager.GetString("C65_________5___Name", resourceCulture);
        
        internal static string C65_________5___SubGroup => ResourceManager.GetString("C65_________5___SubGroup", resourceCulture);
        
        internal static string C65_________6___MainGroup => ResourceManager.GetString("C65_________6___MainGroup", resourceCulture);
        
        internal static string C65_________6___Name => ResourceManager.GetString("C65_________6___Name", resourceCulture);
        
        internal static string C65_________6___SubGroup => ResourceManager.GetString("C65_________6___SubGroup", resourceCulture);
        
        internal static string C65_________7___MainGroup => ResourceManager.GetString("C65_________7___MainGroup", resourceCulture);
        
        internal static string C65_________7___Name => ResourceManager.GetString("C65_________7___Name", resourceCulture);
        
        internal static string C65_________7___SubGroup => ResourceManager.GetString("C65_________7___SubGroup", resourceCulture);
        
        internal static string C65_________8___MainGroup => ResourceManager.GetString("C65_________8___MainGroup", resourceCulture);
        
        internal static string C65_________8___Name => ResourceManager.GetString("C65_________8___Name", resourceCulture);
        
        internal static string C65_________8___SubGroup => ResourceManager.GetString("C65_________8___SubGroup", resourceCulture);
        
        internal static string C65_________9___MainGroup => ResourceManager.GetString("C65_________9___MainGroup", resourceCulture);
        
        internal static string C65_________9___Name => ResourceManager.GetString("C65_________9___Name", resourceCulture);
        
        internal static string C65_________9___SubGroup => ResourceManager.GetString("C65_________9___SubGroup", resourceCulture);
        
        internal static string C65______MainGroup => ResourceManager.GetString("C65______MainGroup", resourceCulture);
        
        internal static string C65______Name => ResourceManager.GetString("C65______Name", resourceCulture);
        
        internal static string C65______SubGroup => ResourceManager.GetString("C65______SubGroup", resourceCulture);
        
        internal static string C65___100600___MainGroup => ResourceManager.GetString("C65___100600___MainGroup", resourceCulture);
        
        internal static string C65___100600___Name => ResourceManager.GetString("C65___100600___Name", resourceCulture);
        
        internal static string C65___100600___SubGroup => ResourceManager.GetString("C65___100600___SubGroup", resourceCulture);
        
        internal static string C65___100601___MainGroup => ResourceManager.GetString("C65___100601___MainGroup", resourceCulture);
        
        internal static string C65___100601___Name => ResourceManager.GetString("C65___100601___Name", resourceCulture);
        
        internal static string C65___100601___SubGroup => ResourceManager.GetString("C65___100601___SubGroup", resourceCulture);
        
        internal static string C65___100602___MainGroup => ResourceManager.GetString("C65___100602___MainGroup", resourceCulture);
        
        internal static string C65___100602___Name => ResourceManager.GetString("C65___100602___Name", resourceCulture);
        
        internal static string C65___100602___SubGroup => ResourceManager.GetString("C65___100602___SubGroup", resourceCulture);
        
        internal static string C65___100613___MainGroup => ResourceManager.GetString("C65___100613___MainGroup", resourceCulture);
        
        internal static string C65___100613___Name => ResourceManager.GetString("C65___100613___Name", resourceCulture);
        
        internal static string C65___100613___SubGroup => ResourceManager.GetString("C65___100613___SubGroup", resourceCulture);
        
        internal static string C65___100614___MainGroup => ResourceManager.GetString("C65___100614___MainGroup", resourceCulture);
        
        internal static string C65___100614___Name => ResourceManager.GetString("C65___100614___Name", resourceCulture);
        
        internal static string C65___100614___SubGroup => ResourceManager.GetString("C65___100614___SubGroup", resourceCulture);
        
        internal static string C65___100700___MainGroup => ResourceManager.GetString("C65___100700___MainGroup", resourceCulture);
        
        internal static string C65___100700___Name => ResourceManager.GetString("C65___100700___Name", resourceCulture);
        
        internal static string C65___100700___SubGroup => ResourceManager.GetString("C65___100700___SubGroup", resourceCulture);
        
        internal static string C65___100701___MainGroup => ResourceManager.GetString("C65___100701___MainGroup", resourceCulture);
        
        internal static string C65___100701___Name => ResourceManager.GetString("C65___100701___Name", resourceCulture);
        
        internal static string C65___100701___SubGroup => ResourceManager.GetString("C65___100701___SubGroup", resourceCulture);
        
        internal static string C65___100708___MainGroup => ResourceManager.GetString("C65___100708___MainGroup", resourceCulture);
        
        internal static string C65___100708___Name => ResourceManager.GetString("C65___100708___Name", resourceCulture);
        
        internal static string C65___100708___SubGroup => ResourceManager.GetString("C65___100708___SubGroup", resourceCulture);
        
        internal static string C65___100709___MainGroup => ResourceManager.GetString("C65___100709___MainGroup", resourceCulture);
        
        internal static string C65___100709___Name => ResourceManager.GetString("C65___100709___Name", resourceCulture);
        
        internal static string C65___100709___SubGroup => ResourceManager.GetString("C65___100709___SubGroup", resourceCulture);
        
        internal static string C65___100710___MainGroup => ResourceManager.GetString("C65___100710___MainGroup", resourceCulture);
        
        internal static string C65___100710___Name => ResourceManager.GetString("C65___100710___Name", resourceCulture);
        
        internal static string C65___100710___SubGroup => ResourceManager.GetString("C65___100710___SubGroup", resourceCulture);
        
        internal static string C65___100711___MainGroup => ResourceManager.GetString("C65___100711___MainGroup", resourceCulture);
        
        internal static string C65___100711___Name => ResourceManager.GetString("C65___100711___Name", resourceCulture);
        
        internal static string C65___100711___SubGroup => ResourceManager.GetString("C65___100711___SubGroup", resourceCulture);
        
        internal static string C65___100712___MainGroup => ResourceManager.GetString("C65___100712___MainGroup", resourceCulture);
        
        internal static string C65___100712___Name => ResourceManager.GetString("C65___100712___Name", resourceCulture);
        
        internal static string C65___100712___SubGroup => ResourceManager.GetString("C65___100712___SubGroup", resourceCulture);
        
        internal static string C65___100800___MainGroup => ResourceManager.GetString("C65___100800___MainGroup", resourceCulture);
        
        internal static string C65___100800___Name => ResourceManager.GetString("C65___100800___Name", resourceCulture);
        
        internal static string C65___100800___SubGroup => ResourceManager.GetString("C65___100800___SubGroup", resourceCulture);
        
        internal static string C65___100804___MainGroup => ResourceManager.GetString("C65___100804___MainGroup", resourceCulture);
        
        internal static string C65___100804___Name => ResourceManager.GetString("C65___100804___Name", resourceCulture);
        
        internal static string C65___100804___SubGroup => ResourceManager.GetString("C65___100804___SubGroup", resourceCulture);
        
        internal static string C65___100805___MainGroup => ResourceManager.GetString("C65___100805___MainGroup", resourceCulture);
        
        internal static string C65___100805___Name => ResourceManager.GetString("C65___100805___Name", resourceCulture);
        
        internal static string C65___100805___SubGroup => ResourceManager.GetString("C65___100805___SubGroup", resourceCulture);
        
        internal static string C65___100806___MainGroup => ResourceManager.GetString("C65___100806___MainGroup", resourceCulture);
        
        internal static string C65___100806___Name => ResourceManager.GetString("C65___100806___Name", resourceCulture);
        
        internal static string C65___100806___SubGroup => ResourceManager.GetString("C65___100806___SubGroup", resourceCulture);
        
        internal static string C65___100810___MainGroup => ResourceManager.GetString("C65___100810___MainGroup", resourceCulture);
        
        internal static string C65___100810___Name => ResourceManager.GetString("C65___100810___Name", resourceCulture);
        
        internal static string C65___100810___SubGroup => ResourceManager.GetString("C65___100810___SubGroup", resourceCulture);
        
        internal static string C65___100811___MainGroup => ResourceManager.GetString("C65___100811___MainGroup", resourceCulture);
        
        internal static string C65___100811___Name => ResourceManager.GetString("C65___100811___Name", resourceCulture);
        
        internal static string C65___100811___SubGroup => ResourceManager.GetString("C65___100811___SubGroup", resourceCulture);
        
        internal static string C65___100812___MainGroup => ResourceManager.GetString("C65___100812___MainGroup", resourceCulture);
        
        internal static string C65___100812___Name => ResourceManager.GetString("C65___100812___Name", resourceCulture);
        
        internal static string C65___100812___SubGroup => ResourceManager.GetString("C65___100812___SubGroup", resourceCulture);
        
        internal static string C65___100813___MainGroup => ResourceManager.GetString("C65___100813___MainGroup", resourceCulture);
        
        internal static string C65___100813___Name => ResourceManager.GetString("C65___100813___Name", resourceCulture);
        
        internal static string C65___100813___SubGroup => ResourceManager.GetString("C65___100813___SubGroup", resourceCulture);
        
        internal static string C65___100817___MainGroup => ResourceManager.GetString("C65___100817___MainGroup", resourceCulture);
        
        internal static string C65___100817___Name => ResourceManager.GetString("C65___100817___Name", resourceCulture);
        
        internal static string C65___100817___SubGroup => ResourceManager.GetString("C65___100817___SubGroup", resourceCulture);
        
        internal static string C65___100829___MainGroup => ResourceManager.GetString("C65___100829___MainGroup", resourceCulture);
        
        internal static string C65___100829___Name => ResourceManager.GetString("C65___100829___Name", resourceCulture);
        
        internal static string C65___100829___SubGroup => ResourceManager.GetString("C65___100829___SubGroup", resourceCulture);
        
        internal static string C65___101100___MainGroup => ResourceManager.GetString("C65___101100___MainGroup", resourceCulture);
        
        internal static string C65___101100___Name => ResourceManager.GetString("C65___101100___Name", resourceCulture);
        
        internal static string C65___101100___SubGroup => ResourceManager.GetString("C65___101100___SubGroup", resourceCulture);
        
        internal static string C65___101101___MainGroup => ResourceManager.GetString("C65___101101___MainGroup", resourceCulture);
        
        internal static string C65___101101___Name => ResourceManager.GetString("C65___101101___Name", resourceCulture);
        
        internal static string C65___101101___SubGroup => ResourceManager.GetString("C65___101101___SubGroup", resourceCulture);
        
        internal static string C65___101102___MainGroup => ResourceManager.GetString("C65___101102___MainGroup", resourceCulture);
        
        internal static string C65___101102___Name => ResourceManager.GetString("C65___101102___Name", resourceCulture);
        
        internal static string C65___101102___SubGroup => ResourceManager.GetString("C65___101102___SubGroup", resourceCulture);
        
        internal static string C65___101103___MainGroup => ResourceManager.GetString("C65___101103___MainGroup", resourceCulture);
        
        internal static string C65___101103___Name => ResourceManager.GetString("C65___101103___Name", resourceCulture);
        
        internal static string C65___101103___SubGroup => ResourceManager.GetString("C65___101103___SubGroup", resourceCulture);
    }
}
