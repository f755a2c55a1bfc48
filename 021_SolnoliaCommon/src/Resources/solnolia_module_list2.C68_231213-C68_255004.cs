/*
 * Exposes a block of culture-specific strings as static read-only properties, each fetching from
 * the class's ResourceManager the entry whose key is the property's own name, looked up for
 * resourceCulture. Entries come in sets that share a C68 id and an optional numeric variant
 * segment, with one accessor per field: MainGroup, Name, SubGroup and, for two ids, Description.
 * Nothing is cached: every read runs a new lookup, so the values follow whatever resourceCulture
 * holds at that moment. Callers choose a field by property name at compile time, but only the key
 * literal inside the getter reaches the resource data, so the two must stay identical.
 */
namespace Solnolia.Common.Resources
{
    internal partial class solnolia_module_list2
    {
        /// <summary>
        /// Reads the Name entry for id 231213. The literal passed to GetString selects the data,
        /// not the property name, so editing only the literal would point this property at a
        /// different key while every caller still compiles unchanged.
        /// </summary>
        internal static string C68___231213___Name => ResourceManager.GetString("C68___231213___Name", resourceCulture);
        /// <summary>
        /// The SubGroup entry for 231213 follows the same key shape as Name, with only the final
        /// field segment changed.
        /// </summary>
        internal static string C68___231213___SubGroup => ResourceManager.GetString("C68___231213___SubGroup", resourceCulture);
        /// <summary>
        /// From here on, each id has a MainGroup, a Name and a SubGroup accessor, listed in that
        /// order. Each is read on its own, so a caller that needs all three fields of one id makes
        /// three separate GetString calls.
        /// </summary>
        internal static string C68___231214___MainGroup => ResourceManager.GetString("C68___231214___MainGroup", resourceCulture);
        internal static string C68___231214___Name => ResourceManager.GetString("C68___231214___Name", resourceCulture);
        internal static string C68___231214___SubGroup => ResourceManager.GetString("C68___231214___SubGroup", resourceCulture);
        /// <summary>
        /// The getter body runs on every access. Reading C68___231215___Name twice issues two
        /// lookups, and if resourceCulture changes between them, the second read can return text
        /// for another culture.
        /// </summary>
        internal static string C68___231215___MainGroup => ResourceManager.GetString("C68___231215___MainGroup", resourceCulture);
        internal static string C68___231215___Name => ResourceManager.GetString("C68___231215___Name", resourceCulture);
        internal static string C68___231215___SubGroup => ResourceManager.GetString("C68___231215___SubGroup", resourceCulture);
        /// <summary>
        /// These members are static, so every lookup goes through the class-level ResourceManager
        /// and resourceCulture shared by all the properties here. No instance state takes part, and
        /// no object needs to be created to read them.
        /// </summary>
        internal static string C68___231216___MainGroup => ResourceManager.GetString("C68___231216___MainGroup", resourceCulture);
        internal static string C68___231216___Name => ResourceManager.GetString("C68___231216___Name", resourceCulture);
        internal static string C68___231216___SubGroup => ResourceManager.GetString("C68___231216___SubGroup", resourceCulture);
        /// <summary>
        /// Declaring these accessors internal limits them to the declaring assembly. Code outside
        /// it has to get the strings through other members.
        /// </summary>
        internal static string C68___231217___MainGroup => ResourceManager.GetString("C68___231217___MainGroup", resourceCulture);
        internal static string C68___231217___Name => ResourceManager.GetString("C68___231217___Name", resourceCulture);
        internal static string C68___231217___SubGroup => ResourceManager.GetString("C68___231217___SubGroup", resourceCulture);
        /// <summary>
        /// Ids 231213 through 231231 run without gaps, one step per id. A new id needs both
        /// resource data under the same key forms and matching properties here, because a getter
        /// only names the key it asks for.
        /// </summary>
        internal static string C68___231218___MainGroup => ResourceManager.GetString("C68___231218___MainGroup", resourceCulture);
        internal static string C68___231218___Name => ResourceManager.GetString("C68___231218___Name", resourceCulture);
        internal static string C68___231218___SubGroup => ResourceManager.GetString("C68___231218___SubGroup", resourceCulture);
        /// <summary>
        /// A plain key is C68, three underscores, the id, three underscores, then the field name.
        /// C68___231219___MainGroup therefore splits as C68 / 231219 / MainGroup.
        /// </summary>
        internal static string C68___231219___MainGroup => ResourceManager.GetString("C68___231219___MainGroup", resourceCulture);
        internal static string C68___231219___Name => ResourceManager.GetString("C68___231219___Name", resourceCulture);
        internal static string C68___231219___SubGroup => ResourceManager.GetString("C68___231219___SubGroup", resourceCulture);
        /// <summary>
        /// The value comes back exactly as GetString supplies it. Nothing here trims, formats or
        /// fills placeholders, so any joining of MainGroup, SubGroup and Name into one text happens
        /// in the caller.
        /// </summary>
        internal static string C68___231220___MainGroup => ResourceManager.GetString("C68___231220___MainGroup", resourceCulture);
        internal static string C68___231220___Name => ResourceManager.GetString("C68___231220___Name", resourceCulture);
        internal static string C68___231220___SubGroup => ResourceManager.GetString("C68___231220___SubGroup", resourceCulture);
        internal static string C68___231221___MainGroup => ResourceManager.GetString("C68___231221___MainGroup", resourceCulture);
        internal static string C68___231221___Name => ResourceManager.GetString("C68___231221___Name", resourceCulture);
        internal static string C68___231221___SubGroup => ResourceManager.GetString("C68___231221___SubGroup", resourceCulture);
        /// <summary>
        /// If neither the requested culture nor its fallbacks hold a key, the result is whatever
        /// GetString gives in that case. These accessors add no default text of their own.
        /// </summary>
        internal static string C68___231222___MainGroup => ResourceManager.GetString("C68___231222___MainGroup", resourceCulture);
        internal static string C68___231222___Name => ResourceManager.GetString("C68___231222___Name", resourceCulture);
        internal static string C68___231222___SubGroup => ResourceManager.GetString("C68___231222___SubGroup", resourceCulture);
        internal static string C68___231223___MainGroup => ResourceManager.GetString("C68___231223___MainGroup", resourceCulture);
        internal static string C68___231223___Name => ResourceManager.GetString("C68___231223___Name", resourceCulture);
        internal static string C68___231223___SubGroup => ResourceManager.GetString("C68___231223___SubGroup", resourceCulture);
        internal static string C68___231224___MainGroup => ResourceManager.GetString("C68___231224___MainGroup", resourceCulture);
        internal static string C68___231224___Name => ResourceManager.GetString("C68___231224___Name", resourceCulture);
        internal static string C68___231224___SubGroup => ResourceManager.GetString("C68___231224___SubGroup", resourceCulture);
        /// <summary>
        /// The expression-bodied form makes each accessor get-only, with no setter. These strings
        /// can therefore change only through the resource data or through resourceCulture.
        /// </summary>
        internal static string C68___231225___MainGroup => ResourceManager.GetString("C68___231225___MainGroup", resourceCulture);
        internal static string C68___231225___Name => ResourceManager.GetString("C68___231225___Name", resourceCulture);
        internal static string C68___231225___SubGroup => ResourceManager.GetString("C68___231225___SubGroup", resourceCulture);
        internal static string C68___231226___MainGroup => ResourceManager.GetString("C68___231226___MainGroup", resourceCulture);
        internal static string C68___231226___Name => ResourceManager.GetString("C68___231226___Name", resourceCulture);
        internal static string C68___231226___SubGroup => ResourceManager.GetString("C68___231226___SubGroup", resourceCulture);
        internal static string C68___231227___MainGroup => ResourceManager.GetString("C68___231227___MainGroup", resourceCulture);
        internal static string C68___231227___Name => ResourceManager.GetString("C68___231227___Name", resourceCulture);
        internal static string C68___231227___SubGroup => ResourceManager.GetString("C68___231227___SubGroup", resourceCulture);
        /// <summary>
        /// The listing is ordered by id, not grouped by field. All fields of one id sit together,
        /// so a caller reading MainGroup, Name and SubGroup for 231228 finds them on adjacent
        /// lines.
        /// </summary>
        internal static string C68___231228___MainGroup => ResourceManager.GetString("C68___231228___MainGroup", resourceCulture);
        internal static string C68___231228___Name => ResourceManager.GetString("C68___231228___Name", resourceCulture);
        internal static string C68___231228___SubGroup => ResourceManager.GetString("C68___231228___SubGroup", resourceCulture);
        internal static string C68___231229___MainGroup => ResourceManager.GetString("C68___231229___MainGroup", resourceCulture);
        internal static string C68___231229___Name => ResourceManager.GetString("C68___231229___Name", resourceCulture);
        internal static string C68___231229___SubGroup => ResourceManager.GetString("C68___231229___SubGroup", resourceCulture);
        internal static string C68___231230___MainGroup => ResourceManager.GetString("C68___231230___MainGroup", resourceCulture);
        internal static string C68___231230___Name => ResourceManager.GetString("C68___231230___Name", resourceCulture);
        internal static string C68___231230___SubGroup => ResourceManager.GetString("C68___231230___SubGroup", resourceCulture);
        /// <summary>
        /// This is the last id of the consecutive 2312xx run. The next accessor jumps to 232708.
        /// </summary>
        internal static string C68___231231___MainGroup => ResourceManager.GetString("C68___231231___MainGroup", resourceCulture);
        internal static string C68___231231___Name => ResourceManager.GetString("C68___231231___Name", resourceCulture);
        internal static string C68___231231___SubGroup => ResourceManager.GetString("C68___231231___SubGroup", resourceCulture);
        /// <summary>
        /// A second consecutive run, 232708 through 232710, uses the same plain key shape as the
        /// ids above, with three underscores on each side of the id.
        /// </summary>
        internal static string C68___232708___MainGroup => ResourceManager.GetString("C68___232708___MainGroup", resourceCulture);
        internal static string C68___232708___Name => ResourceManager.GetString("C68___232708___Name", resourceCulture);
        internal static string C68___232708___SubGroup => ResourceManager.GetString("C68___232708___SubGroup", resourceCulture);
        internal static string C68___232709___MainGroup => ResourceManager.GetString("C68___232709___MainGroup", resourceCulture);
        internal static string C68___232709___Name => ResourceManager.GetString("C68___232709___Name", resourceCulture);
        internal static string C68___232709___SubGroup => ResourceManager.GetString("C68___232709___SubGroup", resourceCulture);
        internal static string C68___232710___MainGroup => ResourceManager.GetString("C68___232710___MainGroup", resourceCulture);
        internal static string C68___232710___Name => ResourceManager.GetString("C68___232710___Name", resourceCulture);
        internal static string C68___232710___SubGroup => ResourceManager.GetString("C68___232710___SubGroup", resourceCulture);
        /// <summary>
        /// Variant keys insert a segment between the id and the field: here five underscores and a
        /// digit. C68___232711_____0___Name splits as C68 / 232711 / 0 / Name, and the underscore
        /// count is part of the key, so it must be copied exactly.
        /// </summary>
        internal static string C68___232711_____0___MainGroup => ResourceManager.GetString("C68___232711_____0___MainGroup", resourceCulture);
        internal static string C68___232711_____0___Name => ResourceManager.GetString("C68___232711_____0___Name", resourceCulture);
        internal static string C68___232711_____0___SubGroup => ResourceManager.GetString("C68___232711_____0___SubGroup", resourceCulture);
        internal static string C68___232711_____1___MainGroup => ResourceManager.GetString("C68___232711_____1___MainGroup", resourceCulture);
        internal static string C68___232711_____1___Name => ResourceManager.GetString("C68___232711_____1___Name", resourceCulture);
        internal static string C68___232711_____1___SubGroup => ResourceManager.GetString("C68___232711_____1___SubGroup", resourceCulture);
        /// <summary>
        /// The variants of 232711 listed here are 0, 1, 3, 5, 6 and 7, not a continuous range. Each
        /// is an independent key with its own three accessors.
        /// </summary>
        internal static string C68___232711_____3___MainGroup => ResourceManager.GetString("C68___232711_____3___MainGroup", resourceCulture);
        internal static string C68___232711_____3___Name => ResourceManager.GetString("C68___232711_____3___Name", resourceCulture);
        internal static string C68___232711_____3___SubGroup => ResourceManager.GetString("C68___232711_____3___SubGroup", resourceCulture);
        internal static string C68___232711_____5___MainGroup => ResourceManager.GetString("C68___232711_____5___MainGroup", resourceCulture);
        internal static string C68___232711_____5___Name => ResourceManager.GetString("C68___232711_____5___Name", resourceCulture);
        internal static string C68___232711_____5___SubGroup => ResourceManager.GetString("C68___232711_____5___SubGroup", resourceCulture);
        internal static string C68___232711_____6___MainGroup => ResourceManager.GetString("C68___232711_____6___MainGroup", resourceCulture);
        internal static string C68___232711_____6___Name => ResourceManager.GetString("C68___232711_____6___Name", resourceCulture);
        internal static string C68___232711_____6___SubGroup => ResourceManager.GetString("C68___232711_____6___SubGroup", resourceCulture);
        internal static string C68___232711_____7___MainGroup => ResourceManager.GetString("C68___232711_____7___MainGroup", resourceCulture);
        internal static string C68___232711_____7___Name => ResourceManager.GetString("C68___232711_____7___Name", resourceCulture);
        internal static string C68___232711_____7___SubGroup => ResourceManager.GetString("C68___232711_____7___SubGroup", resourceCulture);
        /// <summary>
        /// The plain 232711 entry is listed after its variants but is a separate key. Reading
        /// C68___232711___Name never consults a variant entry, and a variant missing for a culture
        /// does not fall back to this key, only to other cultures of its own key.
        /// </summary>
        internal static string C68___232711___MainGroup => ResourceManager.GetString("C68___232711___MainGroup", resourceCulture);
        internal static string C68___232711___Name => ResourceManager.GetString("C68___232711___Name", resourceCulture);
        internal static string C68___232711___SubGroup => ResourceManager.GetString("C68___232711___SubGroup", resourceCulture);
        /// <summary>
        /// Ids 232717 and 232718 return to the plain key shape with no variant segment.
        /// </summary>
        internal static string C68___232717___MainGroup => ResourceManager.GetString("C68___232717___MainGroup", resourceCulture);
        internal static string C68___232717___Name => ResourceManager.GetString("C68___232717___Name", resourceCulture);
        internal static string C68___232717___SubGroup => ResourceManager.GetString("C68___232717___SubGroup", resourceCulture);
        internal static string C68___232718___MainGroup => ResourceManager.GetString("C68___232718___MainGroup", resourceCulture);
        internal static string C68___232718___Name => ResourceManager.GetString("C68___232718___Name", resourceCulture);
        internal static string C68___232718___SubGroup => ResourceManager.GetString("C68___232718___SubGroup", resourceCulture);
        /// <summary>
        /// This variant segment uses four underscores, one fewer than the 232711 variants:
        /// C68___250000____0___Name. A key typed with five underscores, C68___250000_____0___Name,
        /// is a different key and would not reach this entry.
        /// </summary>
        internal static string C68___250000____0___MainGroup => ResourceManager.GetString("C68___250000____0___MainGroup", resourceCulture);
        internal static string C68___250000____0___Name => ResourceManager.GetString("C68___250000____0___Name", resourceCulture);
        internal static string C68___250000____0___SubGroup => ResourceManager.GetString("C68___250000____0___SubGroup", resourceCulture);
        internal static string C68___250000____1___MainGroup => ResourceManager.GetString("C68___250000____1___MainGroup", resourceCulture);
        internal static string C68___250000____1___Name => ResourceManager.GetString("C68___250000____1___Name", resourceCulture);
        internal static string C68___250000____1___SubGroup => ResourceManager.GetString("C68___250000____1___SubGroup", resourceCulture);
        /// <summary>
        /// Under 250000, only the variants 0, 1 and 7 appear, each with the usual three fields.
        /// </summary>
        internal static string C68___250000____7___MainGroup => ResourceManager.GetString("C68___250000____7___MainGroup", resourceCulture);
        internal static string C68___250000____7___Name => ResourceManager.GetString("C68___250000____7___Name", resourceCulture);
        internal static string C68___250000____7___SubGroup => ResourceManager.GetString("C68___250000____7___SubGroup", resourceCulture);
        /// <summary>
        /// The base 250000 entry follows its variants and is looked up by its own three-part key,
        /// independent of them.
        /// </summary>
        internal static string C68___250000___MainGroup => ResourceManager.GetString("C68___250000___MainGroup", resourceCulture);
        internal static string C68___250000___Name => ResourceManager.GetString("C68___250000___Name", resourceCulture);
        internal static string C68___250000___SubGroup => ResourceManager.GetString("C68___250000___SubGroup", resourceCulture);
        /// <summary>
        /// Under 250001, the variants are three-digit numbers (102, 105 and 110) with five
        /// underscores before them. C68___250001_____105___SubGroup splits as C68 / 250001 / 105 /
        /// SubGroup.
        /// </summary>
        internal static string C68___250001_____102___MainGroup => ResourceManager.GetString("C68___250001_____102___MainGroup", resourceCulture);
        internal static string C68___250001_____102___Name => ResourceManager.GetString("C68___250001_____102___Name", resourceCulture);
        internal static string C68___250001_____102___SubGroup => ResourceManager.GetString("C68___250001_____102___SubGroup", resourceCulture);
        internal static string C68___250001_____105___MainGroup => ResourceManager.GetString("C68___250001_____105___MainGroup", resourceCulture);
        internal static string C68___250001_____105___Name => ResourceManager.GetString("C68___250001_____105___Name", resourceCulture);
        internal static string C68___250001_____105___SubGroup => ResourceManager.GetString("C68___250001_____105___SubGroup", resourceCulture);
        internal static string C68___250001_____110___MainGroup => ResourceManager.GetString("C68___250001_____110___MainGroup", resourceCulture);
        internal static string C68___250001_____110___Name => ResourceManager.GetString("C68___250001_____110___Name", resourceCulture);
        internal static string C68___250001_____110___SubGroup => ResourceManager.GetString("C68___250001_____110___SubGroup", resourceCulture);
        /// <summary>
        /// The base 250001 triplet uses the plain key shape, like every id that has no variant
        /// segment.
        /// </summary>
        internal static string C68___250001___MainGroup => ResourceManager.GetString("C68___250001___MainGroup", resourceCulture);
        internal static string C68___250001___Name => ResourceManager.GetString("C68___250001___Name", resourceCulture);
        internal static string C68___250001___SubGroup => ResourceManager.GetString("C68___250001___SubGroup", resourceCulture);
        /// <summary>
        /// Ids 250002 through 250004 are plain consecutive entries, each with MainGroup, Name and
        /// SubGroup.
        /// </summary>
        internal static string C68___250002___MainGroup => ResourceManager.GetString("C68___250002___MainGroup", resourceCulture);
        internal static string C68___250002___Name => ResourceManager.GetString("C68___250002___Name", resourceCulture);
        internal static string C68___250002___SubGroup => ResourceManager.GetString("C68___250002___SubGroup", resourceCulture);
        internal static string C68___250003___MainGroup => ResourceManager.GetString("C68___250003___MainGroup", resourceCulture);
        internal static string C68___250003___Name => ResourceManager.GetString("C68___250003___Name", resourceCulture);
        internal static string C68___250003___SubGroup => ResourceManager.GetString("C68___250003___SubGroup", resourceCulture);
        internal static string C68___250004___MainGroup => ResourceManager.GetString("C68___250004___MainGroup", resourceCulture);
        internal static string C68___250004___Name => ResourceManager.GetString("C68___250004___Name", resourceCulture);
        internal static string C68___250004___SubGroup => ResourceManager.GetString("C68___250004___SubGroup", resourceCulture);
        /// <summary>
        /// In this listing, only 250005 and 250110 carry a Description accessor in addition to the
        /// usual three. A caller wanting Description for any other id has no property here to read.
        /// </summary>
        internal static string C68___250005___Description => ResourceManager.GetString("C68___250005___Description", resourceCulture);
        internal static string C68___250005___MainGroup => ResourceManager.GetString("C68___250005___MainGroup", resourceCulture);
        internal static string C68___250005___Name => ResourceManager.GetString("C68___250005___Name", resourceCulture);
        internal static string C68___250005___SubGroup => ResourceManager.GetString("C68___250005___SubGroup", resourceCulture);
        /// <summary>
        /// The Description for 250110 uses the plain key shape with Description as the field
        /// segment: C68 / 250110 / Description.
        /// </summary>
        internal static string C68___250110___Description => ResourceManager.GetString("C68___250110___Description", resourceCulture);
        internal static string C68___250110___MainGroup => ResourceManager.GetString("C68___250110___MainGroup", resourceCulture);
        internal static string C68___250110___Name => ResourceManager.GetString("C68___250110___Name", resourceCulture);
        internal static string C68___250110___SubGroup => ResourceManager.GetString("C68___250110___SubGroup", resourceCulture);
        /// <summary>
        /// Id 250111 has the usual three fields and no Description.
        /// </summary>
        internal static string C68___250111___MainGroup => ResourceManager.GetString("C68___250111___MainGroup", resourceCulture);
        internal static string C68___250111___Name => ResourceManager.GetString("C68___250111___Name", resourceCulture);
        internal static string C68___250111___SubGroup => ResourceManager.GetString("C68___250111___SubGroup", resourceCulture);
        /// <summary>
        /// The 250120 variants 0 and 1 use the four-underscore segment seen under 250000, not the
        /// five-underscore one used by 232711 and 250001.
        /// </summary>
        internal static string C68___250120____0___MainGroup => ResourceManager.GetString("C68___250120____0___MainGroup", resourceCulture);
        internal static string C68___250120____0___Name => ResourceManager.GetString("C68___250120____0___Name", resourceCulture);
        internal static string C68___250120____0___SubGroup => ResourceManager.GetString("C68___250120____0___SubGroup", resourceCulture);
        internal static string C68___250120____1___MainGroup => ResourceManager.GetString("C68___250120____1___MainGroup", resourceCulture);
        internal static string C68___250120____1___Name => ResourceManager.GetString("C68___250120____1___Name", resourceCulture);
        internal static string C68___250120____1___SubGroup => ResourceManager.GetString("C68___250120____1___SubGroup", resourceCulture);
        /// <summary>
        /// The base 250120 entry comes after its two variants, in the same order used for the other
        /// ids that have variants.
        /// </summary>
        internal static string C68___250120___MainGroup => ResourceManager.GetString("C68___250120___MainGroup", resourceCulture);
        internal static string C68___250120___Name => ResourceManager.GetString("C68___250120___Name", resourceCulture);
        internal static string C68___250120___SubGroup => ResourceManager.GetString("C68___250120___SubGroup", resourceCulture);
        /// <summary>
        /// Ids 250122, 250124 and 250126 step by two. Ids 250127 through 250130 then run
        /// consecutively.
        /// </summary>
        internal static string C68___250122___MainGroup => ResourceManager.GetString("C68___250122___MainGroup", resourceCulture);
        internal static string C68___250122___Name => ResourceManager.GetString("C68___250122___Name", resourceCulture);
        internal static string C68___250122___SubGroup => ResourceManager.GetString("C68___250122___SubGroup", resourceCulture);
        internal static string C68___250124___MainGroup => ResourceManager.GetString("C68___250124___MainGroup", resourceCulture);
        internal static string C68___250124___Name => ResourceManager.GetString("C68___250124___Name", resourceCulture);
        internal static string C68___250124___SubGroup => ResourceManager.GetString("C68___250124___SubGroup", resourceCulture);
        internal static string C68___250126___MainGroup => ResourceManager.GetString("C68___250126___MainGroup", resourceCulture);
        internal static string C68___250126___Name => ResourceManager.GetString("C68___250126___Name", resourceCulture);
        internal static string C68___250126___SubGroup => ResourceManager.GetString("C68___250126___SubGroup", resourceCulture);
        /// <summary>
        /// Id 250127 starts the consecutive tail of the 2501xx ids. Each of these has exactly the
        /// three standard fields.
        /// </summary>
        internal static string C68___250127___MainGroup => ResourceManager.GetString("C68___250127___MainGroup", resourceCulture);
        internal static string C68___250127___Name => ResourceManager.GetString("C68___250127___Name", resourceCulture);
        internal static string C68___250127___SubGroup => ResourceManager.GetString("C68___250127___SubGroup", resourceCulture);
        internal static string C68___250128___MainGroup => ResourceManager.GetString("C68___250128___MainGroup", resourceCulture);
        internal static string C68___250128___Name => ResourceManager.GetString("C68___250128___Name", resourceCulture);
        internal static string C68___250128___SubGroup => ResourceManager.GetString("C68___250128___SubGroup", resourceCulture);
        internal static string C68___250129___MainGroup => ResourceManager.GetString("C68___250129___MainGroup", resourceCulture);
        internal static string C68___250129___Name => ResourceManager.GetString("C68___250129___Name", resourceCulture);
        internal static string C68___250129___SubGroup => ResourceManager.GetString("C68___250129___SubGroup", resourceCulture);
        /// <summary>
        /// Id 250130 closes the 2501xx ids. The next accessor group moves on to 254001.
        /// </summary>
        internal static string C68___250130___MainGroup => ResourceManager.GetString("C68___250130___MainGroup", resourceCulture);
        internal static string C68___250130___Name => ResourceManager.GetString("C68___250130___Name", resourceCulture);
        internal static string C68___250130___SubGroup => ResourceManager.GetString("C68___250130___SubGroup", resourceCulture);
        /// <summary>
        /// C68___254001______1___Name splits as C68 / 254001 / 1 / Name, with six underscores
        /// before the variant. Variant segments here come in four-, five- and six-underscore forms,
        /// and each must be typed as it stands.
        /// </summary>
        internal static string C68___254001______1___MainGroup => ResourceManager.GetString("C68___254001______1___MainGroup", resourceCulture);
        internal static string C68___254001______1___Name => ResourceManager.GetString("C68___254001______1___Name", resourceCulture);
        internal static string C68___254001______1___SubGroup => ResourceManager.GetString("C68___254001______1___SubGroup", resourceCulture);
        /// <summary>
        /// The base 254001 entry is separate from its variant 1 and is read by its own key.
        /// </summary>
        internal static string C68___254001___MainGroup => ResourceManager.GetString("C68___254001___MainGroup", resourceCulture);
        internal static string C68___254001___Name => ResourceManager.GetString("C68___254001___Name", resourceCulture);
        internal static string C68___254001___SubGroup => ResourceManager.GetString("C68___254001___SubGroup", resourceCulture);
        /// <summary>
        /// Id 254002 repeats the 254001 pattern: a single six-underscore variant 1, then the base
        /// triplet.
        /// </summary>
        internal static string C68___254002______1___MainGroup => ResourceManager.GetString("C68___254002______1___MainGroup", resourceCulture);
        internal static string C68___254002______1___Name => ResourceManager.GetString("C68___254002______1___Name", resourceCulture);
        internal static string C68___254002______1___SubGroup => ResourceManager.GetString("C68___254002______1___SubGroup", resourceCulture);
        internal static string C68___254002___MainGroup => ResourceManager.GetString("C68___254002___MainGroup", resourceCulture);
        internal static string C68___254002___Name => ResourceManager.GetString("C68___254002___Name", resourceCulture);
        internal static string C68___254002___SubGroup => ResourceManager.GetString("C68___254002___SubGroup", resourceCulture);
        /// <summary>
        /// Id 254003 follows the same variant-then-base pattern as 254001 and 254002.
        /// </summary>
        internal static string C68___254003______1___MainGroup => ResourceManager.GetString("C68___254003______1___MainGroup", resourceCulture);
        internal static string C68___254003______1___Name => ResourceManager.GetString("C68___254003______1___Name", resourceCulture);
        internal static string C68___254003______1___SubGroup => ResourceManager.GetString("C68___254003______1___SubGroup", resourceCulture);
        internal static string C68___254003___MainGroup => ResourceManager.GetString("C68___254003___MainGroup", resourceCulture);
        internal static string C68___254003___Name => ResourceManager.GetString("C68___254003___Name", resourceCulture);
        internal static string C68___254003___SubGroup => ResourceManager.GetString("C68___254003___SubGroup", resourceCulture);
        /// <summary>
        /// Id 255000 mirrors 250000, with variants 0, 1 and 7 in four-underscore form, then the
        /// base entry. The two families are still distinct keys, and nothing here links a 255000
        /// string to its 250000 counterpart.
        /// </summary>
        internal static string C68___255000____0___MainGroup => ResourceManager.GetString("C68___255000____0___MainGroup", resourceCulture);
        internal static string C68___255000____0___Name => ResourceManager.GetString("C68___255000____0___Name", resourceCulture);
        internal static string C68___255000____0___SubGroup => ResourceManager.GetString("C68___255000____0___SubGroup", resourceCulture);
        internal static string C68___255000____1___MainGroup => ResourceManager.GetString("C68___255000____1___MainGroup", resourceCulture);
        internal static string C68___255000____1___Name => ResourceManager.GetString("C68___255000____1___Name", resourceCulture);
        internal static string C68___255000____1___SubGroup => ResourceManager.GetString("C68___255000____1___SubGroup", resourceCulture);
        internal static string C68___255000____7___MainGroup => ResourceManager.GetString("C68___255000____7___MainGroup", resourceCulture);
        internal static string C68___255000____7___Name => ResourceManager.GetString("C68___255000____7___Name", resourceCulture);
        internal static string C68___255000____7___SubGroup => ResourceManager.GetString("C68___255000____7___SubGroup", resourceCulture);
        /// <summary>
        /// The base 255000 triplet sits after its variants, matching the placement used for 250000.
        /// </summary>
        internal static string C68___255000___MainGroup => ResourceManager.GetString("C68___255000___MainGroup", resourceCulture);
        internal static string C68___255000___Name => ResourceManager.GetString("C68___255000___Name", resourceCulture);
        internal static string C68___255000___SubGroup => ResourceManager.GetString("C68___255000___SubGroup", resourceCulture);
        /// <summary>
        /// Id 255001 repeats the 250001 variants 102, 105 and 110 in the same five-underscore form.
        /// </summary>
        internal static string C68___255001_____102___MainGroup => ResourceManager.GetString("C68___255001_____102___MainGroup", resourceCulture);
        internal static string C68___255001_____102___Name => ResourceManager.GetString("C68___255001_____102___Name", resourceCulture);
        internal static string C68___255001_____102___SubGroup => ResourceManager.GetString("C68___255001_____102___SubGroup", resourceCulture);
        internal static string C68___255001_____105___MainGroup => ResourceManager.GetString("C68___255001_____105___MainGroup", resourceCulture);
        internal static string C68___255001_____105___Name => ResourceManager.GetString("C68___255001_____105___Name", resourceCulture);
        internal static string C68___255001_____105___SubGroup => ResourceManager.GetString("C68___255001_____105___SubGroup", resourceCulture);
        internal static string C68___255001_____110___MainGroup => ResourceManager.GetString("C68___255001_____110___MainGroup", resourceCulture);
        internal static string C68___255001_____110___Name => ResourceManager.GetString("C68___255001_____110___Name", resourceCulture);
        internal static string C68___255001_____110___SubGroup => ResourceManager.GetString("C68___255001_____110___SubGroup", resourceCulture);
        /// <summary>
        /// The base 255001 entry follows its three-digit variants and has no Description, unlike
        /// 250005.
        /// </summary>
        internal static string C68___255001___MainGroup => ResourceManager.GetString("C68___255001___MainGroup", resourceCulture);
        internal static string C68___255001___Name => ResourceManager.GetString("C68___255001___Name", resourceCulture);
        internal static string C68___255001___SubGroup => ResourceManager.GetString("C68___255001___SubGroup", resourceCulture);
        /// <summary>
        /// Ids 255002 through 255004 mirror 250002 through 250004 as plain triplets.
        /// </summary>
        internal static string C68___255002___MainGroup => ResourceManager.GetString("C68___255002___MainGroup", resourceCulture);
        internal static string C68___255002___Name => ResourceManager.GetString("C68___255002___Name", resourceCulture);
        internal static string C68___255002___SubGroup => ResourceManager.GetString("C68___255002___SubGroup", resourceCulture);
        internal static string C68___255003___MainGroup => ResourceManager.GetString("C68___255003___MainGroup", resourceCulture);
        internal static string C68___255003___Name => ResourceManager.GetString("C68___255003___Name", resourceCulture);
        internal static string C68___255003___SubGroup => ResourceManager.GetString("C68___255003___SubGroup", resourceCulture);
        /// <summary>
        /// This is the last accessor group in the listing. A new entry after it needs a matching
        /// key in the resource data, because the getter only names the key it asks for.
        /// </summary>
        internal static string C68___255004___MainGroup => ResourceManager.GetString("C68___255004___MainGroup", resourceCulture);
        internal static string C68___255004___Name => ResourceManager.GetString("C68___255004___Name", resourceCulture);
        internal static string C68___255004___SubGroup => ResourceManager.GetString("C68___255004___SubGroup", resourceCulture);
    }
}
