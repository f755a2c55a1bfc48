/*
 * Exposes localized text entries as static read-only string properties, one for each resource key.
 * The keys are grouped by number, and each group offers some of four fields: Name, MainGroup,
 * SubGroup and Description. Each getter passes its own name as a literal, together with
 * resourceCulture, to ResourceManager.GetString and returns the result unchanged. So every read is
 * a fresh lookup, and this class holds no text of its own. The getters do not call one another and
 * can be read in any order. The only state they share is ResourceManager and resourceCulture,
 * which every getter reads.
 */
namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        /// <summary>
        /// Each key is built the same way: "C73", three underscores, a group number, an optional
        /// index, three underscores, then the field kind. Group 107511 appears here with only its
        /// SubGroup entry. The string literal decides which resource entry is read, not the
        /// property name. The two are kept identical, so a rename has to change both. Changing only
        /// one makes the property return another entry's text, or text for a key that has no entry.
        /// </summary>
        internal static string C73___107511___SubGroup {
            get {
                // The lookup runs on every access and uses whatever resourceCulture holds at that
                // moment. Two reads of the same property can therefore return different text if
                // resourceCulture changes between them. Callers that need a fixed value should
                // read it once and keep the result.
                return ResourceManager.GetString("C73___107511___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 107512 exposes three fields: MainGroup, Name and SubGroup. Each is a separate key,
        /// so a caller that shows all three does three independent lookups.
        /// </summary>
        internal static string C73___107512___MainGroup {
            get {
                return ResourceManager.GetString("C73___107512___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___107512___Name {
            get {
                return ResourceManager.GetString("C73___107512___Name", resourceCulture);
            }
        }
        
        internal static string C73___107512___SubGroup {
            get {
                return ResourceManager.GetString("C73___107512___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 107513 has the same three-field shape as 107512. Its getters differ only in the
        /// number inside their key literals.
        /// </summary>
        internal static string C73___107513___MainGroup {
            get {
                return ResourceManager.GetString("C73___107513___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___107513___Name {
            get {
                return ResourceManager.GetString("C73___107513___Name", resourceCulture);
            }
        }
        
        internal static string C73___107513___SubGroup {
            get {
                return ResourceManager.GetString("C73___107513___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbering jumps from 107513 to 107520. The getters follow the numbers as written and
        /// do not assume the numbers are consecutive. A new group can be added with any number, as
        /// long as its key literals match entries in the resources.
        /// </summary>
        internal static string C73___107520___MainGroup {
            get {
                return ResourceManager.GetString("C73___107520___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___107520___Name {
            get {
                return ResourceManager.GetString("C73___107520___Name", resourceCulture);
            }
        }
        
        internal static string C73___107520___SubGroup {
            get {
                return ResourceManager.GetString("C73___107520___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 107521 repeats the MainGroup, Name, SubGroup pattern. Copy one of these getters as
        /// a template, and change the number in both the property name and the literal.
        /// </summary>
        internal static string C73___107521___MainGroup {
            get {
                return ResourceManager.GetString("C73___107521___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___107521___Name {
            get {
                return ResourceManager.GetString("C73___107521___Name", resourceCulture);
            }
        }
        
        internal static string C73___107521___SubGroup {
            get {
                return ResourceManager.GetString("C73___107521___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 107522 follows the same three-field pattern.
        /// </summary>
        internal static string C73___107522___MainGroup {
            get {
                return ResourceManager.GetString("C73___107522___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___107522___Name {
            get {
                return ResourceManager.GetString("C73___107522___Name", resourceCulture);
            }
        }
        
        internal static string C73___107522___SubGroup {
            get {
                return ResourceManager.GetString("C73___107522___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 107523 is the last group in the 1075xx range here. It exposes MainGroup, Name and
        /// SubGroup, like the groups before it.
        /// </summary>
        internal static string C73___107523___MainGroup {
            get {
                return ResourceManager.GetString("C73___107523___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___107523___Name {
            get {
                return ResourceManager.GetString("C73___107523___Name", resourceCulture);
            }
        }
        
        internal static string C73___107523___SubGroup {
            get {
                return ResourceManager.GetString("C73___107523___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108002 adds an index after the group number. Here four underscores separate the
        /// number from the index, as in "C73___108002____0___Name". The groups from 108003 to
        /// 108007 use five, as in "C73___108003_____0___Name". The key is matched as an exact
        /// string, so a wrong underscore count looks up a different key.
        /// </summary>
        internal static string C73___108002____0___MainGroup {
            get {
                return ResourceManager.GetString("C73___108002____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Indexed entries for 108002 run from 0 to 3. Each index has a MainGroup and a Name but no
        /// SubGroup. A caller that iterates the indexes must stop at 3, because no getter exists
        /// for 4.
        /// </summary>
        internal static string C73___108002____0___Name {
            get {
                return ResourceManager.GetString("C73___108002____0___Name", resourceCulture);
            }
        }
        
        internal static string C73___108002____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___108002____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108002____1___Name {
            get {
                return ResourceManager.GetString("C73___108002____1___Name", resourceCulture);
            }
        }
        
        internal static string C73___108002____2___MainGroup {
            get {
                return ResourceManager.GetString("C73___108002____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108002____2___Name {
            get {
                return ResourceManager.GetString("C73___108002____2___Name", resourceCulture);
            }
        }
        
        internal static string C73___108002____3___MainGroup {
            get {
                return ResourceManager.GetString("C73___108002____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108002____3___Name {
            get {
                return ResourceManager.GetString("C73___108002____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// After its indexed entries, 108002 has an unindexed MainGroup and Name. These are
        /// separate keys from the indexed ones, and reading one never falls back to another.
        /// </summary>
        internal static string C73___108002___MainGroup {
            get {
                return ResourceManager.GetString("C73___108002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108002___Name {
            get {
                return ResourceManager.GetString("C73___108002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108003 uses five underscores before the index digit. Its indexes run from 0 to 3,
        /// each with a MainGroup and a Name.
        /// </summary>
        internal static string C73___108003_____0___MainGroup {
            get {
                return ResourceManager.GetString("C73___108003_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108003_____0___Name {
            get {
                return ResourceManager.GetString("C73___108003_____0___Name", resourceCulture);
            }
        }
        
        internal static string C73___108003_____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___108003_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108003_____1___Name {
            get {
                return ResourceManager.GetString("C73___108003_____1___Name", resourceCulture);
            }
        }
        
        internal static string C73___108003_____2___MainGroup {
            get {
                return ResourceManager.GetString("C73___108003_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108003_____2___Name {
            get {
                return ResourceManager.GetString("C73___108003_____2___Name", resourceCulture);
            }
        }
        
        internal static string C73___108003_____3___MainGroup {
            get {
                return ResourceManager.GetString("C73___108003_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108003_____3___Name {
            get {
                return ResourceManager.GetString("C73___108003_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unindexed MainGroup and Name for 108003 follow its four indexed pairs, matching the
        /// layout of 108002.
        /// </summary>
        internal static string C73___108003___MainGroup {
            get {
                return ResourceManager.GetString("C73___108003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108003___Name {
            get {
                return ResourceManager.GetString("C73___108003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108004 has the same layout as 108003: indexes 0 to 3 with five underscores, then
        /// an unindexed MainGroup and Name.
        /// </summary>
        internal static string C73___108004_____0___MainGroup {
            get {
                return ResourceManager.GetString("C73___108004_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108004_____0___Name {
            get {
                return ResourceManager.GetString("C73___108004_____0___Name", resourceCulture);
            }
        }
        
        internal static string C73___108004_____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___108004_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108004_____1___Name {
            get {
                return ResourceManager.GetString("C73___108004_____1___Name", resourceCulture);
            }
        }
        
        internal static string C73___108004_____2___MainGroup {
            get {
                return ResourceManager.GetString("C73___108004_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108004_____2___Name {
            get {
                return ResourceManager.GetString("C73___108004_____2___Name", resourceCulture);
            }
        }
        
        internal static string C73___108004_____3___MainGroup {
            get {
                return ResourceManager.GetString("C73___108004_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108004_____3___Name {
            get {
                return ResourceManager.GetString("C73___108004_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unindexed pair for 108004 closes that group. No SubGroup getter is present for it.
        /// </summary>
        internal static string C73___108004___MainGroup {
            get {
                return ResourceManager.GetString("C73___108004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108004___Name {
            get {
                return ResourceManager.GetString("C73___108004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108005 repeats the indexed layout, with indexes 0 to 3 and five underscores.
        /// </summary>
        internal static string C73___108005_____0___MainGroup {
            get {
                return ResourceManager.GetString("C73___108005_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108005_____0___Name {
            get {
                return ResourceManager.GetString("C73___108005_____0___Name", resourceCulture);
            }
        }
        
        internal static string C73___108005_____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___108005_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108005_____1___Name {
            get {
                return ResourceManager.GetString("C73___108005_____1___Name", resourceCulture);
            }
        }
        
        internal static string C73___108005_____2___MainGroup {
            get {
                return ResourceManager.GetString("C73___108005_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108005_____2___Name {
            get {
                return ResourceManager.GetString("C73___108005_____2___Name", resourceCulture);
            }
        }
        
        internal static string C73___108005_____3___MainGroup {
            get {
                return ResourceManager.GetString("C73___108005_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108005_____3___Name {
            get {
                return ResourceManager.GetString("C73___108005_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unindexed MainGroup and Name for 108005 follow its indexed entries.
        /// </summary>
        internal static string C73___108005___MainGroup {
            get {
                return ResourceManager.GetString("C73___108005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108005___Name {
            get {
                return ResourceManager.GetString("C73___108005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108006 uses the same five-underscore indexed layout, with indexes 0 to 3.
        /// </summary>
        internal static string C73___108006_____0___MainGroup {
            get {
                return ResourceManager.GetString("C73___108006_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108006_____0___Name {
            get {
                return ResourceManager.GetString("C73___108006_____0___Name", resourceCulture);
            }
        }
        
        internal static string C73___108006_____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___108006_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108006_____1___Name {
            get {
                return ResourceManager.GetString("C73___108006_____1___Name", resourceCulture);
            }
        }
        
        internal static string C73___108006_____2___MainGroup {
            get {
                return ResourceManager.GetString("C73___108006_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108006_____2___Name {
            get {
                return ResourceManager.GetString("C73___108006_____2___Name", resourceCulture);
            }
        }
        
        internal static string C73___108006_____3___MainGroup {
            get {
                return ResourceManager.GetString("C73___108006_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108006_____3___Name {
            get {
                return ResourceManager.GetString("C73___108006_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unindexed pair for 108006 closes that group.
        /// </summary>
        internal static string C73___108006___MainGroup {
            get {
                return ResourceManager.GetString("C73___108006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108006___Name {
            get {
                return ResourceManager.GetString("C73___108006___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108007 has indexed entries only for 0 and 3, with no getter for indexes 1 or 2.
        /// Code that loops from 0 to 3 and builds property names would not find two of them for
        /// this group.
        /// </summary>
        internal static string C73___108007_____0___MainGroup {
            get {
                return ResourceManager.GetString("C73___108007_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108007_____0___Name {
            get {
                return ResourceManager.GetString("C73___108007_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 3 of 108007 uses five underscores, like its index 0.
        /// </summary>
        internal static string C73___108007_____3___MainGroup {
            get {
                return ResourceManager.GetString("C73___108007_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108007_____3___Name {
            get {
                return ResourceManager.GetString("C73___108007_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unindexed MainGroup and Name for 108007 follow its two indexed pairs.
        /// </summary>
        internal static string C73___108007___MainGroup {
            get {
                return ResourceManager.GetString("C73___108007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108007___Name {
            get {
                return ResourceManager.GetString("C73___108007___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108008 goes back to four underscores before the index, like 108002, as in
        /// "C73___108008____0___Name". Key literals copied from a neighbouring group need their
        /// underscore count checked.
        /// </summary>
        internal static string C73___108008____0___MainGroup {
            get {
                return ResourceManager.GetString("C73___108008____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108008____0___Name {
            get {
                return ResourceManager.GetString("C73___108008____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Indexes 1 to 3 of 108008 keep the four-underscore form of index 0.
        /// </summary>
        internal static string C73___108008____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___108008____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108008____1___Name {
            get {
                return ResourceManager.GetString("C73___108008____1___Name", resourceCulture);
            }
        }
        
        internal static string C73___108008____2___MainGroup {
            get {
                return ResourceManager.GetString("C73___108008____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108008____2___Name {
            get {
                return ResourceManager.GetString("C73___108008____2___Name", resourceCulture);
            }
        }
        
        internal static string C73___108008____3___MainGroup {
            get {
                return ResourceManager.GetString("C73___108008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108008____3___Name {
            get {
                return ResourceManager.GetString("C73___108008____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unindexed MainGroup and Name for 108008 close that group, with no SubGroup.
        /// </summary>
        internal static string C73___108008___MainGroup {
            get {
                return ResourceManager.GetString("C73___108008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108008___Name {
            get {
                return ResourceManager.GetString("C73___108008___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// From 108010 on, groups are mostly unindexed and have a SubGroup field. Group 108010
        /// exposes MainGroup, Name and SubGroup.
        /// </summary>
        internal static string C73___108010___MainGroup {
            get {
                return ResourceManager.GetString("C73___108010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108010___Name {
            get {
                return ResourceManager.GetString("C73___108010___Name", resourceCulture);
            }
        }
        
        internal static string C73___108010___SubGroup {
            get {
                return ResourceManager.GetString("C73___108010___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108011 is the first group here with a Description field. Its getter is listed
        /// before MainGroup, Name and SubGroup, but the order of the getters has no effect on
        /// lookup.
        /// </summary>
        internal static string C73___108011___Description {
            get {
                return ResourceManager.GetString("C73___108011___Description", resourceCulture);
            }
        }
        
        internal static string C73___108011___MainGroup {
            get {
                return ResourceManager.GetString("C73___108011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108011___Name {
            get {
                return ResourceManager.GetString("C73___108011___Name", resourceCulture);
            }
        }
        
        internal static string C73___108011___SubGroup {
            get {
                return ResourceManager.GetString("C73___108011___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108012 has the same four fields as 108011: Description, MainGroup, Name and
        /// SubGroup.
        /// </summary>
        internal static string C73___108012___Description {
            get {
                return ResourceManager.GetString("C73___108012___Description", resourceCulture);
            }
        }
        
        internal static string C73___108012___MainGroup {
            get {
                return ResourceManager.GetString("C73___108012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108012___Name {
            get {
                return ResourceManager.GetString("C73___108012___Name", resourceCulture);
            }
        }
        
        internal static string C73___108012___SubGroup {
            get {
                return ResourceManager.GetString("C73___108012___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Indexed entries for 108015 start at 1 and run to 3, with no index 0. Each index has its
        /// own MainGroup, Name and SubGroup. They use five underscores before the index.
        /// </summary>
        internal static string C73___108015_____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___108015_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108015_____1___Name {
            get {
                return ResourceManager.GetString("C73___108015_____1___Name", resourceCulture);
            }
        }
        
        internal static string C73___108015_____1___SubGroup {
            get {
                return ResourceManager.GetString("C73___108015_____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 2 of 108015 has the same three fields as index 1.
        /// </summary>
        internal static string C73___108015_____2___MainGroup {
            get {
                return ResourceManager.GetString("C73___108015_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108015_____2___Name {
            get {
                return ResourceManager.GetString("C73___108015_____2___Name", resourceCulture);
            }
        }
        
        internal static string C73___108015_____2___SubGroup {
            get {
                return ResourceManager.GetString("C73___108015_____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 3 of 108015 is its last indexed entry.
        /// </summary>
        internal static string C73___108015_____3___MainGroup {
            get {
                return ResourceManager.GetString("C73___108015_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108015_____3___Name {
            get {
                return ResourceManager.GetString("C73___108015_____3___Name", resourceCulture);
            }
        }
        
        internal static string C73___108015_____3___SubGroup {
            get {
                return ResourceManager.GetString("C73___108015_____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unindexed 108015 entry has all four fields, including Description. So this group has
        /// both per-index text and a group-level description.
        /// </summary>
        internal static string C73___108015___Description {
            get {
                return ResourceManager.GetString("C73___108015___Description", resourceCulture);
            }
        }
        
        internal static string C73___108015___MainGroup {
            get {
                return ResourceManager.GetString("C73___108015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108015___Name {
            get {
                return ResourceManager.GetString("C73___108015___Name", resourceCulture);
            }
        }
        
        internal static string C73___108015___SubGroup {
            get {
                return ResourceManager.GetString("C73___108015___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108020 is a plain three-field group: MainGroup, Name and SubGroup.
        /// </summary>
        internal static string C73___108020___MainGroup {
            get {
                return ResourceManager.GetString("C73___108020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108020___Name {
            get {
                return ResourceManager.GetString("C73___108020___Name", resourceCulture);
            }
        }
        
        internal static string C73___108020___SubGroup {
            get {
                return ResourceManager.GetString("C73___108020___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108099 has one indexed entry whose index is the digit string 305419896, with five
        /// underscores before it. The index is only part of the key text and is never parsed as a
        /// number here, so its size does not matter to the lookup. This indexed entry has all four
        /// fields.
        /// </summary>
        internal static string C73___108099_____305419896___Description {
            get {
                return ResourceManager.GetString("C73___108099_____305419896___Description", resourceCulture);
            }
        }
        
        internal static string C73___108099_____305419896___MainGroup {
            get {
                return ResourceManager.GetString("C73___108099_____305419896___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108099_____305419896___Name {
            get {
                return ResourceManager.GetString("C73___108099_____305419896___Name", resourceCulture);
            }
        }
        
        internal static string C73___108099_____305419896___SubGroup {
            get {
                return ResourceManager.GetString("C73___108099_____305419896___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unindexed 108099 entry has MainGroup, Name and SubGroup but no Description, unlike
        /// its indexed entry.
        /// </summary>
        internal static string C73___108099___MainGroup {
            get {
                return ResourceManager.GetString("C73___108099___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108099___Name {
            get {
                return ResourceManager.GetString("C73___108099___Name", resourceCulture);
            }
        }
        
        internal static string C73___108099___SubGroup {
            get {
                return ResourceManager.GetString("C73___108099___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Groups 108100 to 108131 follow one pattern: three getters each, in the order MainGroup,
        /// Name, SubGroup. Adding a group in this range means adding three getters whose literals
        /// match their property names.
        /// </summary>
        internal static string C73___108100___MainGroup {
            get {
                return ResourceManager.GetString("C73___108100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108100___Name {
            get {
                return ResourceManager.GetString("C73___108100___Name", resourceCulture);
            }
        }
        
        internal static string C73___108100___SubGroup {
            get {
                return ResourceManager.GetString("C73___108100___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108101 follows the three-field pattern.
        /// </summary>
        internal static string C73___108101___MainGroup {
            get {
                return ResourceManager.GetString("C73___108101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108101___Name {
            get {
                return ResourceManager.GetString("C73___108101___Name", resourceCulture);
            }
        }
        
        internal static string C73___108101___SubGroup {
            get {
                return ResourceManager.GetString("C73___108101___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108102 follows the three-field pattern.
        /// </summary>
        internal static string C73___108102___MainGroup {
            get {
                return ResourceManager.GetString("C73___108102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108102___Name {
            get {
                return ResourceManager.GetString("C73___108102___Name", resourceCulture);
            }
        }
        
        internal static string C73___108102___SubGroup {
            get {
                return ResourceManager.GetString("C73___108102___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108103 follows the three-field pattern.
        /// </summary>
        internal static string C73___108103___MainGroup {
            get {
                return ResourceManager.GetString("C73___108103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108103___Name {
            get {
                return ResourceManager.GetString("C73___108103___Name", resourceCulture);
            }
        }
        
        internal static string C73___108103___SubGroup {
            get {
                return ResourceManager.GetString("C73___108103___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108104 follows the three-field pattern.
        /// </summary>
        internal static string C73___108104___MainGroup {
            get {
                return ResourceManager.GetString("C73___108104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108104___Name {
            get {
                return ResourceManager.GetString("C73___108104___Name", resourceCulture);
            }
        }
        
        internal static string C73___108104___SubGroup {
            get {
                return ResourceManager.GetString("C73___108104___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108105 follows the three-field pattern.
        /// </summary>
        internal static string C73___108105___MainGroup {
            get {
                return ResourceManager.GetString("C73___108105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108105___Name {
            get {
                return ResourceManager.GetString("C73___108105___Name", resourceCulture);
            }
        }
        
        internal static string C73___108105___SubGroup {
            get {
                return ResourceManager.GetString("C73___108105___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108106 follows the three-field pattern.
        /// </summary>
        internal static string C73___108106___MainGroup {
            get {
                return ResourceManager.GetString("C73___108106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108106___Name {
            get {
                return ResourceManager.GetString("C73___108106___Name", resourceCulture);
            }
        }
        
        internal static string C73___108106___SubGroup {
            get {
                return ResourceManager.GetString("C73___108106___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108107 follows the three-field pattern.
        /// </summary>
        internal static string C73___108107___MainGroup {
            get {
                return ResourceManager.GetString("C73___108107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108107___Name {
            get {
                return ResourceManager.GetString("C73___108107___Name", resourceCulture);
            }
        }
        
        internal static string C73___108107___SubGroup {
            get {
                return ResourceManager.GetString("C73___108107___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108108 follows the three-field pattern.
        /// </summary>
        internal static string C73___108108___MainGroup {
            get {
                return ResourceManager.GetString("C73___108108___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108108___Name {
            get {
                return ResourceManager.GetString("C73___108108___Name", resourceCulture);
            }
        }
        
        internal static string C73___108108___SubGroup {
            get {
                return ResourceManager.GetString("C73___108108___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108109 follows the three-field pattern.
        /// </summary>
        internal static string C73___108109___MainGroup {
            get {
                return ResourceManager.GetString("C73___108109___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108109___Name {
            get {
                return ResourceManager.GetString("C73___108109___Name", resourceCulture);
            }
        }
        
        internal static string C73___108109___SubGroup {
            get {
                return ResourceManager.GetString("C73___108109___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108110 follows the three-field pattern. Each read is still an independent call to
        /// ResourceManager.GetString, so these groups share no cached text.
        /// </summary>
        internal static string C73___108110___MainGroup {
            get {
                return ResourceManager.GetString("C73___108110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108110___Name {
            get {
                return ResourceManager.GetString("C73___108110___Name", resourceCulture);
            }
        }
        
        internal static string C73___108110___SubGroup {
            get {
                return ResourceManager.GetString("C73___108110___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108111 follows the three-field pattern.
        /// </summary>
        internal static string C73___108111___MainGroup {
            get {
                return ResourceManager.GetString("C73___108111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108111___Name {
            get {
                return ResourceManager.GetString("C73___108111___Name", resourceCulture);
            }
        }
        
        internal static string C73___108111___SubGroup {
            get {
                return ResourceManager.GetString("C73___108111___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108112 follows the three-field pattern.
        /// </summary>
        internal static string C73___108112___MainGroup {
            get {
                return ResourceManager.GetString("C73___108112___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108112___Name {
            get {
                return ResourceManager.GetString("C73___108112___Name", resourceCulture);
            }
        }
        
        internal static string C73___108112___SubGroup {
            get {
                return ResourceManager.GetString("C73___108112___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108113 follows the three-field pattern.
        /// </summary>
        internal static string C73___108113___MainGroup {
            get {
                return ResourceManager.GetString("C73___108113___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108113___Name {
            get {
                return ResourceManager.GetString("C73___108113___Name", resourceCulture);
            }
        }
        
        internal static string C73___108113___SubGroup {
            get {
                return ResourceManager.GetString("C73___108113___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108114 follows the three-field pattern.
        /// </summary>
        internal static string C73___108114___MainGroup {
            get {
                return ResourceManager.GetString("C73___108114___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108114___Name {
            get {
                return ResourceManager.GetString("C73___108114___Name", resourceCulture);
            }
        }
        
        internal static string C73___108114___SubGroup {
            get {
                return ResourceManager.GetString("C73___108114___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108115 follows the three-field pattern.
        /// </summary>
        internal static string C73___108115___MainGroup {
            get {
                return ResourceManager.GetString("C73___108115___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108115___Name {
            get {
                return ResourceManager.GetString("C73___108115___Name", resourceCulture);
            }
        }
        
        internal static string C73___108115___SubGroup {
            get {
                return ResourceManager.GetString("C73___108115___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108116 follows the three-field pattern.
        /// </summary>
        internal static string C73___108116___MainGroup {
            get {
                return ResourceManager.GetString("C73___108116___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108116___Name {
            get {
                return ResourceManager.GetString("C73___108116___Name", resourceCulture);
            }
        }
        
        internal static string C73___108116___SubGroup {
            get {
                return ResourceManager.GetString("C73___108116___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108117 follows the three-field pattern.
        /// </summary>
        internal static string C73___108117___MainGroup {
            get {
                return ResourceManager.GetString("C73___108117___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108117___Name {
            get {
                return ResourceManager.GetString("C73___108117___Name", resourceCulture);
            }
        }
        
        internal static string C73___108117___SubGroup {
            get {
                return ResourceManager.GetString("C73___108117___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108118 follows the three-field pattern.
        /// </summary>
        internal static string C73___108118___MainGroup {
            get {
                return ResourceManager.GetString("C73___108118___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108118___Name {
            get {
                return ResourceManager.GetString("C73___108118___Name", resourceCulture);
            }
        }
        
        internal static string C73___108118___SubGroup {
            get {
                return ResourceManager.GetString("C73___108118___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108119 follows the three-field pattern.
        /// </summary>
        internal static string C73___108119___MainGroup {
            get {
                return ResourceManager.GetString("C73___108119___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108119___Name {
            get {
                return ResourceManager.GetString("C73___108119___Name", resourceCulture);
            }
        }
        
        internal static string C73___108119___SubGroup {
            get {
                return ResourceManager.GetString("C73___108119___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108120 follows the three-field pattern.
        /// </summary>
        internal static string C73___108120___MainGroup {
            get {
                return ResourceManager.GetString("C73___108120___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108120___Name {
            get {
                return ResourceManager.GetString("C73___108120___Name", resourceCulture);
            }
        }
        
        internal static string C73___108120___SubGroup {
            get {
                return ResourceManager.GetString("C73___108120___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108121 follows the three-field pattern.
        /// </summary>
        internal static string C73___108121___MainGroup {
            get {
                return ResourceManager.GetString("C73___108121___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108121___Name {
            get {
                return ResourceManager.GetString("C73___108121___Name", resourceCulture);
            }
        }
        
        internal static string C73___108121___SubGroup {
            get {
                return ResourceManager.GetString("C73___108121___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108122 follows the three-field pattern.
        /// </summary>
        internal static string C73___108122___MainGroup {
            get {
                return ResourceManager.GetString("C73___108122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108122___Name {
            get {
                return ResourceManager.GetString("C73___108122___Name", resourceCulture);
            }
        }
        
        internal static string C73___108122___SubGroup {
            get {
                return ResourceManager.GetString("C73___108122___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108123 follows the three-field pattern.
        /// </summary>
        internal static string C73___108123___MainGroup {
            get {
                return ResourceManager.GetString("C73___108123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108123___Name {
            get {
                return ResourceManager.GetString("C73___108123___Name", resourceCulture);
            }
        }
        
        internal static string C73___108123___SubGroup {
            get {
                return ResourceManager.GetString("C73___108123___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108124 follows the three-field pattern.
        /// </summary>
        internal static string C73___108124___MainGroup {
            get {
                return ResourceManager.GetString("C73___108124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108124___Name {
            get {
                return ResourceManager.GetString("C73___108124___Name", resourceCulture);
            }
        }
        
        internal static string C73___108124___SubGroup {
            get {
                return ResourceManager.GetString("C73___108124___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108125 follows the three-field pattern.
        /// </summary>
        internal static string C73___108125___MainGroup {
            get {
                return ResourceManager.GetString("C73___108125___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108125___Name {
            get {
                return ResourceManager.GetString("C73___108125___Name", resourceCulture);
            }
        }
        
        internal static string C73___108125___SubGroup {
            get {
                return ResourceManager.GetString("C73___108125___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108126 follows the three-field pattern.
        /// </summary>
        internal static string C73___108126___MainGroup {
            get {
                return ResourceManager.GetString("C73___108126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108126___Name {
            get {
                return ResourceManager.GetString("C73___108126___Name", resourceCulture);
            }
        }
        
        internal static string C73___108126___SubGroup {
            get {
                return ResourceManager.GetString("C73___108126___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108127 follows the three-field pattern.
        /// </summary>
        internal static string C73___108127___MainGroup {
            get {
                return ResourceManager.GetString("C73___108127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108127___Name {
            get {
                return ResourceManager.GetString("C73___108127___Name", resourceCulture);
            }
        }
        
        internal static string C73___108127___SubGroup {
            get {
                return ResourceManager.GetString("C73___108127___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108128 follows the three-field pattern.
        /// </summary>
        internal static string C73___108128___MainGroup {
            get {
                return ResourceManager.GetString("C73___108128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108128___Name {
            get {
                return ResourceManager.GetString("C73___108128___Name", resourceCulture);
            }
        }
        
        internal static string C73___108128___SubGroup {
            get {
                return ResourceManager.GetString("C73___108128___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108129 follows the three-field pattern.
        /// </summary>
        internal static string C73___108129___MainGroup {
            get {
                return ResourceManager.GetString("C73___108129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108129___Name {
            get {
                return ResourceManager.GetString("C73___108129___Name", resourceCulture);
            }
        }
        
        internal static string C73___108129___SubGroup {
            get {
                return ResourceManager.GetString("C73___108129___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108130 follows the three-field pattern.
        /// </summary>
        internal static string C73___108130___MainGroup {
            get {
                return ResourceManager.GetString("C73___108130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108130___Name {
            get {
                return ResourceManager.GetString("C73___108130___Name", resourceCulture);
            }
        }
        
        internal static string C73___108130___SubGroup {
            get {
                return ResourceManager.GetString("C73___108130___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108131 is the last three-field group in this range.
        /// </summary>
        internal static string C73___108131___MainGroup {
            get {
                return ResourceManager.GetString("C73___108131___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108131___Name {
            get {
                return ResourceManager.GetString("C73___108131___Name", resourceCulture);
            }
        }
        
        internal static string C73___108131___SubGroup {
            get {
                return ResourceManager.GetString("C73___108131___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Group 108132 exposes only MainGroup and Name, with no SubGroup getter. A caller that
        /// reads all three fields for every group in the range has no property to use for this
        /// group's SubGroup.
        /// </summary>
        internal static string C73___108132___MainGroup {
            get {
                return ResourceManager.GetString("C73___108132___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the final getter. Like every other getter, it returns whatever GetString yields
        /// for its key under the current resourceCulture, without changing it.
        /// </summary>
        internal static string C73___108132___Name {
            get {
                return ResourceManager.GetString("C73___108132___Name", resourceCulture);
            }
        }
    }
}
