namespace Solnolia.Common.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    internal partial class solnolia_module_list2 {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104202 - 1 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104202______1___MainGroup {
            get {
                return ResourceManager.GetString("C76___104202______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104202 - 1 - Name ähnelt.
        /// </summary>
        internal static string C76___104202______1___Name {
            get {
                return ResourceManager.GetString("C76___104202______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104202 - 1 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104202______1___SubGroup {
            get {
                return ResourceManager.GetString("C76___104202______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104202 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104202___MainGroup {
            get {
                return ResourceManager.GetString("C76___104202___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104202 - Name ähnelt.
        /// </summary>
        internal static string C76___104202___Name {
            get {
                return ResourceManager.GetString("C76___104202___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104202 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104202___SubGroup {
            get {
                return ResourceManager.GetString("C76___104202___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104203 - 1 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104203______1___MainGroup {
            get {
                return ResourceManager.GetString("C76___104203______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104203 - 1 - Name ähnelt.
        /// </summary>
        internal static string C76___104203______1___Name {
            get {
                return ResourceManager.GetString("C76___104203______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104203 - 1 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104203______1___SubGroup {
            get {
                return ResourceManager.GetString("C76___104203______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104203 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104203___MainGroup {
            get {
                return ResourceManager.GetString("C76___104203___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104203 - Name ähnelt.
        /// </summary>
        internal static string C76___104203___Name {
            get {
                return ResourceManager.GetString("C76___104203___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104203 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104203___SubGroup {
            get {
                return ResourceManager.GetString("C76___104203___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104204 - 1 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104204______1___MainGroup {
            get {
                return ResourceManager.GetString("C76___104204______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104204 - 1 - Name ähnelt.
        /// </summary>
        internal static string C76___104204______1___Name {
            get {
                return ResourceManager.GetString("C76___104204______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104204 - 1 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104204______1___SubGroup {
            get {
                return ResourceManager.GetString("C76___104204______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104204 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104204___MainGroup {
            get {
                return ResourceManager.GetString("C76___104204___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104204 - Name ähnelt.
        /// </summary>
        internal static string C76___104204___Name {
            get {
                return ResourceManager.GetString("C76___104204___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104204 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104204___SubGroup {
            get {
                return ResourceManager.GetString("C76___104204___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104205 - 1 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104205______1___MainGroup {
            get {
                return ResourceManager.GetString("C76___104205______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104205 - 1 - Name ähnelt.
        /// </summary>
        internal static string C76___104205______1___Name {
            get {
                return ResourceManager.GetString("C76___104205______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104205 - 1 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104205______1___SubGroup {
            get {
                return ResourceManager.GetString("C76___104205______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104205 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104205___MainGroup {
            get {
                return ResourceManager.GetString("C76___104205___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104205 - Name ähnelt.
        /// </summary>
        internal static string C76___104205___Name {
            get {
                return ResourceManager.GetString("C76___104205___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104205 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104205___SubGroup {
            get {
                return ResourceManager.GetString("C76___104205___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104206 - 1 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104206______1___MainGroup {
            get {
                return ResourceManager.GetString("C76___104206______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104206 - 1 - Name ähnelt.
        /// </summary>
        internal static string C76___104206______1___Name {
            get {
                return ResourceManager.GetString("C76___104206______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104206 - 1 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104206______1___SubGroup {
            get {
                return ResourceManager.GetString("C76___104206______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104206 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104206___MainGroup {
            get {
                return ResourceManager.GetString("C76___104206___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104206 - Name ähnelt.
        /// </summary>
        internal static string C76___104206___Name {
            get {
                return ResourceManager.GetString("C76___104206___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104206 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104206___SubGroup {
            get {
                return ResourceManager.GetString("C76___104206___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104207 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104207___MainGroup {
            get {
                return ResourceManager.GetString("C76___104207___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104207 - Name ähnelt.
        /// </summary>
        internal static string C76___104207___Name {
            get {
                return ResourceManager.GetString("C76___104207___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104207 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104207___SubGroup {
            get {
                return ResourceManager.GetString("C76___104207___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104208 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104208___MainGroup {
            get {
                return ResourceManager.GetString("C76___104208___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104208 - Name ähnelt.
        /// </summary>
        internal static string C76___104208___Name {
            get {
                return ResourceManager.GetString("C76___104208___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104208 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104208___SubGroup {
            get {
                return ResourceManager.GetString("C76___104208___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104209 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104209___MainGroup {
            get {
                return ResourceManager.GetString("C76___104209___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104209 - Name ähnelt.
        /// </summary>
        internal static string C76___104209___Name {
            get {
                return ResourceManager.GetString("C76___104209___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104209 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104209___SubGroup {
            get {
                return ResourceManager.GetString("C76___104209___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104210 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104210___MainGroup {
            get {
                return ResourceManager.GetString("C76___104210___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104210 - Name ähnelt.
        /// </summary>
        internal static string C76___104210___Name {
            get {
                return ResourceManager.GetString("C76___104210___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104210 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104210___SubGroup {
            get {
                return ResourceManager.GetString("C76___104210___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104211 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104211___MainGroup {
            get {
                return ResourceManager.GetString("C76___104211___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104211 - Name ähnelt.
        /// </summary>
        internal static string C76___104211___Name {
            get {
                return ResourceManager.GetString("C76___104211___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104211 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104211___SubGroup {
            get {
                return ResourceManager.GetString("C76___104211___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104212 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104212___MainGroup {
            get {
                return ResourceManager.GetString("C76___104212___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104212 - Name ähnelt.
        /// </summary>
        internal static string C76___104212___Name {
            get {
                return ResourceManager.GetString("C76___104212___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104212 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104212___SubGroup {
            get {
                return ResourceManager.GetString("C76___104212___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104213 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104213___MainGroup {
            get {
                return ResourceManager.GetString("C76___104213___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104213 - Name ähnelt.
        /// </summary>
        internal static string C76___104213___Name {
            get {
                return ResourceManager.GetString("C76___104213___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104213 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104213___SubGroup {
            get {
                return ResourceManager.GetString("C76___104213___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104214 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104214___MainGroup {
            get {
                return ResourceManager.GetString("C76___104214___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104214 - Name ähnelt.
        /// </summary>
        internal static string C76___104214___Name {
            get {
                return ResourceManager.GetString("C76___104214___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104214 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104214___SubGroup {
            get {
                return ResourceManager.GetString("C76___104214___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104215 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104215___MainGroup {
            get {
                return ResourceManager.GetString("C76___104215___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104215 - Name ähnelt.
        /// </summary>
        internal static string C76___104215___Name {
            get {
                return ResourceManager.GetString("C76___104215___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104215 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104215___SubGroup {
            get {
                return ResourceManager.GetString("C76___104215___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104216 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104216___MainGroup {
            get {
                return ResourceManager.GetString("C76___104216___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104216 - Name ähnelt.
        /// </summary>
        internal static string C76___104216___Name {
            get {
                return ResourceManager.GetString("C76___104216___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104216 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104216___SubGroup {
            get {
                return ResourceManager.GetString("C76___104216___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104217 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104217___MainGroup {
            get {
                return ResourceManager.GetString("C76___104217___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104217 - Name ähnelt.
        /// </summary>
        internal static string C76___104217___Name {
            get {
                return ResourceManager.GetString("C76___104217___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104217 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104217___SubGroup {
            get {
                return ResourceManager.GetString("C76___104217___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104218 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104218___MainGroup {
            get {
                return ResourceManager.GetString("C76___104218___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104218 - Name ähnelt.
        /// </summary>
        internal static string C76___104218___Name {
            get {
                return ResourceManager.GetString("C76___104218___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104218 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104218___SubGroup {
            get {
                return ResourceManager.GetString("C76___104218___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104219 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104219___MainGroup {
            get {
                return ResourceManager.GetString("C76___104219___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104219 - Name ähnelt.
        /// </summary>
        internal static string C76___104219___Name {
            get {
                return ResourceManager.GetString("C76___104219___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104219 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104219___SubGroup {
            get {
                return ResourceManager.GetString("C76___104219___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104220 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104220___MainGroup {
            get {
                return ResourceManager.GetString("C76___104220___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104220 - Name ähnelt.
        /// </summary>
        internal static string C76___104220___Name {
            get {
                return ResourceManager.GetString("C76___104220___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104220 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104220___SubGroup {
            get {
                return ResourceManager.GetString("C76___104220___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104221 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104221___MainGroup {
            get {
                return ResourceManager.GetString("C76___104221___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104221 - Name ähnelt.
        /// </summary>
        internal static string C76___104221___Name {
            get {
                return ResourceManager.GetString("C76___104221___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104221 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104221___SubGroup {
            get {
                return ResourceManager.GetString("C76___104221___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104222 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104222___MainGroup {
            get {
                return ResourceManager.GetString("C76___104222___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104222 - Name ähnelt.
        /// </summary>
        internal static string C76___104222___Name {
            get {
                return ResourceManager.GetString("C76___104222___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104222 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104222___SubGroup {
            get {
                return ResourceManager.GetString("C76___104222___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104223 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104223___MainGroup {
            get {
                return ResourceManager.GetString("C76___104223___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104223 - Name ähnelt.
        /// </summary>
        internal static string C76___104223___Name {
            get {
                return ResourceManager.GetString("C76___104223___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104223 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104223___SubGroup {
            get {
                return ResourceManager.GetString("C76___104223___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104224 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104224___MainGroup {
            get {
                return ResourceManager.GetString("C76___104224___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104224 - Name ähnelt.
        /// </summary>
        internal static string C76___104224___Name {
            get {
                return ResourceManager.GetString("C76___104224___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104224 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104224___SubGroup {
            get {
                return ResourceManager.GetString("C76___104224___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104225 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104225___MainGroup {
            get {
                return ResourceManager.GetString("C76___104225___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104225 - Name ähnelt.
        /// </summary>
        internal static string C76___104225___Name {
            get {
                return ResourceManager.GetString("C76___104225___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104225 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104225___SubGroup {
            get {
                return ResourceManager.GetString("C76___104225___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104226 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104226___MainGroup {
            get {
                return ResourceManager.GetString("C76___104226___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104226 - Name ähnelt.
        /// </summary>
        internal static string C76___104226___Name {
            get {
                return ResourceManager.GetString("C76___104226___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104226 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104226___SubGroup {
            get {
                return ResourceManager.GetString("C76___104226___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104227 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104227___MainGroup {
            get {
                return ResourceManager.GetString("C76___104227___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104227 - Name ähnelt.
        /// </summary>
        internal static string C76___104227___Name {
            get {
                return ResourceManager.GetString("C76___104227___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104227 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104227___SubGroup {
            get {
                return ResourceManager.GetString("C76___104227___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104228 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104228___MainGroup {
            get {
                return ResourceManager.GetString("C76___104228___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104228 - Name ähnelt.
        /// </summary>
        internal static string C76___104228___Name {
            get {
                return ResourceManager.GetString("C76___104228___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104228 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104228___SubGroup {
            get {
                return ResourceManager.GetString("C76___104228___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104229 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104229___MainGroup {
            get {
                return ResourceManager.GetString("C76___104229___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104229 - Name ähnelt.
        /// </summary>
        internal static string C76___104229___Name {
            get {
                return ResourceManager.GetString("C76___104229___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104229 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104229___SubGroup {
            get {
                return ResourceManager.GetString("C76___104229___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104230 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104230___MainGroup {
            get {
                return ResourceManager.GetString("C76___104230___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104230 - Name ähnelt.
        /// </summary>
        internal static string C76___104230___Name {
            get {
                return ResourceManager.GetString("C76___104230___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104230 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104230___SubGroup {
            get {
                return ResourceManager.GetString("C76___104230___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104231 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104231___MainGroup {
            get {
                return ResourceManager.GetString("C76___104231___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104231 - Name ähnelt.
        /// </summary>
        internal static string C76___104231___Name {
            get {
                return ResourceManager.GetString("C76___104231___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104231 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104231___SubGroup {
            get {
                return ResourceManager.GetString("C76___104231___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104232 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104232___MainGroup {
            get {
                return ResourceManager.GetString("C76___104232___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104232 - Name ähnelt.
        /// </summary>
        internal static string C76___104232___Name {
            get {
                return ResourceManager.GetString("C76___104232___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104232 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104232___SubGroup {
            get {
                return ResourceManager.GetString("C76___104232___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104233 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104233___MainGroup {
            get {
                return ResourceManager.GetString("C76___104233___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104233 - Name ähnelt.
        /// </summary>
        internal static string C76___104233___Name {
            get {
                return ResourceManager.GetString("C76___104233___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104233 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104233___SubGroup {
            get {
                return ResourceManager.GetString("C76___104233___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104234 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104234___MainGroup {
            get {
                return ResourceManager.GetString("C76___104234___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104234 - Name ähnelt.
        /// </summary>
        internal static string C76___104234___Name {
            get {
                return ResourceManager.GetString("C76___104234___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104234 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104234___SubGroup {
            get {
                return ResourceManager.GetString("C76___104234___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104235 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104235___MainGroup {
            get {
                return ResourceManager.GetString("C76___104235___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104235 - Name ähnelt.
        /// </summary>
        internal static string C76___104235___Name {
            get {
                return ResourceManager.GetString("C76___104235___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104235 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104235___SubGroup {
            get {
                return ResourceManager.GetString("C76___104235___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104236 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104236___MainGroup {
            get {
                return ResourceManager.GetString("C76___104236___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104236 - Name ähnelt.
        /// </summary>
        internal static string C76___104236___Name {
            get {
                return ResourceManager.GetString("C76___104236___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104236 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104236___SubGroup {
            get {
                return ResourceManager.GetString("C76___104236___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104237 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104237___MainGroup {
            get {
                return ResourceManager.GetString("C76___104237___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104237 - Name ähnelt.
        /// </summary>
        internal static string C76___104237___Name {
            get {
                return ResourceManager.GetString("C76___104237___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104237 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104237___SubGroup {
            get {
                return ResourceManager.GetString("C76___104237___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104238 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104238___MainGroup {
            get {
                return ResourceManager.GetString("C76___104238___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104238 - Name ähnelt.
        /// </summary>
        internal static string C76___104238___Name {
            get {
                return ResourceManager.GetString("C76___104238___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104238 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104238___SubGroup {
            get {
                return ResourceManager.GetString("C76___104238___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104239 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104239___MainGroup {
            get {
                return ResourceManager.GetString("C76___104239___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104239 - Name ähnelt.
        /// </summary>
        internal static string C76___104239___Name {
            get {
                return ResourceManager.GetString("C76___104239___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104239 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104239___SubGroup {
            get {
                return ResourceManager.GetString("C76___104239___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104240 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104240___MainGroup {
            get {
                return ResourceManager.GetString("C76___104240___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104240 - Name ähnelt.
        /// </summary>
        internal static string C76___104240___Name {
            get {
                return ResourceManager.GetString("C76___104240___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104240 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104240___SubGroup {
            get {
                return ResourceManager.GetString("C76___104240___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104241 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104241___MainGroup {
            get {
                return ResourceManager.GetString("C76___104241___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104241 - Name ähnelt.
        /// </summary>
        internal static string C76___104241___Name {
            get {
                return ResourceManager.GetString("C76___104241___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104241 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104241___SubGroup {
            get {
                return ResourceManager.GetString("C76___104241___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104242 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104242___MainGroup {
            get {
                return ResourceManager.GetString("C76___104242___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104242 - Name ähnelt.
        /// </summary>
        internal static string C76___104242___Name {
            get {
                return ResourceManager.GetString("C76___104242___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104242 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104242___SubGroup {
            get {
                return ResourceManager.GetString("C76___104242___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104243 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104243___MainGroup {
            get {
                return ResourceManager.GetString("C76___104243___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104243 - Name ähnelt.
        /// </summary>
        internal static string C76___104243___Name {
            get {
                return ResourceManager.GetString("C76___104243___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104243 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104243___SubGroup {
            get {
                return ResourceManager.GetString("C76___104243___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104244 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104244___MainGroup {
            get {
                return ResourceManager.GetString("C76___104244___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104244 - Name ähnelt.
        /// </summary>
        internal static string C76___104244___Name {
            get {
                return ResourceManager.GetString("C76___104244___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104244 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104244___SubGroup {
            get {
                return ResourceManager.GetString("C76___104244___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104245 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104245___MainGroup {
            get {
                return ResourceManager.GetString("C76___104245___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104245 - Name ähnelt.
        /// </summary>
        internal static string C76___104245___Name {
            get {
                return ResourceManager.GetString("C76___104245___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104245 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104245___SubGroup {
            get {
                return ResourceManager.GetString("C76___104245___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104246 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104246___MainGroup {
            get {
                return ResourceManager.GetString("C76___104246___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104246 - Name ähnelt.
        /// </summary>
        internal static string C76___104246___Name {
            get {
                return ResourceManager.GetString("C76___104246___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104246 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104246___SubGroup {
            get {
                return ResourceManager.GetString("C76___104246___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104247 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104247___MainGroup {
            get {
                return ResourceManager.GetString("C76___104247___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104247 - Name ähnelt.
        /// </summary>
        internal static string C76___104247___Name {
            get {
                return ResourceManager.GetString("C76___104247___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104247 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104247___SubGroup {
            get {
                return ResourceManager.GetString("C76___104247___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104248 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104248___MainGroup {
            get {
                return ResourceManager.GetString("C76___104248___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104248 - Name ähnelt.
        /// </summary>
        internal static string C76___104248___Name {
            get {
                return ResourceManager.GetString("C76___104248___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104248 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104248___SubGroup {
            get {
                return ResourceManager.GetString("C76___104248___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104249 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104249___MainGroup {
            get {
                return ResourceManager.GetString("C76___104249___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104249 - Name ähnelt.
        /// </summary>
        internal static string C76___104249___Name {
            get {
                return ResourceManager.GetString("C76___104249___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104249 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104249___SubGroup {
            get {
                return ResourceManager.GetString("C76___104249___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104250 - 1 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104250______1___MainGroup {
            get {
                return ResourceManager.GetString("C76___104250______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104250 - 1 - Name ähnelt.
        /// </summary>
        internal static string C76___104250______1___Name {
            get {
                return ResourceManager.GetString("C76___104250______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104250 - 1 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104250______1___SubGroup {
            get {
                return ResourceManager.GetString("C76___104250______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104250 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104250___MainGroup {
            get {
                return ResourceManager.GetString("C76___104250___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104250 - Name ähnelt.
        /// </summary>
        internal static string C76___104250___Name {
            get {
                return ResourceManager.GetString("C76___104250___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104250 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104250___SubGroup {
            get {
                return ResourceManager.GetString("C76___104250___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104251 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104251___MainGroup {
            get {
                return ResourceManager.GetString("C76___104251___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104251 - Name ähnelt.
        /// </summary>
        internal static string C76___104251___Name {
            get {
                return ResourceManager.GetString("C76___104251___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104251 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104251___SubGroup {
            get {
                return ResourceManager.GetString("C76___104251___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104252 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104252___MainGroup {
            get {
                return ResourceManager.GetString("C76___104252___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104252 - Name ähnelt.
        /// </summary>
        internal static string C76___104252___Name {
            get {
                return ResourceManager.GetString("C76___104252___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104252 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104252___SubGroup {
            get {
                return ResourceManager.GetString("C76___104252___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104253 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104253___MainGroup {
            get {
                return ResourceManager.GetString("C76___104253___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104253 - Name ähnelt.
        /// </summary>
        internal static string C76___104253___Name {
            get {
                return ResourceManager.GetString("C76___104253___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104253 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104253___SubGroup {
            get {
                return ResourceManager.GetString("C76___104253___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104254 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104254___MainGroup {
            get {
                return ResourceManager.GetString("C76___104254___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104254 - Name ähnelt.
        /// </summary>
        internal static string C76___104254___Name {
            get {
                return ResourceManager.GetString("C76___104254___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104254 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104254___SubGroup {
            get {
                return ResourceManager.GetString("C76___104254___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104255 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104255___MainGroup {
            get {
                return ResourceManager.GetString("C76___104255___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104255 - Name ähnelt.
        /// </summary>
        internal static string C76___104255___Name {
            get {
                return ResourceManager.GetString("C76___104255___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104255 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104255___SubGroup {
            get {
                return ResourceManager.GetString("C76___104255___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104256 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104256___MainGroup {
            get {
                return ResourceManager.GetString("C76___104256___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104256 - Name ähnelt.
        /// </summary>
        internal static string C76___104256___Name {
            get {
                return ResourceManager.GetString("C76___104256___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104256 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104256___SubGroup {
            get {
                return ResourceManager.GetString("C76___104256___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104500 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104500___MainGroup {
            get {
                return ResourceManager.GetString("C76___104500___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104500 - Name ähnelt.
        /// </summary>
        internal static string C76___104500___Name {
            get {
                return ResourceManager.GetString("C76___104500___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104500 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104500___SubGroup {
            get {
                return ResourceManager.GetString("C76___104500___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104501 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104501___MainGroup {
            get {
                return ResourceManager.GetString("C76___104501___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104501 - Name ähnelt.
        /// </summary>
        internal static string C76___104501___Name {
            get {
                return ResourceManager.GetString("C76___104501___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104501 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104501___SubGroup {
            get {
                return ResourceManager.GetString("C76___104501___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104502 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104502___MainGroup {
            get {
                return ResourceManager.GetString("C76___104502___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104502 - Name ähnelt.
        /// </summary>
        internal static string C76___104502___Name {
            get {
                return ResourceManager.GetString("C76___104502___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104502 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104502___SubGroup {
            get {
                return ResourceManager.GetString("C76___104502___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104503 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104503___MainGroup {
            get {
                return ResourceManager.GetString("C76___104503___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104503 - Name ähnelt.
        /// </summary>
        internal static string C76___104503___Name {
            get {
                return ResourceManager.GetString("C76___104503___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104503 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104503___SubGroup {
            get {
                return ResourceManager.GetString("C76___104503___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104504 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104504___MainGroup {
            get {
                return ResourceManager.GetString("C76___104504___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104504 - Name ähnelt.
        /// </summary>
        internal static string C76___104504___Name {
            get {
                return ResourceManager.GetString("C76___104504___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104504 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104504___SubGroup {
            get {
                return ResourceManager.GetString("C76___104504___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104505 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104505___MainGroup {
            get {
                return ResourceManager.GetString("C76___104505___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104505 - Name ähnelt.
        /// </summary>
        internal static string C76___104505___Name {
            get {
                return ResourceManager.GetString("C76___104505___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104505 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104505___SubGroup {
            get {
                return ResourceManager.GetString("C76___104505___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104506 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104506___MainGroup {
            get {
                return ResourceManager.GetString("C76___104506___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104506 - Name ähnelt.
        /// </summary>
        internal static string C76___104506___Name {
            get {
                return ResourceManager.GetString("C76___104506___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104506 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104506___SubGroup {
            get {
                return ResourceManager.GetString("C76___104506___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104507 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104507___MainGroup {
            get {
                return ResourceManager.GetString("C76___104507___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104507 - Name ähnelt.
        /// </summary>
        internal static string C76___104507___Name {
            get {
                return ResourceManager.GetString("C76___104507___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104507 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104507___SubGroup {
            get {
                return ResourceManager.GetString("C76___104507___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104508 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104508___MainGroup {
            get {
                return ResourceManager.GetString("C76___104508___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104508 - Name ähnelt.
        /// </summary>
        internal static string C76___104508___Name {
            get {
                return ResourceManager.GetString("C76___104508___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104508 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104508___SubGroup {
            get {
                return ResourceManager.GetString("C76___104508___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104509 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104509___MainGroup {
            get {
                return ResourceManager.GetString("C76___104509___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104509 - Name ähnelt.
        /// </summary>
        internal static string C76___104509___Name {
            get {
                return ResourceManager.GetString("C76___104509___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104509 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104509___SubGroup {
            get {
                return ResourceManager.GetString("C76___104509___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104531 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104531___MainGroup {
            get {
                return ResourceManager.GetString("C76___104531___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104531 - Name ähnelt.
        /// </summary>
        internal static string C76___104531___Name {
            get {
                return ResourceManager.GetString("C76___104531___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104531 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104531___SubGroup {
            get {
                return ResourceManager.GetString("C76___104531___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104532 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104532___MainGroup {
            get {
                return ResourceManager.GetString("C76___104532___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104532 - Name ähnelt.
        /// </summary>
        internal static string C76___104532___Name {
            get {
                return ResourceManager.GetString("C76___104532___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104532 - SubGroup ähnelt.
        /// </summary>
        internal static string C76___104532___SubGroup {
            get {
                return ResourceManager.GetString("C76___104532___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104533 - MainGroup ähnelt.
        /// </summary>
        internal static string C76___104533___MainGroup {
            get {
                return ResourceManager.GetString("C76___104533___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C76 - 104533 - Name ähnelt.
        /// </summary>
        internal static string C76___104533___Name {
            get {
                return ResourceManager.GetString("C76___104533___Name", resourceCulture);
            }
        }
    }
}
