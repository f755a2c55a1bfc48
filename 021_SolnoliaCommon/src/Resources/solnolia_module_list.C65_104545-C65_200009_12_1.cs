namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C65___104545___Name {
            get {
                return ResourceManager.GetString("C65___104545___Name", resourceCulture);
            }
        }
        
        internal static string C65___104545___SubGroup {
            get {
                return ResourceManager.GetString("C65___104545___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___107500___MainGroup {
            get {
                return ResourceManager.GetString("C65___107500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___107500___Name {
            get {
                return ResourceManager.GetString("C65___107500___Name", resourceCulture);
            }
        }
        
        internal static string C65___107500___SubGroup {
            get {
                return ResourceManager.GetString("C65___107500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___107501_____30___MainGroup {
            get {
                return ResourceManager.GetString("C65___107501_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___107501_____30___Name {
            get {
                return ResourceManager.GetString("C65___107501_____30___Name", resourceCulture);
            }
        }
        
        internal static string C65___107501_____30___SubGroup {
            get {
                return ResourceManager.GetString("C65___107501_____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___107501___MainGroup {
            get {
                return ResourceManager.GetString("C65___107501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___107501___Name {
            get {
                return ResourceManager.GetString("C65___107501___Name", resourceCulture);
            }
        }
        
        internal static string C65___107501___SubGroup {
            get {
                return ResourceManager.GetString("C65___107501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___107510___MainGroup {
            get {
                return ResourceManager.GetString("C65___107510___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___107510___Name {
            get {
                return ResourceManager.GetString("C65___107510___Name", resourceCulture);
            }
        }
        
        internal static string C65___107510___SubGroup {
            get {
                return ResourceManager.GetString("C65___107510___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___107511___MainGroup {
            get {
                return ResourceManager.GetString("C65___107511___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___107511___Name {
            get {
                return ResourceManager.GetString("C65___107511___Name", resourceCulture);
            }
        }
        
        internal static string C65___107511___SubGroup {
            get {
                return ResourceManager.GetString("C65___107511___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___107512___MainGroup {
            get {
                return ResourceManager.GetString("C65___107512___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___107512___Name {
            get {
                return ResourceManager.GetString("C65___107512___Name", resourceCulture);
            }
        }
        
        internal static string C65___107512___SubGroup {
            get {
                return ResourceManager.GetString("C65___107512___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___107513___MainGroup {
            get {
                return ResourceManager.GetString("C65___107513___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___107513___Name {
            get {
                return ResourceManager.GetString("C65___107513___Name", resourceCulture);
            }
        }
        
        internal static string C65___107513___SubGroup {
            get {
                return ResourceManager.GetString("C65___107513___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___107520___MainGroup {
            get {
                return ResourceManager.GetString("C65___107520___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___107520___Name {
            get {
                return ResourceManager.GetString("C65___107520___Name", resourceCulture);
            }
        }
        
        internal static string C65___107520___SubGroup {
            get {
                return ResourceManager.GetString("C65___107520___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___107521___MainGroup {
            get {
                return ResourceManager.GetString("C65___107521___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___107521___Name {
            get {
                return ResourceManager.GetString("C65___107521___Name", resourceCulture);
            }
        }
        
        internal static string C65___107521___SubGroup {
            get {
                return ResourceManager.GetString("C65___107521___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___107522___MainGroup {
            get {
                return ResourceManager.GetString("C65___107522___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___107522___Name {
            get {
                return ResourceManager.GetString("C65___107522___Name", resourceCulture);
            }
        }
        
        internal static string C65___107522___SubGroup {
            get {
                return ResourceManager.GetString("C65___107522___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___107523___MainGroup {
            get {
                return ResourceManager.GetString("C65___107523___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___107523___Name {
            get {
                return ResourceManager.GetString("C65___107523___Name", resourceCulture);
            }
        }
        
        internal static string C65___107523___SubGroup {
            get {
                return ResourceManager.GetString("C65___107523___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___108002____0___MainGroup {
            get {
                return ResourceManager.GetString("C65___108002____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108002____0___Name {
            get {
                return ResourceManager.GetString("C65___108002____0___Name", resourceCulture);
            }
        }
        
        internal static string C65___108002____1___MainGroup {
            get {
                return ResourceManager.GetString("C65___108002____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108002____1___Name {
            get {
                return ResourceManager.GetString("C65___108002____1___Name", resourceCulture);
            }
        }
        
        internal static string C65___108002____2___MainGroup {
            get {
                return ResourceManager.GetString("C65___108002____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108002____2___Name {
            get {
                return ResourceManager.GetString("C65___108002____2___Name", resourceCulture);
            }
        }
        
        internal static string C65___108002___MainGroup {
            get {
                return ResourceManager.GetString("C65___108002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108002___Name {
            get {
                return ResourceManager.GetString("C65___108002___Name", resourceCulture);
            }
        }
        
        internal static string C65___108003_____0___MainGroup {
            get {
                return ResourceManager.GetString("C65___108003_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108003_____0___Name {
            get {
                return ResourceManager.GetString("C65___108003_____0___Name", resourceCulture);
            }
        }
        
        internal static string C65___108003_____1___MainGroup {
            get {
                return ResourceManager.GetString("C65___108003_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108003_____1___Name {
            get {
                return ResourceManager.GetString("C65___108003_____1___Name", resourceCulture);
            }
        }
        
        internal static string C65___108003_____2___MainGroup {
            get {
                return ResourceManager.GetString("C65___108003_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108003_____2___Name {
            get {
                return ResourceManager.GetString("C65___108003_____2___Name", resourceCulture);
            }
        }
        
        internal static string C65___108003_____3___MainGroup {
            get {
                return ResourceManager.GetString("C65___108003_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108003_____3___Name {
            get {
                return ResourceManager.GetString("C65___108003_____3___Name", resourceCulture);
            }
        }
        
        internal static string C65___108003___MainGroup {
            get {
                return ResourceManager.GetString("C65___108003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108003___Name {
            get {
                return ResourceManager.GetString("C65___108003___Name", resourceCulture);
            }
        }
        
        internal static string C65___108004_____0___MainGroup {
            get {
                return ResourceManager.GetString("C65___108004_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108004_____0___Name {
            get {
                return ResourceManager.GetString("C65___108004_____0___Name", resourceCulture);
            }
        }
        
        internal static string C65___108004_____1___MainGroup {
            get {
                return ResourceManager.GetString("C65___108004_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108004_____1___Name {
            get {
                return ResourceManager.GetString("C65___108004_____1___Name", resourceCulture);
            }
        }
        
        internal static string C65___108004_____2___MainGroup {
            get {
                return ResourceManager.GetString("C65___108004_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108004_____2___Name {
            get {
                return ResourceManager.GetString("C65___108004_____2___Name", resourceCulture);
            }
        }
        
        internal static string C65___108004_____3___MainGroup {
            get {
                return ResourceManager.GetString("C65___108004_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108004_____3___Name {
            get {
                return ResourceManager.GetString("C65___108004_____3___Name", resourceCulture);
            }
        }
        
        internal static string C65___108004___MainGroup {
            get {
                return ResourceManager.GetString("C65___108004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108004___Name {
            get {
                return ResourceManager.GetString("C65___108004___Name", resourceCulture);
            }
        }
        
        internal static string C65___108005_____0___MainGroup {
            get {
                return ResourceManager.GetString("C65___108005_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108005_____0___Name {
            get {
                return ResourceManager.GetString("C65___108005_____0___Name", resourceCulture);
            }
        }
        
        internal static string C65___108005_____1___MainGroup {
            get {
                return ResourceManager.GetString("C65___108005_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108005_____1___Name {
            get {
                return ResourceManager.GetString("C65___108005_____1___Name", resourceCulture);
            }
        }
        
        internal static string C65___108005_____2___MainGroup {
            get {
                return ResourceManager.GetString("C65___108005_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108005_____2___Name {
            get {
                return ResourceManager.GetString("C65___108005_____2___Name", resourceCulture);
            }
        }
        
        internal static string C65___108005_____3___MainGroup {
            get {
                return ResourceManager.GetString("C65___108005_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108005_____3___Name {
            get {
                return ResourceManager.GetString("C65___108005_____3___Name", resourceCulture);
            }
        }
        
        internal static string C65___108005___MainGroup {
            get {
                return ResourceManager.GetString("C65___108005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108005___Name {
            get {
                return ResourceManager.GetString("C65___108005___Name", resourceCulture);
            }
        }
        
        internal static string C65___108015_____1___MainGroup {
            get {
                return ResourceManager.GetString("C65___108015_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108015_____1___Name {
            get {
                return ResourceManager.GetString("C65___108015_____1___Name", resourceCulture);
            }
        }
        
        internal static string C65___108015_____1___SubGroup {
            get {
                return ResourceManager.GetString("C65___108015_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___108015_____2___MainGroup {
            get {
                return ResourceManager.GetString("C65___108015_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108015_____2___Name {
            get {
                return ResourceManager.GetString("C65___108015_____2___Name", resourceCulture);
            }
        }
        
        internal static string C65___108015_____2___SubGroup {
            get {
                return ResourceManager.GetString("C65___108015_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___108015_____3___MainGroup {
            get {
                return ResourceManager.GetString("C65___108015_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108015_____3___Name {
            get {
                return ResourceManager.GetString("C65___108015_____3___Name", resourceCulture);
            }
        }
        
        internal static string C65___108015_____3___SubGroup {
            get {
                return ResourceManager.GetString("C65___108015_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___108015___Description {
            get {
                return ResourceManager.GetString("C65___108015___Description", resourceCulture);
            }
        }
        
        internal static string C65___108015___MainGroup {
            get {
                return ResourceManager.GetString("C65___108015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___108015___Name {
            get {
                return ResourceManager.GetString("C65___108015___Name", resourceCulture);
            }
        }
        
        internal static string C65___108015___SubGroup {
            get {
                return ResourceManager.GetString("C65___108015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200000___Description {
            get {
                return ResourceManager.GetString("C65___200000___Description", resourceCulture);
            }
        }
        
        internal static string C65___200000___MainGroup {
            get {
                return ResourceManager.GetString("C65___200000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200000___Name {
            get {
                return ResourceManager.GetString("C65___200000___Name", resourceCulture);
            }
        }
        
        internal static string C65___200000___SubGroup {
            get {
                return ResourceManager.GetString("C65___200000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008______1___Name {
            get {
                return ResourceManager.GetString("C65___200008______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____0______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____0______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____0______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____0______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____0______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____0______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____0___Name {
            get {
                return ResourceManager.GetString("C65___200008____0___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____10______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____10______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____10______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____10______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____10______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____10______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____10___Name {
            get {
                return ResourceManager.GetString("C65___200008____10___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____11______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____11______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____11______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____11______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____11______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____11______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____11___Name {
            get {
                return ResourceManager.GetString("C65___200008____11___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____12______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____12______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____12______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____12______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____12______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____12______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____12___Name {
            get {
                return ResourceManager.GetString("C65___200008____12___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____13______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____13______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____13______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____13______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____13______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____13______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____13___Name {
            get {
                return ResourceManager.GetString("C65___200008____13___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____14______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____14______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____14______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____14______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____14______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____14______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____14___Name {
            get {
                return ResourceManager.GetString("C65___200008____14___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____15______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____15______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____15______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____15______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____15______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____15______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____15___Name {
            get {
                return ResourceManager.GetString("C65___200008____15___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____16______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____16______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____16______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____16______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____16______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____16______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____16___Name {
            get {
                return ResourceManager.GetString("C65___200008____16___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____17______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____17______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____17______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____17______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____17______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____17______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____17___Name {
            get {
                return ResourceManager.GetString("C65___200008____17___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____2___Name {
            get {
                return ResourceManager.GetString("C65___200008____2___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____24______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____24______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____24______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____24______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____24______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____24______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____24___Name {
            get {
                return ResourceManager.GetString("C65___200008____24___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____25______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____25______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____25______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____25______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____25______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____25______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____25___Name {
            get {
                return ResourceManager.GetString("C65___200008____25___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____25___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____3______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____3______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____3______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____3______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____3______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____3______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____3___Name {
            get {
                return ResourceManager.GetString("C65___200008____3___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____31______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____31______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____31______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____31______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____31______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____31______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____31___Name {
            get {
                return ResourceManager.GetString("C65___200008____31___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____4___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____4___Name {
            get {
                return ResourceManager.GetString("C65___200008____4___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____4___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____7______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____7______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____7______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____7______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____7______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____7______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____7___Name {
            get {
                return ResourceManager.GetString("C65___200008____7___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____8______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____8______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____8______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____8______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____8______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____8______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____8___Name {
            get {
                return ResourceManager.GetString("C65___200008____8___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____9______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____9______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____9______1___Name {
            get {
                return ResourceManager.GetString("C65___200008____9______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____9______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____9______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008____9___Name {
            get {
                return ResourceManager.GetString("C65___200008____9___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008___MainGroup {
            get {
                return ResourceManager.GetString("C65___200008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200008___Name {
            get {
                return ResourceManager.GetString("C65___200008___Name", resourceCulture);
            }
        }
        
        internal static string C65___200008___SubGroup {
            get {
                return ResourceManager.GetString("C65___200008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200009______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200009______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200009______1___Name {
            get {
                return ResourceManager.GetString("C65___200009______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200009______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200009______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200009____10______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200009____10______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200009____10______1___Name {
            get {
                return ResourceManager.GetString("C65___200009____10______1___Name", resourceCulture);
            }
        }
        
        internal static string C65___200009____10______1___SubGroup {
            get {
                return ResourceManager.GetString("C65___200009____10______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200009____10___MainGroup {
            get {
                return ResourceManager.GetString("C65___200009____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C65___200009____10___Name {
            get {
                return ResourceManager.GetString("C65___200009____10___Name", resourceCulture);
            }
        }
        
        internal static string C65___200009____10___SubGroup {
            get {
                return ResourceManager.GetString("C65___200009____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C65___200009____12______1___MainGroup {
            get {
                return ResourceManager.GetString("C65___200009____12______1___MainGroup", resourceCulture);
            }
        }
    }
}
