#pragma warning disable 1591

namespace Solnolia.Common.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list2 {
        
        /// <summary>
        /// The string literal reaches the resource data; the property name does not. Renaming the
        /// property leaves lookups intact, but editing the literal points the getter at another
        /// entry. Keep the two spelled identically, including the five underscores before the
        /// index.
        /// </summary>
        internal static string C77___108003_____1___MainGroup {
            get {
                // GetString reads resourceCulture when the call is made. If that culture has no
                // value for this key, it falls back through parent cultures to the neutral
                // resources. If no resource set has the key at all, it returns null rather than
                // throwing.
                return ResourceManager.GetString("C77___108003_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pairs with the MainGroup getter above for the same indexed entry. In this listing the
        /// 108003, 108004 and 108005 families have only MainGroup and Name getters, with no
        /// SubGroup or Description.
        /// </summary>
        internal static string C77___108003_____1___Name {
            get {
                return ResourceManager.GetString("C77___108003_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 2 of stem C77___108003. This stem's indexed keys run 1, 2, 3, whereas the 108004
        /// and 108005 stems below begin at 0.
        /// </summary>
        internal static string C77___108003_____2___MainGroup {
            get {
                return ResourceManager.GetString("C77___108003_____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for index 2. Nothing at runtime ties a MainGroup getter to its Name sibling.
        /// Changing one resource value without the other leaves an entry whose two strings
        /// disagree.
        /// </summary>
        internal static string C77___108003_____2___Name {
            get {
                return ResourceManager.GetString("C77___108003_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 3 ends the 108003 indexed run in this listing. Adding another index means writing
        /// a getter and a resource entry whose key strings match exactly.
        /// </summary>
        internal static string C77___108003_____3___MainGroup {
            get {
                return ResourceManager.GetString("C77___108003_____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for index 3. Like every getter here, it is static and has no setter, so its result
        /// changes only through the resource data or through resourceCulture.
        /// </summary>
        internal static string C77___108003_____3___Name {
            get {
                return ResourceManager.GetString("C77___108003_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unindexed key of the 108003 stem. Three underscores separate the stem from MainGroup
        /// here, against five before the index in C77___108003_____1___MainGroup. To the lookup,
        /// the two spellings are unrelated keys.
        /// </summary>
        internal static string C77___108003___MainGroup {
            get {
                return ResourceManager.GetString("C77___108003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name of the unindexed 108003 entry. It is a separate resource string and is not derived
        /// from the indexed Name values above.
        /// </summary>
        internal static string C77___108003___Name {
            get {
                return ResourceManager.GetString("C77___108003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 108004 stem starts at index 0, so C77___108004_____0___MainGroup is a real key. Code
        /// that starts at 1, as is correct for 108003, would skip this entry.
        /// </summary>
        internal static string C77___108004_____0___MainGroup {
            get {
                return ResourceManager.GetString("C77___108004_____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for index 0 of 108004. The zero is just part of the literal key; GetString compares
        /// the whole string and gives no digit special meaning.
        /// </summary>
        internal static string C77___108004_____0___Name {
            get {
                return ResourceManager.GetString("C77___108004_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 1 of 108004. The stem and index are separated by five underscores, as in the
        /// 108003 and 108005 families. A key written with four underscores names a different
        /// resource.
        /// </summary>
        internal static string C77___108004_____1___MainGroup {
            get {
                return ResourceManager.GetString("C77___108004_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108004_____1___Name {
            get {
                return ResourceManager.GetString("C77___108004_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 2 of 108004. The getter repeats the lookup on every read, so a caller that reads
        /// these properties in a loop pays one resource lookup per access.
        /// </summary>
        internal static string C77___108004_____2___MainGroup {
            get {
                return ResourceManager.GetString("C77___108004_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108004_____2___Name {
            get {
                return ResourceManager.GetString("C77___108004_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 3 of 108004, the last of its four indexed pairs, which run 0 through 3.
        /// </summary>
        internal static string C77___108004_____3___MainGroup {
            get {
                return ResourceManager.GetString("C77___108004_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108004_____3___Name {
            get {
                return ResourceManager.GetString("C77___108004_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unindexed MainGroup for 108004, with the same layout as for 108003: the stem, three
        /// underscores, then the suffix.
        /// </summary>
        internal static string C77___108004___MainGroup {
            get {
                return ResourceManager.GetString("C77___108004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for unindexed 108004. With the four indexed pairs above, this stem has five
        /// MainGroup and Name pairs in total.
        /// </summary>
        internal static string C77___108004___Name {
            get {
                return ResourceManager.GetString("C77___108004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 108005 family follows the 108004 layout: indices 0 through 3 plus an unindexed pair,
        /// each with MainGroup and Name only.
        /// </summary>
        internal static string C77___108005_____0___MainGroup {
            get {
                return ResourceManager.GetString("C77___108005_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108005_____0___Name {
            get {
                return ResourceManager.GetString("C77___108005_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 1 of 108005. By default GetString matches resource names case-sensitively, so the
        /// letter case in the literal, such as the capital G in MainGroup, must stay as written.
        /// </summary>
        internal static string C77___108005_____1___MainGroup {
            get {
                return ResourceManager.GetString("C77___108005_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108005_____1___Name {
            get {
                return ResourceManager.GetString("C77___108005_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 2 of 108005. Fallback happens per key, so a translation that supplies this
        /// MainGroup but not its Name returns translated text for one and neutral text for the
        /// other.
        /// </summary>
        internal static string C77___108005_____2___MainGroup {
            get {
                return ResourceManager.GetString("C77___108005_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108005_____2___Name {
            get {
                return ResourceManager.GetString("C77___108005_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 3 of 108005, which closes its indexed run from 0 to 3.
        /// </summary>
        internal static string C77___108005_____3___MainGroup {
            get {
                return ResourceManager.GetString("C77___108005_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108005_____3___Name {
            get {
                return ResourceManager.GetString("C77___108005_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unindexed MainGroup of 108005, read with the same culture handling as every other getter
        /// in the class.
        /// </summary>
        internal static string C77___108005___MainGroup {
            get {
                return ResourceManager.GetString("C77___108005___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name of unindexed 108005. The next stem, 108015, is the first in this listing with
        /// SubGroup and Description keys.
        /// </summary>
        internal static string C77___108005___Name {
            get {
                return ResourceManager.GetString("C77___108005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 108015 family adds a third suffix, SubGroup, to each index. Its indices run 1
        /// through 3 with no 0, like 108003 and unlike 108004.
        /// </summary>
        internal static string C77___108015_____1___MainGroup {
            get {
                return ResourceManager.GetString("C77___108015_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for 108015 index 1. Reading MainGroup, Name and SubGroup takes three independent
        /// lookups, each against the culture current at that read. Changing resourceCulture between
        /// the reads can mix languages within one entry.
        /// </summary>
        internal static string C77___108015_____1___Name {
            get {
                return ResourceManager.GetString("C77___108015_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for index 1 of 108015. It returns the stored text as it is; no formatting or
        /// placeholder substitution happens here.
        /// </summary>
        internal static string C77___108015_____1___SubGroup {
            get {
                return ResourceManager.GetString("C77___108015_____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 2 of 108015, with the same three-suffix layout as index 1.
        /// </summary>
        internal static string C77___108015_____2___MainGroup {
            get {
                return ResourceManager.GetString("C77___108015_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108015_____2___Name {
            get {
                return ResourceManager.GetString("C77___108015_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for 108015 index 2. An empty resource value comes back as an empty string,
        /// which is distinct from the null returned for an absent key.
        /// </summary>
        internal static string C77___108015_____2___SubGroup {
            get {
                return ResourceManager.GetString("C77___108015_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___108015_____3___MainGroup {
            get {
                return ResourceManager.GetString("C77___108015_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108015_____3___Name {
            get {
                return ResourceManager.GetString("C77___108015_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for 108015 index 3, the last indexed entry of this family.
        /// </summary>
        internal static string C77___108015_____3___SubGroup {
            get {
                return ResourceManager.GetString("C77___108015_____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// In this listing Description appears only on unindexed keys, here for 108015 and below
        /// for 200000. No indexed key has one.
        /// </summary>
        internal static string C77___108015___Description {
            get {
                return ResourceManager.GetString("C77___108015___Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unindexed MainGroup of 108015. With Name, SubGroup and Description, this stem has four
        /// unindexed getters.
        /// </summary>
        internal static string C77___108015___MainGroup {
            get {
                return ResourceManager.GetString("C77___108015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___108015___Name {
            get {
                return ResourceManager.GetString("C77___108015___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unindexed SubGroup of 108015. The getters are ordered Description, MainGroup, Name,
        /// SubGroup, which is alphabetical and has no effect on lookups.
        /// </summary>
        internal static string C77___108015___SubGroup {
            get {
                return ResourceManager.GetString("C77___108015___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Stem 200000 has only unindexed keys in this listing: Description, MainGroup, Name and
        /// SubGroup, with no indexed variants.
        /// </summary>
        internal static string C77___200000___Description {
            get {
                return ResourceManager.GetString("C77___200000___Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// MainGroup of 200000. Like the other getters, it does no caching or null check, so any
        /// null from GetString goes straight to the caller.
        /// </summary>
        internal static string C77___200000___MainGroup {
            get {
                return ResourceManager.GetString("C77___200000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name of 200000. It has the same unindexed layout as 108015: stem, three underscores,
        /// suffix.
        /// </summary>
        internal static string C77___200000___Name {
            get {
                return ResourceManager.GetString("C77___200000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup of 200000, the last getter of this four-key stem.
        /// </summary>
        internal static string C77___200000___SubGroup {
            get {
                return ResourceManager.GetString("C77___200000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Stem 200008 uses two index shapes. One has six underscores before a bare 1, as here. The
        /// other has four underscores before a number, which may be followed by six underscores and
        /// a 1, as in C77___200008____0______1___MainGroup. Each spelling is its own key.
        /// </summary>
        internal static string C77___200008______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for the six-underscore-1 variant. It differs from a four-underscore key such as
        /// C77___200008____2___Name only in underscore count and digit, and getting that wrong
        /// fetches an unrelated resource or null.
        /// </summary>
        internal static string C77___200008______1___Name {
            get {
                return ResourceManager.GetString("C77___200008______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup of the same variant. Every 200008 key in this listing comes as a MainGroup,
        /// Name and SubGroup triple, never with Description.
        /// </summary>
        internal static string C77___200008______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 0 extended by six underscores and a 1. This is the longest key shape in the
        /// listing: stem, index and an extra 1 segment, each joined by its own underscore run.
        /// </summary>
        internal static string C77___200008____0______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____0______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for extended index 0. The extension changes only the key text; the getter works
        /// exactly like the unextended ones.
        /// </summary>
        internal static string C77___200008____0______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____0______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for extended index 0, completing its triple.
        /// </summary>
        internal static string C77___200008____0______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____0______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 0 of 200008, without the extra segment. Both this and the extended form
        /// exist for index 0, so a caller must pick the property it actually means.
        /// </summary>
        internal static string C77___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for plain index 0, read independently of the extended form above.
        /// </summary>
        internal static string C77___200008____0___Name {
            get {
                return ResourceManager.GetString("C77___200008____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for plain index 0.
        /// </summary>
        internal static string C77___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 10 comes straight after 0 because the names are ordered as text, not as numbers.
        /// So 10 through 17 precede 2, and 24, 25, 3, 31, 4 follow.
        /// </summary>
        internal static string C77___200008____10______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____10______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____10______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____10______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for extended index 10. For each extended index, the triple is listed before the
        /// plain triple of the same number.
        /// </summary>
        internal static string C77___200008____10______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____10______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 10 of 200008. Like most indices from 0 to 17, it has both plain and extended
        /// triples.
        /// </summary>
        internal static string C77___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____10___Name {
            get {
                return ResourceManager.GetString("C77___200008____10___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for plain index 10.
        /// </summary>
        internal static string C77___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____10___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 11. Apart from the digits in the literal, this triple matches the layout
        /// of index 10.
        /// </summary>
        internal static string C77___200008____11______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____11______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____11______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____11______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____11______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____11______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 11 of 200008.
        /// </summary>
        internal static string C77___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____11___Name {
            get {
                return ResourceManager.GetString("C77___200008____11___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____11___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 12. Editing the 12 in the literal to another number silently retargets
        /// the getter, because nothing checks that the property name and key agree.
        /// </summary>
        internal static string C77___200008____12______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____12______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____12______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____12______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____12______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____12______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 12 of 200008.
        /// </summary>
        internal static string C77___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____12___Name {
            get {
                return ResourceManager.GetString("C77___200008____12___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____12___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 13.
        /// </summary>
        internal static string C77___200008____13______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____13______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____13______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____13______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____13______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____13______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 13. If the same key were listed twice in one resource file, the resource
        /// build would reject it, so each key here names one value per culture.
        /// </summary>
        internal static string C77___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____13___Name {
            get {
                return ResourceManager.GetString("C77___200008____13___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____13___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 14.
        /// </summary>
        internal static string C77___200008____14______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____14______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____14______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____14______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____14______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____14______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 14 of 200008.
        /// </summary>
        internal static string C77___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____14___Name {
            get {
                return ResourceManager.GetString("C77___200008____14___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____14___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 15.
        /// </summary>
        internal static string C77___200008____15______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____15______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____15______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____15______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____15______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____15______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 15.
        /// </summary>
        internal static string C77___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____15___Name {
            get {
                return ResourceManager.GetString("C77___200008____15___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____15___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 16.
        /// </summary>
        internal static string C77___200008____16______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____16______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____16______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____16______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____16______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____16______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 16 of 200008.
        /// </summary>
        internal static string C77___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____16___Name {
            get {
                return ResourceManager.GetString("C77___200008____16___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____16___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 17, the last of the contiguous run 7 through 17.
        /// </summary>
        internal static string C77___200008____17______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____17______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____17______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____17______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____17______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____17______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 17.
        /// </summary>
        internal static string C77___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____17___Name {
            get {
                return ResourceManager.GetString("C77___200008____17___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____17___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 2 of 200008 has only the plain form in this listing. Unlike most indices from 0 to
        /// 17, it has no six-underscore-1 extension; index 4 is the only other such case.
        /// </summary>
        internal static string C77___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____2___Name {
            get {
                return ResourceManager.GetString("C77___200008____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for plain index 2.
        /// </summary>
        internal static string C77___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 24. The 200008 indices are not contiguous: those present are 0, 2, 3, 4,
        /// 7 through 17, 24, 25 and 31.
        /// </summary>
        internal static string C77___200008____24______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____24______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____24______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____24______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____24______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____24______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 24 of 200008.
        /// </summary>
        internal static string C77___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____24___Name {
            get {
                return ResourceManager.GetString("C77___200008____24___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____24___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 25.
        /// </summary>
        internal static string C77___200008____25______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____25______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____25______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____25______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____25______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____25______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 25.
        /// </summary>
        internal static string C77___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____25___Name {
            get {
                return ResourceManager.GetString("C77___200008____25___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____25___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 3. It follows 25 in this listing because "3" sorts after "25" as text.
        /// </summary>
        internal static string C77___200008____3______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____3______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____3______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____3______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____3______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____3______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 3 of 200008.
        /// </summary>
        internal static string C77___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____3___Name {
            get {
                return ResourceManager.GetString("C77___200008____3___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 31, which sorts between 3 and 4 as text.
        /// </summary>
        internal static string C77___200008____31______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____31______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____31______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____31______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____31______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____31______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 31, the highest number in the 200008 family.
        /// </summary>
        internal static string C77___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____31___Name {
            get {
                return ResourceManager.GetString("C77___200008____31___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____31___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 4 of 200008. Like index 2, it has no extended triple in this listing.
        /// </summary>
        internal static string C77___200008____4___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____4___Name {
            get {
                return ResourceManager.GetString("C77___200008____4___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____4___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____4___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 7, the lowest number in the contiguous run that continues to 17.
        /// </summary>
        internal static string C77___200008____7______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____7______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____7______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____7______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____7______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____7______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 7.
        /// </summary>
        internal static string C77___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____7___Name {
            get {
                return ResourceManager.GetString("C77___200008____7___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 8.
        /// </summary>
        internal static string C77___200008____8______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____8______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____8______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____8______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____8______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____8______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 8 of 200008.
        /// </summary>
        internal static string C77___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____8___Name {
            get {
                return ResourceManager.GetString("C77___200008____8___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____8___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 9.
        /// </summary>
        internal static string C77___200008____9______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____9______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____9______1___Name {
            get {
                return ResourceManager.GetString("C77___200008____9______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____9______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____9______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 9, the last numbered entry of 200008 in text order.
        /// </summary>
        internal static string C77___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200008____9___Name {
            get {
                return ResourceManager.GetString("C77___200008____9___Name", resourceCulture);
            }
        }
        
        internal static string C77___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008____9___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unindexed MainGroup of 200008. In this listing, 200008 has an unindexed triple, but
        /// 200009 has none.
        /// </summary>
        internal static string C77___200008___MainGroup {
            get {
                return ResourceManager.GetString("C77___200008___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unindexed Name of 200008. It is a separate resource from every indexed Name above.
        /// </summary>
        internal static string C77___200008___Name {
            get {
                return ResourceManager.GetString("C77___200008___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unindexed SubGroup of 200008, which closes this stem.
        /// </summary>
        internal static string C77___200008___SubGroup {
            get {
                return ResourceManager.GetString("C77___200008___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Stem 200009 opens with the six-underscore-1 variant, the same shape as the first 200008
        /// entry. Only the stem digits tell the two keys apart.
        /// </summary>
        internal static string C77___200009______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009______1___Name {
            get {
                return ResourceManager.GetString("C77___200009______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup of that 200009 variant.
        /// </summary>
        internal static string C77___200009______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 10 of 200009. Its indices with extended triples are 1, 10, 12, 16, 20, 21
        /// and 22. Indices 24, 25, 26 and 29 appear only in plain form.
        /// </summary>
        internal static string C77___200009____10______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____10______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____10______1___Name {
            get {
                return ResourceManager.GetString("C77___200009____10______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____10______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____10______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 10 of 200009. Index 11 has no getter in this stem, unlike in 200008.
        /// </summary>
        internal static string C77___200009____10___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____10___Name {
            get {
                return ResourceManager.GetString("C77___200009____10___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____10___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____10___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 12.
        /// </summary>
        internal static string C77___200009____12______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____12______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____12______1___Name {
            get {
                return ResourceManager.GetString("C77___200009____12______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____12______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____12______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 12 of 200009.
        /// </summary>
        internal static string C77___200009____12___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____12___Name {
            get {
                return ResourceManager.GetString("C77___200009____12___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____12___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____12___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 16.
        /// </summary>
        internal static string C77___200009____16______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____16______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____16______1___Name {
            get {
                return ResourceManager.GetString("C77___200009____16______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____16______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____16______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 16.
        /// </summary>
        internal static string C77___200009____16___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____16___Name {
            get {
                return ResourceManager.GetString("C77___200009____16___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____16___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____16___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 20. This number does not appear in the 200008 family.
        /// </summary>
        internal static string C77___200009____20______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____20______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____20______1___Name {
            get {
                return ResourceManager.GetString("C77___200009____20______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____20______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____20______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 20.
        /// </summary>
        internal static string C77___200009____20___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____20___Name {
            get {
                return ResourceManager.GetString("C77___200009____20___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____20___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____20___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 21.
        /// </summary>
        internal static string C77___200009____21______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____21______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____21______1___Name {
            get {
                return ResourceManager.GetString("C77___200009____21______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____21______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____21______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 21 of 200009.
        /// </summary>
        internal static string C77___200009____21___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____21___Name {
            get {
                return ResourceManager.GetString("C77___200009____21___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____21___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____21___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 22, the last 200009 index in this listing with both forms.
        /// </summary>
        internal static string C77___200009____22______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____22______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____22______1___Name {
            get {
                return ResourceManager.GetString("C77___200009____22______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____22______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____22______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 22.
        /// </summary>
        internal static string C77___200009____22___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____22___Name {
            get {
                return ResourceManager.GetString("C77___200009____22___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____22___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____22___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// From index 24 on, the 200009 entries in this listing have only the plain MainGroup, Name
        /// and SubGroup triple.
        /// </summary>
        internal static string C77___200009____24___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____24___Name {
            get {
                return ResourceManager.GetString("C77___200009____24___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____24___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____24___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 25 of 200009.
        /// </summary>
        internal static string C77___200009____25___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____25___Name {
            get {
                return ResourceManager.GetString("C77___200009____25___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____25___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____25___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 26, a number absent from the 200008 family.
        /// </summary>
        internal static string C77___200009____26___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____26___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____26___Name {
            get {
                return ResourceManager.GetString("C77___200009____26___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____26___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____26___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain index 29, the highest number in the 200009 family here.
        /// </summary>
        internal static string C77___200009____29___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____29___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___200009____29___Name {
            get {
                return ResourceManager.GetString("C77___200009____29___Name", resourceCulture);
            }
        }
        
        internal static string C77___200009____29___SubGroup {
            get {
                return ResourceManager.GetString("C77___200009____29___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Extended index 3 of 200009, for which only a MainGroup getter is declared. A Name or
        /// SubGroup for this key would need getters of the same shape with exactly matching
        /// literals.
        /// </summary>
        internal static string C77___200009____3______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___200009____3______1___MainGroup", resourceCulture);
            }
        }
    }
}
