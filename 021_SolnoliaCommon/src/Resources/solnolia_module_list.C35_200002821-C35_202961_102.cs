/*
 * Exposes localized text entries as static string properties. Each getter passes one fixed key and
 * resourceCulture to ResourceManager.GetString and returns that lookup's result unchanged. The
 * keys follow one scheme: a C35 prefix, a numeric identifier, sometimes a numbered or signed
 * suffix, and a field name of MainGroup, Name, SubGroup and, for some identifiers, Description.
 * The accessors hold no state of their own, so every read repeats the lookup. If resourceCulture
 * changes between reads, later reads return text for the new culture. The literal key, not the
 * property name, decides which stored text is read.
 */
namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        /// <summary>
        /// Every getter below works the same way, so this one shows the pattern. The literal key
        /// goes to GetString together with resourceCulture. When resourceCulture is null,
        /// ResourceManager uses the current thread's UI culture and falls back toward the neutral
        /// resources. If the resources load but none of them holds the key, GetString returns null.
        /// Callers that format, concatenate or measure the result therefore need to allow for null.
        /// If the value stored under the key is not a string, GetString throws instead.
        /// </summary>
        internal static string C35___200002821___MainGroup {
            get {
                // The key string here matches the property name character for character. Renaming
                // the property leaves the lookup unchanged. Editing this literal cuts the link to
                // the stored text unless the resource file is changed to match.
                return ResourceManager.GetString("C35___200002821___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same identifier as the MainGroup accessor above, with the Name field. All the fields of
        /// one identifier are separate keys, so each can be localized or left out on its own.
        /// </summary>
        internal static string C35___200002821___Name {
            get {
                return ResourceManager.GetString("C35___200002821___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for the same identifier. Reading it never consults the MainGroup or Name keys:
        /// a null here says nothing about whether those two resolve.
        /// </summary>
        internal static string C35___200002821___SubGroup {
            get {
                return ResourceManager.GetString("C35___200002821___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// A new identifier begins here with the same three-field layout. Nothing links its keys to
        /// those of neighbouring identifiers, even where the numbers are adjacent.
        /// </summary>
        internal static string C35___200002824___MainGroup {
            get {
                return ResourceManager.GetString("C35___200002824___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for 200002824. The lookup runs on every read. A caller that needs a value stable
        /// across a culture change should store the string it reads rather than read the property
        /// again.
        /// </summary>
        internal static string C35___200002824___Name {
            get {
                return ResourceManager.GetString("C35___200002824___Name", resourceCulture);
            }
        }
        
        internal static string C35___200002824___SubGroup {
            get {
                return ResourceManager.GetString("C35___200002824___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Identifier 200002825 repeats the three-field layout. The only thing that varies among
        /// these accessors is the literal key passed to GetString.
        /// </summary>
        internal static string C35___200002825___MainGroup {
            get {
                return ResourceManager.GetString("C35___200002825___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200002825___Name {
            get {
                return ResourceManager.GetString("C35___200002825___Name", resourceCulture);
            }
        }
        
        internal static string C35___200002825___SubGroup {
            get {
                return ResourceManager.GetString("C35___200002825___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Identifier 200002826. Its keys follow the C35___id___Field form used by the entries
        /// above.
        /// </summary>
        internal static string C35___200002826___MainGroup {
            get {
                return ResourceManager.GetString("C35___200002826___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200002826___Name {
            get {
                return ResourceManager.GetString("C35___200002826___Name", resourceCulture);
            }
        }
        
        internal static string C35___200002826___SubGroup {
            get {
                return ResourceManager.GetString("C35___200002826___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Identifier 200002827 with its MainGroup, Name and SubGroup keys.
        /// </summary>
        internal static string C35___200002827___MainGroup {
            get {
                return ResourceManager.GetString("C35___200002827___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200002827___Name {
            get {
                return ResourceManager.GetString("C35___200002827___Name", resourceCulture);
            }
        }
        
        internal static string C35___200002827___SubGroup {
            get {
                return ResourceManager.GetString("C35___200002827___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Identifier 200002828, same layout as the entries above.
        /// </summary>
        internal static string C35___200002828___MainGroup {
            get {
                return ResourceManager.GetString("C35___200002828___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200002828___Name {
            get {
                return ResourceManager.GetString("C35___200002828___Name", resourceCulture);
            }
        }
        
        internal static string C35___200002828___SubGroup {
            get {
                return ResourceManager.GetString("C35___200002828___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Identifier 200002995 follows the same layout. The jump in number does not change how the
        /// lookup works.
        /// </summary>
        internal static string C35___200002995___MainGroup {
            get {
                return ResourceManager.GetString("C35___200002995___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200002995___Name {
            get {
                return ResourceManager.GetString("C35___200002995___Name", resourceCulture);
            }
        }
        
        internal static string C35___200002995___SubGroup {
            get {
                return ResourceManager.GetString("C35___200002995___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys from here on add a numbered segment after the identifier. Four underscores come
        /// before the number and three before the field, as in C35___200008____0___MainGroup. The
        /// key without that segment, C35___200008___MainGroup, is a different resource with its own
        /// text. A numbered variant never inherits the base entry's value through this code: each
        /// goes to GetString separately.
        /// </summary>
        internal static string C35___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for variant 0 of 200008. Nothing here maps a number to a key at run time, so a
        /// caller choosing a variant by number must reference the matching property directly.
        /// </summary>
        internal static string C35___200008____0___Name {
            get {
                return ResourceManager.GetString("C35___200008____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for variant 0. If a variant lacks this field in the resources, the property
        /// returns null; it does not fall back to the base entry's SubGroup.
        /// </summary>
        internal static string C35___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 1 of 200008. The number is part of the key text only; it is never parsed or used
        /// as an index.
        /// </summary>
        internal static string C35___200008____1___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____1___Name {
            get {
                return ResourceManager.GetString("C35___200008____1___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____1___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 10 of 200008. The accessors here are not laid out in numeric order, so find a
        /// variant by its key text rather than by its position in the class.
        /// </summary>
        internal static string C35___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____10___Name {
            get {
                return ResourceManager.GetString("C35___200008____10___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____10___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 11 of 200008, with the same three fields as the other numbered variants.
        /// </summary>
        internal static string C35___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____11___Name {
            get {
                return ResourceManager.GetString("C35___200008____11___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____11___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 12 of 200008.
        /// </summary>
        internal static string C35___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____12___Name {
            get {
                return ResourceManager.GetString("C35___200008____12___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____12___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 13 of 200008.
        /// </summary>
        internal static string C35___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____13___Name {
            get {
                return ResourceManager.GetString("C35___200008____13___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____13___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 14 of 200008.
        /// </summary>
        internal static string C35___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____14___Name {
            get {
                return ResourceManager.GetString("C35___200008____14___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____14___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 15 of 200008.
        /// </summary>
        internal static string C35___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____15___Name {
            get {
                return ResourceManager.GetString("C35___200008____15___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____15___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 16 of 200008.
        /// </summary>
        internal static string C35___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____16___Name {
            get {
                return ResourceManager.GetString("C35___200008____16___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____16___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 17 of 200008.
        /// </summary>
        internal static string C35___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____17___Name {
            get {
                return ResourceManager.GetString("C35___200008____17___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____17___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 2 of 200008. Its key differs from variant 24's only by the missing second digit,
        /// so check the full literal when editing either one.
        /// </summary>
        internal static string C35___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____2___Name {
            get {
                return ResourceManager.GetString("C35___200008____2___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 24 of 200008.
        /// </summary>
        internal static string C35___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____24___Name {
            get {
                return ResourceManager.GetString("C35___200008____24___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____24___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 25 of 200008.
        /// </summary>
        internal static string C35___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____25___Name {
            get {
                return ResourceManager.GetString("C35___200008____25___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____25___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 3 of 200008. Variant 31 below has a key that begins with the same characters and
        /// then continues, so the two must not be confused.
        /// </summary>
        internal static string C35___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____3___Name {
            get {
                return ResourceManager.GetString("C35___200008____3___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 31 of 200008.
        /// </summary>
        internal static string C35___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____31___Name {
            get {
                return ResourceManager.GetString("C35___200008____31___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____31___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 7 of 200008.
        /// </summary>
        internal static string C35___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____7___Name {
            get {
                return ResourceManager.GetString("C35___200008____7___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 8 of 200008.
        /// </summary>
        internal static string C35___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____8___Name {
            get {
                return ResourceManager.GetString("C35___200008____8___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____8___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 9 of 200008.
        /// </summary>
        internal static string C35___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008____9___Name {
            get {
                return ResourceManager.GetString("C35___200008____9___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008____9___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Base entry for 200008, with no numbered segment. Its key uses three underscores between
        /// the identifier and the field, while the variants above use four underscores before their
        /// number.
        /// </summary>
        internal static string C35___200008___MainGroup {
            get {
                return ResourceManager.GetString("C35___200008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200008___Name {
            get {
                return ResourceManager.GetString("C35___200008___Name", resourceCulture);
            }
        }
        
        internal static string C35___200008___SubGroup {
            get {
                return ResourceManager.GetString("C35___200008___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Numbered variants of 200009 begin here. They use the same four-underscore separator as
        /// those of 200008.
        /// </summary>
        internal static string C35___200009____10___MainGroup {
            get {
                return ResourceManager.GetString("C35___200009____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200009____10___Name {
            get {
                return ResourceManager.GetString("C35___200009____10___Name", resourceCulture);
            }
        }
        
        internal static string C35___200009____10___SubGroup {
            get {
                return ResourceManager.GetString("C35___200009____10___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 12 of 200009. It is unrelated to variant 12 of 200008: the identifier is part of
        /// the key, so the two look up different resources.
        /// </summary>
        internal static string C35___200009____12___MainGroup {
            get {
                return ResourceManager.GetString("C35___200009____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200009____12___Name {
            get {
                return ResourceManager.GetString("C35___200009____12___Name", resourceCulture);
            }
        }
        
        internal static string C35___200009____12___SubGroup {
            get {
                return ResourceManager.GetString("C35___200009____12___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 16 of 200009.
        /// </summary>
        internal static string C35___200009____16___MainGroup {
            get {
                return ResourceManager.GetString("C35___200009____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200009____16___Name {
            get {
                return ResourceManager.GetString("C35___200009____16___Name", resourceCulture);
            }
        }
        
        internal static string C35___200009____16___SubGroup {
            get {
                return ResourceManager.GetString("C35___200009____16___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 20 of 200009.
        /// </summary>
        internal static string C35___200009____20___MainGroup {
            get {
                return ResourceManager.GetString("C35___200009____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200009____20___Name {
            get {
                return ResourceManager.GetString("C35___200009____20___Name", resourceCulture);
            }
        }
        
        internal static string C35___200009____20___SubGroup {
            get {
                return ResourceManager.GetString("C35___200009____20___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 21 of 200009.
        /// </summary>
        internal static string C35___200009____21___MainGroup {
            get {
                return ResourceManager.GetString("C35___200009____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200009____21___Name {
            get {
                return ResourceManager.GetString("C35___200009____21___Name", resourceCulture);
            }
        }
        
        internal static string C35___200009____21___SubGroup {
            get {
                return ResourceManager.GetString("C35___200009____21___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 22 of 200009.
        /// </summary>
        internal static string C35___200009____22___MainGroup {
            get {
                return ResourceManager.GetString("C35___200009____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200009____22___Name {
            get {
                return ResourceManager.GetString("C35___200009____22___Name", resourceCulture);
            }
        }
        
        internal static string C35___200009____22___SubGroup {
            get {
                return ResourceManager.GetString("C35___200009____22___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 24 of 200009.
        /// </summary>
        internal static string C35___200009____24___MainGroup {
            get {
                return ResourceManager.GetString("C35___200009____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200009____24___Name {
            get {
                return ResourceManager.GetString("C35___200009____24___Name", resourceCulture);
            }
        }
        
        internal static string C35___200009____24___SubGroup {
            get {
                return ResourceManager.GetString("C35___200009____24___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 29 of 200009.
        /// </summary>
        internal static string C35___200009____29___MainGroup {
            get {
                return ResourceManager.GetString("C35___200009____29___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200009____29___Name {
            get {
                return ResourceManager.GetString("C35___200009____29___Name", resourceCulture);
            }
        }
        
        internal static string C35___200009____29___SubGroup {
            get {
                return ResourceManager.GetString("C35___200009____29___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 3 of 200009.
        /// </summary>
        internal static string C35___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C35___200009____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200009____3___Name {
            get {
                return ResourceManager.GetString("C35___200009____3___Name", resourceCulture);
            }
        }
        
        internal static string C35___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C35___200009____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Variant 5 of 200009.
        /// </summary>
        internal static string C35___200009____5___MainGroup {
            get {
                return ResourceManager.GetString("C35___200009____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200009____5___Name {
            get {
                return ResourceManager.GetString("C35___200009____5___Name", resourceCulture);
            }
        }
        
        internal static string C35___200009____5___SubGroup {
            get {
                return ResourceManager.GetString("C35___200009____5___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Base entry for 200009, the key without a numbered segment.
        /// </summary>
        internal static string C35___200009___MainGroup {
            get {
                return ResourceManager.GetString("C35___200009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200009___Name {
            get {
                return ResourceManager.GetString("C35___200009___Name", resourceCulture);
            }
        }
        
        internal static string C35___200009___SubGroup {
            get {
                return ResourceManager.GetString("C35___200009___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Numbered variants of 200010 begin here, in the same four-underscore form.
        /// </summary>
        internal static string C35___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C35___200010____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200010____1___Name {
            get {
                return ResourceManager.GetString("C35___200010____1___Name", resourceCulture);
            }
        }
        
        internal static string C35___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C35___200010____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___200010____2___MainGroup {
            get {
                return ResourceManager.GetString("C35___200010____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200010____2___Name {
            get {
                return ResourceManager.GetString("C35___200010____2___Name", resourceCulture);
            }
        }
        
        internal static string C35___200010____2___SubGroup {
            get {
                return ResourceManager.GetString("C35___200010____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___200010____7___MainGroup {
            get {
                return ResourceManager.GetString("C35___200010____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200010____7___Name {
            get {
                return ResourceManager.GetString("C35___200010____7___Name", resourceCulture);
            }
        }
        
        internal static string C35___200010____7___SubGroup {
            get {
                return ResourceManager.GetString("C35___200010____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Base entry for 200010.
        /// </summary>
        internal static string C35___200010___MainGroup {
            get {
                return ResourceManager.GetString("C35___200010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200010___Name {
            get {
                return ResourceManager.GetString("C35___200010___Name", resourceCulture);
            }
        }
        
        internal static string C35___200010___SubGroup {
            get {
                return ResourceManager.GetString("C35___200010___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Identifier 200051 has no numbered variants here: it has only the three plain-field keys.
        /// </summary>
        internal static string C35___200051___MainGroup {
            get {
                return ResourceManager.GetString("C35___200051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200051___Name {
            get {
                return ResourceManager.GetString("C35___200051___Name", resourceCulture);
            }
        }
        
        internal static string C35___200051___SubGroup {
            get {
                return ResourceManager.GetString("C35___200051___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Identifier 200061, plain three-field layout.
        /// </summary>
        internal static string C35___200061___MainGroup {
            get {
                return ResourceManager.GetString("C35___200061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200061___Name {
            get {
                return ResourceManager.GetString("C35___200061___Name", resourceCulture);
            }
        }
        
        internal static string C35___200061___SubGroup {
            get {
                return ResourceManager.GetString("C35___200061___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Identifier 200168 adds a fourth field, Description, which is looked up the same way as
        /// the others. A Description accessor exists only for 200168 to 200170 and for some 202936
        /// and 202960 keys. Code that reads descriptions across entries must name each of these
        /// properties explicitly.
        /// </summary>
        internal static string C35___200168___Description {
            get {
                return ResourceManager.GetString("C35___200168___Description", resourceCulture);
            }
        }
        
        internal static string C35___200168___MainGroup {
            get {
                return ResourceManager.GetString("C35___200168___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200168___Name {
            get {
                return ResourceManager.GetString("C35___200168___Name", resourceCulture);
            }
        }
        
        internal static string C35___200168___SubGroup {
            get {
                return ResourceManager.GetString("C35___200168___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description for 200169. Like every accessor here, it yields null if the resources hold
        /// no such key.
        /// </summary>
        internal static string C35___200169___Description {
            get {
                return ResourceManager.GetString("C35___200169___Description", resourceCulture);
            }
        }
        
        internal static string C35___200169___MainGroup {
            get {
                return ResourceManager.GetString("C35___200169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200169___Name {
            get {
                return ResourceManager.GetString("C35___200169___Name", resourceCulture);
            }
        }
        
        internal static string C35___200169___SubGroup {
            get {
                return ResourceManager.GetString("C35___200169___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description for 200170, the last of the three consecutive identifiers that carry a
        /// Description field.
        /// </summary>
        internal static string C35___200170___Description {
            get {
                return ResourceManager.GetString("C35___200170___Description", resourceCulture);
            }
        }
        
        internal static string C35___200170___MainGroup {
            get {
                return ResourceManager.GetString("C35___200170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___200170___Name {
            get {
                return ResourceManager.GetString("C35___200170___Name", resourceCulture);
            }
        }
        
        internal static string C35___200170___SubGroup {
            get {
                return ResourceManager.GetString("C35___200170___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Identifiers 201000 to 201005 follow, each with the plain MainGroup, Name and SubGroup
        /// keys.
        /// </summary>
        internal static string C35___201000___MainGroup {
            get {
                return ResourceManager.GetString("C35___201000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___201000___Name {
            get {
                return ResourceManager.GetString("C35___201000___Name", resourceCulture);
            }
        }
        
        internal static string C35___201000___SubGroup {
            get {
                return ResourceManager.GetString("C35___201000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___201001___MainGroup {
            get {
                return ResourceManager.GetString("C35___201001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___201001___Name {
            get {
                return ResourceManager.GetString("C35___201001___Name", resourceCulture);
            }
        }
        
        internal static string C35___201001___SubGroup {
            get {
                return ResourceManager.GetString("C35___201001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___201002___MainGroup {
            get {
                return ResourceManager.GetString("C35___201002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___201002___Name {
            get {
                return ResourceManager.GetString("C35___201002___Name", resourceCulture);
            }
        }
        
        internal static string C35___201002___SubGroup {
            get {
                return ResourceManager.GetString("C35___201002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___201003___MainGroup {
            get {
                return ResourceManager.GetString("C35___201003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___201003___Name {
            get {
                return ResourceManager.GetString("C35___201003___Name", resourceCulture);
            }
        }
        
        internal static string C35___201003___SubGroup {
            get {
                return ResourceManager.GetString("C35___201003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___201004___MainGroup {
            get {
                return ResourceManager.GetString("C35___201004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___201004___Name {
            get {
                return ResourceManager.GetString("C35___201004___Name", resourceCulture);
            }
        }
        
        internal static string C35___201004___SubGroup {
            get {
                return ResourceManager.GetString("C35___201004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___201005___MainGroup {
            get {
                return ResourceManager.GetString("C35___201005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___201005___Name {
            get {
                return ResourceManager.GetString("C35___201005___Name", resourceCulture);
            }
        }
        
        internal static string C35___201005___SubGroup {
            get {
                return ResourceManager.GetString("C35___201005___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Numbered variants of 202930 begin here, using four underscores before the number as with
        /// 200008 and 200009.
        /// </summary>
        internal static string C35___202930____0___MainGroup {
            get {
                return ResourceManager.GetString("C35___202930____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____0___Name {
            get {
                return ResourceManager.GetString("C35___202930____0___Name", resourceCulture);
            }
        }
        
        internal static string C35___202930____0___SubGroup {
            get {
                return ResourceManager.GetString("C35___202930____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____1___MainGroup {
            get {
                return ResourceManager.GetString("C35___202930____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____1___Name {
            get {
                return ResourceManager.GetString("C35___202930____1___Name", resourceCulture);
            }
        }
        
        internal static string C35___202930____1___SubGroup {
            get {
                return ResourceManager.GetString("C35___202930____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____2___MainGroup {
            get {
                return ResourceManager.GetString("C35___202930____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____2___Name {
            get {
                return ResourceManager.GetString("C35___202930____2___Name", resourceCulture);
            }
        }
        
        internal static string C35___202930____2___SubGroup {
            get {
                return ResourceManager.GetString("C35___202930____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____3___MainGroup {
            get {
                return ResourceManager.GetString("C35___202930____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____3___Name {
            get {
                return ResourceManager.GetString("C35___202930____3___Name", resourceCulture);
            }
        }
        
        internal static string C35___202930____3___SubGroup {
            get {
                return ResourceManager.GetString("C35___202930____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____4___MainGroup {
            get {
                return ResourceManager.GetString("C35___202930____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____4___Name {
            get {
                return ResourceManager.GetString("C35___202930____4___Name", resourceCulture);
            }
        }
        
        internal static string C35___202930____4___SubGroup {
            get {
                return ResourceManager.GetString("C35___202930____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____5___MainGroup {
            get {
                return ResourceManager.GetString("C35___202930____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____5___Name {
            get {
                return ResourceManager.GetString("C35___202930____5___Name", resourceCulture);
            }
        }
        
        internal static string C35___202930____5___SubGroup {
            get {
                return ResourceManager.GetString("C35___202930____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____7___MainGroup {
            get {
                return ResourceManager.GetString("C35___202930____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930____7___Name {
            get {
                return ResourceManager.GetString("C35___202930____7___Name", resourceCulture);
            }
        }
        
        internal static string C35___202930____7___SubGroup {
            get {
                return ResourceManager.GetString("C35___202930____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Base entry for 202930, without a numbered segment.
        /// </summary>
        internal static string C35___202930___MainGroup {
            get {
                return ResourceManager.GetString("C35___202930___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202930___Name {
            get {
                return ResourceManager.GetString("C35___202930___Name", resourceCulture);
            }
        }
        
        internal static string C35___202930___SubGroup {
            get {
                return ResourceManager.GetString("C35___202930___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains a minus sign: C35___202936_____-748362163___Description. A hyphen is
        /// not allowed in a C# identifier, so the property name has an underscore in its place and
        /// shows six underscores where the key has five followed by the hyphen. The literal key is
        /// what GetString receives. If it were rewritten to match the property name, the lookup
        /// would miss and return null.
        /// </summary>
        internal static string C35___202936______748362163___Description {
            get {
                return ResourceManager.GetString("C35___202936_____-748362163___Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// MainGroup for the same signed suffix. Again the literal keeps the hyphen, while the
        /// property name has an extra underscore in its place.
        /// </summary>
        internal static string C35___202936______748362163___MainGroup {
            get {
                return ResourceManager.GetString("C35___202936_____-748362163___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for the same signed suffix. The literal keeps the hyphen here too.
        /// </summary>
        internal static string C35___202936______748362163___Name {
            get {
                return ResourceManager.GetString("C35___202936_____-748362163___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for the same signed suffix. The literal keeps the hyphen here too.
        /// </summary>
        internal static string C35___202936______748362163___SubGroup {
            get {
                return ResourceManager.GetString("C35___202936_____-748362163___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// A second signed suffix with the same mapping. The key has five underscores and
        /// -999720373; the property has six underscores and the digits.
        /// </summary>
        internal static string C35___202936______999720373___Description {
            get {
                return ResourceManager.GetString("C35___202936_____-999720373___Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// MainGroup for suffix -999720373. The hyphen stays in the literal key.
        /// </summary>
        internal static string C35___202936______999720373___MainGroup {
            get {
                return ResourceManager.GetString("C35___202936_____-999720373___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202936______999720373___Name {
            get {
                return ResourceManager.GetString("C35___202936_____-999720373___Name", resourceCulture);
            }
        }
        
        internal static string C35___202936______999720373___SubGroup {
            get {
                return ResourceManager.GetString("C35___202936_____-999720373___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// This suffix has no minus sign, so key and property name agree. Both have five
        /// underscores before 748371092. Compare it with the signed entries above, where the two
        /// differ by one character.
        /// </summary>
        internal static string C35___202936_____748371092___Description {
            get {
                return ResourceManager.GetString("C35___202936_____748371092___Description", resourceCulture);
            }
        }
        
        internal static string C35___202936_____748371092___MainGroup {
            get {
                return ResourceManager.GetString("C35___202936_____748371092___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202936_____748371092___Name {
            get {
                return ResourceManager.GetString("C35___202936_____748371092___Name", resourceCulture);
            }
        }
        
        internal static string C35___202936_____748371092___SubGroup {
            get {
                return ResourceManager.GetString("C35___202936_____748371092___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Base entry for 202936, which also carries a Description field alongside the three
        /// others.
        /// </summary>
        internal static string C35___202936___Description {
            get {
                return ResourceManager.GetString("C35___202936___Description", resourceCulture);
            }
        }
        
        internal static string C35___202936___MainGroup {
            get {
                return ResourceManager.GetString("C35___202936___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202936___Name {
            get {
                return ResourceManager.GetString("C35___202936___Name", resourceCulture);
            }
        }
        
        internal static string C35___202936___SubGroup {
            get {
                return ResourceManager.GetString("C35___202936___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key has five underscores before 0. Numbered variants of 200008 and 202930 use four.
        /// The underscore count is part of the key, so copying the pattern from another identifier
        /// gives a key GetString does not find, and the property returns null.
        /// </summary>
        internal static string C35___202960_____0___MainGroup {
            get {
                return ResourceManager.GetString("C35___202960_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202960_____0___Name {
            get {
                return ResourceManager.GetString("C35___202960_____0___Name", resourceCulture);
            }
        }
        
        internal static string C35___202960_____0___SubGroup {
            get {
                return ResourceManager.GetString("C35___202960_____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Suffix 1112502132 under 202960. It also uses five underscores, and it has a Description
        /// field as well as the usual three.
        /// </summary>
        internal static string C35___202960_____1112502132___Description {
            get {
                return ResourceManager.GetString("C35___202960_____1112502132___Description", resourceCulture);
            }
        }
        
        internal static string C35___202960_____1112502132___MainGroup {
            get {
                return ResourceManager.GetString("C35___202960_____1112502132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202960_____1112502132___Name {
            get {
                return ResourceManager.GetString("C35___202960_____1112502132___Name", resourceCulture);
            }
        }
        
        internal static string C35___202960_____1112502132___SubGroup {
            get {
                return ResourceManager.GetString("C35___202960_____1112502132___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Base entry for 202960, with three underscores between the identifier and the field.
        /// </summary>
        internal static string C35___202960___MainGroup {
            get {
                return ResourceManager.GetString("C35___202960___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___202960___Name {
            get {
                return ResourceManager.GetString("C35___202960___Name", resourceCulture);
            }
        }
        
        internal static string C35___202960___SubGroup {
            get {
                return ResourceManager.GetString("C35___202960___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Identifier 202961 with suffix 102. It uses five underscores before the suffix, like the
        /// 202960 variants.
        /// </summary>
        internal static string C35___202961_____102___MainGroup {
            get {
                return ResourceManager.GetString("C35___202961_____102___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for 202961 suffix 102. It follows the same lookup pattern as every accessor above.
        /// </summary>
        internal static string C35___202961_____102___Name {
            get {
                return ResourceManager.GetString("C35___202961_____102___Name", resourceCulture);
            }
        }
    }
}
