/*
 * Represents one top-level project type from the templates XML, with German and English names and
 * a list of sub types. LoadFromXml reads both names, then builds a SubType for each SubType child
 * node. Each sub type gets the owning ProjectTemplates so it can resolve product IDs while it
 * loads.
 */
using System.Collections.Generic;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
    public class ProjectTemplateType
    {
        public ProjectTemplates ProjTemplates { get; set; }

        private readonly List<SubType> _listSubTypes = new List<SubType>();

        public ProjectTemplateType(ProjectTemplates projectTemplates)
        {
            ProjTemplates = projectTemplates;
        }

        public string NameDE { get; private set; }
        public string NameEN { get; private set; }

        public List<SubType> SubTypes
        {
            get
            {
                return _listSubTypes;
            }
        }

        public void LoadFromXml(XmlNode xmlNode)
        {
            NameDE = xmlNode.GetValue("NameDE", string.Empty);
            NameEN = xmlNode.GetValue("NameEN", string.Empty);

            var nodes = XmlUtilities.SelectNodes(xmlNode, "SubType");
            // With no SubType nodes, loading ends after the names and the list is left unchanged.
            if (nodes == null)
            {
                return;
            }

            // Sub types are appended, so loading the same node twice duplicates them rather than
            // replacing them.
            foreach (XmlNode node in nodes)
            {
                var prjSubType = new SubType(ProjTemplates);
                prjSubType.LoadFromXml(node);
                _listSubTypes.Add(prjSubType);
            }
        }
    }
}
