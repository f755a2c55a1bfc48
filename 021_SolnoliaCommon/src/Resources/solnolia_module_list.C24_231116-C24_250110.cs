/*
 * Serves localized text for a list of modules as static read-only properties, one per resource
 * key. Each getter passes a key spelled exactly like its property name, together with
 * resourceCulture, to ResourceManager.GetString, so the text is fetched at read time and none of
 * these properties caches it. Keys form sets that share an id segment after C24___ and end in
 * MainGroup, Name or SubGroup, and for two ids also in Description. A caller that wants one
 * module's labels reads the properties with the same id segment, and every value follows whatever
 * resourceCulture holds when it is read.
 */
namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        /// <summary>
        /// Id 231116 has only this SubGroup property among the members here. Every id after it has
        /// MainGroup, Name and SubGroup properties, so code that expects all three for each id has
        /// to treat this one as the exception.
        /// </summary>
        internal static string C24___231116___SubGroup {
            // Only a getter is defined, so callers cannot assign the text. Its value comes solely
            // from the resource lookup below.
            get {
                // The key literal has to match the resource entry character for character,
                // including the runs of underscores. The compiler does not check it, so a typo
                // still builds and only shows up at lookup, where GetString returns null for a
                // name it does not find instead of throwing.
                return ResourceManager.GetString("C24___231116___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// From id 231117 on, each id has a MainGroup, a Name and a SubGroup property. Reading one
        /// module's labels means reading all three with the same segment, for example
        /// C24___231117___MainGroup, C24___231117___Name and C24___231117___SubGroup.
        /// </summary>
        internal static string C24___231117___MainGroup {
            get {
                // Each access runs a new lookup and reads resourceCulture at that moment. If the
                // culture changes between two reads of this property, the two results can be in
                // different languages.
                return ResourceManager.GetString("C24___231117___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231117___Name {
            get {
                return ResourceManager.GetString("C24___231117___Name", resourceCulture);
            }
        }
        
        internal static string C24___231117___SubGroup {
            get {
                return ResourceManager.GetString("C24___231117___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231118___MainGroup {
            get {
                return ResourceManager.GetString("C24___231118___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231118___Name {
            get {
                return ResourceManager.GetString("C24___231118___Name", resourceCulture);
            }
        }
        
        internal static string C24___231118___SubGroup {
            get {
                return ResourceManager.GetString("C24___231118___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231119___MainGroup {
            get {
                return ResourceManager.GetString("C24___231119___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231119___Name {
            get {
                return ResourceManager.GetString("C24___231119___Name", resourceCulture);
            }
        }
        
        internal static string C24___231119___SubGroup {
            get {
                return ResourceManager.GetString("C24___231119___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231120___MainGroup {
            get {
                return ResourceManager.GetString("C24___231120___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231120___Name {
            get {
                return ResourceManager.GetString("C24___231120___Name", resourceCulture);
            }
        }
        
        internal static string C24___231120___SubGroup {
            get {
                return ResourceManager.GetString("C24___231120___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231121___MainGroup {
            get {
                return ResourceManager.GetString("C24___231121___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231121___Name {
            get {
                return ResourceManager.GetString("C24___231121___Name", resourceCulture);
            }
        }
        
        internal static string C24___231121___SubGroup {
            get {
                return ResourceManager.GetString("C24___231121___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231122___MainGroup {
            get {
                return ResourceManager.GetString("C24___231122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231122___Name {
            get {
                return ResourceManager.GetString("C24___231122___Name", resourceCulture);
            }
        }
        
        internal static string C24___231122___SubGroup {
            get {
                return ResourceManager.GetString("C24___231122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231123___MainGroup {
            get {
                return ResourceManager.GetString("C24___231123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231123___Name {
            get {
                return ResourceManager.GetString("C24___231123___Name", resourceCulture);
            }
        }
        
        internal static string C24___231123___SubGroup {
            get {
                return ResourceManager.GetString("C24___231123___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231124___MainGroup {
            get {
                return ResourceManager.GetString("C24___231124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231124___Name {
            get {
                return ResourceManager.GetString("C24___231124___Name", resourceCulture);
            }
        }
        
        internal static string C24___231124___SubGroup {
            get {
                return ResourceManager.GetString("C24___231124___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231125___MainGroup {
            get {
                return ResourceManager.GetString("C24___231125___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231125___Name {
            get {
                return ResourceManager.GetString("C24___231125___Name", resourceCulture);
            }
        }
        
        internal static string C24___231125___SubGroup {
            get {
                return ResourceManager.GetString("C24___231125___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231126___MainGroup {
            get {
                return ResourceManager.GetString("C24___231126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231126___Name {
            get {
                return ResourceManager.GetString("C24___231126___Name", resourceCulture);
            }
        }
        
        internal static string C24___231126___SubGroup {
            get {
                return ResourceManager.GetString("C24___231126___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231127___MainGroup {
            get {
                return ResourceManager.GetString("C24___231127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231127___Name {
            get {
                return ResourceManager.GetString("C24___231127___Name", resourceCulture);
            }
        }
        
        internal static string C24___231127___SubGroup {
            get {
                return ResourceManager.GetString("C24___231127___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231128___MainGroup {
            get {
                return ResourceManager.GetString("C24___231128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231128___Name {
            get {
                return ResourceManager.GetString("C24___231128___Name", resourceCulture);
            }
        }
        
        internal static string C24___231128___SubGroup {
            get {
                return ResourceManager.GetString("C24___231128___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231129___MainGroup {
            get {
                return ResourceManager.GetString("C24___231129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231129___Name {
            get {
                return ResourceManager.GetString("C24___231129___Name", resourceCulture);
            }
        }
        
        internal static string C24___231129___SubGroup {
            get {
                return ResourceManager.GetString("C24___231129___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231130___MainGroup {
            get {
                return ResourceManager.GetString("C24___231130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231130___Name {
            get {
                return ResourceManager.GetString("C24___231130___Name", resourceCulture);
            }
        }
        
        internal static string C24___231130___SubGroup {
            get {
                return ResourceManager.GetString("C24___231130___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231131___MainGroup {
            get {
                return ResourceManager.GetString("C24___231131___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231131___Name {
            get {
                return ResourceManager.GetString("C24___231131___Name", resourceCulture);
            }
        }
        
        internal static string C24___231131___SubGroup {
            get {
                return ResourceManager.GetString("C24___231131___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231200___MainGroup {
            get {
                return ResourceManager.GetString("C24___231200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231200___Name {
            get {
                return ResourceManager.GetString("C24___231200___Name", resourceCulture);
            }
        }
        
        internal static string C24___231200___SubGroup {
            get {
                return ResourceManager.GetString("C24___231200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231201___MainGroup {
            get {
                return ResourceManager.GetString("C24___231201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231201___Name {
            get {
                return ResourceManager.GetString("C24___231201___Name", resourceCulture);
            }
        }
        
        internal static string C24___231201___SubGroup {
            get {
                return ResourceManager.GetString("C24___231201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231202___MainGroup {
            get {
                return ResourceManager.GetString("C24___231202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231202___Name {
            get {
                return ResourceManager.GetString("C24___231202___Name", resourceCulture);
            }
        }
        
        internal static string C24___231202___SubGroup {
            get {
                return ResourceManager.GetString("C24___231202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231203___MainGroup {
            get {
                return ResourceManager.GetString("C24___231203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231203___Name {
            get {
                return ResourceManager.GetString("C24___231203___Name", resourceCulture);
            }
        }
        
        internal static string C24___231203___SubGroup {
            get {
                return ResourceManager.GetString("C24___231203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231204___MainGroup {
            get {
                return ResourceManager.GetString("C24___231204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231204___Name {
            get {
                return ResourceManager.GetString("C24___231204___Name", resourceCulture);
            }
        }
        
        internal static string C24___231204___SubGroup {
            get {
                return ResourceManager.GetString("C24___231204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231205___MainGroup {
            get {
                return ResourceManager.GetString("C24___231205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231205___Name {
            get {
                return ResourceManager.GetString("C24___231205___Name", resourceCulture);
            }
        }
        
        internal static string C24___231205___SubGroup {
            get {
                return ResourceManager.GetString("C24___231205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231206___MainGroup {
            get {
                return ResourceManager.GetString("C24___231206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231206___Name {
            get {
                return ResourceManager.GetString("C24___231206___Name", resourceCulture);
            }
        }
        
        internal static string C24___231206___SubGroup {
            get {
                return ResourceManager.GetString("C24___231206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231207___MainGroup {
            get {
                return ResourceManager.GetString("C24___231207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231207___Name {
            get {
                return ResourceManager.GetString("C24___231207___Name", resourceCulture);
            }
        }
        
        internal static string C24___231207___SubGroup {
            get {
                return ResourceManager.GetString("C24___231207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231208___MainGroup {
            get {
                return ResourceManager.GetString("C24___231208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231208___Name {
            get {
                return ResourceManager.GetString("C24___231208___Name", resourceCulture);
            }
        }
        
        internal static string C24___231208___SubGroup {
            get {
                return ResourceManager.GetString("C24___231208___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231209___MainGroup {
            get {
                return ResourceManager.GetString("C24___231209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231209___Name {
            get {
                return ResourceManager.GetString("C24___231209___Name", resourceCulture);
            }
        }
        
        internal static string C24___231209___SubGroup {
            get {
                return ResourceManager.GetString("C24___231209___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231210___MainGroup {
            get {
                return ResourceManager.GetString("C24___231210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231210___Name {
            get {
                return ResourceManager.GetString("C24___231210___Name", resourceCulture);
            }
        }
        
        internal static string C24___231210___SubGroup {
            get {
                return ResourceManager.GetString("C24___231210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231211___MainGroup {
            get {
                return ResourceManager.GetString("C24___231211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231211___Name {
            get {
                return ResourceManager.GetString("C24___231211___Name", resourceCulture);
            }
        }
        
        internal static string C24___231211___SubGroup {
            get {
                return ResourceManager.GetString("C24___231211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231212___MainGroup {
            get {
                return ResourceManager.GetString("C24___231212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231212___Name {
            get {
                return ResourceManager.GetString("C24___231212___Name", resourceCulture);
            }
        }
        
        internal static string C24___231212___SubGroup {
            get {
                return ResourceManager.GetString("C24___231212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231213___MainGroup {
            get {
                return ResourceManager.GetString("C24___231213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231213___Name {
            get {
                return ResourceManager.GetString("C24___231213___Name", resourceCulture);
            }
        }
        
        internal static string C24___231213___SubGroup {
            get {
                return ResourceManager.GetString("C24___231213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231214___MainGroup {
            get {
                return ResourceManager.GetString("C24___231214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231214___Name {
            get {
                return ResourceManager.GetString("C24___231214___Name", resourceCulture);
            }
        }
        
        internal static string C24___231214___SubGroup {
            get {
                return ResourceManager.GetString("C24___231214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231215___MainGroup {
            get {
                return ResourceManager.GetString("C24___231215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231215___Name {
            get {
                return ResourceManager.GetString("C24___231215___Name", resourceCulture);
            }
        }
        
        internal static string C24___231215___SubGroup {
            get {
                return ResourceManager.GetString("C24___231215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231216___MainGroup {
            get {
                return ResourceManager.GetString("C24___231216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231216___Name {
            get {
                return ResourceManager.GetString("C24___231216___Name", resourceCulture);
            }
        }
        
        internal static string C24___231216___SubGroup {
            get {
                return ResourceManager.GetString("C24___231216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231217___MainGroup {
            get {
                return ResourceManager.GetString("C24___231217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231217___Name {
            get {
                return ResourceManager.GetString("C24___231217___Name", resourceCulture);
            }
        }
        
        internal static string C24___231217___SubGroup {
            get {
                return ResourceManager.GetString("C24___231217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231218___MainGroup {
            get {
                return ResourceManager.GetString("C24___231218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231218___Name {
            get {
                return ResourceManager.GetString("C24___231218___Name", resourceCulture);
            }
        }
        
        internal static string C24___231218___SubGroup {
            get {
                return ResourceManager.GetString("C24___231218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231219___MainGroup {
            get {
                return ResourceManager.GetString("C24___231219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231219___Name {
            get {
                return ResourceManager.GetString("C24___231219___Name", resourceCulture);
            }
        }
        
        internal static string C24___231219___SubGroup {
            get {
                return ResourceManager.GetString("C24___231219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231220___MainGroup {
            get {
                return ResourceManager.GetString("C24___231220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231220___Name {
            get {
                return ResourceManager.GetString("C24___231220___Name", resourceCulture);
            }
        }
        
        internal static string C24___231220___SubGroup {
            get {
                return ResourceManager.GetString("C24___231220___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231221___MainGroup {
            get {
                return ResourceManager.GetString("C24___231221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231221___Name {
            get {
                return ResourceManager.GetString("C24___231221___Name", resourceCulture);
            }
        }
        
        internal static string C24___231221___SubGroup {
            get {
                return ResourceManager.GetString("C24___231221___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231222___MainGroup {
            get {
                return ResourceManager.GetString("C24___231222___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231222___Name {
            get {
                return ResourceManager.GetString("C24___231222___Name", resourceCulture);
            }
        }
        
        internal static string C24___231222___SubGroup {
            get {
                return ResourceManager.GetString("C24___231222___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231223___MainGroup {
            get {
                return ResourceManager.GetString("C24___231223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231223___Name {
            get {
                return ResourceManager.GetString("C24___231223___Name", resourceCulture);
            }
        }
        
        internal static string C24___231223___SubGroup {
            get {
                return ResourceManager.GetString("C24___231223___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231224___MainGroup {
            get {
                return ResourceManager.GetString("C24___231224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231224___Name {
            get {
                return ResourceManager.GetString("C24___231224___Name", resourceCulture);
            }
        }
        
        internal static string C24___231224___SubGroup {
            get {
                return ResourceManager.GetString("C24___231224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231225___MainGroup {
            get {
                return ResourceManager.GetString("C24___231225___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231225___Name {
            get {
                return ResourceManager.GetString("C24___231225___Name", resourceCulture);
            }
        }
        
        internal static string C24___231225___SubGroup {
            get {
                return ResourceManager.GetString("C24___231225___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231226___MainGroup {
            get {
                return ResourceManager.GetString("C24___231226___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231226___Name {
            get {
                return ResourceManager.GetString("C24___231226___Name", resourceCulture);
            }
        }
        
        internal static string C24___231226___SubGroup {
            get {
                return ResourceManager.GetString("C24___231226___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231227___MainGroup {
            get {
                return ResourceManager.GetString("C24___231227___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231227___Name {
            get {
                return ResourceManager.GetString("C24___231227___Name", resourceCulture);
            }
        }
        
        internal static string C24___231227___SubGroup {
            get {
                return ResourceManager.GetString("C24___231227___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231228___MainGroup {
            get {
                return ResourceManager.GetString("C24___231228___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231228___Name {
            get {
                return ResourceManager.GetString("C24___231228___Name", resourceCulture);
            }
        }
        
        internal static string C24___231228___SubGroup {
            get {
                return ResourceManager.GetString("C24___231228___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231229___MainGroup {
            get {
                return ResourceManager.GetString("C24___231229___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231229___Name {
            get {
                return ResourceManager.GetString("C24___231229___Name", resourceCulture);
            }
        }
        
        internal static string C24___231229___SubGroup {
            get {
                return ResourceManager.GetString("C24___231229___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231230___MainGroup {
            get {
                return ResourceManager.GetString("C24___231230___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231230___Name {
            get {
                return ResourceManager.GetString("C24___231230___Name", resourceCulture);
            }
        }
        
        internal static string C24___231230___SubGroup {
            get {
                return ResourceManager.GetString("C24___231230___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___231231___MainGroup {
            get {
                return ResourceManager.GetString("C24___231231___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___231231___Name {
            get {
                return ResourceManager.GetString("C24___231231___Name", resourceCulture);
            }
        }
        
        internal static string C24___231231___SubGroup {
            get {
                return ResourceManager.GetString("C24___231231___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The id segments are not contiguous: the entry before this one is 231231 and this one is
        /// 232708. Code that steps through ids by adding one to a number would not reach these
        /// entries, so each key must be named explicitly.
        /// </summary>
        internal static string C24___232708___MainGroup {
            get {
                return ResourceManager.GetString("C24___232708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___232708___Name {
            get {
                return ResourceManager.GetString("C24___232708___Name", resourceCulture);
            }
        }
        
        internal static string C24___232708___SubGroup {
            get {
                return ResourceManager.GetString("C24___232708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___232709___MainGroup {
            get {
                return ResourceManager.GetString("C24___232709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___232709___Name {
            get {
                return ResourceManager.GetString("C24___232709___Name", resourceCulture);
            }
        }
        
        internal static string C24___232709___SubGroup {
            get {
                return ResourceManager.GetString("C24___232709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___232710___MainGroup {
            get {
                return ResourceManager.GetString("C24___232710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___232710___Name {
            get {
                return ResourceManager.GetString("C24___232710___Name", resourceCulture);
            }
        }
        
        internal static string C24___232710___SubGroup {
            get {
                return ResourceManager.GetString("C24___232710___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sub-entries of 232711 insert five underscores and a digit before the suffix, as in
        /// C24___232711_____0___Name. The digits present among these properties are 0, 1, 3, 5, 6
        /// and 7, so a key built for 2 or 4 has no property here.
        /// </summary>
        internal static string C24___232711_____0___MainGroup {
            get {
                return ResourceManager.GetString("C24___232711_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___232711_____0___Name {
            get {
                return ResourceManager.GetString("C24___232711_____0___Name", resourceCulture);
            }
        }
        
        internal static string C24___232711_____0___SubGroup {
            get {
                return ResourceManager.GetString("C24___232711_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___232711_____1___MainGroup {
            get {
                return ResourceManager.GetString("C24___232711_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___232711_____1___Name {
            get {
                return ResourceManager.GetString("C24___232711_____1___Name", resourceCulture);
            }
        }
        
        internal static string C24___232711_____1___SubGroup {
            get {
                return ResourceManager.GetString("C24___232711_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___232711_____3___MainGroup {
            get {
                return ResourceManager.GetString("C24___232711_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___232711_____3___Name {
            get {
                return ResourceManager.GetString("C24___232711_____3___Name", resourceCulture);
            }
        }
        
        internal static string C24___232711_____3___SubGroup {
            get {
                return ResourceManager.GetString("C24___232711_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___232711_____5___MainGroup {
            get {
                return ResourceManager.GetString("C24___232711_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___232711_____5___Name {
            get {
                return ResourceManager.GetString("C24___232711_____5___Name", resourceCulture);
            }
        }
        
        internal static string C24___232711_____5___SubGroup {
            get {
                return ResourceManager.GetString("C24___232711_____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___232711_____6___MainGroup {
            get {
                return ResourceManager.GetString("C24___232711_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___232711_____6___Name {
            get {
                return ResourceManager.GetString("C24___232711_____6___Name", resourceCulture);
            }
        }
        
        internal static string C24___232711_____6___SubGroup {
            get {
                return ResourceManager.GetString("C24___232711_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___232711_____7___MainGroup {
            get {
                return ResourceManager.GetString("C24___232711_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___232711_____7___Name {
            get {
                return ResourceManager.GetString("C24___232711_____7___Name", resourceCulture);
            }
        }
        
        internal static string C24___232711_____7___SubGroup {
            get {
                return ResourceManager.GetString("C24___232711_____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plain 232711 keys sit alongside the numbered sub-entries but are separate entries.
        /// The base text and each sub-entry's text are looked up independently, so editing one
        /// leaves the others unchanged.
        /// </summary>
        internal static string C24___232711___MainGroup {
            get {
                return ResourceManager.GetString("C24___232711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___232711___Name {
            get {
                return ResourceManager.GetString("C24___232711___Name", resourceCulture);
            }
        }
        
        internal static string C24___232711___SubGroup {
            get {
                return ResourceManager.GetString("C24___232711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___232717___MainGroup {
            get {
                return ResourceManager.GetString("C24___232717___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___232717___Name {
            get {
                return ResourceManager.GetString("C24___232717___Name", resourceCulture);
            }
        }
        
        internal static string C24___232717___SubGroup {
            get {
                return ResourceManager.GetString("C24___232717___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___232718___MainGroup {
            get {
                return ResourceManager.GetString("C24___232718___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___232718___Name {
            get {
                return ResourceManager.GetString("C24___232718___Name", resourceCulture);
            }
        }
        
        internal static string C24___232718___SubGroup {
            get {
                return ResourceManager.GetString("C24___232718___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sub-entries of 250000 use four underscores before the digit, as in
        /// C24___250000____0___Name, one fewer than those of 232711 and 250001. Code that assembles
        /// these keys from an id and a sub-number must use the separator that goes with that id,
        /// because a five-underscore key for 250000 would find no entry.
        /// </summary>
        internal static string C24___250000____0___MainGroup {
            get {
                return ResourceManager.GetString("C24___250000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250000____0___Name {
            get {
                return ResourceManager.GetString("C24___250000____0___Name", resourceCulture);
            }
        }
        
        internal static string C24___250000____0___SubGroup {
            get {
                return ResourceManager.GetString("C24___250000____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___250000____1___MainGroup {
            get {
                return ResourceManager.GetString("C24___250000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250000____1___Name {
            get {
                return ResourceManager.GetString("C24___250000____1___Name", resourceCulture);
            }
        }
        
        internal static string C24___250000____1___SubGroup {
            get {
                return ResourceManager.GetString("C24___250000____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___250000____7___MainGroup {
            get {
                return ResourceManager.GetString("C24___250000____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250000____7___Name {
            get {
                return ResourceManager.GetString("C24___250000____7___Name", resourceCulture);
            }
        }
        
        internal static string C24___250000____7___SubGroup {
            get {
                return ResourceManager.GetString("C24___250000____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___250000___MainGroup {
            get {
                return ResourceManager.GetString("C24___250000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250000___Name {
            get {
                return ResourceManager.GetString("C24___250000___Name", resourceCulture);
            }
        }
        
        internal static string C24___250000___SubGroup {
            get {
                return ResourceManager.GetString("C24___250000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sub-entries of 250001 carry the three-digit numbers 102, 105 and 110 after five
        /// underscores, as in C24___250001_____105___SubGroup. Sub-numbers are therefore not
        /// limited to one digit, and any parsing of these keys has to allow for that.
        /// </summary>
        internal static string C24___250001_____102___MainGroup {
            get {
                return ResourceManager.GetString("C24___250001_____102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250001_____102___Name {
            get {
                return ResourceManager.GetString("C24___250001_____102___Name", resourceCulture);
            }
        }
        
        internal static string C24___250001_____102___SubGroup {
            get {
                return ResourceManager.GetString("C24___250001_____102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___250001_____105___MainGroup {
            get {
                return ResourceManager.GetString("C24___250001_____105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250001_____105___Name {
            get {
                return ResourceManager.GetString("C24___250001_____105___Name", resourceCulture);
            }
        }
        
        internal static string C24___250001_____105___SubGroup {
            get {
                return ResourceManager.GetString("C24___250001_____105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___250001_____110___MainGroup {
            get {
                return ResourceManager.GetString("C24___250001_____110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250001_____110___Name {
            get {
                return ResourceManager.GetString("C24___250001_____110___Name", resourceCulture);
            }
        }
        
        internal static string C24___250001_____110___SubGroup {
            get {
                return ResourceManager.GetString("C24___250001_____110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___250001___MainGroup {
            get {
                return ResourceManager.GetString("C24___250001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250001___Name {
            get {
                return ResourceManager.GetString("C24___250001___Name", resourceCulture);
            }
        }
        
        internal static string C24___250001___SubGroup {
            get {
                return ResourceManager.GetString("C24___250001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___250002___MainGroup {
            get {
                return ResourceManager.GetString("C24___250002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250002___Name {
            get {
                return ResourceManager.GetString("C24___250002___Name", resourceCulture);
            }
        }
        
        internal static string C24___250002___SubGroup {
            get {
                return ResourceManager.GetString("C24___250002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___250003___MainGroup {
            get {
                return ResourceManager.GetString("C24___250003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250003___Name {
            get {
                return ResourceManager.GetString("C24___250003___Name", resourceCulture);
            }
        }
        
        internal static string C24___250003___SubGroup {
            get {
                return ResourceManager.GetString("C24___250003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___250004___MainGroup {
            get {
                return ResourceManager.GetString("C24___250004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250004___Name {
            get {
                return ResourceManager.GetString("C24___250004___Name", resourceCulture);
            }
        }
        
        internal static string C24___250004___SubGroup {
            get {
                return ResourceManager.GetString("C24___250004___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ids 250005 and 250110 also have a Description key, read the same way. No other id has a
        /// Description property among these members, so callers must treat a description as
        /// optional and not expect one for every module.
        /// </summary>
        internal static string C24___250005___Description {
            get {
                return ResourceManager.GetString("C24___250005___Description", resourceCulture);
            }
        }
        
        internal static string C24___250005___MainGroup {
            get {
                return ResourceManager.GetString("C24___250005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250005___Name {
            get {
                return ResourceManager.GetString("C24___250005___Name", resourceCulture);
            }
        }
        
        internal static string C24___250005___SubGroup {
            get {
                return ResourceManager.GetString("C24___250005___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last id; like 250005 it has Description, MainGroup, Name and SubGroup.
        /// Adding an id means adding one property per suffix, each with a key literal equal to its
        /// property name and a matching entry in the neutral resources. Culture-specific entries
        /// are optional, since lookup falls back to parent cultures.
        /// </summary>
        internal static string C24___250110___Description {
            get {
                return ResourceManager.GetString("C24___250110___Description", resourceCulture);
            }
        }
        
        internal static string C24___250110___MainGroup {
            get {
                return ResourceManager.GetString("C24___250110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___250110___Name {
            get {
                return ResourceManager.GetString("C24___250110___Name", resourceCulture);
            }
        }
        
        internal static string C24___250110___SubGroup {
            get {
                return ResourceManager.GetString("C24___250110___SubGroup", resourceCulture);
            }
        }
    }
}
