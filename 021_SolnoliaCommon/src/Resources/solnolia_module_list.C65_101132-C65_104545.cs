namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {

        internal static string C65___101132___MainGroup {
            get {
                return ResourceManager.GetString("C65___101132___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101132___Name {
            get {
                return ResourceManager.GetString("C65___101132___Name", resourceCulture);
            }
        }

        internal static string C65___101132___SubGroup {
            get {
                return ResourceManager.GetString("C65___101132___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101133___MainGroup {
            get {
                return ResourceManager.GetString("C65___101133___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101133___Name {
            get {
                return ResourceManager.GetString("C65___101133___Name", resourceCulture);
            }
        }

        internal static string C65___101133___SubGroup {
            get {
                return ResourceManager.GetString("C65___101133___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101164___MainGroup {
            get {
                return ResourceManager.GetString("C65___101164___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101164___Name {
            get {
                return ResourceManager.GetString("C65___101164___Name", resourceCulture);
            }
        }

        internal static string C65___101164___SubGroup {
            get {
                return ResourceManager.GetString("C65___101164___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101165___MainGroup {
            get {
                return ResourceManager.GetString("C65___101165___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101165___Name {
            get {
                return ResourceManager.GetString("C65___101165___Name", resourceCulture);
            }
        }

        internal static string C65___101165___SubGroup {
            get {
                return ResourceManager.GetString("C65___101165___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101200___MainGroup {
            get {
                return ResourceManager.GetString("C65___101200___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101200___Name {
            get {
                return ResourceManager.GetString("C65___101200___Name", resourceCulture);
            }
        }

        internal static string C65___101200___SubGroup {
            get {
                return ResourceManager.GetString("C65___101200___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101201___MainGroup {
            get {
                return ResourceManager.GetString("C65___101201___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101201___Name {
            get {
                return ResourceManager.GetString("C65___101201___Name", resourceCulture);
            }
        }

        internal static string C65___101201___SubGroup {
            get {
                return ResourceManager.GetString("C65___101201___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101202___MainGroup {
            get {
                return ResourceManager.GetString("C65___101202___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101202___Name {
            get {
                return ResourceManager.GetString("C65___101202___Name", resourceCulture);
            }
        }

        internal static string C65___101202___SubGroup {
            get {
                return ResourceManager.GetString("C65___101202___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101203___MainGroup {
            get {
                return ResourceManager.GetString("C65___101203___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101203___Name {
            get {
                return ResourceManager.GetString("C65___101203___Name", resourceCulture);
            }
        }

        internal static string C65___101203___SubGroup {
            get {
                return ResourceManager.GetString("C65___101203___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101210___MainGroup {
            get {
                return ResourceManager.GetString("C65___101210___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101210___Name {
            get {
                return ResourceManager.GetString("C65___101210___Name", resourceCulture);
            }
        }

        internal static string C65___101210___SubGroup {
            get {
                return ResourceManager.GetString("C65___101210___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101211___MainGroup {
            get {
                return ResourceManager.GetString("C65___101211___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101211___Name {
            get {
                return ResourceManager.GetString("C65___101211___Name", resourceCulture);
            }
        }

        internal static string C65___101211___SubGroup {
            get {
                return ResourceManager.GetString("C65___101211___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101212___MainGroup {
            get {
                return ResourceManager.GetString("C65___101212___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101212___Name {
            get {
                return ResourceManager.GetString("C65___101212___Name", resourceCulture);
            }
        }

        internal static string C65___101212___SubGroup {
            get {
                return ResourceManager.GetString("C65___101212___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101213___MainGroup {
            get {
                return ResourceManager.GetString("C65___101213___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101213___Name {
            get {
                return ResourceManager.GetString("C65___101213___Name", resourceCulture);
            }
        }

        internal static string C65___101213___SubGroup {
            get {
                return ResourceManager.GetString("C65___101213___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101214___MainGroup {
            get {
                return ResourceManager.GetString("C65___101214___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101214___Name {
            get {
                return ResourceManager.GetString("C65___101214___Name", resourceCulture);
            }
        }

        internal static string C65___101214___SubGroup {
            get {
                return ResourceManager.GetString("C65___101214___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101215___MainGroup {
            get {
                return ResourceManager.GetString("C65___101215___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101215___Name {
            get {
                return ResourceManager.GetString("C65___101215___Name", resourceCulture);
            }
        }

        internal static string C65___101215___SubGroup {
            get {
                return ResourceManager.GetString("C65___101215___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101216___MainGroup {
            get {
                return ResourceManager.GetString("C65___101216___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101216___Name {
            get {
                return ResourceManager.GetString("C65___101216___Name", resourceCulture);
            }
        }

        internal static string C65___101216___SubGroup {
            get {
                return ResourceManager.GetString("C65___101216___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101217___MainGroup {
            get {
                return ResourceManager.GetString("C65___101217___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101217___Name {
            get {
                return ResourceManager.GetString("C65___101217___Name", resourceCulture);
            }
        }

        internal static string C65___101217___SubGroup {
            get {
                return ResourceManager.GetString("C65___101217___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101218___MainGroup {
            get {
                return ResourceManager.GetString("C65___101218___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101218___Name {
            get {
                return ResourceManager.GetString("C65___101218___Name", resourceCulture);
            }
        }

        internal static string C65___101218___SubGroup {
            get {
                return ResourceManager.GetString("C65___101218___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101219___MainGroup {
            get {
                return ResourceManager.GetString("C65___101219___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101219___Name {
            get {
                return ResourceManager.GetString("C65___101219___Name", resourceCulture);
            }
        }

        internal static string C65___101219___SubGroup {
            get {
                return ResourceManager.GetString("C65___101219___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101220___MainGroup {
            get {
                return ResourceManager.GetString("C65___101220___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101220___Name {
            get {
                return ResourceManager.GetString("C65___101220___Name", resourceCulture);
            }
        }

        internal static string C65___101220___SubGroup {
            get {
                return ResourceManager.GetString("C65___101220___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101221___MainGroup {
            get {
                return ResourceManager.GetString("C65___101221___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101221___Name {
            get {
                return ResourceManager.GetString("C65___101221___Name", resourceCulture);
            }
        }

        internal static string C65___101221___SubGroup {
            get {
                return ResourceManager.GetString("C65___101221___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101222___MainGroup {
            get {
                return ResourceManager.GetString("C65___101222___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101222___Name {
            get {
                return ResourceManager.GetString("C65___101222___Name", resourceCulture);
            }
        }

        internal static string C65___101222___SubGroup {
            get {
                return ResourceManager.GetString("C65___101222___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101223___MainGroup {
            get {
                return ResourceManager.GetString("C65___101223___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101223___Name {
            get {
                return ResourceManager.GetString("C65___101223___Name", resourceCulture);
            }
        }

        internal static string C65___101223___SubGroup {
            get {
                return ResourceManager.GetString("C65___101223___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101224___MainGroup {
            get {
                return ResourceManager.GetString("C65___101224___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101224___Name {
            get {
                return ResourceManager.GetString("C65___101224___Name", resourceCulture);
            }
        }

        internal static string C65___101224___SubGroup {
            get {
                return ResourceManager.GetString("C65___101224___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101232___MainGroup {
            get {
                return ResourceManager.GetString("C65___101232___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101232___Name {
            get {
                return ResourceManager.GetString("C65___101232___Name", resourceCulture);
            }
        }

        internal static string C65___101232___SubGroup {
            get {
                return ResourceManager.GetString("C65___101232___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101233___MainGroup {
            get {
                return ResourceManager.GetString("C65___101233___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101233___Name {
            get {
                return ResourceManager.GetString("C65___101233___Name", resourceCulture);
            }
        }

        internal static string C65___101233___SubGroup {
            get {
                return ResourceManager.GetString("C65___101233___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101264___MainGroup {
            get {
                return ResourceManager.GetString("C65___101264___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101264___Name {
            get {
                return ResourceManager.GetString("C65___101264___Name", resourceCulture);
            }
        }

        internal static string C65___101264___SubGroup {
            get {
                return ResourceManager.GetString("C65___101264___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101265___MainGroup {
            get {
                return ResourceManager.GetString("C65___101265___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101265___Name {
            get {
                return ResourceManager.GetString("C65___101265___Name", resourceCulture);
            }
        }

        internal static string C65___101265___SubGroup {
            get {
                return ResourceManager.GetString("C65___101265___SubGroup", resourceCulture);
            }
        }

        internal static string C65___101299___MainGroup {
            get {
                return ResourceManager.GetString("C65___101299___MainGroup", resourceCulture);
            }
        }

        internal static string C65___101299___Name {
            get {
                return ResourceManager.GetString("C65___101299___Name", resourceCulture);
            }
        }

        internal static string C65___101299___SubGroup {
            get {
                return ResourceManager.GetString("C65___101299___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102910___Description {
            get {
                return ResourceManager.GetString("C65___102910___Description", resourceCulture);
            }
        }

        internal static string C65___102910___MainGroup {
            get {
                return ResourceManager.GetString("C65___102910___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102910___Name {
            get {
                return ResourceManager.GetString("C65___102910___Name", resourceCulture);
            }
        }

        internal static string C65___102910___SubGroup {
            get {
                return ResourceManager.GetString("C65___102910___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102911___MainGroup {
            get {
                return ResourceManager.GetString("C65___102911___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102911___Name {
            get {
                return ResourceManager.GetString("C65___102911___Name", resourceCulture);
            }
        }

        internal static string C65___102911___SubGroup {
            get {
                return ResourceManager.GetString("C65___102911___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102912___MainGroup {
            get {
                return ResourceManager.GetString("C65___102912___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102912___Name {
            get {
                return ResourceManager.GetString("C65___102912___Name", resourceCulture);
            }
        }

        internal static string C65___102912___SubGroup {
            get {
                return ResourceManager.GetString("C65___102912___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102913___MainGroup {
            get {
                return ResourceManager.GetString("C65___102913___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102913___Name {
            get {
                return ResourceManager.GetString("C65___102913___Name", resourceCulture);
            }
        }

        internal static string C65___102913___SubGroup {
            get {
                return ResourceManager.GetString("C65___102913___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102914___Description {
            get {
                return ResourceManager.GetString("C65___102914___Description", resourceCulture);
            }
        }

        internal static string C65___102914___MainGroup {
            get {
                return ResourceManager.GetString("C65___102914___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102914___Name {
            get {
                return ResourceManager.GetString("C65___102914___Name", resourceCulture);
            }
        }

        internal static string C65___102914___SubGroup {
            get {
                return ResourceManager.GetString("C65___102914___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102915___MainGroup {
            get {
                return ResourceManager.GetString("C65___102915___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102915___Name {
            get {
                return ResourceManager.GetString("C65___102915___Name", resourceCulture);
            }
        }

        internal static string C65___102915___SubGroup {
            get {
                return ResourceManager.GetString("C65___102915___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102916___MainGroup {
            get {
                return ResourceManager.GetString("C65___102916___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102916___Name {
            get {
                return ResourceManager.GetString("C65___102916___Name", resourceCulture);
            }
        }

        internal static string C65___102916___SubGroup {
            get {
                return ResourceManager.GetString("C65___102916___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102917___MainGroup {
            get {
                return ResourceManager.GetString("C65___102917___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102917___Name {
            get {
                return ResourceManager.GetString("C65___102917___Name", resourceCulture);
            }
        }

        internal static string C65___102917___SubGroup {
            get {
                return ResourceManager.GetString("C65___102917___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102920___Description {
            get {
                return ResourceManager.GetString("C65___102920___Description", resourceCulture);
            }
        }

        internal static string C65___102920___MainGroup {
            get {
                return ResourceManager.GetString("C65___102920___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102920___Name {
            get {
                return ResourceManager.GetString("C65___102920___Name", resourceCulture);
            }
        }

        internal static string C65___102920___SubGroup {
            get {
                return ResourceManager.GetString("C65___102920___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102921___MainGroup {
            get {
                return ResourceManager.GetString("C65___102921___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102921___Name {
            get {
                return ResourceManager.GetString("C65___102921___Name", resourceCulture);
            }
        }

        internal static string C65___102921___SubGroup {
            get {
                return ResourceManager.GetString("C65___102921___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102922___MainGroup {
            get {
                return ResourceManager.GetString("C65___102922___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102922___Name {
            get {
                return ResourceManager.GetString("C65___102922___Name", resourceCulture);
            }
        }

        internal static string C65___102922___SubGroup {
            get {
                return ResourceManager.GetString("C65___102922___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102923___MainGroup {
            get {
                return ResourceManager.GetString("C65___102923___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102923___Name {
            get {
                return ResourceManager.GetString("C65___102923___Name", resourceCulture);
            }
        }

        internal static string C65___102923___SubGroup {
            get {
                return ResourceManager.GetString("C65___102923___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102924___Description {
            get {
                return ResourceManager.GetString("C65___102924___Description", resourceCulture);
            }
        }

        internal static string C65___102924___MainGroup {
            get {
                return ResourceManager.GetString("C65___102924___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102924___Name {
            get {
                return ResourceManager.GetString("C65___102924___Name", resourceCulture);
            }
        }

        internal static string C65___102924___SubGroup {
            get {
                return ResourceManager.GetString("C65___102924___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102925___MainGroup {
            get {
                return ResourceManager.GetString("C65___102925___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102925___Name {
            get {
                return ResourceManager.GetString("C65___102925___Name", resourceCulture);
            }
        }

        internal static string C65___102925___SubGroup {
            get {
                return ResourceManager.GetString("C65___102925___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102926___MainGroup {
            get {
                return ResourceManager.GetString("C65___102926___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102926___Name {
            get {
                return ResourceManager.GetString("C65___102926___Name", resourceCulture);
            }
        }

        internal static string C65___102926___SubGroup {
            get {
                return ResourceManager.GetString("C65___102926___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102927___MainGroup {
            get {
                return ResourceManager.GetString("C65___102927___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102927___Name {
            get {
                return ResourceManager.GetString("C65___102927___Name", resourceCulture);
            }
        }

        internal static string C65___102927___SubGroup {
            get {
                return ResourceManager.GetString("C65___102927___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102928___Description {
            get {
                return ResourceManager.GetString("C65___102928___Description", resourceCulture);
            }
        }

        internal static string C65___102928___MainGroup {
            get {
                return ResourceManager.GetString("C65___102928___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102928___Name {
            get {
                return ResourceManager.GetString("C65___102928___Name", resourceCulture);
            }
        }

        internal static string C65___102928___SubGroup {
            get {
                return ResourceManager.GetString("C65___102928___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102931___MainGroup {
            get {
                return ResourceManager.GetString("C65___102931___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102931___Name {
            get {
                return ResourceManager.GetString("C65___102931___Name", resourceCulture);
            }
        }

        internal static string C65___102931___SubGroup {
            get {
                return ResourceManager.GetString("C65___102931___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102932___MainGroup {
            get {
                return ResourceManager.GetString("C65___102932___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102932___Name {
            get {
                return ResourceManager.GetString("C65___102932___Name", resourceCulture);
            }
        }

        internal static string C65___102932___SubGroup {
            get {
                return ResourceManager.GetString("C65___102932___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102933___MainGroup {
            get {
                return ResourceManager.GetString("C65___102933___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102933___Name {
            get {
                return ResourceManager.GetString("C65___102933___Name", resourceCulture);
            }
        }

        internal static string C65___102933___SubGroup {
            get {
                return ResourceManager.GetString("C65___102933___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102935___MainGroup {
            get {
                return ResourceManager.GetString("C65___102935___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102935___Name {
            get {
                return ResourceManager.GetString("C65___102935___Name", resourceCulture);
            }
        }

        internal static string C65___102935___SubGroup {
            get {
                return ResourceManager.GetString("C65___102935___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102936___MainGroup {
            get {
                return ResourceManager.GetString("C65___102936___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102936___Name {
            get {
                return ResourceManager.GetString("C65___102936___Name", resourceCulture);
            }
        }

        internal static string C65___102936___SubGroup {
            get {
                return ResourceManager.GetString("C65___102936___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102937___MainGroup {
            get {
                return ResourceManager.GetString("C65___102937___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102937___Name {
            get {
                return ResourceManager.GetString("C65___102937___Name", resourceCulture);
            }
        }

        internal static string C65___102937___SubGroup {
            get {
                return ResourceManager.GetString("C65___102937___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102940_____1___MainGroup {
            get {
                return ResourceManager.GetString("C65___102940_____1___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102940_____1___Name {
            get {
                return ResourceManager.GetString("C65___102940_____1___Name", resourceCulture);
            }
        }

        internal static string C65___102940_____1___SubGroup {
            get {
                return ResourceManager.GetString("C65___102940_____1___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102940_____2___MainGroup {
            get {
                return ResourceManager.GetString("C65___102940_____2___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102940_____2___Name {
            get {
                return ResourceManager.GetString("C65___102940_____2___Name", resourceCulture);
            }
        }

        internal static string C65___102940_____2___SubGroup {
            get {
                return ResourceManager.GetString("C65___102940_____2___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102940_____3___MainGroup {
            get {
                return ResourceManager.GetString("C65___102940_____3___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102940_____3___Name {
            get {
                return ResourceManager.GetString("C65___102940_____3___Name", resourceCulture);
            }
        }

        internal static string C65___102940_____3___SubGroup {
            get {
                return ResourceManager.GetString("C65___102940_____3___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102940___MainGroup {
            get {
                return ResourceManager.GetString("C65___102940___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102940___Name {
            get {
                return ResourceManager.GetString("C65___102940___Name", resourceCulture);
            }
        }

        internal static string C65___102940___SubGroup {
            get {
                return ResourceManager.GetString("C65___102940___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102942___MainGroup {
            get {
                return ResourceManager.GetString("C65___102942___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102942___Name {
            get {
                return ResourceManager.GetString("C65___102942___Name", resourceCulture);
            }
        }

        internal static string C65___102942___SubGroup {
            get {
                return ResourceManager.GetString("C65___102942___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102943___MainGroup {
            get {
                return ResourceManager.GetString("C65___102943___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102943___Name {
            get {
                return ResourceManager.GetString("C65___102943___Name", resourceCulture);
            }
        }

        internal static string C65___102943___SubGroup {
            get {
                return ResourceManager.GetString("C65___102943___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102944___MainGroup {
            get {
                return ResourceManager.GetString("C65___102944___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102944___Name {
            get {
                return ResourceManager.GetString("C65___102944___Name", resourceCulture);
            }
        }

        internal static string C65___102944___SubGroup {
            get {
                return ResourceManager.GetString("C65___102944___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102945___MainGroup {
            get {
                return ResourceManager.GetString("C65___102945___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102945___Name {
            get {
                return ResourceManager.GetString("C65___102945___Name", resourceCulture);
            }
        }

        internal static string C65___102945___SubGroup {
            get {
                return ResourceManager.GetString("C65___102945___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102946___Description {
            get {
                return ResourceManager.GetString("C65___102946___Description", resourceCulture);
            }
        }

        internal static string C65___102946___MainGroup {
            get {
                return ResourceManager.GetString("C65___102946___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102946___Name {
            get {
                return ResourceManager.GetString("C65___102946___Name", resourceCulture);
            }
        }

        internal static string C65___102946___SubGroup {
            get {
                return ResourceManager.GetString("C65___102946___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102947___Description {
            get {
                return ResourceManager.GetString("C65___102947___Description", resourceCulture);
            }
        }

        internal static string C65___102947___MainGroup {
            get {
                return ResourceManager.GetString("C65___102947___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102947___Name {
            get {
                return ResourceManager.GetString("C65___102947___Name", resourceCulture);
            }
        }

        internal static string C65___102947___SubGroup {
            get {
                return ResourceManager.GetString("C65___102947___SubGroup", resourceCulture);
            }
        }

        internal static string C65___102948___Description {
            get {
                return ResourceManager.GetString("C65___102948___Description", resourceCulture);
            }
        }

        internal static string C65___102948___MainGroup {
            get {
                return ResourceManager.GetString("C65___102948___MainGroup", resourceCulture);
            }
        }

        internal static string C65___102948___Name {
            get {
                return ResourceManager.GetString("C65___102948___Name", resourceCulture);
            }
        }

        internal static string C65___102948___SubGroup {
            get {
                return ResourceManager.GetString("C65___102948___SubGroup", resourceCulture);
            }
        }

        internal static string C65___104531___MainGroup {
            get {
                return ResourceManager.GetString("C65___104531___MainGroup", resourceCulture);
            }
        }

        internal static string C65___104531___Name {
            get {
                return ResourceManager.GetString("C65___104531___Name", resourceCulture);
            }
        }

        internal static string C65___104531___SubGroup {
            get {
                return ResourceManager.GetString("C65___104531___SubGroup", resourceCulture);
            }
        }

        internal static string C65___104532___MainGroup {
            get {
                return ResourceManager.GetString("C65___104532___MainGroup", resourceCulture);
            }
        }

        internal static string C65___104532___Name {
            get {
                return ResourceManager.GetString("C65___104532___Name", resourceCulture);
            }
        }

        internal static string C65___104532___SubGroup {
            get {
                return ResourceManager.GetString("C65___104532___SubGroup", resourceCulture);
            }
        }

        internal static string C65___104533___MainGroup {
            get {
                return ResourceManager.GetString("C65___104533___MainGroup", resourceCulture);
            }
        }

        internal static string C65___104533___Name {
            get {
                return ResourceManager.GetString("C65___104533___Name", resourceCulture);
            }
        }

        internal static string C65___104533___SubGroup {
            get {
                return ResourceManager.GetString("C65___104533___SubGroup", resourceCulture);
            }
        }

        internal static string C65___104534___MainGroup {
            get {
                return ResourceManager.GetString("C65___104534___MainGroup", resourceCulture);
            }
        }

        internal static string C65___104534___Name {
            get {
                return ResourceManager.GetString("C65___104534___Name", resourceCulture);
            }
        }

        internal static string C65___104534___SubGroup {
            get {
                return ResourceManager.GetString("C65___104534___SubGroup", resourceCulture);
            }
        }

        internal static string C65___104540___MainGroup {
            get {
                return ResourceManager.GetString("C65___104540___MainGroup", resourceCulture);
            }
        }

        internal static string C65___104540___Name {
            get {
                return ResourceManager.GetString("C65___104540___Name", resourceCulture);
            }
        }

        internal static string C65___104540___SubGroup {
            get {
                return ResourceManager.GetString("C65___104540___SubGroup", resourceCulture);
            }
        }

        internal static string C65___104541___MainGroup {
            get {
                return ResourceManager.GetString("C65___104541___MainGroup", resourceCulture);
            }
        }

        internal static string C65___104541___Name {
            get {
                return ResourceManager.GetString("C65___104541___Name", resourceCulture);
            }
        }

        internal static string C65___104541___SubGroup {
            get {
                return ResourceManager.GetString("C65___104541___SubGroup", resourceCulture);
            }
        }

        internal static string C65___104542___MainGroup {
            get {
                return ResourceManager.GetString("C65___104542___MainGroup", resourceCulture);
            }
        }

        internal static string C65___104542___Name {
            get {
                return ResourceManager.GetString("C65___104542___Name", resourceCulture);
            }
        }

        internal static string C65___104542___SubGroup {
            get {
                return ResourceManager.GetString("C65___104542___SubGroup", resourceCulture);
            }
        }

        internal static string C65___104543___MainGroup {
            get {
                return ResourceManager.GetString("C65___104543___MainGroup", resourceCulture);
            }
        }

        internal static string C65___104543___Name {
            get {
                return ResourceManager.GetString("C65___104543___Name", resourceCulture);
            }
        }

        internal static string C65___104543___SubGroup {
            get {
                return ResourceManager.GetString("C65___104543___SubGroup", resourceCulture);
            }
        }

        internal static string C65___104544___MainGroup {
            get {
                return ResourceManager.GetString("C65___104544___MainGroup", resourceCulture);
            }
        }

        internal static string C65___104544___Name {
            get {
                return ResourceManager.GetString("C65___104544___Name", resourceCulture);
            }
        }

        internal static string C65___104544___SubGroup {
            get {
                return ResourceManager.GetString("C65___104544___SubGroup", resourceCulture);
            }
        }

        internal static string C65___104545___MainGroup {
            get {
                return ResourceManager.GetString("C65___104545___MainGroup", resourceCulture);
            }
        }
    }
}
