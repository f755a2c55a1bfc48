/*
 * Base for wizard commands read from one XML element. The constructor checks the tag, then reads a
 * localized name, group and description, a label number, the Dependency entries, the MotionAPI
 * lines and every attribute of the element. Subclasses supply the parameters through
 * GetParameters, and both GetParameter lookups search that sequence linearly. Lists are handed out
 * as read-only wrappers, so callers cannot add to or remove from them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL
{
    public abstract class AbstractCommand : ICommand
    {
        private readonly string _name;
        private readonly int _labelNo;
        private readonly string _group;
        private readonly string _description;

        private readonly List<IDependency> _dependencyList;
        private readonly List<string> _apiCommandList;
        private readonly Dictionary<string, string> _attributes;

        public abstract IEnumerable<IParameter> GetParameters();

        protected AbstractCommand(XmlNode xmlNode, string xmlTag)
        {
            XmlUtilities.CheckNodeName(xmlNode, xmlTag);

            _name = XmlUtilities.GetLocalizedValue(xmlNode, "Name", "<Name>");
            _labelNo = XmlUtilities.GetIntValue(xmlNode, "Name/@label", -1);
            _group = XmlUtilities.GetLocalizedValue(xmlNode, "Group", "General");
            // Falls back to _name, so the name has to be read before the description.
            _description = XmlUtilities.GetLocalizedValue(xmlNode, "Description", _name);

            _dependencyList = ReadDependencies(xmlNode);
            _apiCommandList = ReadMotionAPI(xmlNode);
            _attributes = new Dictionary<string, string>();

            // XML does not allow the same attribute name twice on one element, so Add never meets
            // a duplicate key here.
            foreach (XmlAttribute attribute in xmlNode.Attributes)
                _attributes.Add(attribute.Name, attribute.Value);
        }

        private List<IDependency> ReadDependencies(XmlNode xmlNode)
        {
            var dependencyList = new List<IDependency>();
            // The XPath is relative, so only Dependency children of this node's own Dependencies
            // element are read; if there are none, the list is empty.
            XmlNodeList dependencyNodes = xmlNode.SelectNodes("Dependencies/Dependency");
            foreach (XmlNode dependencyNode in dependencyNodes)
            {
                string parameterID = XmlUtilities.GetAttribute(dependencyNode, "parameter", "");
                string dependsOnID = XmlUtilities.GetAttribute(dependencyNode, "dependsOn", "");
                string op = XmlUtilities.GetAttribute(dependencyNode, "op", "");
                // A missing value attribute yields "" and int.Parse then throws FormatException,
                // which aborts the whole command's construction.
                int value = int.Parse(XmlUtilities.GetAttribute(dependencyNode, "value", ""));

                var dependency = new Dependency(parameterID, dependsOnID, op, value);
                dependencyList.Add(dependency);
            }
            return dependencyList;
        }

        private List<string> ReadMotionAPI(XmlNode xmlNode)
        {
            var apiCommands = new List<string>();
            XmlNodeList apiCommandNodes = xmlNode.SelectNodes("MotionAPI/Line");
            foreach (XmlNode apiCommandNode in apiCommandNodes)
            {
                // "." selects the Line element's own text; "???" is passed as the default.
                string apiCommand = XmlUtilities.GetValue(apiCommandNode, ".", "???");

                apiCommands.Add(apiCommand);
            }
            return apiCommands;
        }

        #region Implementation of ICommand

        /// <summary>
        /// Looks up a label keyed by the label number's text, with the XML name as the fallback
        /// argument. A command without a label attribute looks up "-1".
        /// </summary>
        public string Name { get { return XmlUtilities.GetLabel(LabelNo.ToString(), _name); } }
        public int LabelNo { get { return _labelNo; } }
        public string Group { get { return _group; } }
        public string Description { get { return _description; } }

        public string GetAttribute(string name)
        {
            return GetAttribute(name, null);
        }

        /// <summary>
        /// An absent name returns defaultValue; the one-argument overload passes null.
        /// </summary>
        public string GetAttribute(string name, string defaultValue)
        {
            if (_attributes.ContainsKey(name))
                return _attributes[name];
            return defaultValue;
        }

        public IEnumerable<IDependency> GetDependencies()
        {
            return _dependencyList.AsReadOnly();
        }

        public virtual IEnumerable<string> GetApiCommands()
        {
            return _apiCommandList.AsReadOnly();
        }

        public IParameter GetParameter(int id)
        {
            // Equals(object, object) compares the boxed ints by value. When IDs repeat, the first
            // match in GetParameters order wins; when nothing matches, the result is null.
            return GetParameters().FirstOrDefault(n => Equals(n.ID, id));
        }

        public IParameter GetParameter(string uniqueID)
        {
            return GetParameters().FirstOrDefault(n => Equals(n.UniqueID, uniqueID));
        }
        #endregion
    }
}
