/*
 * Loads a catalogue of project profiles once per process from an XML resource embedded in the
 * assembly. Profiles are keyed by an ID built from the name and the interpreter language. Each
 * profile maps its listed controller features, plus the feature implied by its language, to
 * controller types, and maps its library names to library packages. Lookup returns null for an
 * empty or unknown ID. Duplicate IDs in the resource are traced and the first profile is kept.
 * Profiles sort by their sortID attribute, then by name.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.LibraryManager;

namespace Solnolia.Common.Workspace
{
    public class ProjectProfile : System.IComparable<ProjectProfile>
    {
        private const string XmlFileName = "ProjectProfiles.xml";

        /// <summary>
        /// The manifest resource name is the namespace plus the file name:
        /// Solnolia.Common.Workspace.ProjectProfiles.xml.
        /// </summary>
        private static readonly string xmlResource = typeof(ProjectProfile).Namespace + "." + XmlFileName;
        private static readonly Dictionary<string, ProjectProfile> profiles = new Dictionary<string, ProjectProfile>();

        /// <summary>
        /// Runs once before the type is first used; if reading the resource or parsing a profile
        /// throws, every later use of ProjectProfile fails with a TypeInitializationException.
        /// </summary>
        static ProjectProfile()
        {
            var resDesc = new XmlUtilities.ResourceDescriptor(System.Reflection.Assembly.GetExecutingAssembly(),
                XmlFileName, xmlResource);
            var root = XmlUtilities.Get(resDesc);
            var nodes = root.SelectNodes("//ProjectProfile");
            if (nodes != null)
            {
                foreach (XmlNode node in nodes)
                {
                    var profile = new ProjectProfile(node);
                    // The ID combines name and language, so a name may appear once per language: a
                    // second 'Basic' with ST is rejected, while 'Basic' with STX is added.
                    if (profiles.ContainsKey(profile.ID))
                    {
                        Trace.TraceError(string.Format("Project profile with same ID '{0}' already exists.", profile.ID));
                    }
                    else
                    {                        
                        profiles.Add(profile.ID, profile);
                    }
                }
            }
        }

        public static ProjectProfile Get(string id)
        {
            // An empty or unknown ID returns null rather than throwing.
            return string.IsNullOrEmpty(id) || !profiles.ContainsKey(id) ? null : profiles[id];
        }

        /// <summary>
        /// Values come in dictionary order, not in CompareTo order.
        /// </summary>
        public static IEnumerable<ProjectProfile> Items => profiles.Values.AsEnumerable();

        private ProjectProfile(string name, InterpreterLanguage lang, IEnumerable<ControllerFeature> features, IEnumerable<LibPackage> libs, string sortID)            
        {
            var featureSet = new HashSet<ControllerFeature>(features);            
            switch (lang)
            {
                case InterpreterLanguage.ST:   featureSet.Add(ControllerFeature.ST);   break;
                case InterpreterLanguage.STX:  featureSet.Add(ControllerFeature.STX);  break;
                case InterpreterLanguage.NONE:                                         break;
            }

            Name = name;
            InterpreterLanguage = lang;                       
            Controllers = ControllerType.Get(featureSet);            
            Libraries = libs;

        }

        private ProjectProfile(XmlNode xmlNode)
        {
            // A missing sortID becomes empty, and an empty sortID sorts ahead of every non-empty
            // one under ordinal comparison.
            _sortId = XmlUtilities.GetValue(xmlNode, "./@sortID", string.Empty);
            Name = XmlUtilities.GetValue(xmlNode, "./@name", "<Unknown>");            
            // Enum.Parse is case-sensitive and throws on text that is not an InterpreterLanguage
            // name; a missing element falls back to NONE.
            InterpreterLanguage = (InterpreterLanguage)System.Enum.Parse(typeof(InterpreterLanguage), XmlUtilities.GetValue(xmlNode, "./InterpreterLanguage", InterpreterLanguage.NONE.ToString()));
            var features = XmlUtilities.GetValues<ControllerFeature>(xmlNode, "./Features/Feature").ToList();
            // The language adds its matching controller feature, so an ST profile lists only its
            // other features; NONE adds nothing.
            switch (InterpreterLanguage)
            {
                case InterpreterLanguage.ST:   features.Add(ControllerFeature.ST); break;
                case InterpreterLanguage.STX:  features.Add(ControllerFeature.STX);  break;
                case InterpreterLanguage.NONE:                                       break;
            }
            Controllers = ControllerType.Get(features);
            Libraries = LibPackage.Get(XmlUtilities.GetValues<string>(xmlNode, "./Libraries/Library"));
            // The ID is built from the parsed name and language, e.g. name 'Basic' with ST gives
            // 'Basic-ST'.
            ID = $"{Name}-{InterpreterLanguage.ToString()}";
        }

        public string ID { get; private set; }
        public string Name { get; private set; }
        public InterpreterLanguage InterpreterLanguage { get; private set; }        
        public IEnumerable<ControllerType> Controllers { get; private set; }
        public IEnumerable<LibPackage> Libraries { get; private set; }

        private readonly string _sortId;

        public int CompareTo(ProjectProfile other)
        {
            // Ordinal comparison works character by character, so sortID '10' comes before '9';
            // equal sortIDs fall back to the name.
            int result = string.Compare(_sortId, other._sortId, System.StringComparison.Ordinal);
            result = (result == 0) ? string.Compare(Name, other.Name, System.StringComparison.Ordinal) : result;
            return result;
        }

        /// <summary>
        /// Produces the name and language, then each controller name and each library descriptor ID
        /// in single quotes.
        /// </summary>
        public override string ToString()
        {
            var result = new StringBuilder();
            result.Append($"{Name} ({InterpreterLanguage}): ");
            foreach (var ctrl in Controllers)
            {
                result.Append($"'{ctrl.Name}' ");
            }
            result.Append("- Libraries: ");
            foreach (var lib in Libraries)
            {
                result.Append($"'{lib.Descriptor.ID}' ");
            }
            return result.ToString();
        }
    }
}
