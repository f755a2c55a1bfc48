namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C59___300200711___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200712___Description {
            get {
                return ResourceManager.GetString("C59___300200712___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200712___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200712___Name {
            get {
                return ResourceManager.GetString("C59___300200712___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200712___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200713___Description {
            get {
                return ResourceManager.GetString("C59___300200713___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200713___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200713___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200713___Name {
            get {
                return ResourceManager.GetString("C59___300200713___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200713___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200713___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200714___Description {
            get {
                return ResourceManager.GetString("C59___300200714___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200714___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200714___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200714___Name {
            get {
                return ResourceManager.GetString("C59___300200714___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200714___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200714___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200715___Description {
            get {
                return ResourceManager.GetString("C59___300200715___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200715___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200715___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200715___Name {
            get {
                return ResourceManager.GetString("C59___300200715___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200715___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200715___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200716___Description {
            get {
                return ResourceManager.GetString("C59___300200716___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200716___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200716___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200716___Name {
            get {
                return ResourceManager.GetString("C59___300200716___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200716___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200716___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200718___Description {
            get {
                return ResourceManager.GetString("C59___300200718___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200718___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200718___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200718___Name {
            get {
                return ResourceManager.GetString("C59___300200718___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200718___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200718___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200719___Description {
            get {
                return ResourceManager.GetString("C59___300200719___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200719___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200719___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200719___Name {
            get {
                return ResourceManager.GetString("C59___300200719___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200719___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200719___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200721___Description {
            get {
                return ResourceManager.GetString("C59___300200721___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200721___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200721___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200721___Name {
            get {
                return ResourceManager.GetString("C59___300200721___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200721___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200721___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200722___Description {
            get {
                return ResourceManager.GetString("C59___300200722___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200722___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200722___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200722___Name {
            get {
                return ResourceManager.GetString("C59___300200722___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200722___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200722___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200723___Description {
            get {
                return ResourceManager.GetString("C59___300200723___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200723___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200723___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200723___Name {
            get {
                return ResourceManager.GetString("C59___300200723___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200723___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200723___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200724___Description {
            get {
                return ResourceManager.GetString("C59___300200724___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200724___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200724___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200724___Name {
            get {
                return ResourceManager.GetString("C59___300200724___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200724___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200724___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200725___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200725___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200725___Name {
            get {
                return ResourceManager.GetString("C59___300200725___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200725___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200725___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200726___Description {
            get {
                return ResourceManager.GetString("C59___300200726___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200726___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200726___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200726___Name {
            get {
                return ResourceManager.GetString("C59___300200726___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200726___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200726___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200727___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200727___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200727___Name {
            get {
                return ResourceManager.GetString("C59___300200727___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200727___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200727___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200728___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200728___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200728___Name {
            get {
                return ResourceManager.GetString("C59___300200728___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200728___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200728___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200729___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200729___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200729___Name {
            get {
                return ResourceManager.GetString("C59___300200729___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200729___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200729___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200730___Description {
            get {
                return ResourceManager.GetString("C59___300200730___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200730___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200730___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200730___Name {
            get {
                return ResourceManager.GetString("C59___300200730___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200730___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200730___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200731___Description {
            get {
                return ResourceManager.GetString("C59___300200731___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200731___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200731___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200731___Name {
            get {
                return ResourceManager.GetString("C59___300200731___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200731___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200731___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200732___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200732___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200732___Name {
            get {
                return ResourceManager.GetString("C59___300200732___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200732___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200732___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200733___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200733___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200733___Name {
            get {
                return ResourceManager.GetString("C59___300200733___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200733___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200733___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200734___Description {
            get {
                return ResourceManager.GetString("C59___300200734___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200734___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200734___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200734___Name {
            get {
                return ResourceManager.GetString("C59___300200734___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200734___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200734___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200735___Description {
            get {
                return ResourceManager.GetString("C59___300200735___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200735___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200735___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200735___Name {
            get {
                return ResourceManager.GetString("C59___300200735___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200735___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200735___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200736___Description {
            get {
                return ResourceManager.GetString("C59___300200736___Description", resourceCulture);
            }
        }
        
        internal static string C59___300200736___MainGroup {
            get {
                return ResourceManager.GetString("C59___300200736___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300200736___Name {
            get {
                return ResourceManager.GetString("C59___300200736___Name", resourceCulture);
            }
        }
        
        internal static string C59___300200736___SubGroup {
            get {
                return ResourceManager.GetString("C59___300200736___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____0___Description {
            get {
                return ResourceManager.GetString("C59___300202500____0___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____0___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____0___Name {
            get {
                return ResourceManager.GetString("C59___300202500____0___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____0___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____1___Description {
            get {
                return ResourceManager.GetString("C59___300202500____1___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____1___Name {
            get {
                return ResourceManager.GetString("C59___300202500____1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____10___Description {
            get {
                return ResourceManager.GetString("C59___300202500____10___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____10___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____10___Name {
            get {
                return ResourceManager.GetString("C59___300202500____10___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____10___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____11___Description {
            get {
                return ResourceManager.GetString("C59___300202500____11___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____11___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____11___Name {
            get {
                return ResourceManager.GetString("C59___300202500____11___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____11___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____12___Description {
            get {
                return ResourceManager.GetString("C59___300202500____12___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____12___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____12___Name {
            get {
                return ResourceManager.GetString("C59___300202500____12___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____12___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____13___Description {
            get {
                return ResourceManager.GetString("C59___300202500____13___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____13___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____13___Name {
            get {
                return ResourceManager.GetString("C59___300202500____13___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____13___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____14___Description {
            get {
                return ResourceManager.GetString("C59___300202500____14___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____14___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____14___Name {
            get {
                return ResourceManager.GetString("C59___300202500____14___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____14___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____15___Description {
            get {
                return ResourceManager.GetString("C59___300202500____15___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____15___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____15___Name {
            get {
                return ResourceManager.GetString("C59___300202500____15___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____15___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____16___Description {
            get {
                return ResourceManager.GetString("C59___300202500____16___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____16___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____16___Name {
            get {
                return ResourceManager.GetString("C59___300202500____16___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____16___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____2___Description {
            get {
                return ResourceManager.GetString("C59___300202500____2___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____2___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____2___Name {
            get {
                return ResourceManager.GetString("C59___300202500____2___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____2___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____3___Description {
            get {
                return ResourceManager.GetString("C59___300202500____3___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____3___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____3___Name {
            get {
                return ResourceManager.GetString("C59___300202500____3___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____3___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____8___Description {
            get {
                return ResourceManager.GetString("C59___300202500____8___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____8___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____8___Name {
            get {
                return ResourceManager.GetString("C59___300202500____8___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____8___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____9___Description {
            get {
                return ResourceManager.GetString("C59___300202500____9___Description", resourceCulture);
            }
        }
        
        internal static string C59___300202500____9___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500____9___Name {
            get {
                return ResourceManager.GetString("C59___300202500____9___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500____9___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500___MainGroup {
            get {
                return ResourceManager.GetString("C59___300202500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300202500___Name {
            get {
                return ResourceManager.GetString("C59___300202500___Name", resourceCulture);
            }
        }
        
        internal static string C59___300202500___SubGroup {
            get {
                return ResourceManager.GetString("C59___300202500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380001___Description {
            get {
                return ResourceManager.GetString("C59___380001___Description", resourceCulture);
            }
        }
        
        internal static string C59___380001___MainGroup {
            get {
                return ResourceManager.GetString("C59___380001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380001___Name {
            get {
                return ResourceManager.GetString("C59___380001___Name", resourceCulture);
            }
        }
        
        internal static string C59___380001___SubGroup {
            get {
                return ResourceManager.GetString("C59___380001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380004___MainGroup {
            get {
                return ResourceManager.GetString("C59___380004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380004___Name {
            get {
                return ResourceManager.GetString("C59___380004___Name", resourceCulture);
            }
        }
        
        internal static string C59___380004___SubGroup {
            get {
                return ResourceManager.GetString("C59___380004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380005___MainGroup {
            get {
                return ResourceManager.GetString("C59___380005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380005___Name {
            get {
                return ResourceManager.GetString("C59___380005___Name", resourceCulture);
            }
        }
        
        internal static string C59___380005___SubGroup {
            get {
                return ResourceManager.GetString("C59___380005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380006___MainGroup {
            get {
                return ResourceManager.GetString("C59___380006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380006___Name {
            get {
                return ResourceManager.GetString("C59___380006___Name", resourceCulture);
            }
        }
        
        internal static string C59___380006___SubGroup {
            get {
                return ResourceManager.GetString("C59___380006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380029___MainGroup {
            get {
                return ResourceManager.GetString("C59___380029___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380029___Name {
            get {
                return ResourceManager.GetString("C59___380029___Name", resourceCulture);
            }
        }
        
        internal static string C59___380029___SubGroup {
            get {
                return ResourceManager.GetString("C59___380029___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380030___MainGroup {
            get {
                return ResourceManager.GetString("C59___380030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380030___Name {
            get {
                return ResourceManager.GetString("C59___380030___Name", resourceCulture);
            }
        }
        
        internal static string C59___380030___SubGroup {
            get {
                return ResourceManager.GetString("C59___380030___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380031___MainGroup {
            get {
                return ResourceManager.GetString("C59___380031___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380031___Name {
            get {
                return ResourceManager.GetString("C59___380031___Name", resourceCulture);
            }
        }
        
        internal static string C59___380031___SubGroup {
            get {
                return ResourceManager.GetString("C59___380031___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380032___MainGroup {
            get {
                return ResourceManager.GetString("C59___380032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380032___Name {
            get {
                return ResourceManager.GetString("C59___380032___Name", resourceCulture);
            }
        }
        
        internal static string C59___380032___SubGroup {
            get {
                return ResourceManager.GetString("C59___380032___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380033___MainGroup {
            get {
                return ResourceManager.GetString("C59___380033___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380033___Name {
            get {
                return ResourceManager.GetString("C59___380033___Name", resourceCulture);
            }
        }
        
        internal static string C59___380033___SubGroup {
            get {
                return ResourceManager.GetString("C59___380033___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380034___MainGroup {
            get {
                return ResourceManager.GetString("C59___380034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380034___Name {
            get {
                return ResourceManager.GetString("C59___380034___Name", resourceCulture);
            }
        }
        
        internal static string C59___380034___SubGroup {
            get {
                return ResourceManager.GetString("C59___380034___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380035___MainGroup {
            get {
                return ResourceManager.GetString("C59___380035___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380035___Name {
            get {
                return ResourceManager.GetString("C59___380035___Name", resourceCulture);
            }
        }
        
        internal static string C59___380035___SubGroup {
            get {
                return ResourceManager.GetString("C59___380035___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380036___MainGroup {
            get {
                return ResourceManager.GetString("C59___380036___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380036___Name {
            get {
                return ResourceManager.GetString("C59___380036___Name", resourceCulture);
            }
        }
        
        internal static string C59___380036___SubGroup {
            get {
                return ResourceManager.GetString("C59___380036___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380037___MainGroup {
            get {
                return ResourceManager.GetString("C59___380037___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380037___Name {
            get {
                return ResourceManager.GetString("C59___380037___Name", resourceCulture);
            }
        }
        
        internal static string C59___380037___SubGroup {
            get {
                return ResourceManager.GetString("C59___380037___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380038___MainGroup {
            get {
                return ResourceManager.GetString("C59___380038___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380038___Name {
            get {
                return ResourceManager.GetString("C59___380038___Name", resourceCulture);
            }
        }
        
        internal static string C59___380038___SubGroup {
            get {
                return ResourceManager.GetString("C59___380038___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380039___MainGroup {
            get {
                return ResourceManager.GetString("C59___380039___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380039___Name {
            get {
                return ResourceManager.GetString("C59___380039___Name", resourceCulture);
            }
        }
        
        internal static string C59___380039___SubGroup {
            get {
                return ResourceManager.GetString("C59___380039___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380040___MainGroup {
            get {
                return ResourceManager.GetString("C59___380040___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380040___Name {
            get {
                return ResourceManager.GetString("C59___380040___Name", resourceCulture);
            }
        }
        
        internal static string C59___380040___SubGroup {
            get {
                return ResourceManager.GetString("C59___380040___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380041___MainGroup {
            get {
                return ResourceManager.GetString("C59___380041___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380041___Name {
            get {
                return ResourceManager.GetString("C59___380041___Name", resourceCulture);
            }
        }
        
        internal static string C59___380041___SubGroup {
            get {
                return ResourceManager.GetString("C59___380041___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380042___MainGroup {
            get {
                return ResourceManager.GetString("C59___380042___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380042___Name {
            get {
                return ResourceManager.GetString("C59___380042___Name", resourceCulture);
            }
        }
        
        internal static string C59___380042___SubGroup {
            get {
                return ResourceManager.GetString("C59___380042___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380043___MainGroup {
            get {
                return ResourceManager.GetString("C59___380043___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380043___Name {
            get {
                return ResourceManager.GetString("C59___380043___Name", resourceCulture);
            }
        }
        
        internal static string C59___380043___SubGroup {
            get {
                return ResourceManager.GetString("C59___380043___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380044___MainGroup {
            get {
                return ResourceManager.GetString("C59___380044___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380044___Name {
            get {
                return ResourceManager.GetString("C59___380044___Name", resourceCulture);
            }
        }
        
        internal static string C59___380044___SubGroup {
            get {
                return ResourceManager.GetString("C59___380044___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380045___MainGroup {
            get {
                return ResourceManager.GetString("C59___380045___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380045___Name {
            get {
                return ResourceManager.GetString("C59___380045___Name", resourceCulture);
            }
        }
        
        internal static string C59___380045___SubGroup {
            get {
                return ResourceManager.GetString("C59___380045___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380046___MainGroup {
            get {
                return ResourceManager.GetString("C59___380046___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380046___Name {
            get {
                return ResourceManager.GetString("C59___380046___Name", resourceCulture);
            }
        }
        
        internal static string C59___380046___SubGroup {
            get {
                return ResourceManager.GetString("C59___380046___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380047___MainGroup {
            get {
                return ResourceManager.GetString("C59___380047___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380047___Name {
            get {
                return ResourceManager.GetString("C59___380047___Name", resourceCulture);
            }
        }
        
        internal static string C59___380047___SubGroup {
            get {
                return ResourceManager.GetString("C59___380047___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380048___MainGroup {
            get {
                return ResourceManager.GetString("C59___380048___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380048___Name {
            get {
                return ResourceManager.GetString("C59___380048___Name", resourceCulture);
            }
        }
        
        internal static string C59___380048___SubGroup {
            get {
                return ResourceManager.GetString("C59___380048___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380049___MainGroup {
            get {
                return ResourceManager.GetString("C59___380049___MainGroup", resourceCulture);
            }
        }
    }
}
