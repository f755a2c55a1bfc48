/*
 * Loads a setup description file. Top-level Group elements are parsed into a Group tree, and the
 * module and language IDs are kept as text. After parsing, each top-level group's counters are
 * folded to include all of its nested groups, and the four Has flags record whether any group in
 * the tree holds a register of that kind. The register-number set filled during parsing backs
 * IsModConfigDACompatibleRegister, and GetDefaults walks the same tree to list default values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;

namespace FenvoDor
{
    public class SetupData
    {
        public SetupData()
        {
            m_listGroups = new List<Group>();
            m_setModConfigDARegisters = new SortedSet<int>();

            HasSetupElements = false;
            HasDiagnosticElements = false;
            HasPubVarBusNodeElements = false;
            HasPubVarControllerElements = false;
        }

        /// <summary>
        /// If the root element is not SetupData, the method returns without changing anything. A
        /// missing or malformed file throws from XmlDocument.Load. Groups are appended to the
        /// existing list, and the folding loop adds child totals into every listed group, so each
        /// group must pass through that loop only once.
        /// </summary>
        public void ReadFromXML(string strXMLFile)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(strXMLFile);

            XmlNode rootNode = xmlDoc.DocumentElement;
            if ((rootNode == null) || (rootNode.Name != "SetupData"))
                return;

            XmlNodeList nodes = rootNode.ChildNodes;
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlNode xmlNode = nodes[i];
                switch (xmlNode.Name)
                {
                    case "Module":
                        m_strModuleID = xmlNode.InnerText;
                        break;
                    case "LanguageID":
                        m_strLanguageID = xmlNode.InnerText;
                        break;
                    case "Group":
                        {
                            Group group = new Group();
                            group.ReadFromXMLNode(xmlNode, m_setModConfigDARegisters);
                            m_listGroups.Add(group);
                        }
                        break;
                }
            }

            foreach (Group group in m_listGroups)
            {
                // Folding has to come before the checks below, because a top-level group with no
                // direct registers can still have nested ones.
                CollectGroupInfo(group);

                if (group.SetupElements > 0)
                    HasSetupElements = true;

                if (group.DiagnosticElements > 0)
                    HasDiagnosticElements = true;

                if (group.PubVarBusNodeElements > 0)
                    HasPubVarBusNodeElements = true;

                if (group.PubVarControllerElements > 0)
                    HasPubVarControllerElements = true;
            }
        }

        /// <summary>
        /// Works depth-first: a child's own subtree is folded before the child's totals are added
        /// to its parent. Example: a root with 1 setup register, a child with 2 and a grandchild
        /// with 3 ends with grandchild 3, child 5 and root 6. A child without subgroups is not
        /// recursed into, because its counters already hold exactly its own registers.
        /// </summary>
        public void CollectGroupInfo(Group rootGroup)
        {
            foreach (Group childGroup in rootGroup.Groups)
            {
                if (childGroup.Groups.Count > 0)
                    CollectGroupInfo(childGroup);
                rootGroup.SetupElements += childGroup.SetupElements;
                rootGroup.DiagnosticElements += childGroup.DiagnosticElements;
                rootGroup.PubVarBusNodeElements += childGroup.PubVarBusNodeElements;
                rootGroup.PubVarControllerElements += childGroup.PubVarControllerElements;
            }
        }

        /// <summary>
        /// Adds a register number and default value pair to kvColl for every register in the group
        /// that has a Default value. Recursion enters every child group, so the registers of all
        /// nested groups are included. Non-numeric numbers or defaults
        /// throw.
        /// </summary>
        public void GetDefaults(Group rootGroup, Collection<KeyValuePair<uint, int>> kvColl)
        {
            foreach (KeyValuePair<uint, int> kv
                     in rootGroup.Registers.Where(reg => !string.IsNullOrEmpty(reg.Default))
                         .Select(reg => new KeyValuePair<uint, int>(Convert.ToUInt32(reg.Number), Convert.ToInt32(reg.Default))))
            {
                kvColl.Add(kv);
            }

            // Children are visited after the group's own registers, so pairs come out in
            // depth-first order. A register number that appears in two groups is added twice.
            foreach (Group childGroup in rootGroup.Groups)
                GetDefaults(childGroup, kvColl);
        }

        /// <summary>
        /// Finds only the numbers collected while ReadFromXML parsed the groups. Before that the
        /// set is empty and every call returns false.
        /// </summary>
        public bool IsModConfigDACompatibleRegister(int nRegister)
        {
            return m_setModConfigDARegisters.Contains(nRegister);
        }

        #region Properties
        public string ModuleID
        {
            get
            {
                return m_strModuleID;
            }
            set
            {
                m_strModuleID = value;
            }
        }

        public string LanguageID
        {
            get
            {
                return m_strLanguageID;
            }
            set
            {
                m_strLanguageID = value;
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

        /// <summary>
        /// These four flags start false, and only ReadFromXML ever sets them, always to true, so a
        /// later read never clears them.
        /// </summary>
        public bool HasSetupElements { get; private set; }

        public bool HasDiagnosticElements { get; private set; }

        public bool HasPubVarBusNodeElements { get; private set; }

        public bool HasPubVarControllerElements { get; private set; }
        #endregion

        #region Member Variables
        string m_strModuleID;
        string m_strLanguageID;
        List<Group> m_listGroups;
        /// <summary>
        /// This set is passed by reference into every Group.ReadFromXMLNode call during parsing.
        /// </summary>
        readonly SortedSet<int> m_setModConfigDARegisters;
        #endregion
    }
}
