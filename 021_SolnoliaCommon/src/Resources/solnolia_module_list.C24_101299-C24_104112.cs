namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C24___101299___MainGroup {
            get {
                return ResourceManager.GetString("C24___101299___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___101299___Name {
            get {
                return ResourceManager.GetString("C24___101299___Name", resourceCulture);
            }
        }
        
        internal static string C24___101299___SubGroup {
            get {
                return ResourceManager.GetString("C24___101299___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102910___Description {
            get {
                return ResourceManager.GetString("C24___102910___Description", resourceCulture);
            }
        }
        
        internal static string C24___102910___MainGroup {
            get {
                return ResourceManager.GetString("C24___102910___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102910___Name {
            get {
                return ResourceManager.GetString("C24___102910___Name", resourceCulture);
            }
        }
        
        internal static string C24___102910___SubGroup {
            get {
                return ResourceManager.GetString("C24___102910___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102911___MainGroup {
            get {
                return ResourceManager.GetString("C24___102911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102911___Name {
            get {
                return ResourceManager.GetString("C24___102911___Name", resourceCulture);
            }
        }
        
        internal static string C24___102911___SubGroup {
            get {
                return ResourceManager.GetString("C24___102911___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102912___MainGroup {
            get {
                return ResourceManager.GetString("C24___102912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102912___Name {
            get {
                return ResourceManager.GetString("C24___102912___Name", resourceCulture);
            }
        }
        
        internal static string C24___102912___SubGroup {
            get {
                return ResourceManager.GetString("C24___102912___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102913___MainGroup {
            get {
                return ResourceManager.GetString("C24___102913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102913___Name {
            get {
                return ResourceManager.GetString("C24___102913___Name", resourceCulture);
            }
        }
        
        internal static string C24___102913___SubGroup {
            get {
                return ResourceManager.GetString("C24___102913___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102914___Description {
            get {
                return ResourceManager.GetString("C24___102914___Description", resourceCulture);
            }
        }
        
        internal static string C24___102914___MainGroup {
            get {
                return ResourceManager.GetString("C24___102914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102914___Name {
            get {
                return ResourceManager.GetString("C24___102914___Name", resourceCulture);
            }
        }
        
        internal static string C24___102914___SubGroup {
            get {
                return ResourceManager.GetString("C24___102914___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102915___MainGroup {
            get {
                return ResourceManager.GetString("C24___102915___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102915___Name {
            get {
                return ResourceManager.GetString("C24___102915___Name", resourceCulture);
            }
        }
        
        internal static string C24___102915___SubGroup {
            get {
                return ResourceManager.GetString("C24___102915___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102916___MainGroup {
            get {
                return ResourceManager.GetString("C24___102916___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102916___Name {
            get {
                return ResourceManager.GetString("C24___102916___Name", resourceCulture);
            }
        }
        
        internal static string C24___102916___SubGroup {
            get {
                return ResourceManager.GetString("C24___102916___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102917___MainGroup {
            get {
                return ResourceManager.GetString("C24___102917___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102917___Name {
            get {
                return ResourceManager.GetString("C24___102917___Name", resourceCulture);
            }
        }
        
        internal static string C24___102917___SubGroup {
            get {
                return ResourceManager.GetString("C24___102917___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102920___Description {
            get {
                return ResourceManager.GetString("C24___102920___Description", resourceCulture);
            }
        }
        
        internal static string C24___102920___MainGroup {
            get {
                return ResourceManager.GetString("C24___102920___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102920___Name {
            get {
                return ResourceManager.GetString("C24___102920___Name", resourceCulture);
            }
        }
        
        internal static string C24___102920___SubGroup {
            get {
                return ResourceManager.GetString("C24___102920___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102921___MainGroup {
            get {
                return ResourceManager.GetString("C24___102921___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102921___Name {
            get {
                return ResourceManager.GetString("C24___102921___Name", resourceCulture);
            }
        }
        
        internal static string C24___102921___SubGroup {
            get {
                return ResourceManager.GetString("C24___102921___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102922___MainGroup {
            get {
                return ResourceManager.GetString("C24___102922___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102922___Name {
            get {
                return ResourceManager.GetString("C24___102922___Name", resourceCulture);
            }
        }
        
        internal static string C24___102922___SubGroup {
            get {
                return ResourceManager.GetString("C24___102922___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102923___MainGroup {
            get {
                return ResourceManager.GetString("C24___102923___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102923___Name {
            get {
                return ResourceManager.GetString("C24___102923___Name", resourceCulture);
            }
        }
        
        internal static string C24___102923___SubGroup {
            get {
                return ResourceManager.GetString("C24___102923___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102924___Description {
            get {
                return ResourceManager.GetString("C24___102924___Description", resourceCulture);
            }
        }
        
        internal static string C24___102924___MainGroup {
            get {
                return ResourceManager.GetString("C24___102924___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102924___Name {
            get {
                return ResourceManager.GetString("C24___102924___Name", resourceCulture);
            }
        }
        
        internal static string C24___102924___SubGroup {
            get {
                return ResourceManager.GetString("C24___102924___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102925___MainGroup {
            get {
                return ResourceManager.GetString("C24___102925___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102925___Name {
            get {
                return ResourceManager.GetString("C24___102925___Name", resourceCulture);
            }
        }
        
        internal static string C24___102925___SubGroup {
            get {
                return ResourceManager.GetString("C24___102925___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102926___MainGroup {
            get {
                return ResourceManager.GetString("C24___102926___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102926___Name {
            get {
                return ResourceManager.GetString("C24___102926___Name", resourceCulture);
            }
        }
        
        internal static string C24___102926___SubGroup {
            get {
                return ResourceManager.GetString("C24___102926___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102927___Description {
            get {
                return ResourceManager.GetString("C24___102927___Description", resourceCulture);
            }
        }
        
        internal static string C24___102927___MainGroup {
            get {
                return ResourceManager.GetString("C24___102927___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102927___Name {
            get {
                return ResourceManager.GetString("C24___102927___Name", resourceCulture);
            }
        }
        
        internal static string C24___102927___SubGroup {
            get {
                return ResourceManager.GetString("C24___102927___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102928___Description {
            get {
                return ResourceManager.GetString("C24___102928___Description", resourceCulture);
            }
        }
        
        internal static string C24___102928___MainGroup {
            get {
                return ResourceManager.GetString("C24___102928___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102928___Name {
            get {
                return ResourceManager.GetString("C24___102928___Name", resourceCulture);
            }
        }
        
        internal static string C24___102928___SubGroup {
            get {
                return ResourceManager.GetString("C24___102928___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102931___MainGroup {
            get {
                return ResourceManager.GetString("C24___102931___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102931___Name {
            get {
                return ResourceManager.GetString("C24___102931___Name", resourceCulture);
            }
        }
        
        internal static string C24___102931___SubGroup {
            get {
                return ResourceManager.GetString("C24___102931___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102932___MainGroup {
            get {
                return ResourceManager.GetString("C24___102932___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102932___Name {
            get {
                return ResourceManager.GetString("C24___102932___Name", resourceCulture);
            }
        }
        
        internal static string C24___102932___SubGroup {
            get {
                return ResourceManager.GetString("C24___102932___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102933___MainGroup {
            get {
                return ResourceManager.GetString("C24___102933___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102933___Name {
            get {
                return ResourceManager.GetString("C24___102933___Name", resourceCulture);
            }
        }
        
        internal static string C24___102933___SubGroup {
            get {
                return ResourceManager.GetString("C24___102933___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102935___MainGroup {
            get {
                return ResourceManager.GetString("C24___102935___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102935___Name {
            get {
                return ResourceManager.GetString("C24___102935___Name", resourceCulture);
            }
        }
        
        internal static string C24___102935___SubGroup {
            get {
                return ResourceManager.GetString("C24___102935___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102936___MainGroup {
            get {
                return ResourceManager.GetString("C24___102936___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102936___Name {
            get {
                return ResourceManager.GetString("C24___102936___Name", resourceCulture);
            }
        }
        
        internal static string C24___102936___SubGroup {
            get {
                return ResourceManager.GetString("C24___102936___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102937___MainGroup {
            get {
                return ResourceManager.GetString("C24___102937___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102937___Name {
            get {
                return ResourceManager.GetString("C24___102937___Name", resourceCulture);
            }
        }
        
        internal static string C24___102937___SubGroup {
            get {
                return ResourceManager.GetString("C24___102937___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102940_____1___MainGroup {
            get {
                return ResourceManager.GetString("C24___102940_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102940_____1___Name {
            get {
                return ResourceManager.GetString("C24___102940_____1___Name", resourceCulture);
            }
        }
        
        internal static string C24___102940_____1___SubGroup {
            get {
                return ResourceManager.GetString("C24___102940_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102940_____2___MainGroup {
            get {
                return ResourceManager.GetString("C24___102940_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102940_____2___Name {
            get {
                return ResourceManager.GetString("C24___102940_____2___Name", resourceCulture);
            }
        }
        
        internal static string C24___102940_____2___SubGroup {
            get {
                return ResourceManager.GetString("C24___102940_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102940_____3___MainGroup {
            get {
                return ResourceManager.GetString("C24___102940_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102940_____3___Name {
            get {
                return ResourceManager.GetString("C24___102940_____3___Name", resourceCulture);
            }
        }
        
        internal static string C24___102940_____3___SubGroup {
            get {
                return ResourceManager.GetString("C24___102940_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102940___MainGroup {
            get {
                return ResourceManager.GetString("C24___102940___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102940___Name {
            get {
                return ResourceManager.GetString("C24___102940___Name", resourceCulture);
            }
        }
        
        internal static string C24___102940___SubGroup {
            get {
                return ResourceManager.GetString("C24___102940___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102942___MainGroup {
            get {
                return ResourceManager.GetString("C24___102942___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102942___Name {
            get {
                return ResourceManager.GetString("C24___102942___Name", resourceCulture);
            }
        }
        
        internal static string C24___102942___SubGroup {
            get {
                return ResourceManager.GetString("C24___102942___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102943___MainGroup {
            get {
                return ResourceManager.GetString("C24___102943___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102943___Name {
            get {
                return ResourceManager.GetString("C24___102943___Name", resourceCulture);
            }
        }
        
        internal static string C24___102943___SubGroup {
            get {
                return ResourceManager.GetString("C24___102943___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102944___MainGroup {
            get {
                return ResourceManager.GetString("C24___102944___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102944___Name {
            get {
                return ResourceManager.GetString("C24___102944___Name", resourceCulture);
            }
        }
        
        internal static string C24___102944___SubGroup {
            get {
                return ResourceManager.GetString("C24___102944___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102945___MainGroup {
            get {
                return ResourceManager.GetString("C24___102945___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102945___Name {
            get {
                return ResourceManager.GetString("C24___102945___Name", resourceCulture);
            }
        }
        
        internal static string C24___102945___SubGroup {
            get {
                return ResourceManager.GetString("C24___102945___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102946___Description {
            get {
                return ResourceManager.GetString("C24___102946___Description", resourceCulture);
            }
        }
        
        internal static string C24___102946___MainGroup {
            get {
                return ResourceManager.GetString("C24___102946___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102946___Name {
            get {
                return ResourceManager.GetString("C24___102946___Name", resourceCulture);
            }
        }
        
        internal static string C24___102946___SubGroup {
            get {
                return ResourceManager.GetString("C24___102946___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102947___Description {
            get {
                return ResourceManager.GetString("C24___102947___Description", resourceCulture);
            }
        }
        
        internal static string C24___102947___MainGroup {
            get {
                return ResourceManager.GetString("C24___102947___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102947___Name {
            get {
                return ResourceManager.GetString("C24___102947___Name", resourceCulture);
            }
        }
        
        internal static string C24___102947___SubGroup {
            get {
                return ResourceManager.GetString("C24___102947___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___102948___Description {
            get {
                return ResourceManager.GetString("C24___102948___Description", resourceCulture);
            }
        }
        
        internal static string C24___102948___MainGroup {
            get {
                return ResourceManager.GetString("C24___102948___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___102948___Name {
            get {
                return ResourceManager.GetString("C24___102948___Name", resourceCulture);
            }
        }
        
        internal static string C24___102948___SubGroup {
            get {
                return ResourceManager.GetString("C24___102948___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___103000____10___MainGroup {
            get {
                return ResourceManager.GetString("C24___103000____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103000____10___Name {
            get {
                return ResourceManager.GetString("C24___103000____10___Name", resourceCulture);
            }
        }
        
        internal static string C24___103000____11___MainGroup {
            get {
                return ResourceManager.GetString("C24___103000____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103000____11___Name {
            get {
                return ResourceManager.GetString("C24___103000____11___Name", resourceCulture);
            }
        }
        
        internal static string C24___103000____12___MainGroup {
            get {
                return ResourceManager.GetString("C24___103000____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103000____12___Name {
            get {
                return ResourceManager.GetString("C24___103000____12___Name", resourceCulture);
            }
        }
        
        internal static string C24___103000____13___MainGroup {
            get {
                return ResourceManager.GetString("C24___103000____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103000____13___Name {
            get {
                return ResourceManager.GetString("C24___103000____13___Name", resourceCulture);
            }
        }
        
        internal static string C24___103000____14___MainGroup {
            get {
                return ResourceManager.GetString("C24___103000____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103000____14___Name {
            get {
                return ResourceManager.GetString("C24___103000____14___Name", resourceCulture);
            }
        }
        
        internal static string C24___103000___MainGroup {
            get {
                return ResourceManager.GetString("C24___103000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103000___Name {
            get {
                return ResourceManager.GetString("C24___103000___Name", resourceCulture);
            }
        }
        
        internal static string C24___103001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C24___103001_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103001_____1___Name {
            get {
                return ResourceManager.GetString("C24___103001_____1___Name", resourceCulture);
            }
        }
        
        internal static string C24___103001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C24___103001_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103001_____2___Name {
            get {
                return ResourceManager.GetString("C24___103001_____2___Name", resourceCulture);
            }
        }
        
        internal static string C24___103001_____3___MainGroup {
            get {
                return ResourceManager.GetString("C24___103001_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103001_____3___Name {
            get {
                return ResourceManager.GetString("C24___103001_____3___Name", resourceCulture);
            }
        }
        
        internal static string C24___103001_____4___MainGroup {
            get {
                return ResourceManager.GetString("C24___103001_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103001_____4___Name {
            get {
                return ResourceManager.GetString("C24___103001_____4___Name", resourceCulture);
            }
        }
        
        internal static string C24___103001___MainGroup {
            get {
                return ResourceManager.GetString("C24___103001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103001___Name {
            get {
                return ResourceManager.GetString("C24___103001___Name", resourceCulture);
            }
        }
        
        internal static string C24___103002___Description {
            get {
                return ResourceManager.GetString("C24___103002___Description", resourceCulture);
            }
        }
        
        internal static string C24___103002___MainGroup {
            get {
                return ResourceManager.GetString("C24___103002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103002___Name {
            get {
                return ResourceManager.GetString("C24___103002___Name", resourceCulture);
            }
        }
        
        internal static string C24___103003___Description {
            get {
                return ResourceManager.GetString("C24___103003___Description", resourceCulture);
            }
        }
        
        internal static string C24___103003___MainGroup {
            get {
                return ResourceManager.GetString("C24___103003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103003___Name {
            get {
                return ResourceManager.GetString("C24___103003___Name", resourceCulture);
            }
        }
        
        internal static string C24___103004___Description {
            get {
                return ResourceManager.GetString("C24___103004___Description", resourceCulture);
            }
        }
        
        internal static string C24___103004___MainGroup {
            get {
                return ResourceManager.GetString("C24___103004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103004___Name {
            get {
                return ResourceManager.GetString("C24___103004___Name", resourceCulture);
            }
        }
        
        internal static string C24___103005_____0___MainGroup {
            get {
                return ResourceManager.GetString("C24___103005_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103005_____0___Name {
            get {
                return ResourceManager.GetString("C24___103005_____0___Name", resourceCulture);
            }
        }
        
        internal static string C24___103005_____1___MainGroup {
            get {
                return ResourceManager.GetString("C24___103005_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103005_____1___Name {
            get {
                return ResourceManager.GetString("C24___103005_____1___Name", resourceCulture);
            }
        }
        
        internal static string C24___103005_____2___MainGroup {
            get {
                return ResourceManager.GetString("C24___103005_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103005_____2___Name {
            get {
                return ResourceManager.GetString("C24___103005_____2___Name", resourceCulture);
            }
        }
        
        internal static string C24___103005_____3___MainGroup {
            get {
                return ResourceManager.GetString("C24___103005_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103005_____3___Name {
            get {
                return ResourceManager.GetString("C24___103005_____3___Name", resourceCulture);
            }
        }
        
        internal static string C24___103005_____4___MainGroup {
            get {
                return ResourceManager.GetString("C24___103005_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103005_____4___Name {
            get {
                return ResourceManager.GetString("C24___103005_____4___Name", resourceCulture);
            }
        }
        
        internal static string C24___103005_____5___MainGroup {
            get {
                return ResourceManager.GetString("C24___103005_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103005_____5___Name {
            get {
                return ResourceManager.GetString("C24___103005_____5___Name", resourceCulture);
            }
        }
        
        internal static string C24___103005___MainGroup {
            get {
                return ResourceManager.GetString("C24___103005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103005___Name {
            get {
                return ResourceManager.GetString("C24___103005___Name", resourceCulture);
            }
        }
        
        internal static string C24___103006_____0___MainGroup {
            get {
                return ResourceManager.GetString("C24___103006_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103006_____0___Name {
            get {
                return ResourceManager.GetString("C24___103006_____0___Name", resourceCulture);
            }
        }
        
        internal static string C24___103006_____1___MainGroup {
            get {
                return ResourceManager.GetString("C24___103006_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103006_____1___Name {
            get {
                return ResourceManager.GetString("C24___103006_____1___Name", resourceCulture);
            }
        }
        
        internal static string C24___103006_____3___MainGroup {
            get {
                return ResourceManager.GetString("C24___103006_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103006_____3___Name {
            get {
                return ResourceManager.GetString("C24___103006_____3___Name", resourceCulture);
            }
        }
        
        internal static string C24___103006___MainGroup {
            get {
                return ResourceManager.GetString("C24___103006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103006___Name {
            get {
                return ResourceManager.GetString("C24___103006___Name", resourceCulture);
            }
        }
        
        internal static string C24___103010___MainGroup {
            get {
                return ResourceManager.GetString("C24___103010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103010___Name {
            get {
                return ResourceManager.GetString("C24___103010___Name", resourceCulture);
            }
        }
        
        internal static string C24___103011___MainGroup {
            get {
                return ResourceManager.GetString("C24___103011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103011___Name {
            get {
                return ResourceManager.GetString("C24___103011___Name", resourceCulture);
            }
        }
        
        internal static string C24___103012___MainGroup {
            get {
                return ResourceManager.GetString("C24___103012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103012___Name {
            get {
                return ResourceManager.GetString("C24___103012___Name", resourceCulture);
            }
        }
        
        internal static string C24___103014___MainGroup {
            get {
                return ResourceManager.GetString("C24___103014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103014___Name {
            get {
                return ResourceManager.GetString("C24___103014___Name", resourceCulture);
            }
        }
        
        internal static string C24___103019___MainGroup {
            get {
                return ResourceManager.GetString("C24___103019___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103019___Name {
            get {
                return ResourceManager.GetString("C24___103019___Name", resourceCulture);
            }
        }
        
        internal static string C24___103050___MainGroup {
            get {
                return ResourceManager.GetString("C24___103050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103050___Name {
            get {
                return ResourceManager.GetString("C24___103050___Name", resourceCulture);
            }
        }
        
        internal static string C24___103051___Description {
            get {
                return ResourceManager.GetString("C24___103051___Description", resourceCulture);
            }
        }
        
        internal static string C24___103051___MainGroup {
            get {
                return ResourceManager.GetString("C24___103051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___103051___Name {
            get {
                return ResourceManager.GetString("C24___103051___Name", resourceCulture);
            }
        }
        
        internal static string C24___104100___MainGroup {
            get {
                return ResourceManager.GetString("C24___104100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104100___Name {
            get {
                return ResourceManager.GetString("C24___104100___Name", resourceCulture);
            }
        }
        
        internal static string C24___104100___SubGroup {
            get {
                return ResourceManager.GetString("C24___104100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___104101___MainGroup {
            get {
                return ResourceManager.GetString("C24___104101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104101___Name {
            get {
                return ResourceManager.GetString("C24___104101___Name", resourceCulture);
            }
        }
        
        internal static string C24___104101___SubGroup {
            get {
                return ResourceManager.GetString("C24___104101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___104102___MainGroup {
            get {
                return ResourceManager.GetString("C24___104102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104102___Name {
            get {
                return ResourceManager.GetString("C24___104102___Name", resourceCulture);
            }
        }
        
        internal static string C24___104102___SubGroup {
            get {
                return ResourceManager.GetString("C24___104102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___104103___MainGroup {
            get {
                return ResourceManager.GetString("C24___104103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104103___Name {
            get {
                return ResourceManager.GetString("C24___104103___Name", resourceCulture);
            }
        }
        
        internal static string C24___104103___SubGroup {
            get {
                return ResourceManager.GetString("C24___104103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___104104___MainGroup {
            get {
                return ResourceManager.GetString("C24___104104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104104___Name {
            get {
                return ResourceManager.GetString("C24___104104___Name", resourceCulture);
            }
        }
        
        internal static string C24___104104___SubGroup {
            get {
                return ResourceManager.GetString("C24___104104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___104105___MainGroup {
            get {
                return ResourceManager.GetString("C24___104105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104105___Name {
            get {
                return ResourceManager.GetString("C24___104105___Name", resourceCulture);
            }
        }
        
        internal static string C24___104105___SubGroup {
            get {
                return ResourceManager.GetString("C24___104105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___104106___MainGroup {
            get {
                return ResourceManager.GetString("C24___104106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104106___Name {
            get {
                return ResourceManager.GetString("C24___104106___Name", resourceCulture);
            }
        }
        
        internal static string C24___104106___SubGroup {
            get {
                return ResourceManager.GetString("C24___104106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___104107___MainGroup {
            get {
                return ResourceManager.GetString("C24___104107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104107___Name {
            get {
                return ResourceManager.GetString("C24___104107___Name", resourceCulture);
            }
        }
        
        internal static string C24___104107___SubGroup {
            get {
                return ResourceManager.GetString("C24___104107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___104108___MainGroup {
            get {
                return ResourceManager.GetString("C24___104108___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104108___Name {
            get {
                return ResourceManager.GetString("C24___104108___Name", resourceCulture);
            }
        }
        
        internal static string C24___104108___SubGroup {
            get {
                return ResourceManager.GetString("C24___104108___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___104109___MainGroup {
            get {
                return ResourceManager.GetString("C24___104109___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104109___Name {
            get {
                return ResourceManager.GetString("C24___104109___Name", resourceCulture);
            }
        }
        
        internal static string C24___104109___SubGroup {
            get {
                return ResourceManager.GetString("C24___104109___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___104110___MainGroup {
            get {
                return ResourceManager.GetString("C24___104110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104110___Name {
            get {
                return ResourceManager.GetString("C24___104110___Name", resourceCulture);
            }
        }
        
        internal static string C24___104110___SubGroup {
            get {
                return ResourceManager.GetString("C24___104110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___104111___MainGroup {
            get {
                return ResourceManager.GetString("C24___104111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104111___Name {
            get {
                return ResourceManager.GetString("C24___104111___Name", resourceCulture);
            }
        }
        
        internal static string C24___104111___SubGroup {
            get {
                return ResourceManager.GetString("C24___104111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___104112___MainGroup {
            get {
                return ResourceManager.GetString("C24___104112___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___104112___Name {
            get {
                return ResourceManager.GetString("C24___104112___Name", resourceCulture);
            }
        }
        
        internal static string C24___104112___SubGroup {
            get {
                return ResourceManager.GetString("C24___104112___SubGroup", resourceCulture);
            }
        }
    }
}
