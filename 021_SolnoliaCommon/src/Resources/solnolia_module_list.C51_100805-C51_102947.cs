/*
 * Exposes culture-specific text as static read-only string properties. Each property looks up one
 * fixed key through ResourceManager, using whatever resourceCulture holds at the moment it is
 * read. Keys follow one shape: C51, three underscores, a numeric code, three underscores, then a
 * field such as Name, MainGroup, SubGroup or Description. Every property name is spelled exactly
 * like the key it passes. Codes are listed in ascending order, and the fields of one code are kept
 * together in alphabetical order. No property caches its result, writes any state or depends on
 * another being read first.
 */
namespace Solnolia.Common.Resources
{
    internal partial class solnolia_module_list {
        
        /// <summary>
        /// Every property here is static, so it is read through the class itself, as in
        /// solnolia_module_list.C51___100805___Name, with no instance. Because the class and its
        /// members are internal, only the declaring assembly and any assembly it grants internal
        /// access can read them.
        /// </summary>
        internal static string C51___100805___Name {
            get {
                // The literal passed to GetString is the only link between this property and the
                // stored entry, so it must match the resource key character for character.
                // Renaming the property leaves the lookup intact. Editing the literal alone points
                // the property at a different key, or at none.
                return ResourceManager.GetString("C51___100805___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter adds nothing around the lookup. Whatever GetString hands back, an empty
        /// string included, reaches the caller unchanged, with no trimming, formatting or default
        /// put in its place. Any fallback text has to live in the caller or in the resource data.
        /// </summary>
        internal static string C51___100805___SubGroup {
            get {
                // resourceCulture is evaluated on every read rather than captured once. Reading
                // this property before and after that value changes can therefore return text for
                // two different cultures from the same call site.
                return ResourceManager.GetString("C51___100805___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// From code 100806 on, most codes contribute MainGroup, Name and SubGroup in that
        /// alphabetical order, with any Description key placed ahead of them. Keeping new entries
        /// in the same order makes a gap in a code's fields easy to spot when scanning the list.
        /// </summary>
        internal static string C51___100806___MainGroup {
            get {
                // Worked key: the prefix C51, the separator ___, the code 100806, another ___ and
                // the field MainGroup join into C51___100806___MainGroup. That is the same text as
                // this literal and as the property name.
                return ResourceManager.GetString("C51___100806___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three fields of one code are independent lookups. A caller that shows Name together
        /// with its MainGroup and SubGroup makes three calls. If resourceCulture shifts between
        /// them, the three strings can come from different cultures.
        /// </summary>
        internal static string C51___100806___Name {
            get {
                return ResourceManager.GetString("C51___100806___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing in this code ties SubGroup to MainGroup. Any nesting suggested by the field
        /// names is not checked here, so the relation between the two strings lives only in the
        /// resource data or in the code that reads both.
        /// </summary>
        internal static string C51___100806___SubGroup {
            get {
                return ResourceManager.GetString("C51___100806___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Codes jump from 100806 to 100810, so the numbers are not contiguous. Code that builds a
        /// key by counting integers and then calls GetString itself will ask for keys that have no
        /// accessor here, and must cope with whatever the lookup returns for them.
        /// </summary>
        internal static string C51___100810___MainGroup {
            get {
                return ResourceManager.GetString("C51___100810___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read repeats the lookup, and no property stores its result. A caller that needs the
        /// same text many times in a tight loop can hold it in a local instead of reading the
        /// property again.
        /// </summary>
        internal static string C51___100810___Name {
            get {
                return ResourceManager.GetString("C51___100810___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// These getters assign to no field, so reading them from several threads adds no shared
        /// state on this side. Any locking or caching cost comes from the ResourceManager member
        /// they call.
        /// </summary>
        internal static string C51___100810___SubGroup {
            get {
                return ResourceManager.GetString("C51___100810___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned text changes with culture, so it is unfit as a stable identifier. Code that
        /// stores, compares or indexes by code should keep the key or the numeric code, not the
        /// string this property returns.
        /// </summary>
        internal static string C51___100811___MainGroup {
            get {
                return ResourceManager.GetString("C51___100811___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing here forces Name values to differ between codes. Two codes may yield the same
        /// text in some culture, so a lookup table keyed by returned Name could merge distinct
        /// codes.
        /// </summary>
        internal static string C51___100811___Name {
            get {
                return ResourceManager.GetString("C51___100811___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Several codes may share one SubGroup string. Grouping by the returned text collects
        /// those codes together, and the set of groups can differ from one culture to another if
        /// translations merge or split labels.
        /// </summary>
        internal static string C51___100811___SubGroup {
            get {
                return ResourceManager.GetString("C51___100811___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adding a code takes two edits kept in step: a key in the resource data, and a property
        /// here whose name and literal both carry that key. Either edit alone leaves the text
        /// unreachable through this class, or leaves the property resolving to no entry.
        /// </summary>
        internal static string C51___100812___MainGroup {
            get {
                return ResourceManager.GetString("C51___100812___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sorting codes by their returned Name gives a culture-dependent order. Where a fixed
        /// order is needed, sort by the numeric code embedded in the key, which is the order these
        /// accessors are listed in.
        /// </summary>
        internal static string C51___100812___Name {
            get {
                return ResourceManager.GetString("C51___100812___Name", resourceCulture);
            }
        }
        
        internal static string C51___100812___SubGroup {
            get {
                return ResourceManager.GetString("C51___100812___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 100813 is followed by 100817 and then 100829, further gaps in the 1008xx numbers. The
        /// code gives no meaning to the gaps, and the listing is simply ascending by code.
        /// </summary>
        internal static string C51___100813___MainGroup {
            get {
                return ResourceManager.GetString("C51___100813___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100813___Name {
            get {
                return ResourceManager.GetString("C51___100813___Name", resourceCulture);
            }
        }
        
        internal static string C51___100813___SubGroup {
            get {
                return ResourceManager.GetString("C51___100813___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Since property and key are spelled alike, nameof applied to this property yields
        /// C51___100817___MainGroup. Code that needs the key string can take it from nameof and
        /// stay in step when the property is renamed. The literal inside the getter still has to be
        /// edited by hand.
        /// </summary>
        internal static string C51___100817___MainGroup {
            get {
                return ResourceManager.GetString("C51___100817___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100817___Name {
            get {
                return ResourceManager.GetString("C51___100817___Name", resourceCulture);
            }
        }
        
        internal static string C51___100817___SubGroup {
            get {
                return ResourceManager.GetString("C51___100817___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 100829 is the last code below 101100 in this list. After it the numbering moves to the
        /// 1011xx range, with no change in the accessor shape.
        /// </summary>
        internal static string C51___100829___MainGroup {
            get {
                return ResourceManager.GetString("C51___100829___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___100829___Name {
            get {
                return ResourceManager.GetString("C51___100829___Name", resourceCulture);
            }
        }
        
        internal static string C51___100829___SubGroup {
            get {
                return ResourceManager.GetString("C51___100829___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// From 101100 the codes continue ascending in the same three-field shape. Nothing in the
        /// code treats one numeric range differently from another, so the range of a code has no
        /// effect on how its text is looked up.
        /// </summary>
        internal static string C51___101100___MainGroup {
            get {
                return ResourceManager.GetString("C51___101100___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Worked key for this entry: C51, ___, 101100, ___, Name gives C51___101100___Name. A typo
        /// in the code digits of the literal would still compile, but would silently read another
        /// code's text or an absent key.
        /// </summary>
        internal static string C51___101100___Name {
            get {
                return ResourceManager.GetString("C51___101100___Name", resourceCulture);
            }
        }
        
        internal static string C51___101100___SubGroup {
            get {
                return ResourceManager.GetString("C51___101100___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 101100 through 101103 form a run of four consecutive codes. Each has all three of
        /// MainGroup, Name and SubGroup here.
        /// </summary>
        internal static string C51___101101___MainGroup {
            get {
                return ResourceManager.GetString("C51___101101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101101___Name {
            get {
                return ResourceManager.GetString("C51___101101___Name", resourceCulture);
            }
        }
        
        internal static string C51___101101___SubGroup {
            get {
                return ResourceManager.GetString("C51___101101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101102___MainGroup {
            get {
                return ResourceManager.GetString("C51___101102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101102___Name {
            get {
                return ResourceManager.GetString("C51___101102___Name", resourceCulture);
            }
        }
        
        internal static string C51___101102___SubGroup {
            get {
                return ResourceManager.GetString("C51___101102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101103___MainGroup {
            get {
                return ResourceManager.GetString("C51___101103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101103___Name {
            get {
                return ResourceManager.GetString("C51___101103___Name", resourceCulture);
            }
        }
        
        internal static string C51___101103___SubGroup {
            get {
                return ResourceManager.GetString("C51___101103___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// After 101103 the list skips to the pair 101132 and 101133, then to the pair 101164 and
        /// 101165. Neighbouring codes here are separated by wide gaps.
        /// </summary>
        internal static string C51___101132___MainGroup {
            get {
                return ResourceManager.GetString("C51___101132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101132___Name {
            get {
                return ResourceManager.GetString("C51___101132___Name", resourceCulture);
            }
        }
        
        internal static string C51___101132___SubGroup {
            get {
                return ResourceManager.GetString("C51___101132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101133___MainGroup {
            get {
                return ResourceManager.GetString("C51___101133___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101133___Name {
            get {
                return ResourceManager.GetString("C51___101133___Name", resourceCulture);
            }
        }
        
        internal static string C51___101133___SubGroup {
            get {
                return ResourceManager.GetString("C51___101133___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// A property that is never read costs nothing at run time beyond its metadata, because the
        /// lookup happens only inside the getter. The long list therefore does not slow loading of
        /// the class.
        /// </summary>
        internal static string C51___101164___MainGroup {
            get {
                return ResourceManager.GetString("C51___101164___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101164___Name {
            get {
                return ResourceManager.GetString("C51___101164___Name", resourceCulture);
            }
        }
        
        internal static string C51___101164___SubGroup {
            get {
                return ResourceManager.GetString("C51___101164___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101165___MainGroup {
            get {
                return ResourceManager.GetString("C51___101165___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101165___Name {
            get {
                return ResourceManager.GetString("C51___101165___Name", resourceCulture);
            }
        }
        
        internal static string C51___101165___SubGroup {
            get {
                return ResourceManager.GetString("C51___101165___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 101200 through 101203 repeat the last two digits of the 101100 to 101103 run. The two
        /// runs are still fully separate keys with separate properties, and no accessor here
        /// derives one from the other.
        /// </summary>
        internal static string C51___101200___MainGroup {
            get {
                return ResourceManager.GetString("C51___101200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101200___Name {
            get {
                return ResourceManager.GetString("C51___101200___Name", resourceCulture);
            }
        }
        
        internal static string C51___101200___SubGroup {
            get {
                return ResourceManager.GetString("C51___101200___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each getter is a plain expression with no branches, so its only failure modes are those
        /// of ResourceManager.GetString itself. Whatever that call throws propagates to the caller
        /// unchanged.
        /// </summary>
        internal static string C51___101201___MainGroup {
            get {
                return ResourceManager.GetString("C51___101201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101201___Name {
            get {
                return ResourceManager.GetString("C51___101201___Name", resourceCulture);
            }
        }
        
        internal static string C51___101201___SubGroup {
            get {
                return ResourceManager.GetString("C51___101201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101202___MainGroup {
            get {
                return ResourceManager.GetString("C51___101202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101202___Name {
            get {
                return ResourceManager.GetString("C51___101202___Name", resourceCulture);
            }
        }
        
        internal static string C51___101202___SubGroup {
            get {
                return ResourceManager.GetString("C51___101202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101203___MainGroup {
            get {
                return ResourceManager.GetString("C51___101203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101203___Name {
            get {
                return ResourceManager.GetString("C51___101203___Name", resourceCulture);
            }
        }
        
        internal static string C51___101203___SubGroup {
            get {
                return ResourceManager.GetString("C51___101203___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every code from 101210 through 101224 appears here without a break, and each has its own
        /// MainGroup, Name and SubGroup. This is the longest unbroken run of codes in the list.
        /// </summary>
        internal static string C51___101210___MainGroup {
            get {
                return ResourceManager.GetString("C51___101210___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for 101210 is looked up independently of its MainGroup and SubGroup. Requesting
        /// only Name never triggers the other two lookups.
        /// </summary>
        internal static string C51___101210___Name {
            get {
                return ResourceManager.GetString("C51___101210___Name", resourceCulture);
            }
        }
        
        internal static string C51___101210___SubGroup {
            get {
                return ResourceManager.GetString("C51___101210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101211___MainGroup {
            get {
                return ResourceManager.GetString("C51___101211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101211___Name {
            get {
                return ResourceManager.GetString("C51___101211___Name", resourceCulture);
            }
        }
        
        internal static string C51___101211___SubGroup {
            get {
                return ResourceManager.GetString("C51___101211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101212___MainGroup {
            get {
                return ResourceManager.GetString("C51___101212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101212___Name {
            get {
                return ResourceManager.GetString("C51___101212___Name", resourceCulture);
            }
        }
        
        internal static string C51___101212___SubGroup {
            get {
                return ResourceManager.GetString("C51___101212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101213___MainGroup {
            get {
                return ResourceManager.GetString("C51___101213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101213___Name {
            get {
                return ResourceManager.GetString("C51___101213___Name", resourceCulture);
            }
        }
        
        internal static string C51___101213___SubGroup {
            get {
                return ResourceManager.GetString("C51___101213___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Within the 101210 to 101224 run the accessors are uniform. A value that needs to differ
        /// for one code has to be changed in the resource data, since no per-code logic exists in
        /// these getters.
        /// </summary>
        internal static string C51___101214___MainGroup {
            get {
                return ResourceManager.GetString("C51___101214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101214___Name {
            get {
                return ResourceManager.GetString("C51___101214___Name", resourceCulture);
            }
        }
        
        internal static string C51___101214___SubGroup {
            get {
                return ResourceManager.GetString("C51___101214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101215___MainGroup {
            get {
                return ResourceManager.GetString("C51___101215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101215___Name {
            get {
                return ResourceManager.GetString("C51___101215___Name", resourceCulture);
            }
        }
        
        internal static string C51___101215___SubGroup {
            get {
                return ResourceManager.GetString("C51___101215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101216___MainGroup {
            get {
                return ResourceManager.GetString("C51___101216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101216___Name {
            get {
                return ResourceManager.GetString("C51___101216___Name", resourceCulture);
            }
        }
        
        internal static string C51___101216___SubGroup {
            get {
                return ResourceManager.GetString("C51___101216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101217___MainGroup {
            get {
                return ResourceManager.GetString("C51___101217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101217___Name {
            get {
                return ResourceManager.GetString("C51___101217___Name", resourceCulture);
            }
        }
        
        internal static string C51___101217___SubGroup {
            get {
                return ResourceManager.GetString("C51___101217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101218___MainGroup {
            get {
                return ResourceManager.GetString("C51___101218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101218___Name {
            get {
                return ResourceManager.GetString("C51___101218___Name", resourceCulture);
            }
        }
        
        internal static string C51___101218___SubGroup {
            get {
                return ResourceManager.GetString("C51___101218___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Worked key: C51, ___, 101219, ___, MainGroup gives C51___101219___MainGroup. Swapping
        /// two digits, as in 101291, names a code that has no accessor in this list.
        /// </summary>
        internal static string C51___101219___MainGroup {
            get {
                return ResourceManager.GetString("C51___101219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101219___Name {
            get {
                return ResourceManager.GetString("C51___101219___Name", resourceCulture);
            }
        }
        
        internal static string C51___101219___SubGroup {
            get {
                return ResourceManager.GetString("C51___101219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101220___MainGroup {
            get {
                return ResourceManager.GetString("C51___101220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101220___Name {
            get {
                return ResourceManager.GetString("C51___101220___Name", resourceCulture);
            }
        }
        
        internal static string C51___101220___SubGroup {
            get {
                return ResourceManager.GetString("C51___101220___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101221___MainGroup {
            get {
                return ResourceManager.GetString("C51___101221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101221___Name {
            get {
                return ResourceManager.GetString("C51___101221___Name", resourceCulture);
            }
        }
        
        internal static string C51___101221___SubGroup {
            get {
                return ResourceManager.GetString("C51___101221___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101222___MainGroup {
            get {
                return ResourceManager.GetString("C51___101222___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101222___Name {
            get {
                return ResourceManager.GetString("C51___101222___Name", resourceCulture);
            }
        }
        
        internal static string C51___101222___SubGroup {
            get {
                return ResourceManager.GetString("C51___101222___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101223___MainGroup {
            get {
                return ResourceManager.GetString("C51___101223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101223___Name {
            get {
                return ResourceManager.GetString("C51___101223___Name", resourceCulture);
            }
        }
        
        internal static string C51___101223___SubGroup {
            get {
                return ResourceManager.GetString("C51___101223___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 101224 ends the run that began at 101210. The next code listed is 101232.
        /// </summary>
        internal static string C51___101224___MainGroup {
            get {
                return ResourceManager.GetString("C51___101224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101224___Name {
            get {
                return ResourceManager.GetString("C51___101224___Name", resourceCulture);
            }
        }
        
        internal static string C51___101224___SubGroup {
            get {
                return ResourceManager.GetString("C51___101224___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 101232 and 101233, then 101264 and 101265, share their last two digits with the 101132
        /// and 101133 and the 101164 and 101165 pairs. As elsewhere, the similarity is in the
        /// numbers only; each key is looked up on its own.
        /// </summary>
        internal static string C51___101232___MainGroup {
            get {
                return ResourceManager.GetString("C51___101232___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101232___Name {
            get {
                return ResourceManager.GetString("C51___101232___Name", resourceCulture);
            }
        }
        
        internal static string C51___101232___SubGroup {
            get {
                return ResourceManager.GetString("C51___101232___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101233___MainGroup {
            get {
                return ResourceManager.GetString("C51___101233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101233___Name {
            get {
                return ResourceManager.GetString("C51___101233___Name", resourceCulture);
            }
        }
        
        internal static string C51___101233___SubGroup {
            get {
                return ResourceManager.GetString("C51___101233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101264___MainGroup {
            get {
                return ResourceManager.GetString("C51___101264___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101264___Name {
            get {
                return ResourceManager.GetString("C51___101264___Name", resourceCulture);
            }
        }
        
        internal static string C51___101264___SubGroup {
            get {
                return ResourceManager.GetString("C51___101264___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___101265___MainGroup {
            get {
                return ResourceManager.GetString("C51___101265___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101265___Name {
            get {
                return ResourceManager.GetString("C51___101265___Name", resourceCulture);
            }
        }
        
        internal static string C51___101265___SubGroup {
            get {
                return ResourceManager.GetString("C51___101265___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 101299 is the highest code below 102910 in this list and the last of the 1012xx numbers.
        /// It has the usual three fields.
        /// </summary>
        internal static string C51___101299___MainGroup {
            get {
                return ResourceManager.GetString("C51___101299___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___101299___Name {
            get {
                return ResourceManager.GetString("C51___101299___Name", resourceCulture);
            }
        }
        
        internal static string C51___101299___SubGroup {
            get {
                return ResourceManager.GetString("C51___101299___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 102910 is the first code here with a Description accessor, listed before MainGroup as
        /// alphabetical order puts it. Description is one plain lookup like the others, and does
        /// not fall back to Name or any other field.
        /// </summary>
        internal static string C51___102910___Description {
            get {
                return ResourceManager.GetString("C51___102910___Description", resourceCulture);
            }
        }
        
        internal static string C51___102910___MainGroup {
            get {
                return ResourceManager.GetString("C51___102910___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102910___Name {
            get {
                return ResourceManager.GetString("C51___102910___Name", resourceCulture);
            }
        }
        
        internal static string C51___102910___SubGroup {
            get {
                return ResourceManager.GetString("C51___102910___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 102911 through 102913 have no Description accessor. A consumer that shows descriptions
        /// needs a path for codes without one, instead of expecting four fields for every code.
        /// </summary>
        internal static string C51___102911___MainGroup {
            get {
                return ResourceManager.GetString("C51___102911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102911___Name {
            get {
                return ResourceManager.GetString("C51___102911___Name", resourceCulture);
            }
        }
        
        internal static string C51___102911___SubGroup {
            get {
                return ResourceManager.GetString("C51___102911___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102912___MainGroup {
            get {
                return ResourceManager.GetString("C51___102912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102912___Name {
            get {
                return ResourceManager.GetString("C51___102912___Name", resourceCulture);
            }
        }
        
        internal static string C51___102912___SubGroup {
            get {
                return ResourceManager.GetString("C51___102912___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102913___MainGroup {
            get {
                return ResourceManager.GetString("C51___102913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102913___Name {
            get {
                return ResourceManager.GetString("C51___102913___Name", resourceCulture);
            }
        }
        
        internal static string C51___102913___SubGroup {
            get {
                return ResourceManager.GetString("C51___102913___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description accessors exist only for 102910, 102914, 102920, 102924, 102928, 102946 and
        /// 102947. The spacing between them is irregular, so nothing in this list lets a caller
        /// predict from the number whether a code has one.
        /// </summary>
        internal static string C51___102914___Description {
            get {
                return ResourceManager.GetString("C51___102914___Description", resourceCulture);
            }
        }
        
        internal static string C51___102914___MainGroup {
            get {
                return ResourceManager.GetString("C51___102914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102914___Name {
            get {
                return ResourceManager.GetString("C51___102914___Name", resourceCulture);
            }
        }
        
        internal static string C51___102914___SubGroup {
            get {
                return ResourceManager.GetString("C51___102914___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102915___MainGroup {
            get {
                return ResourceManager.GetString("C51___102915___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102915___Name {
            get {
                return ResourceManager.GetString("C51___102915___Name", resourceCulture);
            }
        }
        
        internal static string C51___102915___SubGroup {
            get {
                return ResourceManager.GetString("C51___102915___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102916___MainGroup {
            get {
                return ResourceManager.GetString("C51___102916___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102916___Name {
            get {
                return ResourceManager.GetString("C51___102916___Name", resourceCulture);
            }
        }
        
        internal static string C51___102916___SubGroup {
            get {
                return ResourceManager.GetString("C51___102916___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 102917 is followed by 102920, so 102918 and 102919 have no accessors here. A caller
        /// iterating integers through this range reaches them only through its own GetString calls.
        /// </summary>
        internal static string C51___102917___MainGroup {
            get {
                return ResourceManager.GetString("C51___102917___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102917___Name {
            get {
                return ResourceManager.GetString("C51___102917___Name", resourceCulture);
            }
        }
        
        internal static string C51___102917___SubGroup {
            get {
                return ResourceManager.GetString("C51___102917___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 102920 repeats the four-field shape of 102910 and 102914: Description, MainGroup, Name
        /// and SubGroup, each a separate lookup with the same culture behaviour.
        /// </summary>
        internal static string C51___102920___Description {
            get {
                return ResourceManager.GetString("C51___102920___Description", resourceCulture);
            }
        }
        
        internal static string C51___102920___MainGroup {
            get {
                return ResourceManager.GetString("C51___102920___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102920___Name {
            get {
                return ResourceManager.GetString("C51___102920___Name", resourceCulture);
            }
        }
        
        internal static string C51___102920___SubGroup {
            get {
                return ResourceManager.GetString("C51___102920___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102921___MainGroup {
            get {
                return ResourceManager.GetString("C51___102921___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102921___Name {
            get {
                return ResourceManager.GetString("C51___102921___Name", resourceCulture);
            }
        }
        
        internal static string C51___102921___SubGroup {
            get {
                return ResourceManager.GetString("C51___102921___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102922___MainGroup {
            get {
                return ResourceManager.GetString("C51___102922___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102922___Name {
            get {
                return ResourceManager.GetString("C51___102922___Name", resourceCulture);
            }
        }
        
        internal static string C51___102922___SubGroup {
            get {
                return ResourceManager.GetString("C51___102922___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102923___MainGroup {
            get {
                return ResourceManager.GetString("C51___102923___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102923___Name {
            get {
                return ResourceManager.GetString("C51___102923___Name", resourceCulture);
            }
        }
        
        internal static string C51___102923___SubGroup {
            get {
                return ResourceManager.GetString("C51___102923___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102924___Description {
            get {
                return ResourceManager.GetString("C51___102924___Description", resourceCulture);
            }
        }
        
        internal static string C51___102924___MainGroup {
            get {
                return ResourceManager.GetString("C51___102924___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102924___Name {
            get {
                return ResourceManager.GetString("C51___102924___Name", resourceCulture);
            }
        }
        
        internal static string C51___102924___SubGroup {
            get {
                return ResourceManager.GetString("C51___102924___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102925___MainGroup {
            get {
                return ResourceManager.GetString("C51___102925___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102925___Name {
            get {
                return ResourceManager.GetString("C51___102925___Name", resourceCulture);
            }
        }
        
        internal static string C51___102925___SubGroup {
            get {
                return ResourceManager.GetString("C51___102925___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102926___MainGroup {
            get {
                return ResourceManager.GetString("C51___102926___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102926___Name {
            get {
                return ResourceManager.GetString("C51___102926___Name", resourceCulture);
            }
        }
        
        internal static string C51___102926___SubGroup {
            get {
                return ResourceManager.GetString("C51___102926___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102927___MainGroup {
            get {
                return ResourceManager.GetString("C51___102927___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102927___Name {
            get {
                return ResourceManager.GetString("C51___102927___Name", resourceCulture);
            }
        }
        
        internal static string C51___102927___SubGroup {
            get {
                return ResourceManager.GetString("C51___102927___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 102928 is the last code in the 10292x numbers and carries a Description. The list then
        /// moves to 102931, leaving 102929 and 102930 without accessors here.
        /// </summary>
        internal static string C51___102928___Description {
            get {
                return ResourceManager.GetString("C51___102928___Description", resourceCulture);
            }
        }
        
        internal static string C51___102928___MainGroup {
            get {
                return ResourceManager.GetString("C51___102928___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102928___Name {
            get {
                return ResourceManager.GetString("C51___102928___Name", resourceCulture);
            }
        }
        
        internal static string C51___102928___SubGroup {
            get {
                return ResourceManager.GetString("C51___102928___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102931___MainGroup {
            get {
                return ResourceManager.GetString("C51___102931___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102931___Name {
            get {
                return ResourceManager.GetString("C51___102931___Name", resourceCulture);
            }
        }
        
        internal static string C51___102931___SubGroup {
            get {
                return ResourceManager.GetString("C51___102931___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102932___MainGroup {
            get {
                return ResourceManager.GetString("C51___102932___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102932___Name {
            get {
                return ResourceManager.GetString("C51___102932___Name", resourceCulture);
            }
        }
        
        internal static string C51___102932___SubGroup {
            get {
                return ResourceManager.GetString("C51___102932___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102933___MainGroup {
            get {
                return ResourceManager.GetString("C51___102933___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102933___Name {
            get {
                return ResourceManager.GetString("C51___102933___Name", resourceCulture);
            }
        }
        
        internal static string C51___102933___SubGroup {
            get {
                return ResourceManager.GetString("C51___102933___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 102933 is followed by 102935 and 102936, so 102934 has no accessor. The ascending order
        /// continues unchanged.
        /// </summary>
        internal static string C51___102935___MainGroup {
            get {
                return ResourceManager.GetString("C51___102935___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102935___Name {
            get {
                return ResourceManager.GetString("C51___102935___Name", resourceCulture);
            }
        }
        
        internal static string C51___102935___SubGroup {
            get {
                return ResourceManager.GetString("C51___102935___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102936___MainGroup {
            get {
                return ResourceManager.GetString("C51___102936___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102936___Name {
            get {
                return ResourceManager.GetString("C51___102936___Name", resourceCulture);
            }
        }
        
        internal static string C51___102936___SubGroup {
            get {
                return ResourceManager.GetString("C51___102936___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102937___MainGroup {
            get {
                return ResourceManager.GetString("C51___102937___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102937___Name {
            get {
                return ResourceManager.GetString("C51___102937___Name", resourceCulture);
            }
        }
        
        internal static string C51___102937___SubGroup {
            get {
                return ResourceManager.GetString("C51___102937___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys for 102940 come in four forms: the plain code, and the same code followed by five
        /// underscores and the digit 1, 2 or 3. Each form is a separate key with its own three
        /// properties. Nothing here derives a suffixed value from the plain one or falls back
        /// between them.
        /// </summary>
        internal static string C51___102940_____1___MainGroup {
            get {
                return ResourceManager.GetString("C51___102940_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Worked key: C51, ___, 102940, then five underscores and 1, then ___ and Name gives
        /// C51___102940_____1___Name. Adding or dropping a single underscore names a different key,
        /// so the count must be copied exactly when adding a 4 variant.
        /// </summary>
        internal static string C51___102940_____1___Name {
            get {
                return ResourceManager.GetString("C51___102940_____1___Name", resourceCulture);
            }
        }
        
        internal static string C51___102940_____1___SubGroup {
            get {
                return ResourceManager.GetString("C51___102940_____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The variant with digit 2 has the same three fields as the one with 1. Code that walks
        /// the variants must spell each key in full, since the digit sits in the middle of the key
        /// rather than at its end.
        /// </summary>
        internal static string C51___102940_____2___MainGroup {
            get {
                return ResourceManager.GetString("C51___102940_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102940_____2___Name {
            get {
                return ResourceManager.GetString("C51___102940_____2___Name", resourceCulture);
            }
        }
        
        internal static string C51___102940_____2___SubGroup {
            get {
                return ResourceManager.GetString("C51___102940_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102940_____3___MainGroup {
            get {
                return ResourceManager.GetString("C51___102940_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102940_____3___Name {
            get {
                return ResourceManager.GetString("C51___102940_____3___Name", resourceCulture);
            }
        }
        
        internal static string C51___102940_____3___SubGroup {
            get {
                return ResourceManager.GetString("C51___102940_____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plain 102940 triple is listed after its suffixed variants. The order of properties
        /// in a class has no effect on lookup, so this placement matters only for reading the file.
        /// </summary>
        internal static string C51___102940___MainGroup {
            get {
                return ResourceManager.GetString("C51___102940___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102940___Name {
            get {
                return ResourceManager.GetString("C51___102940___Name", resourceCulture);
            }
        }
        
        internal static string C51___102940___SubGroup {
            get {
                return ResourceManager.GetString("C51___102940___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// From 102942 through 102946 the codes are consecutive. 102941 has no accessor here, so
        /// the 102940 group stands apart from the run that follows.
        /// </summary>
        internal static string C51___102942___MainGroup {
            get {
                return ResourceManager.GetString("C51___102942___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102942___Name {
            get {
                return ResourceManager.GetString("C51___102942___Name", resourceCulture);
            }
        }
        
        internal static string C51___102942___SubGroup {
            get {
                return ResourceManager.GetString("C51___102942___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102943___MainGroup {
            get {
                return ResourceManager.GetString("C51___102943___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102943___Name {
            get {
                return ResourceManager.GetString("C51___102943___Name", resourceCulture);
            }
        }
        
        internal static string C51___102943___SubGroup {
            get {
                return ResourceManager.GetString("C51___102943___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102944___MainGroup {
            get {
                return ResourceManager.GetString("C51___102944___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102944___Name {
            get {
                return ResourceManager.GetString("C51___102944___Name", resourceCulture);
            }
        }
        
        internal static string C51___102944___SubGroup {
            get {
                return ResourceManager.GetString("C51___102944___SubGroup", resourceCulture);
            }
        }
        
        internal static string C51___102945___MainGroup {
            get {
                return ResourceManager.GetString("C51___102945___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102945___Name {
            get {
                return ResourceManager.GetString("C51___102945___Name", resourceCulture);
            }
        }
        
        internal static string C51___102945___SubGroup {
            get {
                return ResourceManager.GetString("C51___102945___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 102946 carries all four fields, with Description first, matching the other codes that
        /// have a description.
        /// </summary>
        internal static string C51___102946___Description {
            get {
                return ResourceManager.GetString("C51___102946___Description", resourceCulture);
            }
        }
        
        internal static string C51___102946___MainGroup {
            get {
                return ResourceManager.GetString("C51___102946___MainGroup", resourceCulture);
            }
        }
        
        internal static string C51___102946___Name {
            get {
                return ResourceManager.GetString("C51___102946___Name", resourceCulture);
            }
        }
        
        internal static string C51___102946___SubGroup {
            get {
                return ResourceManager.GetString("C51___102946___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 102947 ends the list and has only a Description accessor. No property here yields a
        /// Name, MainGroup or SubGroup for that code, so a consumer expecting the usual triple must
        /// handle its absence.
        /// </summary>
        internal static string C51___102947___Description {
            get {
                // As with every accessor here, the result depends on resourceCulture at the moment
                // of the call. For a key absent from the data, the caller receives whatever
                // GetString produces, and this getter adds no check or error of its own.
                return ResourceManager.GetString("C51___102947___Description", resourceCulture);
            }
        }
    }
}
