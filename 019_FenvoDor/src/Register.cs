/*
 * Describes one register as plain string and bool settings plus an optional RegisterValues list.
 * ReadFromXMLNode fills these from the child elements of one XML node, and each child's element
 * name picks the field it sets. The public properties read and write those same fields, so values
 * loaded from XML can be overwritten freely afterwards.
 */
using System;
using System.Xml;
using System.Windows;
using System.Windows.Automation;

namespace FenvoDor
{
    public class Register
    {
        /// <summary>
        /// Fields whose element is absent keep their previous value, which is null or false on a
        /// new object, and an element that appears twice leaves the later text in place. Element
        /// names not in the switch, and comment or text nodes, fall through without effect.
        /// </summary>
        public void ReadFromXMLNode(XmlNode registerNode)
        {
            XmlNodeList xmlNodeListValues = registerNode.ChildNodes;

            for (int i = 0; i < xmlNodeListValues.Count; i++)
            {
                XmlNode node = xmlNodeListValues[i];

                // Matching is by exact element name, so case matters: a child named name is
                // ignored.
                switch (node.Name)
                {
                    case "Name": m_strName = node.InnerText; break;

                    case "Number": m_strNumber = node.InnerText; break;

                    case "Type": m_strType = node.InnerText; break;

                    case "Display": m_strDisplay = node.InnerText; break;

                    case "Default": m_strDefault = node.InnerText; break;

                    case "Comment": m_strComment = node.InnerText; break;

                    // Convert.ToBoolean accepts only true or false text, ignoring case and
                    // surrounding white space. Anything else, such as 1 or yes, throws
                    // FormatException and aborts the rest of the read, leaving earlier fields
                    // already set.
                    case "ReadOnly": m_bReadOnly = Convert.ToBoolean(node.InnerText); break;

                    case "IndirectIndex": m_bIndirectIndex = Convert.ToBoolean(node.InnerText); break;

                    case "IndirectRegister": m_bIndirectRegister = Convert.ToBoolean(node.InnerText); break;

                    case "Unit": m_strUnit = node.InnerText; break;

                    case "FromOS": m_strFromOS = node.InnerText; break;

                    case "ToOS": m_strToOS = node.InnerText; break;

                    case "PubVarBusNode": m_strPubVarBusNode = node.InnerText; break;

                    case "PubVarController": m_strPubVarController = node.InnerText; break;

                    case "Diagnostics": m_bDiagnostics = Convert.ToBoolean(node.InnerText); break;

                    case "Setup": m_bSetup = Convert.ToBoolean(node.InnerText); break;

                    // The nested list is parsed by its own class, and a second Values element
                    // replaces the first list rather than merging with it. m_values is assigned
                    // only after that read completes, so an exception inside it leaves the old
                    // list in place.
                    case "Values":
                        RegisterValues registerValues = new RegisterValues();
                        registerValues.ReadFromXMLNode(node);
                        m_values = registerValues;
                        break;
                }                
            }
        }

        /// <summary>
        /// Every property below is a direct pass-through to its backing field, with no validation
        /// or conversion.
        /// </summary>
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        public string Number
        {
            get { return m_strNumber; }
            set { m_strNumber = value; }
        }

        public string Type
        {
            get { return m_strType; }
            set { m_strType = value; }
        }       
       
        public string Display
        {
            get { return m_strDisplay; }
            set { m_strDisplay = value; }
        }

        public string Default
        {
            get { return m_strDefault; }
            set { m_strDefault = value; }
        }

        public string Comment
        {
            get { return m_strComment; }
            set { m_strComment = value; }
        }

        public bool ReadOnly
        {
            get { return m_bReadOnly; }
            set { m_bReadOnly = value; }
        }

        public bool IndirectIndex
        {
            get { return m_bIndirectIndex; }
            set { m_bIndirectIndex = value; }
        }

        public bool IndirectRegister
        {
            get { return m_bIndirectRegister; }
            set { m_bIndirectRegister = value; }
        }

        public string Unit
        {
            get { return m_strUnit; }
            set { m_strUnit = value; }
        }

        public string FromOS
        {
            get { return m_strFromOS; }
            set { m_strFromOS = value; }
        }

        public string ToOS
        {
            get { return m_strToOS; }
            set { m_strToOS = value; }
        }

        public string PubVarBusNode
        {
            get { return m_strPubVarBusNode; }
            set { m_strPubVarBusNode = value; }
        }

        public string PubVarController
        {
            get { return m_strPubVarController; }
            set { m_strPubVarController = value; }
        }

        public bool Diagnostics
        {
            get { return m_bDiagnostics; }
            set { m_bDiagnostics = value; }
        }

        public bool Setup
        {
            get { return m_bSetup; }
            set { m_bSetup = value; }
        }

        public RegisterValues Values
        {
            get { return m_values; }
            set { m_values = value; }
        }

        /// <summary>
        /// Backing fields start null for strings and false for bools until set by ReadFromXMLNode
        /// or a property.
        /// </summary>
        private string m_strName;
        private string m_strNumber;
        private string m_strType;        
        private string m_strDisplay;
        private string m_strDefault;
        private string m_strComment;
        private bool m_bReadOnly;
        private bool m_bIndirectIndex;
        private bool m_bIndirectRegister;
        private string m_strUnit;
        private string m_strFromOS;
        private string m_strToOS;
        private string m_strPubVarBusNode;
        private string m_strPubVarController;
        private bool m_bDiagnostics;
        private bool m_bSetup;
        
        private RegisterValues m_values;
    }
}
