namespace Solnolia.Common.Resources
{
    internal partial class solnolia_module_list {
        
        internal static string C27___104804___Name {
            get {
                return ResourceManager.GetString("C27___104804___Name", resourceCulture);
            }
        }
        
        internal static string C27___104804___SubGroup {
            get {
                return ResourceManager.GetString("C27___104804___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104805___MainGroup {
            get {
                return ResourceManager.GetString("C27___104805___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104805___Name {
            get {
                return ResourceManager.GetString("C27___104805___Name", resourceCulture);
            }
        }
        
        internal static string C27___104805___SubGroup {
            get {
                return ResourceManager.GetString("C27___104805___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104806___MainGroup {
            get {
                return ResourceManager.GetString("C27___104806___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104806___Name {
            get {
                return ResourceManager.GetString("C27___104806___Name", resourceCulture);
            }
        }
        
        internal static string C27___104806___SubGroup {
            get {
                return ResourceManager.GetString("C27___104806___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104807___MainGroup {
            get {
                return ResourceManager.GetString("C27___104807___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104807___Name {
            get {
                return ResourceManager.GetString("C27___104807___Name", resourceCulture);
            }
        }
        
        internal static string C27___104807___SubGroup {
            get {
                return ResourceManager.GetString("C27___104807___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104808___MainGroup {
            get {
                return ResourceManager.GetString("C27___104808___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104808___Name {
            get {
                return ResourceManager.GetString("C27___104808___Name", resourceCulture);
            }
        }
        
        internal static string C27___104808___SubGroup {
            get {
                return ResourceManager.GetString("C27___104808___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104809___MainGroup {
            get {
                return ResourceManager.GetString("C27___104809___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104809___Name {
            get {
                return ResourceManager.GetString("C27___104809___Name", resourceCulture);
            }
        }
        
        internal static string C27___104809___SubGroup {
            get {
                return ResourceManager.GetString("C27___104809___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104810___MainGroup {
            get {
                return ResourceManager.GetString("C27___104810___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104810___Name {
            get {
                return ResourceManager.GetString("C27___104810___Name", resourceCulture);
            }
        }
        
        internal static string C27___104810___SubGroup {
            get {
                return ResourceManager.GetString("C27___104810___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104900___MainGroup {
            get {
                return ResourceManager.GetString("C27___104900___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104900___Name {
            get {
                return ResourceManager.GetString("C27___104900___Name", resourceCulture);
            }
        }
        
        internal static string C27___104900___SubGroup {
            get {
                return ResourceManager.GetString("C27___104900___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104901___MainGroup {
            get {
                return ResourceManager.GetString("C27___104901___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104901___Name {
            get {
                return ResourceManager.GetString("C27___104901___Name", resourceCulture);
            }
        }
        
        internal static string C27___104901___SubGroup {
            get {
                return ResourceManager.GetString("C27___104901___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104902___MainGroup {
            get {
                return ResourceManager.GetString("C27___104902___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104902___Name {
            get {
                return ResourceManager.GetString("C27___104902___Name", resourceCulture);
            }
        }
        
        internal static string C27___104902___SubGroup {
            get {
                return ResourceManager.GetString("C27___104902___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104903___MainGroup {
            get {
                return ResourceManager.GetString("C27___104903___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104903___Name {
            get {
                return ResourceManager.GetString("C27___104903___Name", resourceCulture);
            }
        }
        
        internal static string C27___104903___SubGroup {
            get {
                return ResourceManager.GetString("C27___104903___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104904___MainGroup {
            get {
                return ResourceManager.GetString("C27___104904___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104904___Name {
            get {
                return ResourceManager.GetString("C27___104904___Name", resourceCulture);
            }
        }
        
        internal static string C27___104904___SubGroup {
            get {
                return ResourceManager.GetString("C27___104904___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104905___MainGroup {
            get {
                return ResourceManager.GetString("C27___104905___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104905___Name {
            get {
                return ResourceManager.GetString("C27___104905___Name", resourceCulture);
            }
        }
        
        internal static string C27___104905___SubGroup {
            get {
                return ResourceManager.GetString("C27___104905___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104906___MainGroup {
            get {
                return ResourceManager.GetString("C27___104906___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104906___Name {
            get {
                return ResourceManager.GetString("C27___104906___Name", resourceCulture);
            }
        }
        
        internal static string C27___104906___SubGroup {
            get {
                return ResourceManager.GetString("C27___104906___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___107000____0___MainGroup {
            get {
                return ResourceManager.GetString("C27___107000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107000____0___Name {
            get {
                return ResourceManager.GetString("C27___107000____0___Name", resourceCulture);
            }
        }
        
        internal static string C27___107000____1___MainGroup {
            get {
                return ResourceManager.GetString("C27___107000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107000____1___Name {
            get {
                return ResourceManager.GetString("C27___107000____1___Name", resourceCulture);
            }
        }
        
        internal static string C27___107000___Description {
            get {
                return ResourceManager.GetString("C27___107000___Description", resourceCulture);
            }
        }
        
        internal static string C27___107000___MainGroup {
            get {
                return ResourceManager.GetString("C27___107000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107000___Name {
            get {
                return ResourceManager.GetString("C27___107000___Name", resourceCulture);
            }
        }
        
        internal static string C27___107001___Description {
            get {
                return ResourceManager.GetString("C27___107001___Description", resourceCulture);
            }
        }
        
        internal static string C27___107001___MainGroup {
            get {
                return ResourceManager.GetString("C27___107001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107001___Name {
            get {
                return ResourceManager.GetString("C27___107001___Name", resourceCulture);
            }
        }
        
        internal static string C27___107002___Description {
            get {
                return ResourceManager.GetString("C27___107002___Description", resourceCulture);
            }
        }
        
        internal static string C27___107002___MainGroup {
            get {
                return ResourceManager.GetString("C27___107002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107002___Name {
            get {
                return ResourceManager.GetString("C27___107002___Name", resourceCulture);
            }
        }
        
        internal static string C27___107500___MainGroup {
            get {
                return ResourceManager.GetString("C27___107500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107500___Name {
            get {
                return ResourceManager.GetString("C27___107500___Name", resourceCulture);
            }
        }
        
        internal static string C27___107500___SubGroup {
            get {
                return ResourceManager.GetString("C27___107500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___107501_____30___MainGroup {
            get {
                return ResourceManager.GetString("C27___107501_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107501_____30___Name {
            get {
                return ResourceManager.GetString("C27___107501_____30___Name", resourceCulture);
            }
        }
        
        internal static string C27___107501_____30___SubGroup {
            get {
                return ResourceManager.GetString("C27___107501_____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___107501___MainGroup {
            get {
                return ResourceManager.GetString("C27___107501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107501___Name {
            get {
                return ResourceManager.GetString("C27___107501___Name", resourceCulture);
            }
        }
        
        internal static string C27___107501___SubGroup {
            get {
                return ResourceManager.GetString("C27___107501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___107510___MainGroup {
            get {
                return ResourceManager.GetString("C27___107510___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107510___Name {
            get {
                return ResourceManager.GetString("C27___107510___Name", resourceCulture);
            }
        }
        
        internal static string C27___107510___SubGroup {
            get {
                return ResourceManager.GetString("C27___107510___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___107511___MainGroup {
            get {
                return ResourceManager.GetString("C27___107511___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107511___Name {
            get {
                return ResourceManager.GetString("C27___107511___Name", resourceCulture);
            }
        }
        
        internal static string C27___107511___SubGroup {
            get {
                return ResourceManager.GetString("C27___107511___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___107512___MainGroup {
            get {
                return ResourceManager.GetString("C27___107512___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107512___Name {
            get {
                return ResourceManager.GetString("C27___107512___Name", resourceCulture);
            }
        }
        
        internal static string C27___107512___SubGroup {
            get {
                return ResourceManager.GetString("C27___107512___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___107513___MainGroup {
            get {
                return ResourceManager.GetString("C27___107513___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107513___Name {
            get {
                return ResourceManager.GetString("C27___107513___Name", resourceCulture);
            }
        }
        
        internal static string C27___107513___SubGroup {
            get {
                return ResourceManager.GetString("C27___107513___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___107520___MainGroup {
            get {
                return ResourceManager.GetString("C27___107520___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107520___Name {
            get {
                return ResourceManager.GetString("C27___107520___Name", resourceCulture);
            }
        }
        
        internal static string C27___107520___SubGroup {
            get {
                return ResourceManager.GetString("C27___107520___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___107521___MainGroup {
            get {
                return ResourceManager.GetString("C27___107521___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107521___Name {
            get {
                return ResourceManager.GetString("C27___107521___Name", resourceCulture);
            }
        }
        
        internal static string C27___107521___SubGroup {
            get {
                return ResourceManager.GetString("C27___107521___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___107522___MainGroup {
            get {
                return ResourceManager.GetString("C27___107522___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107522___Name {
            get {
                return ResourceManager.GetString("C27___107522___Name", resourceCulture);
            }
        }
        
        internal static string C27___107522___SubGroup {
            get {
                return ResourceManager.GetString("C27___107522___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___107523___MainGroup {
            get {
                return ResourceManager.GetString("C27___107523___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___107523___Name {
            get {
                return ResourceManager.GetString("C27___107523___Name", resourceCulture);
            }
        }
        
        internal static string C27___107523___SubGroup {
            get {
                return ResourceManager.GetString("C27___107523___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108002____0___MainGroup {
            get {
                return ResourceManager.GetString("C27___108002____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108002____0___Name {
            get {
                return ResourceManager.GetString("C27___108002____0___Name", resourceCulture);
            }
        }
        
        internal static string C27___108002____1___MainGroup {
            get {
                return ResourceManager.GetString("C27___108002____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108002____1___Name {
            get {
                return ResourceManager.GetString("C27___108002____1___Name", resourceCulture);
            }
        }
        
        internal static string C27___108002____2___MainGroup {
            get {
                return ResourceManager.GetString("C27___108002____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108002____2___Name {
            get {
                return ResourceManager.GetString("C27___108002____2___Name", resourceCulture);
            }
        }
        
        internal static string C27___108002____3___MainGroup {
            get {
                return ResourceManager.GetString("C27___108002____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108002____3___Name {
            get {
                return ResourceManager.GetString("C27___108002____3___Name", resourceCulture);
            }
        }
        
        internal static string C27___108002___MainGroup {
            get {
                return ResourceManager.GetString("C27___108002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108002___Name {
            get {
                return ResourceManager.GetString("C27___108002___Name", resourceCulture);
            }
        }
        
        internal static string C27___108003_____0___MainGroup {
            get {
                return ResourceManager.GetString("C27___108003_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108003_____0___Name {
            get {
                return ResourceManager.GetString("C27___108003_____0___Name", resourceCulture);
            }
        }
        
        internal static string C27___108003_____1___MainGroup {
            get {
                return ResourceManager.GetString("C27___108003_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108003_____1___Name {
            get {
                return ResourceManager.GetString("C27___108003_____1___Name", resourceCulture);
            }
        }
        
        internal static string C27___108003_____2___MainGroup {
            get {
                return ResourceManager.GetString("C27___108003_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108003_____2___Name {
            get {
                return ResourceManager.GetString("C27___108003_____2___Name", resourceCulture);
            }
        }
        
        internal static string C27___108003_____3___MainGroup {
            get {
                return ResourceManager.GetString("C27___108003_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108003_____3___Name {
            get {
                return ResourceManager.GetString("C27___108003_____3___Name", resourceCulture);
            }
        }
        
        internal static string C27___108003___MainGroup {
            get {
                return ResourceManager.GetString("C27___108003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108003___Name {
            get {
                return ResourceManager.GetString("C27___108003___Name", resourceCulture);
            }
        }
        
        internal static string C27___108004_____0___MainGroup {
            get {
                return ResourceManager.GetString("C27___108004_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108004_____0___Name {
            get {
                return ResourceManager.GetString("C27___108004_____0___Name", resourceCulture);
            }
        }
        
        internal static string C27___108004_____1___MainGroup {
            get {
                return ResourceManager.GetString("C27___108004_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108004_____1___Name {
            get {
                return ResourceManager.GetString("C27___108004_____1___Name", resourceCulture);
            }
        }
        
        internal static string C27___108004_____2___MainGroup {
            get {
                return ResourceManager.GetString("C27___108004_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108004_____2___Name {
            get {
                return ResourceManager.GetString("C27___108004_____2___Name", resourceCulture);
            }
        }
        
        internal static string C27___108004_____3___MainGroup {
            get {
                return ResourceManager.GetString("C27___108004_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108004_____3___Name {
            get {
                return ResourceManager.GetString("C27___108004_____3___Name", resourceCulture);
            }
        }
        
        internal static string C27___108004___MainGroup {
            get {
                return ResourceManager.GetString("C27___108004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108004___Name {
            get {
                return ResourceManager.GetString("C27___108004___Name", resourceCulture);
            }
        }
        
        internal static string C27___108005_____0___MainGroup {
            get {
                return ResourceManager.GetString("C27___108005_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108005_____0___Name {
            get {
                return ResourceManager.GetString("C27___108005_____0___Name", resourceCulture);
            }
        }
        
        internal static string C27___108005_____1___MainGroup {
            get {
                return ResourceManager.GetString("C27___108005_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108005_____1___Name {
            get {
                return ResourceManager.GetString("C27___108005_____1___Name", resourceCulture);
            }
        }
        
        internal static string C27___108005_____2___MainGroup {
            get {
                return ResourceManager.GetString("C27___108005_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108005_____2___Name {
            get {
                return ResourceManager.GetString("C27___108005_____2___Name", resourceCulture);
            }
        }
        
        internal static string C27___108005_____3___MainGroup {
            get {
                return ResourceManager.GetString("C27___108005_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108005_____3___Name {
            get {
                return ResourceManager.GetString("C27___108005_____3___Name", resourceCulture);
            }
        }
        
        internal static string C27___108005___MainGroup {
            get {
                return ResourceManager.GetString("C27___108005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108005___Name {
            get {
                return ResourceManager.GetString("C27___108005___Name", resourceCulture);
            }
        }
        
        internal static string C27___108006_____0___MainGroup {
            get {
                return ResourceManager.GetString("C27___108006_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108006_____0___Name {
            get {
                return ResourceManager.GetString("C27___108006_____0___Name", resourceCulture);
            }
        }
        
        internal static string C27___108006_____1___MainGroup {
            get {
                return ResourceManager.GetString("C27___108006_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108006_____1___Name {
            get {
                return ResourceManager.GetString("C27___108006_____1___Name", resourceCulture);
            }
        }
        
        internal static string C27___108006_____2___MainGroup {
            get {
                return ResourceManager.GetString("C27___108006_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108006_____2___Name {
            get {
                return ResourceManager.GetString("C27___108006_____2___Name", resourceCulture);
            }
        }
        
        internal static string C27___108006_____3___MainGroup {
            get {
                return ResourceManager.GetString("C27___108006_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108006_____3___Name {
            get {
                return ResourceManager.GetString("C27___108006_____3___Name", resourceCulture);
            }
        }
        
        internal static string C27___108006___MainGroup {
            get {
                return ResourceManager.GetString("C27___108006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108006___Name {
            get {
                return ResourceManager.GetString("C27___108006___Name", resourceCulture);
            }
        }
        
        internal static string C27___108007_____0___MainGroup {
            get {
                return ResourceManager.GetString("C27___108007_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108007_____0___Name {
            get {
                return ResourceManager.GetString("C27___108007_____0___Name", resourceCulture);
            }
        }
        
        internal static string C27___108007_____3___MainGroup {
            get {
                return ResourceManager.GetString("C27___108007_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108007_____3___Name {
            get {
                return ResourceManager.GetString("C27___108007_____3___Name", resourceCulture);
            }
        }
        
        internal static string C27___108007___MainGroup {
            get {
                return ResourceManager.GetString("C27___108007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108007___Name {
            get {
                return ResourceManager.GetString("C27___108007___Name", resourceCulture);
            }
        }
        
        internal static string C27___108008____0___MainGroup {
            get {
                return ResourceManager.GetString("C27___108008____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108008____0___Name {
            get {
                return ResourceManager.GetString("C27___108008____0___Name", resourceCulture);
            }
        }
        
        internal static string C27___108008____1___MainGroup {
            get {
                return ResourceManager.GetString("C27___108008____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108008____1___Name {
            get {
                return ResourceManager.GetString("C27___108008____1___Name", resourceCulture);
            }
        }
        
        internal static string C27___108008____2___MainGroup {
            get {
                return ResourceManager.GetString("C27___108008____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108008____2___Name {
            get {
                return ResourceManager.GetString("C27___108008____2___Name", resourceCulture);
            }
        }
        
        internal static string C27___108008____3___MainGroup {
            get {
                return ResourceManager.GetString("C27___108008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108008____3___Name {
            get {
                return ResourceManager.GetString("C27___108008____3___Name", resourceCulture);
            }
        }
        
        internal static string C27___108008___MainGroup {
            get {
                return ResourceManager.GetString("C27___108008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108008___Name {
            get {
                return ResourceManager.GetString("C27___108008___Name", resourceCulture);
            }
        }
        
        internal static string C27___108010___MainGroup {
            get {
                return ResourceManager.GetString("C27___108010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108010___Name {
            get {
                return ResourceManager.GetString("C27___108010___Name", resourceCulture);
            }
        }
        
        internal static string C27___108010___SubGroup {
            get {
                return ResourceManager.GetString("C27___108010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108011___Description {
            get {
                return ResourceManager.GetString("C27___108011___Description", resourceCulture);
            }
        }
        
        internal static string C27___108011___MainGroup {
            get {
                return ResourceManager.GetString("C27___108011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108011___Name {
            get {
                return ResourceManager.GetString("C27___108011___Name", resourceCulture);
            }
        }
        
        internal static string C27___108011___SubGroup {
            get {
                return ResourceManager.GetString("C27___108011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108012___Description {
            get {
                return ResourceManager.GetString("C27___108012___Description", resourceCulture);
            }
        }
        
        internal static string C27___108012___MainGroup {
            get {
                return ResourceManager.GetString("C27___108012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108012___Name {
            get {
                return ResourceManager.GetString("C27___108012___Name", resourceCulture);
            }
        }
        
        internal static string C27___108012___SubGroup {
            get {
                return ResourceManager.GetString("C27___108012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108015_____1___MainGroup {
            get {
                return ResourceManager.GetString("C27___108015_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108015_____1___Name {
            get {
                return ResourceManager.GetString("C27___108015_____1___Name", resourceCulture);
            }
        }
        
        internal static string C27___108015_____1___SubGroup {
            get {
                return ResourceManager.GetString("C27___108015_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108015_____2___MainGroup {
            get {
                return ResourceManager.GetString("C27___108015_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108015_____2___Name {
            get {
                return ResourceManager.GetString("C27___108015_____2___Name", resourceCulture);
            }
        }
        
        internal static string C27___108015_____2___SubGroup {
            get {
                return ResourceManager.GetString("C27___108015_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108015_____3___MainGroup {
            get {
                return ResourceManager.GetString("C27___108015_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108015_____3___Name {
            get {
                return ResourceManager.GetString("C27___108015_____3___Name", resourceCulture);
            }
        }
        
        internal static string C27___108015_____3___SubGroup {
            get {
                return ResourceManager.GetString("C27___108015_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108015___Description {
            get {
                return ResourceManager.GetString("C27___108015___Description", resourceCulture);
            }
        }
        
        internal static string C27___108015___MainGroup {
            get {
                return ResourceManager.GetString("C27___108015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108015___Name {
            get {
                return ResourceManager.GetString("C27___108015___Name", resourceCulture);
            }
        }
        
        internal static string C27___108015___SubGroup {
            get {
                return ResourceManager.GetString("C27___108015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108020___MainGroup {
            get {
                return ResourceManager.GetString("C27___108020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108020___Name {
            get {
                return ResourceManager.GetString("C27___108020___Name", resourceCulture);
            }
        }
        
        internal static string C27___108020___SubGroup {
            get {
                return ResourceManager.GetString("C27___108020___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108099_____305419896___Description {
            get {
                return ResourceManager.GetString("C27___108099_____305419896___Description", resourceCulture);
            }
        }
        
        internal static string C27___108099_____305419896___MainGroup {
            get {
                return ResourceManager.GetString("C27___108099_____305419896___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108099_____305419896___Name {
            get {
                return ResourceManager.GetString("C27___108099_____305419896___Name", resourceCulture);
            }
        }
        
        internal static string C27___108099_____305419896___SubGroup {
            get {
                return ResourceManager.GetString("C27___108099_____305419896___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108099___MainGroup {
            get {
                return ResourceManager.GetString("C27___108099___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108099___Name {
            get {
                return ResourceManager.GetString("C27___108099___Name", resourceCulture);
            }
        }
        
        internal static string C27___108099___SubGroup {
            get {
                return ResourceManager.GetString("C27___108099___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108100___MainGroup {
            get {
                return ResourceManager.GetString("C27___108100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108100___Name {
            get {
                return ResourceManager.GetString("C27___108100___Name", resourceCulture);
            }
        }
        
        internal static string C27___108100___SubGroup {
            get {
                return ResourceManager.GetString("C27___108100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108101___MainGroup {
            get {
                return ResourceManager.GetString("C27___108101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108101___Name {
            get {
                return ResourceManager.GetString("C27___108101___Name", resourceCulture);
            }
        }
        
        internal static string C27___108101___SubGroup {
            get {
                return ResourceManager.GetString("C27___108101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108102___MainGroup {
            get {
                return ResourceManager.GetString("C27___108102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108102___Name {
            get {
                return ResourceManager.GetString("C27___108102___Name", resourceCulture);
            }
        }
        
        internal static string C27___108102___SubGroup {
            get {
                return ResourceManager.GetString("C27___108102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108103___MainGroup {
            get {
                return ResourceManager.GetString("C27___108103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108103___Name {
            get {
                return ResourceManager.GetString("C27___108103___Name", resourceCulture);
            }
        }
        
        internal static string C27___108103___SubGroup {
            get {
                return ResourceManager.GetString("C27___108103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108104___MainGroup {
            get {
                return ResourceManager.GetString("C27___108104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108104___Name {
            get {
                return ResourceManager.GetString("C27___108104___Name", resourceCulture);
            }
        }
        
        internal static string C27___108104___SubGroup {
            get {
                return ResourceManager.GetString("C27___108104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108105___MainGroup {
            get {
                return ResourceManager.GetString("C27___108105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108105___Name {
            get {
                return ResourceManager.GetString("C27___108105___Name", resourceCulture);
            }
        }
        
        internal static string C27___108105___SubGroup {
            get {
                return ResourceManager.GetString("C27___108105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108106___MainGroup {
            get {
                return ResourceManager.GetString("C27___108106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108106___Name {
            get {
                return ResourceManager.GetString("C27___108106___Name", resourceCulture);
            }
        }
        
        internal static string C27___108106___SubGroup {
            get {
                return ResourceManager.GetString("C27___108106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108107___MainGroup {
            get {
                return ResourceManager.GetString("C27___108107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108107___Name {
            get {
                return ResourceManager.GetString("C27___108107___Name", resourceCulture);
            }
        }
        
        internal static string C27___108107___SubGroup {
            get {
                return ResourceManager.GetString("C27___108107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108108___MainGroup {
            get {
                return ResourceManager.GetString("C27___108108___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108108___Name {
            get {
                return ResourceManager.GetString("C27___108108___Name", resourceCulture);
            }
        }
        
        internal static string C27___108108___SubGroup {
            get {
                return ResourceManager.GetString("C27___108108___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___108109___MainGroup {
            get {
                return ResourceManager.GetString("C27___108109___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___108109___Name {
            get {
                return ResourceManager.GetString("C27___108109___Name", resourceCulture);
            }
        }
        
        internal static string C27___108109___SubGroup {
            get {
                return ResourceManager.GetString("C27___108109___SubGroup", resourceCulture);
            }
        }
    }
}
