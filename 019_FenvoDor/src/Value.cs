/*
 * Holds one Content and Text pair read from the same-named child elements of an XML node.
 */
using System.Xml;

namespace FenvoDor
{
    public class Value
    {
        /// <summary>
        /// A missing child leaves its field as it was, null on a new object; a repeated child keeps
        /// the last text, and other child names are skipped.
        /// </summary>
        public void ReadFromXMLNode(XmlNode valueNode)
        {
            XmlNodeList xmlNodeListValueElements = valueNode.ChildNodes;
            //xml node list iterating

            for (int i = 0; i < xmlNodeListValueElements.Count; i++)
            {
                XmlNode node = xmlNodeListValueElements[i];
                switch (node.Name)
                {
                    case "Content":
                        m_strContent = node.InnerText;
                        break;

                    case "Text":
                        m_strText = node.InnerText;
                        break;
                }
            }
        }
       
        public string Content
        {
            get { return m_strContent; }
            set { m_strContent = value; }
        }

        public string Text
        {
            get { return m_strText; }
            set { m_strText = value; }
        }

        private string m_strContent;
        private string m_strText;
    }
}
