/*
 * Builds a tree of module groups from XML and looks up modules and subgroups in it.
 * ReadFromXmlNode reads a group's own attributes and then walks its child elements. A SubGroups
 * element yields subgroup objects built from their attributes. Each Module element is filled from
 * its child elements and placed either in the subgroup it names or in this group. Lookups by ID
 * search this group first and then descend into its subgroups. Each group owns its two lists,
 * which are created in the constructor and never replaced.
 */
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using Solnolia.Common;

namespace FenvoDor
{
    public class ModuleGroup
    {
        #region Constructors

        /// <summary>
        /// Normal ModuleGroup Constructor
        /// </summary>
        public ModuleGroup()
        {
            _arrModules = new List<Module>();
            _arrSubGroups = new List<ModuleGroup>();

            // These four limits stay at -1 unless a SubGroups entry supplies the matching
            // attribute.
            MinSlaveNr = -1;
            MaxSlaveNr = -1;
            MinIONr = -1;
            MaxIONr = -1;
            // CreateFolder stays true unless an attribute sets it to false.
            CreateFolder = true;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Order matters here. A Module element can only be assigned to a subgroup that an earlier
        /// SubGroups element, in document order, has already added; if the SubGroups element comes
        /// later, the module stays in this group. Calling the method twice on one group appends to
        /// the existing lists.
        /// </summary>
        public void ReadFromXmlNode(XmlNode moduleGroupNode)
        {
            #region Read attributes

            // Attributes is null for non-element nodes, and in that case no attribute is read.
            if(moduleGroupNode.Attributes != null)
            {
                // A missing attribute leaves its property unchanged, so ModuleGroupSubDir, ID and
                // Name can stay null.
                XmlNode tempNode = moduleGroupNode.Attributes.GetNamedItem("ModuleGroupSubDir");
                if (tempNode != null)
                {
                    ModuleGroupSubDir = tempNode.Value;
                }

                tempNode = moduleGroupNode.Attributes.GetNamedItem("ID");
                if (tempNode != null)
                {
                    ID = tempNode.Value; //ID cannot be null!
                }

                tempNode = moduleGroupNode.Attributes.GetNamedItem("Name");
                if (tempNode != null)
                {
                    Name = tempNode.Value;
                }
            }
            #endregion

            XmlNodeList nodeList = moduleGroupNode.ChildNodes;

            for ( int nNo = 0; nNo < nodeList.Count; ++nNo)
            {
                XmlNode childNode = nodeList[nNo];
                switch (childNode.Name)
                {
                    case "SubGroups":
                        {
                            // Only the attributes of each subgroup entry are read, and its nested
                            // children are not parsed. Its module list therefore starts empty and
                            // fills only through Module elements of this group.
                            foreach (XmlNode subGroupNode in childNode.ChildNodes)
                            {
                                // Try to create instance of ModuleGroup
                                bool doAdd = true;
                                ModuleGroup subGroup = new ModuleGroup();

                                if (subGroupNode.Attributes != null)
                                {
                                    XmlNode tempNode = subGroupNode.Attributes.GetNamedItem("ID");
                                    if (tempNode != null)
                                    {
                                        subGroup.ID = tempNode.Value;
                                    }
                                    else
                                    {
                                        // Entries missing ID or Name are dropped, but their number
                                        // attributes are still parsed and can still throw.
                                        doAdd = false;
                                    }

                                    tempNode = subGroupNode.Attributes.GetNamedItem("Name");
                                    if (tempNode != null)
                                    {
                                        subGroup.Name = tempNode.Value;
                                    }
                                    else
                                    {
                                        doAdd = false;
                                    }

                                    tempNode = subGroupNode.Attributes.GetNamedItem("MinSlaveNr");
                                    if (tempNode != null)
                                    {
                                        // Convert.ToInt32 throws FormatException on non-numeric
                                        // text, which aborts the whole read; a value like "5"
                                        // gives 5.
                                        subGroup.MinSlaveNr = System.Convert.ToInt32(tempNode.Value);
                                    }

                                    tempNode = subGroupNode.Attributes.GetNamedItem("MaxSlaveNr");
                                    if (tempNode != null)
                                    {
                                        subGroup.MaxSlaveNr = System.Convert.ToInt32(tempNode.Value);
                                    }

                                    tempNode = subGroupNode.Attributes.GetNamedItem("MinIONr");
                                    if (tempNode != null)
                                    {
                                        subGroup.MinIONr = System.Convert.ToInt32(tempNode.Value);
                                    }

                                    tempNode = subGroupNode.Attributes.GetNamedItem("MaxIONr");
                                    if (tempNode != null)
                                    {
                                        subGroup.MaxIONr = System.Convert.ToInt32(tempNode.Value);
                                    }

                                    tempNode = subGroupNode.Attributes.GetNamedItem("CreateFolder");
                                    if(tempNode != null)
                                    {
                                        // Convert.ToBoolean accepts True or False in any letter
                                        // case and throws on anything else, such as 1.
                                        subGroup.CreateFolder = System.Convert.ToBoolean(tempNode.Value);
                                    }
                                }

                                if (doAdd)
                                {
                                    AddSubGroup(subGroup);
                                }
                            }
                        }
                        break;

                    case "Module":
                        {
                            // Try to fill Module, here
                            Module aModule = new Module();
                            // Stays null unless a SubGroup child names an existing direct
                            // subgroup.
                            ModuleGroup subGroup = null;

                            foreach (XmlNode moduleNode in childNode.ChildNodes)
                            {
                                switch (moduleNode.Name)
                                {
                                    case "ID":
                                        aModule.ID = moduleNode.InnerText;
                                        break;
                                    case "Name":
                                        aModule.Name = moduleNode.InnerText;
                                        break;
                                    case "DisplayName":
                                        aModule.DisplayName = moduleNode.InnerText;
                                        break;
                                    case "EthernetModule":
                                        // Convert.ToBoolean throws on any text other than True or
                                        // False. Disabled below uses TryParse instead and keeps
                                        // false on bad text.
                                        aModule.EthernetModule = System.Convert.ToBoolean(moduleNode.InnerText);
                                        break;
                                    case "Filename":
                                        aModule.Filename = moduleNode.InnerText;
                                        break;
                                    case "SubGroup":
                                        aModule.SubGroupID = moduleNode.InnerText;
                                        // Looks only at direct subgroups, by exact ID. An unknown
                                        // ID gives null, so the module lands in this group while
                                        // still keeping the SubGroupID text. If several SubGroup
                                        // elements appear, the last one decides.
                                        subGroup = GetSubGroupAt(moduleNode.InnerText);
                                        break;
                                    case "MultipleAxis":
                                        aModule.MultipleAxis = System.Convert.ToBoolean(moduleNode.InnerText);
                                        break;
                                    case "ModuleIdent":
                                        aModule.ModuleIdent = NumberUtilities.ParseUInt(moduleNode.InnerText);
                                        break;
                                    case "Disabled":
                                        bool disabled;
                                        if (bool.TryParse(moduleNode.InnerText, out disabled))
                                        {
                                            aModule.Disabled = disabled;
                                        }
                                        break;
                                    
                                }
                            } // foreach end
                            // A Module element with no children is still added, with all of its
                            // properties at their defaults.
                            if (subGroup == null)
                            {
                                // No matching subgroup: add the module to this group.
                                _arrModules.Add(aModule); 
                            }
                            else
                            {
                                // Only add module to SubGroup if subGroup is found.
                                subGroup.AddModule(aModule);
                            }
                        }
                        break;
                    default:
                        // Elements other than SubGroups and Module, and non-element nodes, are
                        // skipped.
                        continue;
                }
            }
        }

        public void AddModule(Module aModule)
        {
            _arrModules.Add(aModule);
        }

        public int GetModuleCount()
        {
            return _arrModules.Count;
        }

        public Module GetModuleAt(int nIndex)
        {
            // Indexes only this group's own modules; an index outside 0 to count-1 throws
            // ArgumentOutOfRangeException.
            return _arrModules[nIndex];
        }

        public Module GetModuleAt(string strID)
        {
            // Searches this group's modules first, then each subgroup recursively in list order,
            // and returns the first match, or null when no module has the ID. For example, when ID
            // "X" exists both here and in a subgroup, the one here wins.
            var modResult = _arrModules.Where(module => module.ID == strID).FirstOrDefault();
            if(modResult != null)
            {
                return modResult;
            }
            else
            {
                // Select is lazy, so FirstOrDefault stops descending at the first subgroup that
                // finds the module.
                return _arrSubGroups.Select(subGroup => subGroup.GetModuleAt(strID)).FirstOrDefault(mod => mod != null);
            }
        }

        public void AddSubGroup(ModuleGroup subGroup)
        {
            _arrSubGroups.Add(subGroup);
        }

        public int GetSubGroupCount()
        {
            return _arrSubGroups.Count;
        }

        public ModuleGroup GetSubGroupAt(int nIndex)
        {
            // Throws ArgumentOutOfRangeException for an index outside the list.
            return _arrSubGroups[nIndex];
        }

        public ModuleGroup GetSubGroupAt(string strID)
        {
            // Matches exactly among direct subgroups only; the first one wins when IDs are
            // duplicated, and the result is null when none matches.
            return _arrSubGroups.FirstOrDefault(subGrp => subGrp.ID == strID);
        }

        #endregion

        #region Attributes

        /// <summary>
        /// SubDirectory of ModuleGroup.
        /// </summary>
        public string ModuleGroupSubDir
        {
            get;
            set;
        }

        /// <summary>
        /// ID of ModuleGroup. ID identifies this ModuleGroup
        /// </summary>
        public string ID
        {
            get;
            set;
        }

        // Name of the ModuleGroup.
        public string Name
        {
            get;
            set;
        }

        // Minimum value for SlaveNr.
        public int MinSlaveNr
        {
            get;
            set;
        }

        // Maximum value for SlaveNr.
        public int MaxSlaveNr
        {
            get;
            set;
        }

        // Minimum value for IONr.
        public int MinIONr
        {
            get;
            set;
        }

        // Maximum value for IONr.
        public int MaxIONr
        {
            get;
            set;
        }

        // Create a folder for the subgroup?
        public bool CreateFolder
        {
            get;
            set;
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Both lists are readonly and created in the constructor, so callers add to them through
        /// AddModule and AddSubGroup and the lists are never null.
        /// </summary>
        private readonly List<Module> _arrModules;
        private readonly List<ModuleGroup> _arrSubGroups;

        #endregion
    }
}
