/*
 * Provides a fixed set of localized text entries as read-only static string properties, and each
 * property fetches one named entry from a resource store whenever it is read. Every getter passes
 * its own literal key to ResourceManager.GetString together with the shared resourceCulture, and
 * that key is identical to the property name. The class keeps no state beyond those two shared
 * members. Keys join a C72 prefix, a number, sometimes a variant index, and a suffix of
 * Description, MainGroup, Name or SubGroup with triple underscores. No getter depends on another,
 * so they can be read in any order.
 */
namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        /// <summary>
        /// Reads the MainGroup entry for number 209720. The literal must match the resource key
        /// character for character, because the default ResourceManager lookup is case-sensitive. A
        /// typo still compiles but returns null at run time, since GetString gives null when no
        /// resource set it consults holds the name.
        /// </summary>
        internal static string C72___209720___MainGroup {
            get {
                // GetString resolves culture by fallback. With resourceCulture set to de-AT, it
                // tries de-AT, then de, then the neutral resources, and returns the first match it
                // finds. When resourceCulture is null, the calling thread's current UI culture is
                // used instead. GetString throws MissingManifestResourceException when no neutral
                // resources can be located, and InvalidOperationException when the entry exists
                // but is not a string.
                return ResourceManager.GetString("C72___209720___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name is a key separate from MainGroup and SubGroup for the same number. The lookup does
        /// not link the three, so one can be translated for a culture while another falls back to
        /// neutral text.
        /// </summary>
        internal static string C72___209720___Name {
            get {
                // Each read performs a fresh lookup and returns whatever GetString yields, since
                // nothing is stored in this class. If resourceCulture changes between two reads,
                // the same property can return two different strings.
                return ResourceManager.GetString("C72___209720___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Among the getters here, every number from 209720 to 209757 has exactly these three
        /// suffixes: MainGroup, Name and SubGroup. Within each number they appear in alphabetical
        /// order of the suffix.
        /// </summary>
        internal static string C72___209720___SubGroup {
            get {
                return ResourceManager.GetString("C72___209720___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the second number of the run. Getters are ordered by key text, and that order has
        /// no effect at run time because lookup uses the string, not the position. A new getter can
        /// go anywhere, but keeping the order makes entries easy to find.
        /// </summary>
        internal static string C72___209721___MainGroup {
            get {
                return ResourceManager.GetString("C72___209721___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209721___Name {
            get {
                return ResourceManager.GetString("C72___209721___Name", resourceCulture);
            }
        }
        
        internal static string C72___209721___SubGroup {
            get {
                return ResourceManager.GetString("C72___209721___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// These properties have only a get accessor, and their text comes entirely from the
        /// resource entry. Wording changes therefore belong in the resource data for each culture,
        /// not in this code.
        /// </summary>
        internal static string C72___209722___MainGroup {
            get {
                return ResourceManager.GetString("C72___209722___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209722___Name {
            get {
                return ResourceManager.GetString("C72___209722___Name", resourceCulture);
            }
        }
        
        internal static string C72___209722___SubGroup {
            get {
                return ResourceManager.GetString("C72___209722___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal argument decides which entry is fetched, not the property name. Renaming a
        /// property leaves its result unchanged, while editing only the literal makes the getter
        /// read a different entry than its name suggests.
        /// </summary>
        internal static string C72___209723___MainGroup {
            get {
                return ResourceManager.GetString("C72___209723___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209723___Name {
            get {
                return ResourceManager.GetString("C72___209723___Name", resourceCulture);
            }
        }
        
        internal static string C72___209723___SubGroup {
            get {
                return ResourceManager.GetString("C72___209723___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned text is passed on unchanged, with no formatting, trimming or placeholder
        /// substitution. Any {0}-style markers in an entry reach the caller exactly as written.
        /// </summary>
        internal static string C72___209724___MainGroup {
            get {
                return ResourceManager.GetString("C72___209724___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209724___Name {
            get {
                return ResourceManager.GetString("C72___209724___Name", resourceCulture);
            }
        }
        
        internal static string C72___209724___SubGroup {
            get {
                return ResourceManager.GetString("C72___209724___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// An entry stored as an empty string comes back as an empty string, not as null. A caller
        /// can therefore tell an empty translation apart from a key that no consulted resource set
        /// contains.
        /// </summary>
        internal static string C72___209725___MainGroup {
            get {
                return ResourceManager.GetString("C72___209725___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209725___Name {
            get {
                return ResourceManager.GetString("C72___209725___Name", resourceCulture);
            }
        }
        
        internal static string C72___209725___SubGroup {
            get {
                return ResourceManager.GetString("C72___209725___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// resourceCulture is only read here, never assigned. Whatever value it holds at the moment
        /// a getter runs decides which culture is tried first.
        /// </summary>
        internal static string C72___209726___MainGroup {
            get {
                return ResourceManager.GetString("C72___209726___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209726___Name {
            get {
                return ResourceManager.GetString("C72___209726___Name", resourceCulture);
            }
        }
        
        internal static string C72___209726___SubGroup {
            get {
                return ResourceManager.GetString("C72___209726___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209727___MainGroup {
            get {
                return ResourceManager.GetString("C72___209727___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209727___Name {
            get {
                return ResourceManager.GetString("C72___209727___Name", resourceCulture);
            }
        }
        
        internal static string C72___209727___SubGroup {
            get {
                return ResourceManager.GetString("C72___209727___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209728___MainGroup {
            get {
                return ResourceManager.GetString("C72___209728___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209728___Name {
            get {
                return ResourceManager.GetString("C72___209728___Name", resourceCulture);
            }
        }
        
        internal static string C72___209728___SubGroup {
            get {
                return ResourceManager.GetString("C72___209728___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209729___MainGroup {
            get {
                return ResourceManager.GetString("C72___209729___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209729___Name {
            get {
                return ResourceManager.GetString("C72___209729___Name", resourceCulture);
            }
        }
        
        internal static string C72___209729___SubGroup {
            get {
                return ResourceManager.GetString("C72___209729___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Numbers in this run climb by one from 209720 to 209757, which gives 38 numbers and 114
        /// getters. For any number in that range, all three suffixes are present here.
        /// </summary>
        internal static string C72___209730___MainGroup {
            get {
                return ResourceManager.GetString("C72___209730___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209730___Name {
            get {
                return ResourceManager.GetString("C72___209730___Name", resourceCulture);
            }
        }
        
        internal static string C72___209730___SubGroup {
            get {
                return ResourceManager.GetString("C72___209730___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209731___MainGroup {
            get {
                return ResourceManager.GetString("C72___209731___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209731___Name {
            get {
                return ResourceManager.GetString("C72___209731___Name", resourceCulture);
            }
        }
        
        internal static string C72___209731___SubGroup {
            get {
                return ResourceManager.GetString("C72___209731___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209732___MainGroup {
            get {
                return ResourceManager.GetString("C72___209732___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209732___Name {
            get {
                return ResourceManager.GetString("C72___209732___Name", resourceCulture);
            }
        }
        
        internal static string C72___209732___SubGroup {
            get {
                return ResourceManager.GetString("C72___209732___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209733___MainGroup {
            get {
                return ResourceManager.GetString("C72___209733___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209733___Name {
            get {
                return ResourceManager.GetString("C72___209733___Name", resourceCulture);
            }
        }
        
        internal static string C72___209733___SubGroup {
            get {
                return ResourceManager.GetString("C72___209733___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209734___MainGroup {
            get {
                return ResourceManager.GetString("C72___209734___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209734___Name {
            get {
                return ResourceManager.GetString("C72___209734___Name", resourceCulture);
            }
        }
        
        internal static string C72___209734___SubGroup {
            get {
                return ResourceManager.GetString("C72___209734___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209735___MainGroup {
            get {
                return ResourceManager.GetString("C72___209735___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209735___Name {
            get {
                return ResourceManager.GetString("C72___209735___Name", resourceCulture);
            }
        }
        
        internal static string C72___209735___SubGroup {
            get {
                return ResourceManager.GetString("C72___209735___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading C72___209736___Name, for example, splits into the prefix C72, the number 209736
        /// and the suffix Name, joined by triple underscores. The getter name repeats the same
        /// pieces in the same order.
        /// </summary>
        internal static string C72___209736___MainGroup {
            get {
                return ResourceManager.GetString("C72___209736___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209736___Name {
            get {
                return ResourceManager.GetString("C72___209736___Name", resourceCulture);
            }
        }
        
        internal static string C72___209736___SubGroup {
            get {
                return ResourceManager.GetString("C72___209736___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209737___MainGroup {
            get {
                return ResourceManager.GetString("C72___209737___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209737___Name {
            get {
                return ResourceManager.GetString("C72___209737___Name", resourceCulture);
            }
        }
        
        internal static string C72___209737___SubGroup {
            get {
                return ResourceManager.GetString("C72___209737___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209738___MainGroup {
            get {
                return ResourceManager.GetString("C72___209738___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209738___Name {
            get {
                return ResourceManager.GetString("C72___209738___Name", resourceCulture);
            }
        }
        
        internal static string C72___209738___SubGroup {
            get {
                return ResourceManager.GetString("C72___209738___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209739___MainGroup {
            get {
                return ResourceManager.GetString("C72___209739___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209739___Name {
            get {
                return ResourceManager.GetString("C72___209739___Name", resourceCulture);
            }
        }
        
        internal static string C72___209739___SubGroup {
            get {
                return ResourceManager.GetString("C72___209739___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209740___MainGroup {
            get {
                return ResourceManager.GetString("C72___209740___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209740___Name {
            get {
                return ResourceManager.GetString("C72___209740___Name", resourceCulture);
            }
        }
        
        internal static string C72___209740___SubGroup {
            get {
                return ResourceManager.GetString("C72___209740___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209741___MainGroup {
            get {
                return ResourceManager.GetString("C72___209741___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209741___Name {
            get {
                return ResourceManager.GetString("C72___209741___Name", resourceCulture);
            }
        }
        
        internal static string C72___209741___SubGroup {
            get {
                return ResourceManager.GetString("C72___209741___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209742___MainGroup {
            get {
                return ResourceManager.GetString("C72___209742___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209742___Name {
            get {
                return ResourceManager.GetString("C72___209742___Name", resourceCulture);
            }
        }
        
        internal static string C72___209742___SubGroup {
            get {
                return ResourceManager.GetString("C72___209742___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209743___MainGroup {
            get {
                return ResourceManager.GetString("C72___209743___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209743___Name {
            get {
                return ResourceManager.GetString("C72___209743___Name", resourceCulture);
            }
        }
        
        internal static string C72___209743___SubGroup {
            get {
                return ResourceManager.GetString("C72___209743___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209744___MainGroup {
            get {
                return ResourceManager.GetString("C72___209744___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209744___Name {
            get {
                return ResourceManager.GetString("C72___209744___Name", resourceCulture);
            }
        }
        
        internal static string C72___209744___SubGroup {
            get {
                return ResourceManager.GetString("C72___209744___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// A caller that needs the same text several times can keep the returned string in a local
        /// variable. Reading the property again repeats the whole culture-fallback lookup.
        /// </summary>
        internal static string C72___209745___MainGroup {
            get {
                return ResourceManager.GetString("C72___209745___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209745___Name {
            get {
                return ResourceManager.GetString("C72___209745___Name", resourceCulture);
            }
        }
        
        internal static string C72___209745___SubGroup {
            get {
                return ResourceManager.GetString("C72___209745___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209746___MainGroup {
            get {
                return ResourceManager.GetString("C72___209746___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209746___Name {
            get {
                return ResourceManager.GetString("C72___209746___Name", resourceCulture);
            }
        }
        
        internal static string C72___209746___SubGroup {
            get {
                return ResourceManager.GetString("C72___209746___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209747___MainGroup {
            get {
                return ResourceManager.GetString("C72___209747___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209747___Name {
            get {
                return ResourceManager.GetString("C72___209747___Name", resourceCulture);
            }
        }
        
        internal static string C72___209747___SubGroup {
            get {
                return ResourceManager.GetString("C72___209747___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209748___MainGroup {
            get {
                return ResourceManager.GetString("C72___209748___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209748___Name {
            get {
                return ResourceManager.GetString("C72___209748___Name", resourceCulture);
            }
        }
        
        internal static string C72___209748___SubGroup {
            get {
                return ResourceManager.GetString("C72___209748___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209749___MainGroup {
            get {
                return ResourceManager.GetString("C72___209749___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209749___Name {
            get {
                return ResourceManager.GetString("C72___209749___Name", resourceCulture);
            }
        }
        
        internal static string C72___209749___SubGroup {
            get {
                return ResourceManager.GetString("C72___209749___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209750___MainGroup {
            get {
                return ResourceManager.GetString("C72___209750___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209750___Name {
            get {
                return ResourceManager.GetString("C72___209750___Name", resourceCulture);
            }
        }
        
        internal static string C72___209750___SubGroup {
            get {
                return ResourceManager.GetString("C72___209750___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209751___MainGroup {
            get {
                return ResourceManager.GetString("C72___209751___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209751___Name {
            get {
                return ResourceManager.GetString("C72___209751___Name", resourceCulture);
            }
        }
        
        internal static string C72___209751___SubGroup {
            get {
                return ResourceManager.GetString("C72___209751___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209752___MainGroup {
            get {
                return ResourceManager.GetString("C72___209752___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209752___Name {
            get {
                return ResourceManager.GetString("C72___209752___Name", resourceCulture);
            }
        }
        
        internal static string C72___209752___SubGroup {
            get {
                return ResourceManager.GetString("C72___209752___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209753___MainGroup {
            get {
                return ResourceManager.GetString("C72___209753___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209753___Name {
            get {
                return ResourceManager.GetString("C72___209753___Name", resourceCulture);
            }
        }
        
        internal static string C72___209753___SubGroup {
            get {
                return ResourceManager.GetString("C72___209753___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209754___MainGroup {
            get {
                return ResourceManager.GetString("C72___209754___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209754___Name {
            get {
                return ResourceManager.GetString("C72___209754___Name", resourceCulture);
            }
        }
        
        internal static string C72___209754___SubGroup {
            get {
                return ResourceManager.GetString("C72___209754___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209755___MainGroup {
            get {
                return ResourceManager.GetString("C72___209755___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209755___Name {
            get {
                return ResourceManager.GetString("C72___209755___Name", resourceCulture);
            }
        }
        
        internal static string C72___209755___SubGroup {
            get {
                return ResourceManager.GetString("C72___209755___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209756___MainGroup {
            get {
                return ResourceManager.GetString("C72___209756___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209756___Name {
            get {
                return ResourceManager.GetString("C72___209756___Name", resourceCulture);
            }
        }
        
        internal static string C72___209756___SubGroup {
            get {
                return ResourceManager.GetString("C72___209756___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last number of the consecutive run. After it the numbering jumps to 210000 and the set
        /// of suffixes changes, so the three-suffix shape above does not carry over.
        /// </summary>
        internal static string C72___209757___MainGroup {
            get {
                return ResourceManager.GetString("C72___209757___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209757___Name {
            get {
                return ResourceManager.GetString("C72___209757___Name", resourceCulture);
            }
        }
        
        internal static string C72___209757___SubGroup {
            get {
                return ResourceManager.GetString("C72___209757___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// From 210000 the shape differs: this number has Description, MainGroup and Name, but no
        /// SubGroup getter here. Among the getters listed, Description appears only for 210000,
        /// 210600, 210601, 210609 and 210610. None of those five numbers has a SubGroup getter
        /// here.
        /// </summary>
        internal static string C72___210000___Description {
            get {
                return ResourceManager.GetString("C72___210000___Description", resourceCulture);
            }
        }
        
        internal static string C72___210000___MainGroup {
            get {
                return ResourceManager.GetString("C72___210000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210000___Name {
            get {
                return ResourceManager.GetString("C72___210000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbers from 210001 to 210061 carry only MainGroup and Name here. That covers
        /// 210001, 210006 to 210009, 210011, 210050, 210051, 210056 to 210058, 210060 and 210061:
        /// thirteen numbers and twenty-six getters.
        /// </summary>
        internal static string C72___210001___MainGroup {
            get {
                return ResourceManager.GetString("C72___210001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210001___Name {
            get {
                return ResourceManager.GetString("C72___210001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// 210006 to 210009 are four consecutive numbers, and all of them share the two-getter
        /// shape of MainGroup and Name.
        /// </summary>
        internal static string C72___210006___MainGroup {
            get {
                return ResourceManager.GetString("C72___210006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210006___Name {
            get {
                return ResourceManager.GetString("C72___210006___Name", resourceCulture);
            }
        }
        
        internal static string C72___210007___MainGroup {
            get {
                return ResourceManager.GetString("C72___210007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210007___Name {
            get {
                return ResourceManager.GetString("C72___210007___Name", resourceCulture);
            }
        }
        
        internal static string C72___210008___MainGroup {
            get {
                return ResourceManager.GetString("C72___210008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210008___Name {
            get {
                return ResourceManager.GetString("C72___210008___Name", resourceCulture);
            }
        }
        
        internal static string C72___210009___MainGroup {
            get {
                return ResourceManager.GetString("C72___210009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210009___Name {
            get {
                return ResourceManager.GetString("C72___210009___Name", resourceCulture);
            }
        }
        
        internal static string C72___210011___MainGroup {
            get {
                return ResourceManager.GetString("C72___210011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210011___Name {
            get {
                return ResourceManager.GetString("C72___210011___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The jump from 210011 to 210050 exists only in the key text. Nothing here computes a key
        /// from a number, so gaps between numbers have no effect on any lookup.
        /// </summary>
        internal static string C72___210050___MainGroup {
            get {
                return ResourceManager.GetString("C72___210050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210050___Name {
            get {
                return ResourceManager.GetString("C72___210050___Name", resourceCulture);
            }
        }
        
        internal static string C72___210051___MainGroup {
            get {
                return ResourceManager.GetString("C72___210051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210051___Name {
            get {
                return ResourceManager.GetString("C72___210051___Name", resourceCulture);
            }
        }
        
        internal static string C72___210056___MainGroup {
            get {
                return ResourceManager.GetString("C72___210056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210056___Name {
            get {
                return ResourceManager.GetString("C72___210056___Name", resourceCulture);
            }
        }
        
        internal static string C72___210057___MainGroup {
            get {
                return ResourceManager.GetString("C72___210057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210057___Name {
            get {
                return ResourceManager.GetString("C72___210057___Name", resourceCulture);
            }
        }
        
        internal static string C72___210058___MainGroup {
            get {
                return ResourceManager.GetString("C72___210058___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210058___Name {
            get {
                return ResourceManager.GetString("C72___210058___Name", resourceCulture);
            }
        }
        
        internal static string C72___210060___MainGroup {
            get {
                return ResourceManager.GetString("C72___210060___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210060___Name {
            get {
                return ResourceManager.GetString("C72___210060___Name", resourceCulture);
            }
        }
        
        internal static string C72___210061___MainGroup {
            get {
                return ResourceManager.GetString("C72___210061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210061___Name {
            get {
                return ResourceManager.GetString("C72___210061___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// 210600 brings back the Description getter alongside MainGroup and Name. 210600, 210601,
        /// 210609 and 210610 all share this three-getter shape without SubGroup.
        /// </summary>
        internal static string C72___210600___Description {
            get {
                return ResourceManager.GetString("C72___210600___Description", resourceCulture);
            }
        }
        
        internal static string C72___210600___MainGroup {
            get {
                return ResourceManager.GetString("C72___210600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210600___Name {
            get {
                return ResourceManager.GetString("C72___210600___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description, MainGroup and Name for one number resolve independently. A culture may
        /// supply a Description while its Name falls back to the neutral text, or the reverse.
        /// </summary>
        internal static string C72___210601___Description {
            get {
                return ResourceManager.GetString("C72___210601___Description", resourceCulture);
            }
        }
        
        internal static string C72___210601___MainGroup {
            get {
                return ResourceManager.GetString("C72___210601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210601___Name {
            get {
                return ResourceManager.GetString("C72___210601___Name", resourceCulture);
            }
        }
        
        internal static string C72___210609___Description {
            get {
                return ResourceManager.GetString("C72___210609___Description", resourceCulture);
            }
        }
        
        internal static string C72___210609___MainGroup {
            get {
                return ResourceManager.GetString("C72___210609___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210609___Name {
            get {
                return ResourceManager.GetString("C72___210609___Name", resourceCulture);
            }
        }
        
        internal static string C72___210610___Description {
            get {
                return ResourceManager.GetString("C72___210610___Description", resourceCulture);
            }
        }
        
        internal static string C72___210610___MainGroup {
            get {
                return ResourceManager.GetString("C72___210610___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___210610___Name {
            get {
                return ResourceManager.GetString("C72___210610___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// 212000 returns to the MainGroup, Name and SubGroup trio used in the 209720 to 209757
        /// run.
        /// </summary>
        internal static string C72___212000___MainGroup {
            get {
                return ResourceManager.GetString("C72___212000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212000___Name {
            get {
                return ResourceManager.GetString("C72___212000___Name", resourceCulture);
            }
        }
        
        internal static string C72___212000___SubGroup {
            get {
                return ResourceManager.GetString("C72___212000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// First key with a variant index. The text _____0 sits between the number and the suffix,
        /// so C72___212001_____0___MainGroup is a key wholly distinct from
        /// C72___212001___MainGroup. Variants 0, 1 and 2 each have all three suffixes and are
        /// listed ahead of the plain 212001 getters, with underscore placed before letters in this
        /// ordering.
        /// </summary>
        internal static string C72___212001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C72___212001_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212001_____0___Name {
            get {
                return ResourceManager.GetString("C72___212001_____0___Name", resourceCulture);
            }
        }
        
        internal static string C72___212001_____0___SubGroup {
            get {
                return ResourceManager.GetString("C72___212001_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C72___212001_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Worked trace: reading this property calls GetString with C72___212001_____1___Name. If
        /// resourceCulture's culture lacks that key, the lookup moves to parent cultures and then
        /// the neutral set, and returns null if none has it. It never strips _____1 to use the
        /// plain C72___212001___Name, because fallback runs across cultures, not across key names.
        /// </summary>
        internal static string C72___212001_____1___Name {
            get {
                return ResourceManager.GetString("C72___212001_____1___Name", resourceCulture);
            }
        }
        
        internal static string C72___212001_____1___SubGroup {
            get {
                return ResourceManager.GetString("C72___212001_____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 2 is the highest index with getters here. The index is part of the literal, so
        /// another variant would need its own getters and matching resource entries.
        /// </summary>
        internal static string C72___212001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C72___212001_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212001_____2___Name {
            get {
                return ResourceManager.GetString("C72___212001_____2___Name", resourceCulture);
            }
        }
        
        internal static string C72___212001_____2___SubGroup {
            get {
                return ResourceManager.GetString("C72___212001_____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plain 212001 trio sits beside its three variants. Each of the four key sets resolves
        /// on its own, and a gap in one does not change what the others return.
        /// </summary>
        internal static string C72___212001___MainGroup {
            get {
                return ResourceManager.GetString("C72___212001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212001___Name {
            get {
                return ResourceManager.GetString("C72___212001___Name", resourceCulture);
            }
        }
        
        internal static string C72___212001___SubGroup {
            get {
                return ResourceManager.GetString("C72___212001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 212002 closes this group with the usual trio of MainGroup, Name and SubGroup.
        /// </summary>
        internal static string C72___212002___MainGroup {
            get {
                return ResourceManager.GetString("C72___212002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212002___Name {
            get {
                return ResourceManager.GetString("C72___212002___Name", resourceCulture);
            }
        }
        
        internal static string C72___212002___SubGroup {
            get {
                return ResourceManager.GetString("C72___212002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 212100 starts a run of 16 consecutive numbers, 212100 to 212115, and each has MainGroup,
        /// Name and SubGroup. 212116 follows with only two getters.
        /// </summary>
        internal static string C72___212100___MainGroup {
            get {
                return ResourceManager.GetString("C72___212100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212100___Name {
            get {
                return ResourceManager.GetString("C72___212100___Name", resourceCulture);
            }
        }
        
        internal static string C72___212100___SubGroup {
            get {
                return ResourceManager.GetString("C72___212100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212101___MainGroup {
            get {
                return ResourceManager.GetString("C72___212101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212101___Name {
            get {
                return ResourceManager.GetString("C72___212101___Name", resourceCulture);
            }
        }
        
        internal static string C72___212101___SubGroup {
            get {
                return ResourceManager.GetString("C72___212101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212102___MainGroup {
            get {
                return ResourceManager.GetString("C72___212102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212102___Name {
            get {
                return ResourceManager.GetString("C72___212102___Name", resourceCulture);
            }
        }
        
        internal static string C72___212102___SubGroup {
            get {
                return ResourceManager.GetString("C72___212102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212103___MainGroup {
            get {
                return ResourceManager.GetString("C72___212103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212103___Name {
            get {
                return ResourceManager.GetString("C72___212103___Name", resourceCulture);
            }
        }
        
        internal static string C72___212103___SubGroup {
            get {
                return ResourceManager.GetString("C72___212103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212104___MainGroup {
            get {
                return ResourceManager.GetString("C72___212104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212104___Name {
            get {
                return ResourceManager.GetString("C72___212104___Name", resourceCulture);
            }
        }
        
        internal static string C72___212104___SubGroup {
            get {
                return ResourceManager.GetString("C72___212104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212105___MainGroup {
            get {
                return ResourceManager.GetString("C72___212105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212105___Name {
            get {
                return ResourceManager.GetString("C72___212105___Name", resourceCulture);
            }
        }
        
        internal static string C72___212105___SubGroup {
            get {
                return ResourceManager.GetString("C72___212105___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this one does no check of its own on the result. A null from
        /// GetString flows straight to the caller, who must be ready for it when an entry is
        /// absent.
        /// </summary>
        internal static string C72___212106___MainGroup {
            get {
                return ResourceManager.GetString("C72___212106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212106___Name {
            get {
                return ResourceManager.GetString("C72___212106___Name", resourceCulture);
            }
        }
        
        internal static string C72___212106___SubGroup {
            get {
                return ResourceManager.GetString("C72___212106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212107___MainGroup {
            get {
                return ResourceManager.GetString("C72___212107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212107___Name {
            get {
                return ResourceManager.GetString("C72___212107___Name", resourceCulture);
            }
        }
        
        internal static string C72___212107___SubGroup {
            get {
                return ResourceManager.GetString("C72___212107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212108___MainGroup {
            get {
                return ResourceManager.GetString("C72___212108___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212108___Name {
            get {
                return ResourceManager.GetString("C72___212108___Name", resourceCulture);
            }
        }
        
        internal static string C72___212108___SubGroup {
            get {
                return ResourceManager.GetString("C72___212108___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212109___MainGroup {
            get {
                return ResourceManager.GetString("C72___212109___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212109___Name {
            get {
                return ResourceManager.GetString("C72___212109___Name", resourceCulture);
            }
        }
        
        internal static string C72___212109___SubGroup {
            get {
                return ResourceManager.GetString("C72___212109___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212110___MainGroup {
            get {
                return ResourceManager.GetString("C72___212110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212110___Name {
            get {
                return ResourceManager.GetString("C72___212110___Name", resourceCulture);
            }
        }
        
        internal static string C72___212110___SubGroup {
            get {
                return ResourceManager.GetString("C72___212110___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// When resourceCulture holds null, the text depends on the calling thread's
        /// CultureInfo.CurrentUICulture. Two threads with different UI cultures can then read
        /// different strings from this same getter.
        /// </summary>
        internal static string C72___212111___MainGroup {
            get {
                return ResourceManager.GetString("C72___212111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212111___Name {
            get {
                return ResourceManager.GetString("C72___212111___Name", resourceCulture);
            }
        }
        
        internal static string C72___212111___SubGroup {
            get {
                return ResourceManager.GetString("C72___212111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212112___MainGroup {
            get {
                return ResourceManager.GetString("C72___212112___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212112___Name {
            get {
                return ResourceManager.GetString("C72___212112___Name", resourceCulture);
            }
        }
        
        internal static string C72___212112___SubGroup {
            get {
                return ResourceManager.GetString("C72___212112___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212113___MainGroup {
            get {
                return ResourceManager.GetString("C72___212113___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212113___Name {
            get {
                return ResourceManager.GetString("C72___212113___Name", resourceCulture);
            }
        }
        
        internal static string C72___212113___SubGroup {
            get {
                return ResourceManager.GetString("C72___212113___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212114___MainGroup {
            get {
                return ResourceManager.GetString("C72___212114___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212114___Name {
            get {
                return ResourceManager.GetString("C72___212114___Name", resourceCulture);
            }
        }
        
        internal static string C72___212114___SubGroup {
            get {
                return ResourceManager.GetString("C72___212114___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___212115___MainGroup {
            get {
                return ResourceManager.GetString("C72___212115___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___212115___Name {
            get {
                return ResourceManager.GetString("C72___212115___Name", resourceCulture);
            }
        }
        
        internal static string C72___212115___SubGroup {
            get {
                return ResourceManager.GetString("C72___212115___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 212116 ends the range with MainGroup and Name only. Among the getters here it has no
        /// SubGroup, unlike 212100 to 212115.
        /// </summary>
        internal static string C72___212116___MainGroup {
            get {
                return ResourceManager.GetString("C72___212116___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Final getter in this block. Like the others, it returns the entry for its key in the
        /// culture chosen through resourceCulture, or null when no consulted resource set holds
        /// that key.
        /// </summary>
        internal static string C72___212116___Name {
            get {
                return ResourceManager.GetString("C72___212116___Name", resourceCulture);
            }
        }
    }
}
