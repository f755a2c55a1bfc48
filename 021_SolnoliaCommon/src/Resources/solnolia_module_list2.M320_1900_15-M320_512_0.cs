namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M320___1900____15___Name {
            get {
                return ResourceManager.GetString("M320___1900____15___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____16___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____16___Name {
            get {
                return ResourceManager.GetString("M320___1900____16___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____19___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____19___Name {
            get {
                return ResourceManager.GetString("M320___1900____19___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____20___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____20___Name {
            get {
                return ResourceManager.GetString("M320___1900____20___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____24___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____24___Name {
            get {
                return ResourceManager.GetString("M320___1900____24___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____25___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____25___Name {
            get {
                return ResourceManager.GetString("M320___1900____25___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____26___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____26___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____26___Name {
            get {
                return ResourceManager.GetString("M320___1900____26___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____27___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____27___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____27___Name {
            get {
                return ResourceManager.GetString("M320___1900____27___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____28___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____28___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____28___Name {
            get {
                return ResourceManager.GetString("M320___1900____28___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____29___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____29___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____29___Name {
            get {
                return ResourceManager.GetString("M320___1900____29___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____8___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____8___Name {
            get {
                return ResourceManager.GetString("M320___1900____8___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____9___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____9___Name {
            get {
                return ResourceManager.GetString("M320___1900____9___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900___Name {
            get {
                return ResourceManager.GetString("M320___1900___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____30___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____30___Name {
            get {
                return ResourceManager.GetString("M320___1901_____30___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____31___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____31___Name {
            get {
                return ResourceManager.GetString("M320___1901_____31___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____32___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____32___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____32___Name {
            get {
                return ResourceManager.GetString("M320___1901_____32___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____33___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____33___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____33___Name {
            get {
                return ResourceManager.GetString("M320___1901_____33___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____34___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____34___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____34___Name {
            get {
                return ResourceManager.GetString("M320___1901_____34___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____35___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____35___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____35___Name {
            get {
                return ResourceManager.GetString("M320___1901_____35___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____36___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____36___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____36___Name {
            get {
                return ResourceManager.GetString("M320___1901_____36___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____37___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____37___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____37___Name {
            get {
                return ResourceManager.GetString("M320___1901_____37___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____38___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____38___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____38___Name {
            get {
                return ResourceManager.GetString("M320___1901_____38___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____39___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____39___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____39___Name {
            get {
                return ResourceManager.GetString("M320___1901_____39___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____40___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____40___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____40___Name {
            get {
                return ResourceManager.GetString("M320___1901_____40___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____41___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____41___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____41___Name {
            get {
                return ResourceManager.GetString("M320___1901_____41___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____60___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____60___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____60___Name {
            get {
                return ResourceManager.GetString("M320___1901_____60___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____61___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____61___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____61___Name {
            get {
                return ResourceManager.GetString("M320___1901_____61___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____70___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____70___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____70___Name {
            get {
                return ResourceManager.GetString("M320___1901_____70___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____71___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____71___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____71___Name {
            get {
                return ResourceManager.GetString("M320___1901_____71___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901_____72___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901_____72___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901_____72___Name {
            get {
                return ResourceManager.GetString("M320___1901_____72___Name", resourceCulture);
            }
        }
        
        internal static string M320___1901___MainGroup {
            get {
                return ResourceManager.GetString("M320___1901___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1901___Name {
            get {
                return ResourceManager.GetString("M320___1901___Name", resourceCulture);
            }
        }
        
        internal static string M320___1903___MainGroup {
            get {
                return ResourceManager.GetString("M320___1903___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1903___Name {
            get {
                return ResourceManager.GetString("M320___1903___Name", resourceCulture);
            }
        }
        
        internal static string M320___1904___MainGroup {
            get {
                return ResourceManager.GetString("M320___1904___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1904___Name {
            get {
                return ResourceManager.GetString("M320___1904___Name", resourceCulture);
            }
        }
        
        internal static string M320___1905___MainGroup {
            get {
                return ResourceManager.GetString("M320___1905___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1905___Name {
            get {
                return ResourceManager.GetString("M320___1905___Name", resourceCulture);
            }
        }
        
        internal static string M320___1906___MainGroup {
            get {
                return ResourceManager.GetString("M320___1906___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1906___Name {
            get {
                return ResourceManager.GetString("M320___1906___Name", resourceCulture);
            }
        }
        
        internal static string M320___1908___MainGroup {
            get {
                return ResourceManager.GetString("M320___1908___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1908___Name {
            get {
                return ResourceManager.GetString("M320___1908___Name", resourceCulture);
            }
        }
        
        internal static string M320___1909___MainGroup {
            get {
                return ResourceManager.GetString("M320___1909___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1909___Name {
            get {
                return ResourceManager.GetString("M320___1909___Name", resourceCulture);
            }
        }
        
        internal static string M320___1920___MainGroup {
            get {
                return ResourceManager.GetString("M320___1920___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1920___Name {
            get {
                return ResourceManager.GetString("M320___1920___Name", resourceCulture);
            }
        }
        
        internal static string M320___1921___MainGroup {
            get {
                return ResourceManager.GetString("M320___1921___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1921___Name {
            get {
                return ResourceManager.GetString("M320___1921___Name", resourceCulture);
            }
        }
        
        internal static string M320___1923___MainGroup {
            get {
                return ResourceManager.GetString("M320___1923___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1923___Name {
            get {
                return ResourceManager.GetString("M320___1923___Name", resourceCulture);
            }
        }
        
        internal static string M320___1926____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1926____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1926____0___Name {
            get {
                return ResourceManager.GetString("M320___1926____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1926____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1926____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1926____1___Name {
            get {
                return ResourceManager.GetString("M320___1926____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1926____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1926____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1926____2___Name {
            get {
                return ResourceManager.GetString("M320___1926____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1926____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1926____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1926____3___Name {
            get {
                return ResourceManager.GetString("M320___1926____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1926___MainGroup {
            get {
                return ResourceManager.GetString("M320___1926___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1926___Name {
            get {
                return ResourceManager.GetString("M320___1926___Name", resourceCulture);
            }
        }
        
        internal static string M320___1927____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1927____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1927____0___Name {
            get {
                return ResourceManager.GetString("M320___1927____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1927____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1927____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1927____1___Name {
            get {
                return ResourceManager.GetString("M320___1927____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1927____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1927____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1927____2___Name {
            get {
                return ResourceManager.GetString("M320___1927____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1927____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1927____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1927____3___Name {
            get {
                return ResourceManager.GetString("M320___1927____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1927___MainGroup {
            get {
                return ResourceManager.GetString("M320___1927___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1927___Name {
            get {
                return ResourceManager.GetString("M320___1927___Name", resourceCulture);
            }
        }
        
        internal static string M320___1928____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1928____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1928____0___Name {
            get {
                return ResourceManager.GetString("M320___1928____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1928____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1928____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1928____1___Name {
            get {
                return ResourceManager.GetString("M320___1928____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1928____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1928____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1928____2___Name {
            get {
                return ResourceManager.GetString("M320___1928____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1928____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1928____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1928____3___Name {
            get {
                return ResourceManager.GetString("M320___1928____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1928___MainGroup {
            get {
                return ResourceManager.GetString("M320___1928___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1928___Name {
            get {
                return ResourceManager.GetString("M320___1928___Name", resourceCulture);
            }
        }
        
        internal static string M320___1929____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1929____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1929____0___Name {
            get {
                return ResourceManager.GetString("M320___1929____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1929____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1929____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1929____1___Name {
            get {
                return ResourceManager.GetString("M320___1929____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1929____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1929____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1929____2___Name {
            get {
                return ResourceManager.GetString("M320___1929____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1929____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1929____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1929____3___Name {
            get {
                return ResourceManager.GetString("M320___1929____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1929___MainGroup {
            get {
                return ResourceManager.GetString("M320___1929___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1929___Name {
            get {
                return ResourceManager.GetString("M320___1929___Name", resourceCulture);
            }
        }
        
        internal static string M320___1930____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1930____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1930____0___Name {
            get {
                return ResourceManager.GetString("M320___1930____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1930____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1930____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1930____1___Name {
            get {
                return ResourceManager.GetString("M320___1930____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1930____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1930____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1930____2___Name {
            get {
                return ResourceManager.GetString("M320___1930____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1930____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1930____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1930____3___Name {
            get {
                return ResourceManager.GetString("M320___1930____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1930___MainGroup {
            get {
                return ResourceManager.GetString("M320___1930___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1930___Name {
            get {
                return ResourceManager.GetString("M320___1930___Name", resourceCulture);
            }
        }
        
        internal static string M320___1931____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1931____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1931____0___Name {
            get {
                return ResourceManager.GetString("M320___1931____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1931____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1931____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1931____1___Name {
            get {
                return ResourceManager.GetString("M320___1931____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1931____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1931____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1931____2___Name {
            get {
                return ResourceManager.GetString("M320___1931____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1931____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1931____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1931____3___Name {
            get {
                return ResourceManager.GetString("M320___1931____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1931___MainGroup {
            get {
                return ResourceManager.GetString("M320___1931___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1931___Name {
            get {
                return ResourceManager.GetString("M320___1931___Name", resourceCulture);
            }
        }
        
        internal static string M320___1940___MainGroup {
            get {
                return ResourceManager.GetString("M320___1940___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1940___Name {
            get {
                return ResourceManager.GetString("M320___1940___Name", resourceCulture);
            }
        }
        
        internal static string M320___1941___MainGroup {
            get {
                return ResourceManager.GetString("M320___1941___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1941___Name {
            get {
                return ResourceManager.GetString("M320___1941___Name", resourceCulture);
            }
        }
        
        internal static string M320___1942___MainGroup {
            get {
                return ResourceManager.GetString("M320___1942___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1942___Name {
            get {
                return ResourceManager.GetString("M320___1942___Name", resourceCulture);
            }
        }
        
        internal static string M320___2___Description {
            get {
                return ResourceManager.GetString("M320___2___Description", resourceCulture);
            }
        }
        
        internal static string M320___2___MainGroup {
            get {
                return ResourceManager.GetString("M320___2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2___Name {
            get {
                return ResourceManager.GetString("M320___2___Name", resourceCulture);
            }
        }
        
        internal static string M320___2000____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___2000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2000____0___Name {
            get {
                return ResourceManager.GetString("M320___2000____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___2000____18___MainGroup {
            get {
                return ResourceManager.GetString("M320___2000____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2000____18___Name {
            get {
                return ResourceManager.GetString("M320___2000____18___Name", resourceCulture);
            }
        }
        
        internal static string M320___2000____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___2000____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2000____2___Name {
            get {
                return ResourceManager.GetString("M320___2000____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___2000___MainGroup {
            get {
                return ResourceManager.GetString("M320___2000___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2000___Name {
            get {
                return ResourceManager.GetString("M320___2000___Name", resourceCulture);
            }
        }
        
        internal static string M320___2001_____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___2001_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2001_____1___Name {
            get {
                return ResourceManager.GetString("M320___2001_____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___2001_____10___MainGroup {
            get {
                return ResourceManager.GetString("M320___2001_____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2001_____10___Name {
            get {
                return ResourceManager.GetString("M320___2001_____10___Name", resourceCulture);
            }
        }
        
        internal static string M320___2001_____11___MainGroup {
            get {
                return ResourceManager.GetString("M320___2001_____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2001_____11___Name {
            get {
                return ResourceManager.GetString("M320___2001_____11___Name", resourceCulture);
            }
        }
        
        internal static string M320___2001_____12___MainGroup {
            get {
                return ResourceManager.GetString("M320___2001_____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2001_____12___Name {
            get {
                return ResourceManager.GetString("M320___2001_____12___Name", resourceCulture);
            }
        }
        
        internal static string M320___2001_____13___MainGroup {
            get {
                return ResourceManager.GetString("M320___2001_____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2001_____13___Name {
            get {
                return ResourceManager.GetString("M320___2001_____13___Name", resourceCulture);
            }
        }
        
        internal static string M320___2001_____20___MainGroup {
            get {
                return ResourceManager.GetString("M320___2001_____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2001_____20___Name {
            get {
                return ResourceManager.GetString("M320___2001_____20___Name", resourceCulture);
            }
        }
        
        internal static string M320___2001_____21___MainGroup {
            get {
                return ResourceManager.GetString("M320___2001_____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2001_____21___Name {
            get {
                return ResourceManager.GetString("M320___2001_____21___Name", resourceCulture);
            }
        }
        
        internal static string M320___2001_____70___MainGroup {
            get {
                return ResourceManager.GetString("M320___2001_____70___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2001_____70___Name {
            get {
                return ResourceManager.GetString("M320___2001_____70___Name", resourceCulture);
            }
        }
        
        internal static string M320___2001_____71___MainGroup {
            get {
                return ResourceManager.GetString("M320___2001_____71___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2001_____71___Name {
            get {
                return ResourceManager.GetString("M320___2001_____71___Name", resourceCulture);
            }
        }
        
        internal static string M320___2001_____72___MainGroup {
            get {
                return ResourceManager.GetString("M320___2001_____72___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2001_____72___Name {
            get {
                return ResourceManager.GetString("M320___2001_____72___Name", resourceCulture);
            }
        }
        
        internal static string M320___2001_____8___MainGroup {
            get {
                return ResourceManager.GetString("M320___2001_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2001_____8___Name {
            get {
                return ResourceManager.GetString("M320___2001_____8___Name", resourceCulture);
            }
        }
        
        internal static string M320___2001___MainGroup {
            get {
                return ResourceManager.GetString("M320___2001___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2001___Name {
            get {
                return ResourceManager.GetString("M320___2001___Name", resourceCulture);
            }
        }
        
        internal static string M320___2003___MainGroup {
            get {
                return ResourceManager.GetString("M320___2003___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2003___Name {
            get {
                return ResourceManager.GetString("M320___2003___Name", resourceCulture);
            }
        }
        
        internal static string M320___2005___MainGroup {
            get {
                return ResourceManager.GetString("M320___2005___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2005___Name {
            get {
                return ResourceManager.GetString("M320___2005___Name", resourceCulture);
            }
        }
        
        internal static string M320___2034_____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___2034_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2034_____0___Name {
            get {
                return ResourceManager.GetString("M320___2034_____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___2034_____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___2034_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2034_____1___Name {
            get {
                return ResourceManager.GetString("M320___2034_____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___2034_____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___2034_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2034_____2___Name {
            get {
                return ResourceManager.GetString("M320___2034_____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___2034___MainGroup {
            get {
                return ResourceManager.GetString("M320___2034___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2034___Name {
            get {
                return ResourceManager.GetString("M320___2034___Name", resourceCulture);
            }
        }
        
        internal static string M320___2035___MainGroup {
            get {
                return ResourceManager.GetString("M320___2035___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2035___Name {
            get {
                return ResourceManager.GetString("M320___2035___Name", resourceCulture);
            }
        }
        
        internal static string M320___2036___MainGroup {
            get {
                return ResourceManager.GetString("M320___2036___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2036___Name {
            get {
                return ResourceManager.GetString("M320___2036___Name", resourceCulture);
            }
        }
        
        internal static string M320___2043___MainGroup {
            get {
                return ResourceManager.GetString("M320___2043___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___2043___Name {
            get {
                return ResourceManager.GetString("M320___2043___Name", resourceCulture);
            }
        }
        
        internal static string M320___256____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___256____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___256____0___Name {
            get {
                return ResourceManager.GetString("M320___256____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___256____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___256____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___256____1___Name {
            get {
                return ResourceManager.GetString("M320___256____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___256____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___256____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___256____2___Name {
            get {
                return ResourceManager.GetString("M320___256____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___256____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___256____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___256____3___Name {
            get {
                return ResourceManager.GetString("M320___256____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___256___MainGroup {
            get {
                return ResourceManager.GetString("M320___256___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___256___Name {
            get {
                return ResourceManager.GetString("M320___256___Name", resourceCulture);
            }
        }
        
        internal static string M320___3___Description {
            get {
                return ResourceManager.GetString("M320___3___Description", resourceCulture);
            }
        }
        
        internal static string M320___3___MainGroup {
            get {
                return ResourceManager.GetString("M320___3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___3___Name {
            get {
                return ResourceManager.GetString("M320___3___Name", resourceCulture);
            }
        }
        
        internal static string M320___32___MainGroup {
            get {
                return ResourceManager.GetString("M320___32___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___32___Name {
            get {
                return ResourceManager.GetString("M320___32___Name", resourceCulture);
            }
        }
        
        internal static string M320___512____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___512____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___512____0___Name {
            get {
                return ResourceManager.GetString("M320___512____0___Name", resourceCulture);
            }
        }
    }
}
