/*
 * Exposes read-only static string properties, each of which fetches one entry by name from the
 * class's ResourceManager, passing the resourceCulture value as the culture for that lookup. The
 * keys are grouped by a numeric id segment. Most ids have three accessors next to each other:
 * MainGroup, Name and SubGroup. One id in this file also has a Description accessor. No state
 * lives here: every get runs a new lookup, so the result follows whatever culture and resource
 * data are in place at the moment of the call. The accessors are static and internal, so code in
 * the same assembly reads them through the class name without creating an instance. Within each id
 * they are ordered as text, not as numbers.
 */
namespace Solnolia.Common.Resources {

    internal partial class solnolia_module_list {

         /// <summary>
         /// Reads the SubGroup entry for the 200008 id with segment 12. The literal passed to
         /// GetString is the exact resource name, so it must match the stored entry character for
         /// character, including the underscore runs: three, then four, then three.
         /// </summary>
         internal static string C59___200008____12___SubGroup {
            get {
                // The second argument chooses the culture for this one lookup. resourceCulture is
                // read on every call rather than captured, so assigning it a different culture
                // changes what the next read of this property returns.
                return ResourceManager.GetString("C59___200008____12___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Begins the triple for segment 13. MainGroup, Name and SubGroup for one id sit side by
         /// side because the keys sort on their last segment, and M comes before N, which comes
         /// before S.
         /// </summary>
         internal static string C59___200008____13___MainGroup {
            get {
                // The property name and the key literal are written separately. Renaming the
                // property with a refactoring tool leaves this literal untouched, so lookups keep
                // working. Editing only the literal cuts the link to the resource entry without
                // any compile error.
                return ResourceManager.GetString("C59___200008____13___MainGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Like every getter here, this one has no backing field. Nothing is cached, so reading it
         /// twice performs the lookup twice.
         /// </summary>
         internal static string C59___200008____13___Name {
            get {
                // The lookup result goes straight back to the caller, with no trimming, formatting
                // or fallback in between. The exact text shown to a caller is therefore decided by
                // the resource entry, not by this getter.
                return ResourceManager.GetString("C59___200008____13___Name", resourceCulture);
            }
        }

         /// <summary>
         /// Ends the triple for segment 13. Adding another id means adding three getters whose
         /// literals share everything up to the last triple underscore and differ only in
         /// MainGroup, Name or SubGroup.
         /// </summary>
         internal static string C59___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____13___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// The property name here differs from the one for 13 by a single digit. If the name is
         /// updated but the literal is not, this getter returns the segment 13 entry, because the
         /// key is only a string and the compiler cannot compare it with the property name.
         /// </summary>
         internal static string C59___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____14___MainGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Being static and internal, this is read as
         /// solnolia_module_list.C59___200008____14___Name from anywhere in the same assembly, and
         /// from nowhere outside it.
         /// </summary>
         internal static string C59___200008____14___Name {
            get {
                return ResourceManager.GetString("C59___200008____14___Name", resourceCulture);
            }
        }

         /// <summary>
         /// Closes the segment 14 triple. Its key differs from the MainGroup key on the line before
         /// only in the final word, which is the only thing that tells the three entries apart.
         /// </summary>
         internal static string C59___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____14___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// The keys within a triple differ only in their final word. A caller that needs all three
         /// labels for one item reads the three getters of the same id. Mixing ids, for example the
         /// 15 MainGroup with the 16 Name, compiles but pairs entries from different keys.
         /// </summary>
         internal static string C59___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____15___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200008____15___Name {
            get {
                // All of the work is in this one GetString call. The get block has no branching,
                // so every outcome, including what happens when no entry matches this name, comes
                // from how ResourceManager handles the name and culture.
                return ResourceManager.GetString("C59___200008____15___Name", resourceCulture);
            }
        }

         internal static string C59___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____15___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 16 follows 15 both as text and as a number. That agreement holds only while the
         /// segments compared have the same number of digits.
         /// </summary>
         internal static string C59___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____16___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200008____16___Name {
            get {
                return ResourceManager.GetString("C59___200008____16___Name", resourceCulture);
            }
        }

         internal static string C59___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____16___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 17 is the last two-digit segment beginning with 1 for this id. Under text
         /// ordering the next entries are those for 2, not 18.
         /// </summary>
         internal static string C59___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____17___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200008____17___Name {
            get {
                return ResourceManager.GetString("C59___200008____17___Name", resourceCulture);
            }
        }

         internal static string C59___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____17___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// The segment 2 entries sit between 17 and 24 because the keys are ordered as text.
         /// Comparing 17 with 2, the first characters are 1 and 2, so 17 comes first whatever
         /// digits follow. The same rule places 3 after 25 further down.
         /// </summary>
         internal static string C59___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____2___MainGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Name accessor for segment 2. Its key has the single digit 2 between the four-underscore
         /// run and the three-underscore run, so it must not be confused with the key for 24, which
         /// starts with the same digit.
         /// </summary>
         internal static string C59___200008____2___Name {
            get {
                return ResourceManager.GetString("C59___200008____2___Name", resourceCulture);
            }
        }

         internal static string C59___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____2___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 24 follows segment 2 in this listing. Both keys share the prefix up to the
         /// digit 2, and the entry with fewer characters before the trailing underscores is listed
         /// first.
         /// </summary>
         internal static string C59___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____24___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200008____24___Name {
            get {
                return ResourceManager.GetString("C59___200008____24___Name", resourceCulture);
            }
        }

         internal static string C59___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____24___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 25 completes the run of entries beginning with 2 for this id. The next entries
         /// are for 3.
         /// </summary>
         internal static string C59___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____25___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200008____25___Name {
            get {
                return ResourceManager.GetString("C59___200008____25___Name", resourceCulture);
            }
        }

         internal static string C59___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____25___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 3 sits between 25 and 31, which again shows text order. A maintainer adding
         /// segment 30 for this id would place it after these three accessors and before 31 to keep
         /// the listing consistent.
         /// </summary>
         internal static string C59___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____3___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200008____3___Name {
            get {
                return ResourceManager.GetString("C59___200008____3___Name", resourceCulture);
            }
        }

         internal static string C59___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____3___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 31 has the most digits of this id's segments that begin with 3. Like the
         /// others, it is a plain getter with nothing cached.
         /// </summary>
         internal static string C59___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____31___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200008____31___Name {
            get {
                return ResourceManager.GetString("C59___200008____31___Name", resourceCulture);
            }
        }

         internal static string C59___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____31___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 4 follows 31 because its first character, 4, comes after 3. Any new two-digit
         /// segment beginning with 4 would be placed after this triple.
         /// </summary>
         internal static string C59___200008____4___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____4___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200008____4___Name {
            get {
                return ResourceManager.GetString("C59___200008____4___Name", resourceCulture);
            }
        }

         internal static string C59___200008____4___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____4___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 7 follows segment 4 directly. Under text ordering, no segments beginning with 5
         /// or 6 are defined for this id in this listing.
         /// </summary>
         internal static string C59___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____7___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200008____7___Name {
            get {
                return ResourceManager.GetString("C59___200008____7___Name", resourceCulture);
            }
        }

         internal static string C59___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____7___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 8 triple. Each of its three getters is independent, so changing the culture
         /// between reading MainGroup and Name can give labels in two different cultures for the
         /// same item.
         /// </summary>
         internal static string C59___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____8___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200008____8___Name {
            get {
                return ResourceManager.GetString("C59___200008____8___Name", resourceCulture);
            }
        }

         internal static string C59___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____8___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 9 is the last numbered entry for 200008. After it come the keys with no numeric
         /// segment.
         /// </summary>
         internal static string C59___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____9___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200008____9___Name {
            get {
                return ResourceManager.GetString("C59___200008____9___Name", resourceCulture);
            }
        }

         internal static string C59___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____9___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// This key has no numeric segment: the id is followed directly by three underscores and
         /// then MainGroup. In this listing it comes after every numbered key of the same id, the
         /// last of which is segment 9.
         /// </summary>
         internal static string C59___200008___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008___MainGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Name accessor for the 200008 key without a segment. Its literal is C59___200008___Name,
         /// shorter than any numbered key, and it must stay exactly that for the lookup to find its
         /// entry.
         /// </summary>
         internal static string C59___200008___Name {
            get {
                return ResourceManager.GetString("C59___200008___Name", resourceCulture);
            }
        }

         /// <summary>
         /// Closes every accessor for 200008. The next getter moves on to the 200009 id, and that
         /// change in the id segment is the only thing separating the two groups.
         /// </summary>
         internal static string C59___200008___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Numbering for 200009 starts at segment 0. The listing then runs 0, 1, 10 to 19, 2, 20
         /// to 29, 3, 30, 31, and 5 to 9, which is text order, not numeric order.
         /// </summary>
         internal static string C59___200009____0___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____0___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____0___Name {
            get {
                return ResourceManager.GetString("C59___200009____0___Name", resourceCulture);
            }
        }

         internal static string C59___200009____0___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____0___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____1___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____1___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____1___Name {
            get {
                return ResourceManager.GetString("C59___200009____1___Name", resourceCulture);
            }
        }

         internal static string C59___200009____1___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____1___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 10 follows segment 1, not 9. Both begin with the digit 1, so under text
         /// ordering every segment beginning with 1 is grouped together.
         /// </summary>
         internal static string C59___200009____10___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____10___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____10___Name {
            get {
                return ResourceManager.GetString("C59___200009____10___Name", resourceCulture);
            }
        }

         internal static string C59___200009____10___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____10___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____11___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____11___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____11___Name {
            get {
                return ResourceManager.GetString("C59___200009____11___Name", resourceCulture);
            }
        }

         internal static string C59___200009____11___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____11___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 12 of 200009 has a full triple, whereas the matching segment of 200008 has only
         /// its SubGroup in this file. The same segment number under two ids names separate keys,
         /// so the entries never share values through this code.
         /// </summary>
         internal static string C59___200009____12___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____12___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____12___Name {
            get {
                return ResourceManager.GetString("C59___200009____12___Name", resourceCulture);
            }
        }

         internal static string C59___200009____12___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____12___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____13___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____13___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____13___Name {
            get {
                return ResourceManager.GetString("C59___200009____13___Name", resourceCulture);
            }
        }

         internal static string C59___200009____13___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____13___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____14___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____14___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____14___Name {
            get {
                return ResourceManager.GetString("C59___200009____14___Name", resourceCulture);
            }
        }

         internal static string C59___200009____14___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____14___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____15___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____15___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____15___Name {
            get {
                return ResourceManager.GetString("C59___200009____15___Name", resourceCulture);
            }
        }

         internal static string C59___200009____15___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____15___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____16___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____16___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____16___Name {
            get {
                return ResourceManager.GetString("C59___200009____16___Name", resourceCulture);
            }
        }

         internal static string C59___200009____16___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____16___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 17 for this id. Its literal shares every character with the 200008 segment 17
         /// key except the last digit of the id, so a one-digit slip in either literal selects the
         /// other id's entry.
         /// </summary>
         internal static string C59___200009____17___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____17___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____17___Name {
            get {
                return ResourceManager.GetString("C59___200009____17___Name", resourceCulture);
            }
        }

         internal static string C59___200009____17___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____17___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____18___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____18___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____18___Name {
            get {
                return ResourceManager.GetString("C59___200009____18___Name", resourceCulture);
            }
        }

         internal static string C59___200009____18___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____18___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____19___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____19___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____19___Name {
            get {
                return ResourceManager.GetString("C59___200009____19___Name", resourceCulture);
            }
        }

         internal static string C59___200009____19___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____19___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 2 follows segment 19 here, for the same text-order reason as in the 200008
         /// group.
         /// </summary>
         internal static string C59___200009____2___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____2___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____2___Name {
            get {
                return ResourceManager.GetString("C59___200009____2___Name", resourceCulture);
            }
        }

         internal static string C59___200009____2___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____2___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 20 begins the run from 20 to 29, which is complete for this id. Each value in
         /// that run has three getters, thirty accessors in all.
         /// </summary>
         internal static string C59___200009____20___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____20___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____20___Name {
            get {
                return ResourceManager.GetString("C59___200009____20___Name", resourceCulture);
            }
        }

         internal static string C59___200009____20___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____20___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____21___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____21___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____21___Name {
            get {
                return ResourceManager.GetString("C59___200009____21___Name", resourceCulture);
            }
        }

         internal static string C59___200009____21___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____21___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____22___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____22___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____22___Name {
            get {
                return ResourceManager.GetString("C59___200009____22___Name", resourceCulture);
            }
        }

         internal static string C59___200009____22___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____22___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____23___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____23___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____23___Name {
            get {
                return ResourceManager.GetString("C59___200009____23___Name", resourceCulture);
            }
        }

         internal static string C59___200009____23___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____23___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 24 triple. The getters keep no state between them, so the order in which a
         /// caller reads MainGroup, Name and SubGroup does not change the values returned.
         /// </summary>
         internal static string C59___200009____24___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____24___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____24___Name {
            get {
                return ResourceManager.GetString("C59___200009____24___Name", resourceCulture);
            }
        }

         internal static string C59___200009____24___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____24___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____25___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____25___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____25___Name {
            get {
                return ResourceManager.GetString("C59___200009____25___Name", resourceCulture);
            }
        }

         internal static string C59___200009____25___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____25___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____26___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____26___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____26___Name {
            get {
                return ResourceManager.GetString("C59___200009____26___Name", resourceCulture);
            }
        }

         internal static string C59___200009____26___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____26___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____27___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____27___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____27___Name {
            get {
                return ResourceManager.GetString("C59___200009____27___Name", resourceCulture);
            }
        }

         internal static string C59___200009____27___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____27___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____28___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____28___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____28___Name {
            get {
                return ResourceManager.GetString("C59___200009____28___Name", resourceCulture);
            }
        }

         internal static string C59___200009____28___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____28___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____29___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____29___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____29___Name {
            get {
                return ResourceManager.GetString("C59___200009____29___Name", resourceCulture);
            }
        }

         internal static string C59___200009____29___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____29___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 3 sits between 29 and 30, again because the keys are ordered as text.
         /// </summary>
         internal static string C59___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____3___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____3___Name {
            get {
                return ResourceManager.GetString("C59___200009____3___Name", resourceCulture);
            }
        }

         internal static string C59___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____3___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 30 follows segment 3 because the shorter key is listed first.
         /// </summary>
         internal static string C59___200009____30___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____30___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____30___Name {
            get {
                return ResourceManager.GetString("C59___200009____30___Name", resourceCulture);
            }
        }

         internal static string C59___200009____30___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____30___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 31 is the last entry of this id beginning with 3. The listing then jumps to
         /// segment 5.
         /// </summary>
         internal static string C59___200009____31___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____31___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____31___Name {
            get {
                return ResourceManager.GetString("C59___200009____31___Name", resourceCulture);
            }
        }

         internal static string C59___200009____31___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____31___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 5 comes right after 31. Under text ordering, no 200009 segment beginning with 4
         /// is defined in this listing.
         /// </summary>
         internal static string C59___200009____5___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____5___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____5___Name {
            get {
                return ResourceManager.GetString("C59___200009____5___Name", resourceCulture);
            }
        }

         internal static string C59___200009____5___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____5___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// This is the only Description accessor in the file. It is read like the others, but a
         /// caller that loops over a fixed set of MainGroup, Name and SubGroup for each id will not
         /// pick it up.
         /// </summary>
         internal static string C59___200009____6___Description {
            get {
                return ResourceManager.GetString("C59___200009____6___Description", resourceCulture);
            }
        }

         /// <summary>
         /// MainGroup for segment 6 sorts after Description because D comes before M. That is why
         /// the Description getter opens this id's group of four accessors.
         /// </summary>
         internal static string C59___200009____6___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____6___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____6___Name {
            get {
                return ResourceManager.GetString("C59___200009____6___Name", resourceCulture);
            }
        }

         internal static string C59___200009____6___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____6___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 7 triple. The key uses the same three, four, three underscore pattern as every
         /// other numbered key under the 200008 to 200010 ids.
         /// </summary>
         internal static string C59___200009____7___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____7___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____7___Name {
            get {
                return ResourceManager.GetString("C59___200009____7___Name", resourceCulture);
            }
        }

         internal static string C59___200009____7___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____7___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200009____8___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____8___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____8___Name {
            get {
                return ResourceManager.GetString("C59___200009____8___Name", resourceCulture);
            }
        }

         internal static string C59___200009____8___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____8___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 9 is the last numbered entry for 200009. The keys without a numeric segment
         /// follow.
         /// </summary>
         internal static string C59___200009____9___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009____9___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009____9___Name {
            get {
                return ResourceManager.GetString("C59___200009____9___Name", resourceCulture);
            }
        }

         internal static string C59___200009____9___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009____9___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Unsegmented MainGroup for 200009. As with 200008, it is listed after all of the id's
         /// numbered keys.
         /// </summary>
         internal static string C59___200009___MainGroup {
            get {
                return ResourceManager.GetString("C59___200009___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200009___Name {
            get {
                return ResourceManager.GetString("C59___200009___Name", resourceCulture);
            }
        }

         internal static string C59___200009___SubGroup {
            get {
                return ResourceManager.GetString("C59___200009___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Numbering for 200010 starts at 0. Only segments 0, 1, 16, 17, 18, 2, 24, 25 and 7 are
         /// defined for this id, listed as text.
         /// </summary>
         internal static string C59___200010____0___MainGroup {
            get {
                return ResourceManager.GetString("C59___200010____0___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200010____0___Name {
            get {
                return ResourceManager.GetString("C59___200010____0___Name", resourceCulture);
            }
        }

         internal static string C59___200010____0___SubGroup {
            get {
                return ResourceManager.GetString("C59___200010____0___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C59___200010____1___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200010____1___Name {
            get {
                return ResourceManager.GetString("C59___200010____1___Name", resourceCulture);
            }
        }

         internal static string C59___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C59___200010____1___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 16 follows segment 1 directly. Under text ordering, this id defines no segments
         /// from 10 to 15.
         /// </summary>
         internal static string C59___200010____16___MainGroup {
            get {
                return ResourceManager.GetString("C59___200010____16___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200010____16___Name {
            get {
                return ResourceManager.GetString("C59___200010____16___Name", resourceCulture);
            }
        }

         internal static string C59___200010____16___SubGroup {
            get {
                return ResourceManager.GetString("C59___200010____16___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200010____17___MainGroup {
            get {
                return ResourceManager.GetString("C59___200010____17___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200010____17___Name {
            get {
                return ResourceManager.GetString("C59___200010____17___Name", resourceCulture);
            }
        }

         internal static string C59___200010____17___SubGroup {
            get {
                return ResourceManager.GetString("C59___200010____17___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200010____18___MainGroup {
            get {
                return ResourceManager.GetString("C59___200010____18___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200010____18___Name {
            get {
                return ResourceManager.GetString("C59___200010____18___Name", resourceCulture);
            }
        }

         internal static string C59___200010____18___SubGroup {
            get {
                return ResourceManager.GetString("C59___200010____18___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 2 follows 18 because the first digits 1 and 2 decide the order.
         /// </summary>
         internal static string C59___200010____2___MainGroup {
            get {
                return ResourceManager.GetString("C59___200010____2___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200010____2___Name {
            get {
                return ResourceManager.GetString("C59___200010____2___Name", resourceCulture);
            }
        }

         internal static string C59___200010____2___SubGroup {
            get {
                return ResourceManager.GetString("C59___200010____2___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 24 for 200010. Although the number matches one under 200008, the key is
         /// separate and is read independently.
         /// </summary>
         internal static string C59___200010____24___MainGroup {
            get {
                return ResourceManager.GetString("C59___200010____24___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200010____24___Name {
            get {
                return ResourceManager.GetString("C59___200010____24___Name", resourceCulture);
            }
        }

         internal static string C59___200010____24___SubGroup {
            get {
                return ResourceManager.GetString("C59___200010____24___SubGroup", resourceCulture);
            }
        }

         internal static string C59___200010____25___MainGroup {
            get {
                return ResourceManager.GetString("C59___200010____25___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200010____25___Name {
            get {
                return ResourceManager.GetString("C59___200010____25___Name", resourceCulture);
            }
        }

         internal static string C59___200010____25___SubGroup {
            get {
                return ResourceManager.GetString("C59___200010____25___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 7 follows 25 and is the last numbered entry for 200010.
         /// </summary>
         internal static string C59___200010____7___MainGroup {
            get {
                return ResourceManager.GetString("C59___200010____7___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200010____7___Name {
            get {
                return ResourceManager.GetString("C59___200010____7___Name", resourceCulture);
            }
        }

         internal static string C59___200010____7___SubGroup {
            get {
                return ResourceManager.GetString("C59___200010____7___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Unsegmented accessors for 200010 start here, after all of its numbered keys, as in the
         /// earlier groups.
         /// </summary>
         internal static string C59___200010___MainGroup {
            get {
                return ResourceManager.GetString("C59___200010___MainGroup", resourceCulture);
            }
        }

         internal static string C59___200010___Name {
            get {
                return ResourceManager.GetString("C59___200010___Name", resourceCulture);
            }
        }

         internal static string C59___200010___SubGroup {
            get {
                return ResourceManager.GetString("C59___200010___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// From this id on, the numbered keys put five underscores between the id and the segment,
         /// not four. A literal written with four underscores here would name a different key.
         /// </summary>
         internal static string C59___209700_____0___MainGroup {
            get {
                return ResourceManager.GetString("C59___209700_____0___MainGroup", resourceCulture);
            }
        }

         internal static string C59___209700_____0___Name {
            get {
                return ResourceManager.GetString("C59___209700_____0___Name", resourceCulture);
            }
        }

         internal static string C59___209700_____0___SubGroup {
            get {
                return ResourceManager.GetString("C59___209700_____0___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// Segment 213 has three digits, and it is the only other numbered segment for 209700 in
         /// this file besides 0.
         /// </summary>
         internal static string C59___209700_____213___MainGroup {
            get {
                return ResourceManager.GetString("C59___209700_____213___MainGroup", resourceCulture);
            }
        }

         internal static string C59___209700_____213___Name {
            get {
                return ResourceManager.GetString("C59___209700_____213___Name", resourceCulture);
            }
        }

         internal static string C59___209700_____213___SubGroup {
            get {
                return ResourceManager.GetString("C59___209700_____213___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// The unsegmented 209700 triple follows segment 213 and uses three underscores before
         /// MainGroup, the same as the earlier unsegmented keys.
         /// </summary>
         internal static string C59___209700___MainGroup {
            get {
                return ResourceManager.GetString("C59___209700___MainGroup", resourceCulture);
            }
        }

         internal static string C59___209700___Name {
            get {
                return ResourceManager.GetString("C59___209700___Name", resourceCulture);
            }
        }

         internal static string C59___209700___SubGroup {
            get {
                return ResourceManager.GetString("C59___209700___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// The ids from 209701 onward have only an unsegmented triple each. Their keys are the id
         /// followed by three underscores and one of MainGroup, Name or SubGroup.
         /// </summary>
         internal static string C59___209701___MainGroup {
            get {
                return ResourceManager.GetString("C59___209701___MainGroup", resourceCulture);
            }
        }

         internal static string C59___209701___Name {
            get {
                return ResourceManager.GetString("C59___209701___Name", resourceCulture);
            }
        }

         internal static string C59___209701___SubGroup {
            get {
                return ResourceManager.GetString("C59___209701___SubGroup", resourceCulture);
            }
        }

         internal static string C59___209702___MainGroup {
            get {
                return ResourceManager.GetString("C59___209702___MainGroup", resourceCulture);
            }
        }

         internal static string C59___209702___Name {
            get {
                return ResourceManager.GetString("C59___209702___Name", resourceCulture);
            }
        }

         internal static string C59___209702___SubGroup {
            get {
                return ResourceManager.GetString("C59___209702___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// The 209703 triple. These ids go up by one at each group, and each getter still relies
         /// entirely on its own literal; none of the keys is computed.
         /// </summary>
         internal static string C59___209703___MainGroup {
            get {
                return ResourceManager.GetString("C59___209703___MainGroup", resourceCulture);
            }
        }

         internal static string C59___209703___Name {
            get {
                return ResourceManager.GetString("C59___209703___Name", resourceCulture);
            }
        }

         internal static string C59___209703___SubGroup {
            get {
                return ResourceManager.GetString("C59___209703___SubGroup", resourceCulture);
            }
        }

         internal static string C59___209704___MainGroup {
            get {
                return ResourceManager.GetString("C59___209704___MainGroup", resourceCulture);
            }
        }

         internal static string C59___209704___Name {
            get {
                return ResourceManager.GetString("C59___209704___Name", resourceCulture);
            }
        }

         internal static string C59___209704___SubGroup {
            get {
                return ResourceManager.GetString("C59___209704___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// The 209705 triple. Like the rest, these getters are independent, so removing one
         /// affects only callers that read that property.
         /// </summary>
         internal static string C59___209705___MainGroup {
            get {
                return ResourceManager.GetString("C59___209705___MainGroup", resourceCulture);
            }
        }

         internal static string C59___209705___Name {
            get {
                return ResourceManager.GetString("C59___209705___Name", resourceCulture);
            }
        }

         internal static string C59___209705___SubGroup {
            get {
                return ResourceManager.GetString("C59___209705___SubGroup", resourceCulture);
            }
        }

         internal static string C59___209706___MainGroup {
            get {
                return ResourceManager.GetString("C59___209706___MainGroup", resourceCulture);
            }
        }

         internal static string C59___209706___Name {
            get {
                return ResourceManager.GetString("C59___209706___Name", resourceCulture);
            }
        }

         internal static string C59___209706___SubGroup {
            get {
                return ResourceManager.GetString("C59___209706___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// The 209707 triple. Its key differs from its neighbors' keys only in the last digit of
         /// the id.
         /// </summary>
         internal static string C59___209707___MainGroup {
            get {
                return ResourceManager.GetString("C59___209707___MainGroup", resourceCulture);
            }
        }

         internal static string C59___209707___Name {
            get {
                return ResourceManager.GetString("C59___209707___Name", resourceCulture);
            }
        }

         internal static string C59___209707___SubGroup {
            get {
                return ResourceManager.GetString("C59___209707___SubGroup", resourceCulture);
            }
        }

         internal static string C59___209708___MainGroup {
            get {
                return ResourceManager.GetString("C59___209708___MainGroup", resourceCulture);
            }
        }

         internal static string C59___209708___Name {
            get {
                return ResourceManager.GetString("C59___209708___Name", resourceCulture);
            }
        }

         internal static string C59___209708___SubGroup {
            get {
                return ResourceManager.GetString("C59___209708___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// The 209709 triple. As elsewhere, a different resourceCulture at the time of each read
         /// can make the three values come from different cultures.
         /// </summary>
         internal static string C59___209709___MainGroup {
            get {
                return ResourceManager.GetString("C59___209709___MainGroup", resourceCulture);
            }
        }

         internal static string C59___209709___Name {
            get {
                return ResourceManager.GetString("C59___209709___Name", resourceCulture);
            }
        }

         internal static string C59___209709___SubGroup {
            get {
                return ResourceManager.GetString("C59___209709___SubGroup", resourceCulture);
            }
        }

         /// <summary>
         /// The 209710 group has a MainGroup and a Name accessor in this file but no SubGroup
         /// accessor.
         /// </summary>
         internal static string C59___209710___MainGroup {
            get {
                return ResourceManager.GetString("C59___209710___MainGroup", resourceCulture);
            }
        }

         /// <summary>
         /// This is the last accessor in the file. Like the others, it returns whatever the lookup
         /// yields for this exact key and the resourceCulture in effect at the moment of the call.
         /// </summary>
         internal static string C59___209710___Name {
            get {
                return ResourceManager.GetString("C59___209710___Name", resourceCulture);
            }
        }
    }
}
