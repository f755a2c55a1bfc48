/*
 * Builds a tree of register groups from XML. Each group reads its own Name, its nested Group
 * elements (recursively, as new Group objects) and its Register elements. While reading, a group
 * counts only its own registers by kind; SetupData.CollectGroupInfo folds nested groups' counts
 * into their parents afterwards. One sorted set is passed down the whole recursion, so every group
 * adds to the same collection of register numbers.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace FenvoDor
{
    public class Group
    {
        public Group()
        {
            m_listGroups = new List<Group>();
            m_listRegisters = new List<Register>();

            m_nSetupElements = 0;
            m_nDiagnosticElements = 0;
            m_nPubVarBusNodeElements = 0;
            m_nPubVarControllerElements = 0;
        }

        /// <summary>
        /// Appends to the lists and adds to the counters, so reading a second node into the same
        /// Group builds on top of the first. Child elements with any other name, including comments
        /// and text nodes, fall through the switch and are ignored.
        /// </summary>
        public void ReadFromXMLNode(XmlNode groupNode, System.Collections.Generic.SortedSet<int> setModConfigDARegisters)
        {
            XmlNodeList groupNodes = groupNode.ChildNodes;
            for (int i = 0; i < groupNodes.Count; i++)
            {
                XmlNode childNode = groupNodes[i];
                switch (childNode.Name)
                {
                    case "Name":
                        {
                            m_strName = childNode.InnerText;
                            break;
                        }
                    case "Group":
                        {
                            // The same set is handed to the child, so registers at every depth
                            // land in one shared collection.
                            Group childGroup = new Group();
                            childGroup.ReadFromXMLNode(childNode, setModConfigDARegisters);
                            m_listGroups.Add(childGroup);
                            break;
                        }
                    case "Register":
                        {
                            Register register = new Register();
                            register.ReadFromXMLNode(childNode);
                            // These counters cover only this group's direct registers. One
                            // register can raise several of them at once.
                            if (register.Setup) m_nSetupElements++;
                            if (register.Diagnostics) m_nDiagnosticElements++;
                            if (!string.IsNullOrEmpty(register.PubVarBusNode)) m_nPubVarBusNodeElements++;
                            if (!string.IsNullOrEmpty(register.PubVarController)) m_nPubVarControllerElements++;

                            // Only setup registers that are writable and not published to a bus
                            // node or controller are collected, and the SortedSet drops a number
                            // it has already seen. Example: a Setup, non-ReadOnly register with
                            // both PubVar fields empty and Number 1200 adds 1200.
                            if (register.Setup && !register.ReadOnly && string.IsNullOrEmpty(register.PubVarBusNode) &&
                                string.IsNullOrEmpty(register.PubVarController))
                            {
                                // A Number that Convert.ToInt32 cannot convert throws here, before
                                // the register is appended to the list.
                                var regNr = Convert.ToInt32(register.Number);
                                setModConfigDARegisters.Add(regNr);
                            }

                            m_listRegisters.Add(register);
                        }
                        break;
                }
            }
        }

        #region Properties
        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }

        public List<Group> Groups
        {
            get
            {
                return m_listGroups;
            }
            set
            {
                m_listGroups = value;
            }
        }

        public List<Register> Registers
        {
            get
            {
                return m_listRegisters;
            }
            set
            {
                m_listRegisters = value;
            }
        }

        /// <summary>
        /// SetupData.CollectGroupInfo writes this and the other three counters from outside, adding
        /// nested groups' totals to the group's own counts.
        /// </summary>
        public int SetupElements
        {
            get
            {
                return m_nSetupElements;
            }
            set
            {
                m_nSetupElements = value;
            }
        }

        public int DiagnosticElements
        {
            get
            {
                return m_nDiagnosticElements;
            }
            set
            {
                m_nDiagnosticElements = value;
            }
        }

        public int PubVarBusNodeElements
        {
            get
            {
                return m_nPubVarBusNodeElements;
            }
            set
            {
                m_nPubVarBusNodeElements = value;
            }
        }

        public int PubVarControllerElements
        {
            get
            {
                return m_nPubVarControllerElements;
            }
            set
            {
                m_nPubVarControllerElements = value;
            }
        }
        #endregion

        #region Member Variables
        string m_strName;
        List<Group> m_listGroups;
        List<Register> m_listRegisters;
        int m_nSetupElements;
        int m_nDiagnosticElements;
        int m_nPubVarBusNodeElements;
        int m_nPubVarControllerElements;
        #endregion
    }
}
