/*
 * Exposes text entries as static read-only string properties. Each property asks ResourceManager
 * for the entry whose key is the same as the property's own name, passing resourceCulture as the
 * culture. Keys are built from the prefix C73, a numeric identifier, an optional sub-index set off
 * by four underscores, and a field suffix such as MainGroup, Name, SubGroup or Description. No
 * value is kept between reads, so every access does a fresh lookup and uses whatever
 * resourceCulture holds at that moment.
 */
namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        /// <summary>
        /// The lookup uses the string literal, not the property name. Renaming the property only
        /// affects callers, but editing the literal changes which entry is read. The two are kept
        /// identical so the key can be found from the property name.
        /// </summary>
        internal static string C73___108206___SubGroup {
            get {
                // Passing resourceCulture on every call means a culture change made between two
                // reads takes effect on the second read without any reset of these properties.
                return ResourceManager.GetString("C73___108206___SubGroup", resourceCulture);
            }
        }

        /// <summary>
        /// From 108207 through 108227 each identifier has three accessors: MainGroup, Name and
        /// SubGroup, in that order. The order follows the text of the key, and these three suffixes
        /// sort alphabetically.
        /// </summary>
        internal static string C73___108207___MainGroup {
            get {
                return ResourceManager.GetString("C73___108207___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tracing a read: C73___108207___Name passes the key "C73___108207___Name" and
        /// resourceCulture to GetString and returns that result unchanged. No trimming, formatting
        /// or defaulting happens here.
        /// </summary>
        internal static string C73___108207___Name {
            get {
                return ResourceManager.GetString("C73___108207___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup is the third field of the 108207 set and follows the same single-call pattern
        /// as its siblings.
        /// </summary>
        internal static string C73___108207___SubGroup {
            get {
                return ResourceManager.GetString("C73___108207___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adding a new identifier by copying a block means changing both the property name and the
        /// literal inside it. If only the name is changed, the new property silently reads the old
        /// entry.
        /// </summary>
        internal static string C73___108208___MainGroup {
            get {
                return ResourceManager.GetString("C73___108208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108208___Name {
            get {
                return ResourceManager.GetString("C73___108208___Name", resourceCulture);
            }
        }
        
        internal static string C73___108208___SubGroup {
            get {
                return ResourceManager.GetString("C73___108208___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 108209 block has the same three-field layout as 108208. Only the identifier within
        /// the key differs.
        /// </summary>
        internal static string C73___108209___MainGroup {
            get {
                return ResourceManager.GetString("C73___108209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108209___Name {
            get {
                return ResourceManager.GetString("C73___108209___Name", resourceCulture);
            }
        }
        
        internal static string C73___108209___SubGroup {
            get {
                return ResourceManager.GetString("C73___108209___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Identifiers in this run climb by one per block (108210 follows 108209). Because each key
        /// contains its full identifier, every property reads its own entry even though the getters
        /// are otherwise identical.
        /// </summary>
        internal static string C73___108210___MainGroup {
            get {
                return ResourceManager.GetString("C73___108210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108210___Name {
            get {
                return ResourceManager.GetString("C73___108210___Name", resourceCulture);
            }
        }
        
        internal static string C73___108210___SubGroup {
            get {
                return ResourceManager.GetString("C73___108210___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// A worked key for this block: the prefix C73, three underscores, 108211, three
        /// underscores and MainGroup give "C73___108211___MainGroup".
        /// </summary>
        internal static string C73___108211___MainGroup {
            get {
                return ResourceManager.GetString("C73___108211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108211___Name {
            get {
                return ResourceManager.GetString("C73___108211___Name", resourceCulture);
            }
        }
        
        internal static string C73___108211___SubGroup {
            get {
                return ResourceManager.GetString("C73___108211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___108212___MainGroup {
            get {
                return ResourceManager.GetString("C73___108212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108212___Name {
            get {
                return ResourceManager.GetString("C73___108212___Name", resourceCulture);
            }
        }
        
        internal static string C73___108212___SubGroup {
            get {
                return ResourceManager.GetString("C73___108212___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 108213 accessors, like every getter here, have no parameters and no side effects
        /// beyond the lookup. Reading them repeatedly just repeats the lookup.
        /// </summary>
        internal static string C73___108213___MainGroup {
            get {
                return ResourceManager.GetString("C73___108213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108213___Name {
            get {
                return ResourceManager.GetString("C73___108213___Name", resourceCulture);
            }
        }
        
        internal static string C73___108213___SubGroup {
            get {
                return ResourceManager.GetString("C73___108213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___108214___MainGroup {
            get {
                return ResourceManager.GetString("C73___108214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108214___Name {
            get {
                return ResourceManager.GetString("C73___108214___Name", resourceCulture);
            }
        }
        
        internal static string C73___108214___SubGroup {
            get {
                return ResourceManager.GetString("C73___108214___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 108215 block keeps the MainGroup, Name, SubGroup order. A new field for this
        /// identifier would sit wherever its suffix falls in that text order.
        /// </summary>
        internal static string C73___108215___MainGroup {
            get {
                return ResourceManager.GetString("C73___108215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108215___Name {
            get {
                return ResourceManager.GetString("C73___108215___Name", resourceCulture);
            }
        }
        
        internal static string C73___108215___SubGroup {
            get {
                return ResourceManager.GetString("C73___108215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___108216___MainGroup {
            get {
                return ResourceManager.GetString("C73___108216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108216___Name {
            get {
                return ResourceManager.GetString("C73___108216___Name", resourceCulture);
            }
        }
        
        internal static string C73___108216___SubGroup {
            get {
                return ResourceManager.GetString("C73___108216___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// In 108217 each of the three getters passes the same culture argument, so all fields of
        /// one identifier are read in one culture as long as resourceCulture is not changed between
        /// the reads.
        /// </summary>
        internal static string C73___108217___MainGroup {
            get {
                return ResourceManager.GetString("C73___108217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108217___Name {
            get {
                return ResourceManager.GetString("C73___108217___Name", resourceCulture);
            }
        }
        
        internal static string C73___108217___SubGroup {
            get {
                return ResourceManager.GetString("C73___108217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___108218___MainGroup {
            get {
                return ResourceManager.GetString("C73___108218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108218___Name {
            get {
                return ResourceManager.GetString("C73___108218___Name", resourceCulture);
            }
        }
        
        internal static string C73___108218___SubGroup {
            get {
                return ResourceManager.GetString("C73___108218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___108219___MainGroup {
            get {
                return ResourceManager.GetString("C73___108219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108219___Name {
            get {
                return ResourceManager.GetString("C73___108219___Name", resourceCulture);
            }
        }
        
        internal static string C73___108219___SubGroup {
            get {
                return ResourceManager.GetString("C73___108219___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 108220 block repeats the pattern. Its position after 108219 and before 108221
        /// follows character-by-character comparison of the keys.
        /// </summary>
        internal static string C73___108220___MainGroup {
            get {
                return ResourceManager.GetString("C73___108220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108220___Name {
            get {
                return ResourceManager.GetString("C73___108220___Name", resourceCulture);
            }
        }
        
        internal static string C73___108220___SubGroup {
            get {
                return ResourceManager.GetString("C73___108220___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___108221___MainGroup {
            get {
                return ResourceManager.GetString("C73___108221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108221___Name {
            get {
                return ResourceManager.GetString("C73___108221___Name", resourceCulture);
            }
        }
        
        internal static string C73___108221___SubGroup {
            get {
                return ResourceManager.GetString("C73___108221___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___108222___MainGroup {
            get {
                return ResourceManager.GetString("C73___108222___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108222___Name {
            get {
                return ResourceManager.GetString("C73___108222___Name", resourceCulture);
            }
        }
        
        internal static string C73___108222___SubGroup {
            get {
                return ResourceManager.GetString("C73___108222___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tracing 108223: reading C73___108223___SubGroup looks up "C73___108223___SubGroup", and
        /// no other key is consulted by this getter.
        /// </summary>
        internal static string C73___108223___MainGroup {
            get {
                return ResourceManager.GetString("C73___108223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108223___Name {
            get {
                return ResourceManager.GetString("C73___108223___Name", resourceCulture);
            }
        }
        
        internal static string C73___108223___SubGroup {
            get {
                return ResourceManager.GetString("C73___108223___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___108224___MainGroup {
            get {
                return ResourceManager.GetString("C73___108224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108224___Name {
            get {
                return ResourceManager.GetString("C73___108224___Name", resourceCulture);
            }
        }
        
        internal static string C73___108224___SubGroup {
            get {
                return ResourceManager.GetString("C73___108224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___108225___MainGroup {
            get {
                return ResourceManager.GetString("C73___108225___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108225___Name {
            get {
                return ResourceManager.GetString("C73___108225___Name", resourceCulture);
            }
        }
        
        internal static string C73___108225___SubGroup {
            get {
                return ResourceManager.GetString("C73___108225___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 108226 set is the next-to-last in the consecutive run, which ends at 108227.
        /// </summary>
        internal static string C73___108226___MainGroup {
            get {
                return ResourceManager.GetString("C73___108226___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108226___Name {
            get {
                return ResourceManager.GetString("C73___108226___Name", resourceCulture);
            }
        }
        
        internal static string C73___108226___SubGroup {
            get {
                return ResourceManager.GetString("C73___108226___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 108227 closes the consecutive 1082xx run. The next identifier used here is 109000.
        /// </summary>
        internal static string C73___108227___MainGroup {
            get {
                return ResourceManager.GetString("C73___108227___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___108227___Name {
            get {
                return ResourceManager.GetString("C73___108227___Name", resourceCulture);
            }
        }
        
        internal static string C73___108227___SubGroup {
            get {
                return ResourceManager.GetString("C73___108227___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// A sub-index adds a fourth underscore before its number. In C73___109000____0___MainGroup
        /// the identifier 109000 is followed by ____0 and then ___MainGroup. For 109000 the
        /// sub-indexes 0 and 1 each carry only MainGroup and Name, with no SubGroup.
        /// </summary>
        internal static string C73___109000____0___MainGroup {
            get {
                return ResourceManager.GetString("C73___109000____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Name accessor for sub-index 0 of 109000 follows the same key scheme, ending in
        /// ___Name after ____0.
        /// </summary>
        internal static string C73___109000____0___Name {
            get {
                return ResourceManager.GetString("C73___109000____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sub-index 1 of 109000 has the same two fields as sub-index 0.
        /// </summary>
        internal static string C73___109000____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___109000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___109000____1___Name {
            get {
                return ResourceManager.GetString("C73___109000____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// 109000 itself has Description, MainGroup and Name. Its sub-index keys come first
        /// because, in the order used here, an underscore ranks ahead of letters: after
        /// "C73___109000___" the next character is '_' for the sub-indexes but 'D' for Description.
        /// </summary>
        internal static string C73___109000___Description {
            get {
                return ResourceManager.GetString("C73___109000___Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MainGroup entry for 109000 itself is read without any sub-index in its key.
        /// </summary>
        internal static string C73___109000___MainGroup {
            get {
                return ResourceManager.GetString("C73___109000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Name field for 109000 itself, unlike its sub-indexes, is the last of the three
        /// entries that belong directly to the identifier.
        /// </summary>
        internal static string C73___109000___Name {
            get {
                return ResourceManager.GetString("C73___109000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// 109002 and 109003 each have only MainGroup and Name accessors, so no SubGroup text is
        /// read for them here.
        /// </summary>
        internal static string C73___109002___MainGroup {
            get {
                return ResourceManager.GetString("C73___109002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___109002___Name {
            get {
                return ResourceManager.GetString("C73___109002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// 109003 follows 109002 with the same two-field layout. The following ten-digit
        /// identifiers sort after it because comparison is character by character, not numeric.
        /// </summary>
        internal static string C73___109003___MainGroup {
            get {
                return ResourceManager.GetString("C73___109003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___109003___Name {
            get {
                return ResourceManager.GetString("C73___109003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// 1200002011 sits between 109003 and 200000 because keys are compared as text. "109003"
        /// and "1200002011" first differ at their second character, '0' against '2', and
        /// "1200002011" comes before "200000" because '1' precedes '2'.
        /// </summary>
        internal static string C73___1200002011___MainGroup {
            get {
                return ResourceManager.GetString("C73___1200002011___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 1200002011 set has the usual MainGroup, Name and SubGroup fields.
        /// </summary>
        internal static string C73___1200002011___Name {
            get {
                return ResourceManager.GetString("C73___1200002011___Name", resourceCulture);
            }
        }
        
        internal static string C73___1200002011___SubGroup {
            get {
                return ResourceManager.GetString("C73___1200002011___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 1200002111 differs from 1200002011 only at its eighth digit, '1' against '0', which
        /// places it directly after that block.
        /// </summary>
        internal static string C73___1200002111___MainGroup {
            get {
                return ResourceManager.GetString("C73___1200002111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___1200002111___Name {
            get {
                return ResourceManager.GetString("C73___1200002111___Name", resourceCulture);
            }
        }
        
        internal static string C73___1200002111___SubGroup {
            get {
                return ResourceManager.GetString("C73___1200002111___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 200000 is one of the identifiers with four fields: Description, MainGroup, Name and
        /// SubGroup. Description comes first because 'D' precedes 'M', 'N' and 'S'.
        /// </summary>
        internal static string C73___200000___Description {
            get {
                return ResourceManager.GetString("C73___200000___Description", resourceCulture);
            }
        }
        
        internal static string C73___200000___MainGroup {
            get {
                return ResourceManager.GetString("C73___200000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200000___Name {
            get {
                return ResourceManager.GetString("C73___200000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SubGroup of 200000 closes its four-field set.
        /// </summary>
        internal static string C73___200000___SubGroup {
            get {
                return ResourceManager.GetString("C73___200000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 200008 has sub-indexes 0, 1, 3, 7, 8, 9, 10 through 17, 24, 25 and 31, each with
        /// MainGroup, Name and SubGroup. They are ordered as text: 0, 1, 10 to 17, 24, 25, 3, 31,
        /// 7, 8, 9.
        /// </summary>
        internal static string C73___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____0___Name {
            get {
                return ResourceManager.GetString("C73___200008____0___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sub-index 1 comes before 10 because, after "____1", the next character is '_' for this
        /// key and '0' for the 10 key, and the underscore ranks first.
        /// </summary>
        internal static string C73___200008____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____1___Name {
            get {
                return ResourceManager.GetString("C73___200008____1___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____1___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// For ____10 the digits are compared one at a time, so 10 through 17 form a run after 1
        /// and before 24.
        /// </summary>
        internal static string C73___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____10___Name {
            get {
                return ResourceManager.GetString("C73___200008____10___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____10___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sub-indexes 11 through 17 of 200008 each repeat the three-field block. The digit after
        /// the leading 1 decides their order.
        /// </summary>
        internal static string C73___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____11___Name {
            get {
                return ResourceManager.GetString("C73___200008____11___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____12___Name {
            get {
                return ResourceManager.GetString("C73___200008____12___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____13___Name {
            get {
                return ResourceManager.GetString("C73___200008____13___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____14___Name {
            get {
                return ResourceManager.GetString("C73___200008____14___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____15___Name {
            get {
                return ResourceManager.GetString("C73___200008____15___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____16___Name {
            get {
                return ResourceManager.GetString("C73___200008____16___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____17___Name {
            get {
                return ResourceManager.GetString("C73___200008____17___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____17___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Jump from 17 to 24. No accessors for sub-indexes 18 to 23 of 200008 exist in this run.
        /// </summary>
        internal static string C73___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____24___Name {
            get {
                return ResourceManager.GetString("C73___200008____24___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____24___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 25 comes right after 24 and before 3, since '2' precedes '3' in the first digit.
        /// </summary>
        internal static string C73___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____25___Name {
            get {
                return ResourceManager.GetString("C73___200008____25___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____25___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// ____3 appears after ____25 and before ____31. As with 1 and 10, the shorter number comes
        /// first because the underscore after '3' ranks ahead of the digit '1' in 31.
        /// </summary>
        internal static string C73___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____3___Name {
            get {
                return ResourceManager.GetString("C73___200008____3___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 31 is the highest sub-index of 200008 read here.
        /// </summary>
        internal static string C73___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____31___Name {
            get {
                return ResourceManager.GetString("C73___200008____31___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____31___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sub-indexes 7, 8 and 9 come last among the 200008 sub-indexes because their first digits
        /// are higher than any other sub-index's first digit.
        /// </summary>
        internal static string C73___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____7___Name {
            get {
                return ResourceManager.GetString("C73___200008____7___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sub-index 8 of 200008 has the same MainGroup, Name and SubGroup fields as its
        /// neighbours.
        /// </summary>
        internal static string C73___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____8___Name {
            get {
                return ResourceManager.GetString("C73___200008____8___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____8___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sub-index 9 is the final sub-index block before the entries that belong to 200008
        /// itself.
        /// </summary>
        internal static string C73___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200008____9___Name {
            get {
                return ResourceManager.GetString("C73___200008____9___Name", resourceCulture);
            }
        }
        
        internal static string C73___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008____9___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The entries for 200008 itself follow all of its sub-indexes. After "C73___200008___" the
        /// parent key continues with 'M', while every sub-index key continues with '_', which ranks
        /// first.
        /// </summary>
        internal static string C73___200008___MainGroup {
            get {
                return ResourceManager.GetString("C73___200008___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for 200008 itself, read without a sub-index.
        /// </summary>
        internal static string C73___200008___Name {
            get {
                return ResourceManager.GetString("C73___200008___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for 200008 itself, the last accessor for that identifier.
        /// </summary>
        internal static string C73___200008___SubGroup {
            get {
                return ResourceManager.GetString("C73___200008___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 200009 has sub-indexes 1, 2, 3, 5, 10, 12, 16, 20, 21, 22, 24, 29 and 30, with no
        /// sub-index 0. Each has MainGroup, Name and SubGroup, ordered as text: 1, 10, 12, 16, 2,
        /// 20, 21, 22, 24, 29, 3, 30, 5.
        /// </summary>
        internal static string C73___200009____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____1___Name {
            get {
                return ResourceManager.GetString("C73___200009____1___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____1___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____10___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____10___Name {
            get {
                return ResourceManager.GetString("C73___200009____10___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____10___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____12___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____12___Name {
            get {
                return ResourceManager.GetString("C73___200009____12___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____12___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____16___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____16___Name {
            get {
                return ResourceManager.GetString("C73___200009____16___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____16___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____16___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// ____2 follows ____16 because '2' is greater than '1' in the first digit. It comes before
        /// ____20 because its underscore ranks ahead of the digit '0'.
        /// </summary>
        internal static string C73___200009____2___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____2___Name {
            get {
                return ResourceManager.GetString("C73___200009____2___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____2___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____20___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____20___Name {
            get {
                return ResourceManager.GetString("C73___200009____20___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____20___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____21___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____21___Name {
            get {
                return ResourceManager.GetString("C73___200009____21___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____21___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____22___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____22___Name {
            get {
                return ResourceManager.GetString("C73___200009____22___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____22___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____22___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____24___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____24___Name {
            get {
                return ResourceManager.GetString("C73___200009____24___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____24___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____29___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____29___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____29___Name {
            get {
                return ResourceManager.GetString("C73___200009____29___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____29___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____29___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// ____3 comes after ____29 and before ____30, the same rule that orders 200008's
        /// sub-indexes.
        /// </summary>
        internal static string C73___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____3___Name {
            get {
                return ResourceManager.GetString("C73___200009____3___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____30___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____30___Name {
            get {
                return ResourceManager.GetString("C73___200009____30___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____30___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____30___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sub-index 5 is the last sub-index of 200009, and the parent's own three fields follow.
        /// </summary>
        internal static string C73___200009____5___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009____5___Name {
            get {
                return ResourceManager.GetString("C73___200009____5___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009____5___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009____5___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Entries that belong to 200009 itself, read with no sub-index in the key.
        /// </summary>
        internal static string C73___200009___MainGroup {
            get {
                return ResourceManager.GetString("C73___200009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200009___Name {
            get {
                return ResourceManager.GetString("C73___200009___Name", resourceCulture);
            }
        }
        
        internal static string C73___200009___SubGroup {
            get {
                return ResourceManager.GetString("C73___200009___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 200010 has sub-indexes 1, 16, 17, 18, 2 and 7 in text order, each with three fields,
        /// followed by the parent's own MainGroup, Name and SubGroup.
        /// </summary>
        internal static string C73___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C73___200010____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200010____1___Name {
            get {
                return ResourceManager.GetString("C73___200010____1___Name", resourceCulture);
            }
        }
        
        internal static string C73___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C73___200010____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200010____16___MainGroup {
            get {
                return ResourceManager.GetString("C73___200010____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200010____16___Name {
            get {
                return ResourceManager.GetString("C73___200010____16___Name", resourceCulture);
            }
        }
        
        internal static string C73___200010____16___SubGroup {
            get {
                return ResourceManager.GetString("C73___200010____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200010____17___MainGroup {
            get {
                return ResourceManager.GetString("C73___200010____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200010____17___Name {
            get {
                return ResourceManager.GetString("C73___200010____17___Name", resourceCulture);
            }
        }
        
        internal static string C73___200010____17___SubGroup {
            get {
                return ResourceManager.GetString("C73___200010____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200010____18___MainGroup {
            get {
                return ResourceManager.GetString("C73___200010____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200010____18___Name {
            get {
                return ResourceManager.GetString("C73___200010____18___Name", resourceCulture);
            }
        }
        
        internal static string C73___200010____18___SubGroup {
            get {
                return ResourceManager.GetString("C73___200010____18___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sub-index 2 of 200010 sorts after 18 because only the first digit is compared before the
        /// difference is found.
        /// </summary>
        internal static string C73___200010____2___MainGroup {
            get {
                return ResourceManager.GetString("C73___200010____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200010____2___Name {
            get {
                return ResourceManager.GetString("C73___200010____2___Name", resourceCulture);
            }
        }
        
        internal static string C73___200010____2___SubGroup {
            get {
                return ResourceManager.GetString("C73___200010____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200010____7___MainGroup {
            get {
                return ResourceManager.GetString("C73___200010____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200010____7___Name {
            get {
                return ResourceManager.GetString("C73___200010____7___Name", resourceCulture);
            }
        }
        
        internal static string C73___200010____7___SubGroup {
            get {
                return ResourceManager.GetString("C73___200010____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The parent fields of 200010 come after all of its sub-indexes.
        /// </summary>
        internal static string C73___200010___MainGroup {
            get {
                return ResourceManager.GetString("C73___200010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200010___Name {
            get {
                return ResourceManager.GetString("C73___200010___Name", resourceCulture);
            }
        }
        
        internal static string C73___200010___SubGroup {
            get {
                return ResourceManager.GetString("C73___200010___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 200011, 200012 and 200051 have no sub-indexes. Each has just MainGroup, Name and
        /// SubGroup.
        /// </summary>
        internal static string C73___200011___MainGroup {
            get {
                return ResourceManager.GetString("C73___200011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200011___Name {
            get {
                return ResourceManager.GetString("C73___200011___Name", resourceCulture);
            }
        }
        
        internal static string C73___200011___SubGroup {
            get {
                return ResourceManager.GetString("C73___200011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___200012___MainGroup {
            get {
                return ResourceManager.GetString("C73___200012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200012___Name {
            get {
                return ResourceManager.GetString("C73___200012___Name", resourceCulture);
            }
        }
        
        internal static string C73___200012___SubGroup {
            get {
                return ResourceManager.GetString("C73___200012___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 200051 continues the three-field layout. Its key differs from 200012's from the fifth
        /// digit onward.
        /// </summary>
        internal static string C73___200051___MainGroup {
            get {
                return ResourceManager.GetString("C73___200051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200051___Name {
            get {
                return ResourceManager.GetString("C73___200051___Name", resourceCulture);
            }
        }
        
        internal static string C73___200051___SubGroup {
            get {
                return ResourceManager.GetString("C73___200051___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// 200061, the last identifier here, has Description as well as the three usual fields. As
        /// with 109000 and 200000, Description precedes MainGroup in text order.
        /// </summary>
        internal static string C73___200061___Description {
            get {
                return ResourceManager.GetString("C73___200061___Description", resourceCulture);
            }
        }
        
        internal static string C73___200061___MainGroup {
            get {
                return ResourceManager.GetString("C73___200061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___200061___Name {
            get {
                return ResourceManager.GetString("C73___200061___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for 200061 is the final accessor in this class body.
        /// </summary>
        internal static string C73___200061___SubGroup {
            get {
                return ResourceManager.GetString("C73___200061___SubGroup", resourceCulture);
            }
        }
    }
}
