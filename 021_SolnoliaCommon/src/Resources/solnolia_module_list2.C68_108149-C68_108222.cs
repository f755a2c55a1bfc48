/*
 * Exposes 222 read-only, static, internal string properties that fetch text for ids 108149 through
 * 108222. Each id has three properties, MainGroup, Name and SubGroup, always in that order. Every
 * getter passes a fixed key to ResourceManager.GetString together with the class's resourceCulture
 * value. The key is the same text as the property's own name. None of the getters keeps the
 * result, so every read is a fresh lookup under whatever culture resourceCulture holds at that
 * moment. The getters share no state besides those two members, and no property depends on another
 * being read first.
 */
namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {

        /// <summary>
        /// Id 108149 opens the run. The ids continue one by one to 108222 with no gaps, each taking
        /// the same three-getter block 18 lines long. The first block therefore starts here, and
        /// the block for id N starts 18 × (N − 108149) lines further down.
        /// </summary>
        internal static string C68___108149___MainGroup {
            // There is no setter. The text can only change through the stored resource entry, not
            // through assignment in code.
            get {
                // The literal must match the stored entry name exactly, including the three
                // underscores between each part. A key such as "C68_108149_MainGroup" would name a
                // different entry.
                return ResourceManager.GetString("C68___108149___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading Name does not touch the MainGroup or SubGroup entries for the same id. Each of
        /// the three performs its own independent lookup.
        /// </summary>
        internal static string C68___108149___Name {
            get {
                // The result is returned as GetString gives it, with no trimming, fallback or null
                // handling in this getter.
                return ResourceManager.GetString("C68___108149___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup closes the trio for id 108149. Every trio in the class ends on this field.
        /// </summary>
        internal static string C68___108149___SubGroup {
            get {
                return ResourceManager.GetString("C68___108149___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108150 follows the same key pattern: "C68___", the id, "___", then the field. The
        /// property name and the literal key are kept identical.
        /// </summary>
        internal static string C68___108150___MainGroup {
            get {
                // Because nothing is cached, a change to resourceCulture between two reads of this
                // property makes the second read use the new culture.
                return ResourceManager.GetString("C68___108150___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108150___Name {
            get {
                return ResourceManager.GetString("C68___108150___Name", resourceCulture);
            }
        }
        
        internal static string C68___108150___SubGroup {
            get {
                return ResourceManager.GetString("C68___108150___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108151. If this property is renamed, the lookup still works as long as the literal is
        /// left as it is. If the literal is edited, the property no longer reads the stored entry.
        /// </summary>
        internal static string C68___108151___MainGroup {
            get {
                return ResourceManager.GetString("C68___108151___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for id 108151 is a separate entry from the MainGroup and SubGroup entries for the
        /// same id.
        /// </summary>
        internal static string C68___108151___Name {
            get {
                return ResourceManager.GetString("C68___108151___Name", resourceCulture);
            }
        }
        
        internal static string C68___108151___SubGroup {
            get {
                return ResourceManager.GetString("C68___108151___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108152. Its three getters differ from their neighbours only in the id digits inside
        /// both the property name and the key.
        /// </summary>
        internal static string C68___108152___MainGroup {
            get {
                return ResourceManager.GetString("C68___108152___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The static getter needs no instance, so callers read it directly on the class.
        /// </summary>
        internal static string C68___108152___Name {
            get {
                return ResourceManager.GetString("C68___108152___Name", resourceCulture);
            }
        }
        
        internal static string C68___108152___SubGroup {
            get {
                return ResourceManager.GetString("C68___108152___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108153. The internal modifier limits these properties to code in the same assembly.
        /// </summary>
        internal static string C68___108153___MainGroup {
            get {
                return ResourceManager.GetString("C68___108153___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108153___Name {
            get {
                return ResourceManager.GetString("C68___108153___Name", resourceCulture);
            }
        }
        
        internal static string C68___108153___SubGroup {
            get {
                return ResourceManager.GetString("C68___108153___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108154. Each of its three properties calls GetString once per read, so reading all
        /// three costs three lookups.
        /// </summary>
        internal static string C68___108154___MainGroup {
            get {
                return ResourceManager.GetString("C68___108154___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// No value is stored between reads. Two reads of this Name in a row perform two lookups.
        /// </summary>
        internal static string C68___108154___Name {
            get {
                return ResourceManager.GetString("C68___108154___Name", resourceCulture);
            }
        }
        
        internal static string C68___108154___SubGroup {
            get {
                return ResourceManager.GetString("C68___108154___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108155 keeps the MainGroup, Name, SubGroup order that every block in this class
        /// follows.
        /// </summary>
        internal static string C68___108155___MainGroup {
            get {
                return ResourceManager.GetString("C68___108155___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108155___Name {
            get {
                return ResourceManager.GetString("C68___108155___Name", resourceCulture);
            }
        }
        
        internal static string C68___108155___SubGroup {
            get {
                return ResourceManager.GetString("C68___108155___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108156. The literal key is passed with resourceCulture, so the text returned depends
        /// on that culture, not on the calling thread's culture unless the two are the same.
        /// </summary>
        internal static string C68___108156___MainGroup {
            get {
                return ResourceManager.GetString("C68___108156___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108156___Name {
            get {
                return ResourceManager.GetString("C68___108156___Name", resourceCulture);
            }
        }
        
        internal static string C68___108156___SubGroup {
            get {
                return ResourceManager.GetString("C68___108156___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108157. Adding a field to this id means writing a new getter whose literal key
        /// follows the same three-underscore pattern.
        /// </summary>
        internal static string C68___108157___MainGroup {
            get {
                return ResourceManager.GetString("C68___108157___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Name key for 108157 is "C68___108157___Name". The id digits in the key must match
        /// the digits in the property name.
        /// </summary>
        internal static string C68___108157___Name {
            get {
                return ResourceManager.GetString("C68___108157___Name", resourceCulture);
            }
        }
        
        internal static string C68___108157___SubGroup {
            get {
                return ResourceManager.GetString("C68___108157___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108158. Every getter in the class consists of exactly one statement that returns the
        /// lookup result.
        /// </summary>
        internal static string C68___108158___MainGroup {
            get {
                return ResourceManager.GetString("C68___108158___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108158___Name {
            get {
                return ResourceManager.GetString("C68___108158___Name", resourceCulture);
            }
        }
        
        internal static string C68___108158___SubGroup {
            get {
                return ResourceManager.GetString("C68___108158___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108159. Any value GetString returns for a key it does not find reaches the caller
        /// unchanged.
        /// </summary>
        internal static string C68___108159___MainGroup {
            get {
                return ResourceManager.GetString("C68___108159___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108159___Name {
            get {
                return ResourceManager.GetString("C68___108159___Name", resourceCulture);
            }
        }
        
        internal static string C68___108159___SubGroup {
            get {
                return ResourceManager.GetString("C68___108159___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108160 starts a new hundred-range of ids. The pattern is unchanged: three getters,
        /// one per field.
        /// </summary>
        internal static string C68___108160___MainGroup {
            get {
                return ResourceManager.GetString("C68___108160___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the key text separates this getter from the Name getters of other ids. A copy-paste
        /// error in the digits would quietly read the wrong entry.
        /// </summary>
        internal static string C68___108160___Name {
            get {
                return ResourceManager.GetString("C68___108160___Name", resourceCulture);
            }
        }
        
        internal static string C68___108160___SubGroup {
            get {
                return ResourceManager.GetString("C68___108160___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108161. Its three keys share the prefix "C68___108161___" and differ only in the
        /// final field word.
        /// </summary>
        internal static string C68___108161___MainGroup {
            get {
                return ResourceManager.GetString("C68___108161___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108161___Name {
            get {
                return ResourceManager.GetString("C68___108161___Name", resourceCulture);
            }
        }
        
        internal static string C68___108161___SubGroup {
            get {
                return ResourceManager.GetString("C68___108161___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108162. The getters take no arguments, so the key and culture are the only inputs to
        /// the lookup.
        /// </summary>
        internal static string C68___108162___MainGroup {
            get {
                return ResourceManager.GetString("C68___108162___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108162___Name {
            get {
                return ResourceManager.GetString("C68___108162___Name", resourceCulture);
            }
        }
        
        internal static string C68___108162___SubGroup {
            get {
                return ResourceManager.GetString("C68___108162___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108163. The MainGroup entry for this id is read on its own, without loading SubGroup
        /// or Name.
        /// </summary>
        internal static string C68___108163___MainGroup {
            get {
                return ResourceManager.GetString("C68___108163___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Repeated reads of this Name call GetString again each time. A caller that needs the
        /// value many times can hold on to the string itself.
        /// </summary>
        internal static string C68___108163___Name {
            get {
                return ResourceManager.GetString("C68___108163___Name", resourceCulture);
            }
        }
        
        internal static string C68___108163___SubGroup {
            get {
                return ResourceManager.GetString("C68___108163___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108164 follows the same 18-line block layout as every other id in the run.
        /// </summary>
        internal static string C68___108164___MainGroup {
            get {
                return ResourceManager.GetString("C68___108164___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108164___Name {
            get {
                return ResourceManager.GetString("C68___108164___Name", resourceCulture);
            }
        }
        
        internal static string C68___108164___SubGroup {
            get {
                return ResourceManager.GetString("C68___108164___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108165. Changing resourceCulture affects this getter from the next read onward, with
        /// no reset step needed.
        /// </summary>
        internal static string C68___108165___MainGroup {
            get {
                return ResourceManager.GetString("C68___108165___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108165___Name {
            get {
                return ResourceManager.GetString("C68___108165___Name", resourceCulture);
            }
        }
        
        internal static string C68___108165___SubGroup {
            get {
                return ResourceManager.GetString("C68___108165___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108166. The key literal and the property name are the same text, so a search for
        /// either finds both the accessor and its resource entry.
        /// </summary>
        internal static string C68___108166___MainGroup {
            get {
                return ResourceManager.GetString("C68___108166___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108166___Name {
            get {
                return ResourceManager.GetString("C68___108166___Name", resourceCulture);
            }
        }
        
        internal static string C68___108166___SubGroup {
            get {
                return ResourceManager.GetString("C68___108166___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108167. There is no setter here either; the entry can only change at its source.
        /// </summary>
        internal static string C68___108167___MainGroup {
            get {
                return ResourceManager.GetString("C68___108167___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108167___Name {
            get {
                return ResourceManager.GetString("C68___108167___Name", resourceCulture);
            }
        }
        
        internal static string C68___108167___SubGroup {
            get {
                return ResourceManager.GetString("C68___108167___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108168. Each field of this id is fetched by exact key match; partial keys are not
        /// used.
        /// </summary>
        internal static string C68___108168___MainGroup {
            get {
                return ResourceManager.GetString("C68___108168___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for 108168 uses key "C68___108168___Name". The three underscores on each side of
        /// the id are part of the key.
        /// </summary>
        internal static string C68___108168___Name {
            get {
                return ResourceManager.GetString("C68___108168___Name", resourceCulture);
            }
        }
        
        internal static string C68___108168___SubGroup {
            get {
                return ResourceManager.GetString("C68___108168___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108169. Its three getters are independent and may be read in any order.
        /// </summary>
        internal static string C68___108169___MainGroup {
            get {
                return ResourceManager.GetString("C68___108169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108169___Name {
            get {
                return ResourceManager.GetString("C68___108169___Name", resourceCulture);
            }
        }
        
        internal static string C68___108169___SubGroup {
            get {
                return ResourceManager.GetString("C68___108169___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108170. Like all properties in this class, it is static, so its value is the same for
        /// every caller under a given culture.
        /// </summary>
        internal static string C68___108170___MainGroup {
            get {
                return ResourceManager.GetString("C68___108170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108170___Name {
            get {
                return ResourceManager.GetString("C68___108170___Name", resourceCulture);
            }
        }
        
        internal static string C68___108170___SubGroup {
            get {
                return ResourceManager.GetString("C68___108170___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108171. The getter passes the result of GetString straight back, so that result's
        /// type and content reach the caller unchanged.
        /// </summary>
        internal static string C68___108171___MainGroup {
            get {
                return ResourceManager.GetString("C68___108171___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108171___Name {
            get {
                return ResourceManager.GetString("C68___108171___Name", resourceCulture);
            }
        }
        
        internal static string C68___108171___SubGroup {
            get {
                return ResourceManager.GetString("C68___108171___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108172. The block for this id starts 18 × 23 = 414 lines below the first block,
        /// matching its offset of 23 from 108149.
        /// </summary>
        internal static string C68___108172___MainGroup {
            get {
                return ResourceManager.GetString("C68___108172___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108172___Name {
            get {
                return ResourceManager.GetString("C68___108172___Name", resourceCulture);
            }
        }
        
        internal static string C68___108172___SubGroup {
            get {
                return ResourceManager.GetString("C68___108172___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108173. To remove this id, remove all three of its getters together so that no
        /// partial trio is left behind.
        /// </summary>
        internal static string C68___108173___MainGroup {
            get {
                return ResourceManager.GetString("C68___108173___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108173___Name {
            get {
                return ResourceManager.GetString("C68___108173___Name", resourceCulture);
            }
        }
        
        internal static string C68___108173___SubGroup {
            get {
                return ResourceManager.GetString("C68___108173___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108174. Only the id digits change between this block and the blocks around it.
        /// </summary>
        internal static string C68___108174___MainGroup {
            get {
                return ResourceManager.GetString("C68___108174___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Name lookup for 108174 happens lazily, at the moment the property is read.
        /// </summary>
        internal static string C68___108174___Name {
            get {
                return ResourceManager.GetString("C68___108174___Name", resourceCulture);
            }
        }
        
        internal static string C68___108174___SubGroup {
            get {
                return ResourceManager.GetString("C68___108174___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108175. Its keys follow the same MainGroup, Name, SubGroup triple, in the same order
        /// as the rest.
        /// </summary>
        internal static string C68___108175___MainGroup {
            get {
                return ResourceManager.GetString("C68___108175___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108175___Name {
            get {
                return ResourceManager.GetString("C68___108175___Name", resourceCulture);
            }
        }
        
        internal static string C68___108175___SubGroup {
            get {
                return ResourceManager.GetString("C68___108175___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108176. resourceCulture is read at each call, so the culture in effect is the one at
        /// read time.
        /// </summary>
        internal static string C68___108176___MainGroup {
            get {
                return ResourceManager.GetString("C68___108176___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108176___Name {
            get {
                return ResourceManager.GetString("C68___108176___Name", resourceCulture);
            }
        }
        
        internal static string C68___108176___SubGroup {
            get {
                return ResourceManager.GetString("C68___108176___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108177. Its three keys must stay distinct from every other id's keys, which the id
        /// digits guarantee.
        /// </summary>
        internal static string C68___108177___MainGroup {
            get {
                return ResourceManager.GetString("C68___108177___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108177___Name {
            get {
                return ResourceManager.GetString("C68___108177___Name", resourceCulture);
            }
        }
        
        internal static string C68___108177___SubGroup {
            get {
                return ResourceManager.GetString("C68___108177___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108178. Each property here is a thin pass-through to GetString with a constant key.
        /// </summary>
        internal static string C68___108178___MainGroup {
            get {
                return ResourceManager.GetString("C68___108178___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108178___Name {
            get {
                return ResourceManager.GetString("C68___108178___Name", resourceCulture);
            }
        }
        
        internal static string C68___108178___SubGroup {
            get {
                return ResourceManager.GetString("C68___108178___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108179. Reading this MainGroup has no side effects in this class beyond the lookup
        /// call itself.
        /// </summary>
        internal static string C68___108179___MainGroup {
            get {
                return ResourceManager.GetString("C68___108179___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108179___Name {
            get {
                return ResourceManager.GetString("C68___108179___Name", resourceCulture);
            }
        }
        
        internal static string C68___108179___SubGroup {
            get {
                return ResourceManager.GetString("C68___108179___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108180. Its block follows the one for 108179 directly, keeping the ids in ascending
        /// order.
        /// </summary>
        internal static string C68___108180___MainGroup {
            get {
                return ResourceManager.GetString("C68___108180___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108180___Name {
            get {
                return ResourceManager.GetString("C68___108180___Name", resourceCulture);
            }
        }
        
        internal static string C68___108180___SubGroup {
            get {
                return ResourceManager.GetString("C68___108180___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108181. The literal key below must keep this exact casing; changing the case produces
        /// different key text.
        /// </summary>
        internal static string C68___108181___MainGroup {
            get {
                return ResourceManager.GetString("C68___108181___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108181___Name {
            get {
                return ResourceManager.GetString("C68___108181___Name", resourceCulture);
            }
        }
        
        internal static string C68___108181___SubGroup {
            get {
                return ResourceManager.GetString("C68___108181___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108182. The three getters here form a complete trio, like every other id in the run.
        /// </summary>
        internal static string C68___108182___MainGroup {
            get {
                return ResourceManager.GetString("C68___108182___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108182___Name {
            get {
                return ResourceManager.GetString("C68___108182___Name", resourceCulture);
            }
        }
        
        internal static string C68___108182___SubGroup {
            get {
                return ResourceManager.GetString("C68___108182___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108183. No getter in this class refers to another property; each names its key
        /// directly.
        /// </summary>
        internal static string C68___108183___MainGroup {
            get {
                return ResourceManager.GetString("C68___108183___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108183___Name {
            get {
                return ResourceManager.GetString("C68___108183___Name", resourceCulture);
            }
        }
        
        internal static string C68___108183___SubGroup {
            get {
                return ResourceManager.GetString("C68___108183___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108184. If a caller reads MainGroup, Name and SubGroup in turn, that makes three
        /// separate calls with three different keys.
        /// </summary>
        internal static string C68___108184___MainGroup {
            get {
                return ResourceManager.GetString("C68___108184___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108184___Name {
            get {
                return ResourceManager.GetString("C68___108184___Name", resourceCulture);
            }
        }
        
        internal static string C68___108184___SubGroup {
            get {
                return ResourceManager.GetString("C68___108184___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108185. This block's layout, one property with a single-statement getter, is
        /// identical to every other block.
        /// </summary>
        internal static string C68___108185___MainGroup {
            get {
                return ResourceManager.GetString("C68___108185___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108185___Name {
            get {
                return ResourceManager.GetString("C68___108185___Name", resourceCulture);
            }
        }
        
        internal static string C68___108185___SubGroup {
            get {
                return ResourceManager.GetString("C68___108185___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108186. A missing entry for this key is not detected here; whatever GetString gives
        /// back is returned.
        /// </summary>
        internal static string C68___108186___MainGroup {
            get {
                return ResourceManager.GetString("C68___108186___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108186___Name {
            get {
                return ResourceManager.GetString("C68___108186___Name", resourceCulture);
            }
        }
        
        internal static string C68___108186___SubGroup {
            get {
                return ResourceManager.GetString("C68___108186___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108187. Its keys are constants written into the code, not values computed at run
        /// time.
        /// </summary>
        internal static string C68___108187___MainGroup {
            get {
                return ResourceManager.GetString("C68___108187___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108187___Name {
            get {
                return ResourceManager.GetString("C68___108187___Name", resourceCulture);
            }
        }
        
        internal static string C68___108187___SubGroup {
            get {
                return ResourceManager.GetString("C68___108187___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108188. The culture argument is the same resourceCulture member used by every getter
        /// in the class.
        /// </summary>
        internal static string C68___108188___MainGroup {
            get {
                return ResourceManager.GetString("C68___108188___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108188___Name {
            get {
                return ResourceManager.GetString("C68___108188___Name", resourceCulture);
            }
        }
        
        internal static string C68___108188___SubGroup {
            get {
                return ResourceManager.GetString("C68___108188___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108189. Reading it from several places returns equal text as long as the culture and
        /// stored entry are the same.
        /// </summary>
        internal static string C68___108189___MainGroup {
            get {
                return ResourceManager.GetString("C68___108189___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108189___Name {
            get {
                return ResourceManager.GetString("C68___108189___Name", resourceCulture);
            }
        }
        
        internal static string C68___108189___SubGroup {
            get {
                return ResourceManager.GetString("C68___108189___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108190. Its offset from the first id is 41, so the block sits 41 × 18 = 738 lines
        /// below the first block.
        /// </summary>
        internal static string C68___108190___MainGroup {
            get {
                return ResourceManager.GetString("C68___108190___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108190___Name {
            get {
                return ResourceManager.GetString("C68___108190___Name", resourceCulture);
            }
        }
        
        internal static string C68___108190___SubGroup {
            get {
                return ResourceManager.GetString("C68___108190___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108191. All three getters of this id are static and internal, like the rest of the
        /// class.
        /// </summary>
        internal static string C68___108191___MainGroup {
            get {
                return ResourceManager.GetString("C68___108191___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108191___Name {
            get {
                return ResourceManager.GetString("C68___108191___Name", resourceCulture);
            }
        }
        
        internal static string C68___108191___SubGroup {
            get {
                return ResourceManager.GetString("C68___108191___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108192. Each key joins "C68", the id and the field name with three underscores
        /// between each part.
        /// </summary>
        internal static string C68___108192___MainGroup {
            get {
                return ResourceManager.GetString("C68___108192___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108192___Name {
            get {
                return ResourceManager.GetString("C68___108192___Name", resourceCulture);
            }
        }
        
        internal static string C68___108192___SubGroup {
            get {
                return ResourceManager.GetString("C68___108192___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108193. The property name and literal must be edited together to keep both searchable
        /// under one name.
        /// </summary>
        internal static string C68___108193___MainGroup {
            get {
                return ResourceManager.GetString("C68___108193___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108193___Name {
            get {
                return ResourceManager.GetString("C68___108193___Name", resourceCulture);
            }
        }
        
        internal static string C68___108193___SubGroup {
            get {
                return ResourceManager.GetString("C68___108193___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108194. A read of this MainGroup always does a new lookup, with no stored copy in
        /// this class.
        /// </summary>
        internal static string C68___108194___MainGroup {
            get {
                return ResourceManager.GetString("C68___108194___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108194___Name {
            get {
                return ResourceManager.GetString("C68___108194___Name", resourceCulture);
            }
        }
        
        internal static string C68___108194___SubGroup {
            get {
                return ResourceManager.GetString("C68___108194___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108195. This trio continues the unbroken run from 108149 upward.
        /// </summary>
        internal static string C68___108195___MainGroup {
            get {
                return ResourceManager.GetString("C68___108195___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108195___Name {
            get {
                return ResourceManager.GetString("C68___108195___Name", resourceCulture);
            }
        }
        
        internal static string C68___108195___SubGroup {
            get {
                return ResourceManager.GetString("C68___108195___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108196. Its getters take the culture at read time, not at program start.
        /// </summary>
        internal static string C68___108196___MainGroup {
            get {
                return ResourceManager.GetString("C68___108196___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108196___Name {
            get {
                return ResourceManager.GetString("C68___108196___Name", resourceCulture);
            }
        }
        
        internal static string C68___108196___SubGroup {
            get {
                return ResourceManager.GetString("C68___108196___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108197. Like every id here, it has exactly three fields and no others.
        /// </summary>
        internal static string C68___108197___MainGroup {
            get {
                return ResourceManager.GetString("C68___108197___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108197___Name {
            get {
                return ResourceManager.GetString("C68___108197___Name", resourceCulture);
            }
        }
        
        internal static string C68___108197___SubGroup {
            get {
                return ResourceManager.GetString("C68___108197___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108198. Its keys differ from those of 108197 and 108199 in the last digit only, so
        /// careless edits can swap entries.
        /// </summary>
        internal static string C68___108198___MainGroup {
            get {
                return ResourceManager.GetString("C68___108198___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108198___Name {
            get {
                return ResourceManager.GetString("C68___108198___Name", resourceCulture);
            }
        }
        
        internal static string C68___108198___SubGroup {
            get {
                return ResourceManager.GetString("C68___108198___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108199 is the last id below 108200. The next block starts a new hundred without any
        /// change in layout.
        /// </summary>
        internal static string C68___108199___MainGroup {
            get {
                return ResourceManager.GetString("C68___108199___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108199___Name {
            get {
                return ResourceManager.GetString("C68___108199___Name", resourceCulture);
            }
        }
        
        internal static string C68___108199___SubGroup {
            get {
                return ResourceManager.GetString("C68___108199___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108200. Its MainGroup key is "C68___108200___MainGroup", matching this property's
        /// name.
        /// </summary>
        internal static string C68___108200___MainGroup {
            get {
                return ResourceManager.GetString("C68___108200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108200___Name {
            get {
                return ResourceManager.GetString("C68___108200___Name", resourceCulture);
            }
        }
        
        internal static string C68___108200___SubGroup {
            get {
                return ResourceManager.GetString("C68___108200___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108201. The getters here return the looked-up text directly, with no formatting
        /// applied.
        /// </summary>
        internal static string C68___108201___MainGroup {
            get {
                return ResourceManager.GetString("C68___108201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108201___Name {
            get {
                return ResourceManager.GetString("C68___108201___Name", resourceCulture);
            }
        }
        
        internal static string C68___108201___SubGroup {
            get {
                return ResourceManager.GetString("C68___108201___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108202. Reading any one of its fields has no effect on the others.
        /// </summary>
        internal static string C68___108202___MainGroup {
            get {
                return ResourceManager.GetString("C68___108202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108202___Name {
            get {
                return ResourceManager.GetString("C68___108202___Name", resourceCulture);
            }
        }
        
        internal static string C68___108202___SubGroup {
            get {
                return ResourceManager.GetString("C68___108202___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108203. Each getter's single line is the whole of its work, so its behaviour follows
        /// from GetString and resourceCulture alone.
        /// </summary>
        internal static string C68___108203___MainGroup {
            get {
                return ResourceManager.GetString("C68___108203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108203___Name {
            get {
                return ResourceManager.GetString("C68___108203___Name", resourceCulture);
            }
        }
        
        internal static string C68___108203___SubGroup {
            get {
                return ResourceManager.GetString("C68___108203___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108204. Its three keys end in MainGroup, Name and SubGroup, the same endings as every
        /// other id.
        /// </summary>
        internal static string C68___108204___MainGroup {
            get {
                return ResourceManager.GetString("C68___108204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108204___Name {
            get {
                return ResourceManager.GetString("C68___108204___Name", resourceCulture);
            }
        }
        
        internal static string C68___108204___SubGroup {
            get {
                return ResourceManager.GetString("C68___108204___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108205. resourceCulture is passed unchanged; this getter does not choose or alter the
        /// culture.
        /// </summary>
        internal static string C68___108205___MainGroup {
            get {
                return ResourceManager.GetString("C68___108205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108205___Name {
            get {
                return ResourceManager.GetString("C68___108205___Name", resourceCulture);
            }
        }
        
        internal static string C68___108205___SubGroup {
            get {
                return ResourceManager.GetString("C68___108205___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108206. There is no setter, so assigning to this property is not possible.
        /// </summary>
        internal static string C68___108206___MainGroup {
            get {
                return ResourceManager.GetString("C68___108206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108206___Name {
            get {
                return ResourceManager.GetString("C68___108206___Name", resourceCulture);
            }
        }
        
        internal static string C68___108206___SubGroup {
            get {
                return ResourceManager.GetString("C68___108206___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108207. Its block is the 59th in the class, counting from 108149 as the first.
        /// </summary>
        internal static string C68___108207___MainGroup {
            get {
                return ResourceManager.GetString("C68___108207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108207___Name {
            get {
                return ResourceManager.GetString("C68___108207___Name", resourceCulture);
            }
        }
        
        internal static string C68___108207___SubGroup {
            get {
                return ResourceManager.GetString("C68___108207___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108208. A change to its stored text is visible on the next read because nothing is
        /// cached here.
        /// </summary>
        internal static string C68___108208___MainGroup {
            get {
                return ResourceManager.GetString("C68___108208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108208___Name {
            get {
                return ResourceManager.GetString("C68___108208___Name", resourceCulture);
            }
        }
        
        internal static string C68___108208___SubGroup {
            get {
                return ResourceManager.GetString("C68___108208___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108209. The literal keys must stay unique within the resource set for each getter to
        /// read its own entry.
        /// </summary>
        internal static string C68___108209___MainGroup {
            get {
                return ResourceManager.GetString("C68___108209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108209___Name {
            get {
                return ResourceManager.GetString("C68___108209___Name", resourceCulture);
            }
        }
        
        internal static string C68___108209___SubGroup {
            get {
                return ResourceManager.GetString("C68___108209___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108210. Its getters follow the one-lookup-per-read rule shared by the whole class.
        /// </summary>
        internal static string C68___108210___MainGroup {
            get {
                return ResourceManager.GetString("C68___108210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108210___Name {
            get {
                return ResourceManager.GetString("C68___108210___Name", resourceCulture);
            }
        }
        
        internal static string C68___108210___SubGroup {
            get {
                return ResourceManager.GetString("C68___108210___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108211. The three keys share the prefix "C68___108211___".
        /// </summary>
        internal static string C68___108211___MainGroup {
            get {
                return ResourceManager.GetString("C68___108211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108211___Name {
            get {
                return ResourceManager.GetString("C68___108211___Name", resourceCulture);
            }
        }
        
        internal static string C68___108211___SubGroup {
            get {
                return ResourceManager.GetString("C68___108211___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108212. The order of the three getters does not affect lookups, but it keeps blocks
        /// easy to compare.
        /// </summary>
        internal static string C68___108212___MainGroup {
            get {
                return ResourceManager.GetString("C68___108212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108212___Name {
            get {
                return ResourceManager.GetString("C68___108212___Name", resourceCulture);
            }
        }
        
        internal static string C68___108212___SubGroup {
            get {
                return ResourceManager.GetString("C68___108212___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108213. Every read passes the current resourceCulture, so the text can differ between
        /// cultures.
        /// </summary>
        internal static string C68___108213___MainGroup {
            get {
                return ResourceManager.GetString("C68___108213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108213___Name {
            get {
                return ResourceManager.GetString("C68___108213___Name", resourceCulture);
            }
        }
        
        internal static string C68___108213___SubGroup {
            get {
                return ResourceManager.GetString("C68___108213___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108214. Its properties are static and read-only, like all 222 in the class.
        /// </summary>
        internal static string C68___108214___MainGroup {
            get {
                return ResourceManager.GetString("C68___108214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108214___Name {
            get {
                return ResourceManager.GetString("C68___108214___Name", resourceCulture);
            }
        }
        
        internal static string C68___108214___SubGroup {
            get {
                return ResourceManager.GetString("C68___108214___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108215. Only the digits in the name and the key differ from neighbouring blocks.
        /// </summary>
        internal static string C68___108215___MainGroup {
            get {
                return ResourceManager.GetString("C68___108215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108215___Name {
            get {
                return ResourceManager.GetString("C68___108215___Name", resourceCulture);
            }
        }
        
        internal static string C68___108215___SubGroup {
            get {
                return ResourceManager.GetString("C68___108215___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108216. Renaming the property alone keeps the lookup working; editing the literal
        /// changes which entry is read.
        /// </summary>
        internal static string C68___108216___MainGroup {
            get {
                return ResourceManager.GetString("C68___108216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108216___Name {
            get {
                return ResourceManager.GetString("C68___108216___Name", resourceCulture);
            }
        }
        
        internal static string C68___108216___SubGroup {
            get {
                return ResourceManager.GetString("C68___108216___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108217. Each getter is a single return statement around GetString.
        /// </summary>
        internal static string C68___108217___MainGroup {
            get {
                return ResourceManager.GetString("C68___108217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108217___Name {
            get {
                return ResourceManager.GetString("C68___108217___Name", resourceCulture);
            }
        }
        
        internal static string C68___108217___SubGroup {
            get {
                return ResourceManager.GetString("C68___108217___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108218. The result is whatever the lookup yields for this key and culture, passed
        /// back unchanged.
        /// </summary>
        internal static string C68___108218___MainGroup {
            get {
                return ResourceManager.GetString("C68___108218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108218___Name {
            get {
                return ResourceManager.GetString("C68___108218___Name", resourceCulture);
            }
        }
        
        internal static string C68___108218___SubGroup {
            get {
                return ResourceManager.GetString("C68___108218___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108219. The three getters for this id perform independent lookups.
        /// </summary>
        internal static string C68___108219___MainGroup {
            get {
                return ResourceManager.GetString("C68___108219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108219___Name {
            get {
                return ResourceManager.GetString("C68___108219___Name", resourceCulture);
            }
        }
        
        internal static string C68___108219___SubGroup {
            get {
                return ResourceManager.GetString("C68___108219___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108220. Its keys follow the same three-underscore format as every id from 108149
        /// onward.
        /// </summary>
        internal static string C68___108220___MainGroup {
            get {
                return ResourceManager.GetString("C68___108220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108220___Name {
            get {
                return ResourceManager.GetString("C68___108220___Name", resourceCulture);
            }
        }
        
        internal static string C68___108220___SubGroup {
            get {
                return ResourceManager.GetString("C68___108220___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108221. This is the second-to-last trio in the run.
        /// </summary>
        internal static string C68___108221___MainGroup {
            get {
                return ResourceManager.GetString("C68___108221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108221___Name {
            get {
                return ResourceManager.GetString("C68___108221___Name", resourceCulture);
            }
        }
        
        internal static string C68___108221___SubGroup {
            get {
                return ResourceManager.GetString("C68___108221___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id 108222 closes the run. It is the 74th id, since 108222 − 108149 + 1 = 74, which gives
        /// 74 × 3 = 222 properties in all.
        /// </summary>
        internal static string C68___108222___MainGroup {
            get {
                return ResourceManager.GetString("C68___108222___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name for the final id uses key "C68___108222___Name". It is looked up on each read like
        /// every other Name.
        /// </summary>
        internal static string C68___108222___Name {
            get {
                return ResourceManager.GetString("C68___108222___Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// SubGroup for 108222 is the last getter in the class. Any id added after it would need
        /// its own three-getter block.
        /// </summary>
        internal static string C68___108222___SubGroup {
            get {
                return ResourceManager.GetString("C68___108222___SubGroup", resourceCulture);
            }
        }
    }
}
