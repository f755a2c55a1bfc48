using System.Collections.Generic;
using System.Xml;

namespace FenvoDor
{
    /// <summary>
    /// Allows to store arbitrary xml data that is not understood by the current version of HWM.
    /// Content is preserved when xml data is loaded and saved again.
    /// </summary>
    public class UnknownNodesHandler
    {
        #region Construktor

        /// <summary>
        /// Initializes a new instance of the <see cref="UnknownNodesHandler"/> class.
        /// </summary>
        public UnknownNodesHandler()
        {
            // Keys use the default equality of the owning object, which is usually reference
            // identity.
            _mapUnknownNodes = new Dictionary<object, List<XmlNode>>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds an unkown xml node to an intern list of unknown nodes. Unknown nodes belongs to an object.
        /// </summary>
        /// <param name="obj">Object to which the unknown node belongs.</param>
        /// <param name="xmlNode">Unknown xml node that should be added to an objects list of unknown xml nodes.</param>
        public void AddNode(object obj, XmlNode xmlNode)
        {
            // Several nodes can build up under the same owner. They are written back in the order
            // they were added.
            List<XmlNode> listNodes;
            if (!_mapUnknownNodes.TryGetValue(obj, out listNodes))
            {
                listNodes = new List<XmlNode>();
            }
            // A deep clone keeps the stored node even if the source document is changed or
            // released later.
            XmlNode xmlNodeClone = xmlNode.CloneNode(true);
            listNodes.Add(xmlNodeClone);
            // Remove then Add replaces the entry whether or not it already existed. For a new list
            // this is the only step that stores it.
            _mapUnknownNodes.Remove(obj);
            _mapUnknownNodes.Add(obj, listNodes);
        }

        /// <summary>
        /// Gets unknown xml nodes that belongs to an object from an intern list of unknown nodes.
        /// </summary>
        /// <returns>All unknown nodes that belongs to an object as a list, or null if no unknown nodes exists.</returns>
        public List<XmlNode> GetXmlNodes(object obj)
        {
            // Returns the stored list itself, not a copy, so changes made by the caller affect
            // what gets written later.
            List<XmlNode> listNodes;
            _mapUnknownNodes.TryGetValue(obj, out listNodes);
            return listNodes;
        }

        /// <summary>
        /// Resets the list of unknown nodes.
        /// </summary>
        public void Reset()
        {
            _mapUnknownNodes.Clear();
        }

        /// <summary>
        /// Writes all unknown xml child nodes of an object into an xml text writer.
        /// </summary>
        /// <param name="obj">Object which unknown nodes are written.</param>
        /// <param name="xmlTextWriter">Xml text writer into which unknown xml nodes are written.</param>
        public void AddUnknownNodesToXmlNode(object obj, XmlTextWriter xmlTextWriter)
        {
            // Owners with nothing stored produce no output.
            List<XmlNode> listNodes;
            if (!_mapUnknownNodes.TryGetValue(obj, out listNodes))
            {
                return;
            }
            foreach (XmlNode xmlNode in listNodes)
            {
                // Only the element name and its content are written. Attributes, and any text
                // mixed in with child elements, are not written.
                xmlTextWriter.WriteStartElement(xmlNode.Name);
                if (xmlNode.FirstChild != null)
                {
                    // The first child decides the kind. If it is an element, every child node is
                    // written through AddNodes as an element.
                    if (xmlNode.FirstChild is XmlElement)
                    {
                        AddNodes(xmlTextWriter, xmlNode.ChildNodes);
                    }
                    else if (xmlNode.FirstChild is XmlText)
                    {
                        xmlTextWriter.WriteValue(xmlNode.FirstChild.Value);
                    }
                }
                xmlTextWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes an xml node list into an xml text writer.
        /// </summary>
        /// <param name="xmlTextWriter">Xml text writer into which xml nodes are written.</param>
        /// <param name="xmlNodes">Xml nodelist which gets written into an xml text writer.</param>
        public void AddNodes(XmlTextWriter xmlTextWriter, XmlNodeList xmlNodes)
        {
            // Each node is written as an element with its name, recursing into children. Only the
            // first text child's value is kept.
            foreach (XmlNode xmlNode in xmlNodes)
            {
                xmlTextWriter.WriteStartElement(xmlNode.Name);
                if (xmlNode.FirstChild != null)
                {
                    if (xmlNode.FirstChild is XmlElement)
                    {
                        AddNodes(xmlTextWriter, xmlNode.ChildNodes);
                    }
                    else if (xmlNode.FirstChild is XmlText)
                    {
                        xmlTextWriter.WriteValue(xmlNode.FirstChild.Value);
                    }
                }
                xmlTextWriter.WriteEndElement();
            }
        }
        #endregion

        #region Fields

        private readonly Dictionary<object, List<XmlNode>> _mapUnknownNodes;

        #endregion
    }
}
