/*
 * Gives typed, read-only access to a table of localized strings embedded in the assembly under the
 * base name Solnolia.Motion.Data.DriveParameterInfoResx. One static ResourceManager is built the
 * first time any member needs it, and every property then shares it. Each DPnnnnnn property passes
 * its own name as the key and the shared resourceCulture as the culture to GetString. Setting
 * Culture before a read chooses which satellite resources answer; leaving it null lets the manager
 * use the thread's current UI culture. No call order is required, because whichever property runs
 * first creates the manager.
 */
using System.Text;

namespace Solnolia.Motion.Data {
    /// <summary>
    /// The designer tool regenerates this class from the matching .resx file, so changes belong in
    /// that file. Hand edits here are overwritten, and the property list has to stay in step with
    /// the resource keys.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class DriveParameterInfoResx {
        /// <summary>
        /// Cached manager shared by every string property; it is null until the ResourceManager
        /// getter first runs and is never reset afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every lookup; it is null by default, in which case ResourceManager
        /// resolves strings against the calling thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Every other member is static, so code reaches the strings through the type name. The
        /// suppression keeps code analysis quiet about this constructor having no callers.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DriveParameterInfoResx() {
        }

        /// <summary>
        /// Marked Advanced so code completion can hide it by default. Code that needs more than the
        /// string properties, such as GetObject or enumerating a resource set, can still call it
        /// directly.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The first read of any property pays the cost of building the manager. If two
                // threads arrive at once, each may build one and the later assignment stays; both
                // read the same embedded resources, so lookups return the same strings either way.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the namespace-qualified name of the embedded
                    // .resources file. If the namespace or the resx file is renamed without
                    // updating this string, the first GetString call throws
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Solnolia.Motion.Data.DriveParameterInfoResx", typeof(DriveParameterInfoResx).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// A single static field backs this property, so setting it changes the culture for every
        /// later read on every thread. Strings that were already returned keep the language they
        /// were read in.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each property passes its own name as the key, and the literal must match the resx entry
        /// exactly, since lookups are case-sensitive by default. If no entry with this key exists
        /// in the chosen culture or any of its fallbacks, GetString returns null rather than
        /// throwing.
        /// </summary>
        internal static string DP020000 {
            get {
                // Worked example: with Culture set to de-DE, the lookup tries de-DE, then de, then
                // the neutral resources in the main assembly, and returns the first DP020000 value
                // it finds.
                return ResourceManager.GetString("DP020000", resourceCulture);
            }
        }

        internal static string DP020001 {
            get {
                return ResourceManager.GetString("DP020001", resourceCulture);
            }
        }

        internal static string DP020002 {
            get {
                return ResourceManager.GetString("DP020002", resourceCulture);
            }
        }

        internal static string DP020003 {
            get {
                return ResourceManager.GetString("DP020003", resourceCulture);
            }
        }

        internal static string DP020004 {
            get {
                return ResourceManager.GetString("DP020004", resourceCulture);
            }
        }

        internal static string DP020005 {
            get {
                return ResourceManager.GetString("DP020005", resourceCulture);
            }
        }

        internal static string DP020006 {
            get {
                return ResourceManager.GetString("DP020006", resourceCulture);
            }
        }

        internal static string DP020007 {
            get {
                return ResourceManager.GetString("DP020007", resourceCulture);
            }
        }

        internal static string DP020008 {
            get {
                return ResourceManager.GetString("DP020008", resourceCulture);
            }
        }

        internal static string DP020009 {
            get {
                return ResourceManager.GetString("DP020009", resourceCulture);
            }
        }

        /// <summary>
        /// Keys run without gaps from DP020000 to DP020093, giving ninety-four entries with
        /// identical getter bodies. A new entry added to the resx only appears here after the class
        /// is regenerated.
        /// </summary>
        internal static string DP020010 {
            get {
                return ResourceManager.GetString("DP020010", resourceCulture);
            }
        }

        internal static string DP020011 {
            get {
                return ResourceManager.GetString("DP020011", resourceCulture);
            }
        }

        internal static string DP020012 {
            get {
                return ResourceManager.GetString("DP020012", resourceCulture);
            }
        }

        internal static string DP020013 {
            get {
                return ResourceManager.GetString("DP020013", resourceCulture);
            }
        }

        internal static string DP020014 {
            get {
                return ResourceManager.GetString("DP020014", resourceCulture);
            }
        }

        internal static string DP020015 {
            get {
                return ResourceManager.GetString("DP020015", resourceCulture);
            }
        }

        internal static string DP020016 {
            get {
                return ResourceManager.GetString("DP020016", resourceCulture);
            }
        }

        internal static string DP020017 {
            get {
                return ResourceManager.GetString("DP020017", resourceCulture);
            }
        }

        internal static string DP020018 {
            get {
                return ResourceManager.GetString("DP020018", resourceCulture);
            }
        }

        internal static string DP020019 {
            get {
                return ResourceManager.GetString("DP020019", resourceCulture);
            }
        }

        internal static string DP020020 {
            get {
                return ResourceManager.GetString("DP020020", resourceCulture);
            }
        }

        internal static string DP020021 {
            get {
                return ResourceManager.GetString("DP020021", resourceCulture);
            }
        }

        internal static string DP020022 {
            get {
                return ResourceManager.GetString("DP020022", resourceCulture);
            }
        }

        internal static string DP020023 {
            get {
                return ResourceManager.GetString("DP020023", resourceCulture);
            }
        }

        internal static string DP020024 {
            get {
                return ResourceManager.GetString("DP020024", resourceCulture);
            }
        }

        internal static string DP020025 {
            get {
                return ResourceManager.GetString("DP020025", resourceCulture);
            }
        }

        internal static string DP020026 {
            get {
                return ResourceManager.GetString("DP020026", resourceCulture);
            }
        }

        internal static string DP020027 {
            get {
                return ResourceManager.GetString("DP020027", resourceCulture);
            }
        }

        internal static string DP020028 {
            get {
                return ResourceManager.GetString("DP020028", resourceCulture);
            }
        }

        internal static string DP020029 {
            get {
                return ResourceManager.GetString("DP020029", resourceCulture);
            }
        }

        /// <summary>
        /// Each read performs a fresh lookup instead of keeping the string in a field.
        /// ResourceManager keeps loaded resource sets, so repeated reads stay cheap, and a change
        /// to Culture takes effect on the very next read.
        /// </summary>
        internal static string DP020030 {
            get {
                return ResourceManager.GetString("DP020030", resourceCulture);
            }
        }

        internal static string DP020031 {
            get {
                return ResourceManager.GetString("DP020031", resourceCulture);
            }
        }

        internal static string DP020032 {
            get {
                return ResourceManager.GetString("DP020032", resourceCulture);
            }
        }

        internal static string DP020033 {
            get {
                return ResourceManager.GetString("DP020033", resourceCulture);
            }
        }

        internal static string DP020034 {
            get {
                return ResourceManager.GetString("DP020034", resourceCulture);
            }
        }

        internal static string DP020035 {
            get {
                return ResourceManager.GetString("DP020035", resourceCulture);
            }
        }

        internal static string DP020036 {
            get {
                return ResourceManager.GetString("DP020036", resourceCulture);
            }
        }

        internal static string DP020037 {
            get {
                return ResourceManager.GetString("DP020037", resourceCulture);
            }
        }

        internal static string DP020038 {
            get {
                return ResourceManager.GetString("DP020038", resourceCulture);
            }
        }

        internal static string DP020039 {
            get {
                return ResourceManager.GetString("DP020039", resourceCulture);
            }
        }

        internal static string DP020040 {
            get {
                return ResourceManager.GetString("DP020040", resourceCulture);
            }
        }

        internal static string DP020041 {
            get {
                return ResourceManager.GetString("DP020041", resourceCulture);
            }
        }

        internal static string DP020042 {
            get {
                return ResourceManager.GetString("DP020042", resourceCulture);
            }
        }

        internal static string DP020043 {
            get {
                return ResourceManager.GetString("DP020043", resourceCulture);
            }
        }

        internal static string DP020044 {
            get {
                return ResourceManager.GetString("DP020044", resourceCulture);
            }
        }

        internal static string DP020045 {
            get {
                return ResourceManager.GetString("DP020045", resourceCulture);
            }
        }

        internal static string DP020046 {
            get {
                return ResourceManager.GetString("DP020046", resourceCulture);
            }
        }

        internal static string DP020047 {
            get {
                return ResourceManager.GetString("DP020047", resourceCulture);
            }
        }

        internal static string DP020048 {
            get {
                return ResourceManager.GetString("DP020048", resourceCulture);
            }
        }

        internal static string DP020049 {
            get {
                return ResourceManager.GetString("DP020049", resourceCulture);
            }
        }

        /// <summary>
        /// The returned text is exactly what the resx holds: this class neither formats nor checks
        /// it, so callers fill in any placeholders themselves.
        /// </summary>
        internal static string DP020050 {
            get {
                return ResourceManager.GetString("DP020050", resourceCulture);
            }
        }

        internal static string DP020051 {
            get {
                return ResourceManager.GetString("DP020051", resourceCulture);
            }
        }

        internal static string DP020052 {
            get {
                return ResourceManager.GetString("DP020052", resourceCulture);
            }
        }

        internal static string DP020053 {
            get {
                return ResourceManager.GetString("DP020053", resourceCulture);
            }
        }

        internal static string DP020054 {
            get {
                return ResourceManager.GetString("DP020054", resourceCulture);
            }
        }

        internal static string DP020055 {
            get {
                return ResourceManager.GetString("DP020055", resourceCulture);
            }
        }

        internal static string DP020056 {
            get {
                return ResourceManager.GetString("DP020056", resourceCulture);
            }
        }

        internal static string DP020057 {
            get {
                return ResourceManager.GetString("DP020057", resourceCulture);
            }
        }

        internal static string DP020058 {
            get {
                return ResourceManager.GetString("DP020058", resourceCulture);
            }
        }

        internal static string DP020059 {
            get {
                return ResourceManager.GetString("DP020059", resourceCulture);
            }
        }

        /// <summary>
        /// DebuggerNonUserCode on the class also covers these getters. With Just My Code enabled, a
        /// debugger steps over them instead of into the lookup.
        /// </summary>
        internal static string DP020060 {
            get {
                return ResourceManager.GetString("DP020060", resourceCulture);
            }
        }

        internal static string DP020061 {
            get {
                return ResourceManager.GetString("DP020061", resourceCulture);
            }
        }

        internal static string DP020062 {
            get {
                return ResourceManager.GetString("DP020062", resourceCulture);
            }
        }

        internal static string DP020063 {
            get {
                return ResourceManager.GetString("DP020063", resourceCulture);
            }
        }

        internal static string DP020064 {
            get {
                return ResourceManager.GetString("DP020064", resourceCulture);
            }
        }

        internal static string DP020065 {
            get {
                return ResourceManager.GetString("DP020065", resourceCulture);
            }
        }

        internal static string DP020066 {
            get {
                return ResourceManager.GetString("DP020066", resourceCulture);
            }
        }

        internal static string DP020067 {
            get {
                return ResourceManager.GetString("DP020067", resourceCulture);
            }
        }

        internal static string DP020068 {
            get {
                return ResourceManager.GetString("DP020068", resourceCulture);
            }
        }

        internal static string DP020069 {
            get {
                return ResourceManager.GetString("DP020069", resourceCulture);
            }
        }

        /// <summary>
        /// The properties are internal, like the class itself, so only code in this assembly can
        /// read the strings.
        /// </summary>
        internal static string DP020070 {
            get {
                return ResourceManager.GetString("DP020070", resourceCulture);
            }
        }
        
        internal static string DP020071 {
            get {
                return ResourceManager.GetString("DP020071", resourceCulture);
            }
        }
        
        internal static string DP020072 {
            get {
                return ResourceManager.GetString("DP020072", resourceCulture);
            }
        }
        
        internal static string DP020073 {
            get {
                return ResourceManager.GetString("DP020073", resourceCulture);
            }
        }
        
        internal static string DP020074 {
            get {
                return ResourceManager.GetString("DP020074", resourceCulture);
            }
        }
        
        internal static string DP020075 {
            get {
                return ResourceManager.GetString("DP020075", resourceCulture);
            }
        }
        
        internal static string DP020076 {
            get {
                return ResourceManager.GetString("DP020076", resourceCulture);
            }
        }
        
        internal static string DP020077 {
            get {
                return ResourceManager.GetString("DP020077", resourceCulture);
            }
        }
        
        internal static string DP020078 {
            get {
                return ResourceManager.GetString("DP020078", resourceCulture);
            }
        }
        
        internal static string DP020079 {
            get {
                return ResourceManager.GetString("DP020079", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is a string literal, so the compiler does not check it against the resx. A typo
        /// or a removed entry shows up only at run time, as a null result.
        /// </summary>
        internal static string DP020080 {
            get {
                return ResourceManager.GetString("DP020080", resourceCulture);
            }
        }
        
        internal static string DP020081 {
            get {
                return ResourceManager.GetString("DP020081", resourceCulture);
            }
        }
        
        internal static string DP020082 {
            get {
                return ResourceManager.GetString("DP020082", resourceCulture);
            }
        }

        internal static string DP020083 {
            get {
                return ResourceManager.GetString("DP020083", resourceCulture);
            }
        }

        internal static string DP020084 {
            get {
                return ResourceManager.GetString("DP020084", resourceCulture);
            }
        }

        internal static string DP020085 {
            get {
                return ResourceManager.GetString("DP020085", resourceCulture);
            }
        }

        internal static string DP020086 {
            get {
                return ResourceManager.GetString("DP020086", resourceCulture);
            }
        }

        internal static string DP020087 {
            get {
                return ResourceManager.GetString("DP020087", resourceCulture);
            }
        }

        internal static string DP020088 {
            get {
                return ResourceManager.GetString("DP020088", resourceCulture);
            }
        }

        internal static string DP020089 {
            get {
                return ResourceManager.GetString("DP020089", resourceCulture);
            }
        }

        internal static string DP020090 {
            get {
                return ResourceManager.GetString("DP020090", resourceCulture);
            }
        }

        internal static string DP020091 {
            get {
                return ResourceManager.GetString("DP020091", resourceCulture);
            }
        }

        internal static string DP020092 {
            get {
                return ResourceManager.GetString("DP020092", resourceCulture);
            }
        }

        /// <summary>
        /// Final accessor in the run. Like the others, it relies on the shared manager above and
        /// returns null for a key that is missing from every culture searched.
        /// </summary>
        internal static string DP020093 {
            get {
                return ResourceManager.GetString("DP020093", resourceCulture);
            }
        }
    }
}
