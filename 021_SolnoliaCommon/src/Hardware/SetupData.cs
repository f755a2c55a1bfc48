/*
 * Parses a module setup XML into a tree of groups and registers and resolves display texts from
 * two resource tables keyed by module ID and register number. SetupData reads the root and sets
 * the static ModuleID first, then builds SetupGroup objects recursively. Each group builds its
 * child groups, then its registers, then its name, and sums element counts from the bottom up.
 * Registers that are editable in setup and not published variables go into one sorted set shared
 * across the whole tree, which the lookup methods search. Because ModuleID is static, constructing
 * another SetupData changes the keys used by every later resource lookup.
 */
using Solnolia.Common.DataTypes.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml;

namespace Solnolia.Common.Hardware
{
    public class SetupData
    {
        /// <summary>
        /// The second table is consulted only when the first yields null or an empty string.
        /// </summary>
        public static ResourceManager JMLResourceManager = new ResourceManager("Solnolia.Common.Resources.solnolia_module_list", typeof(Resources.solnolia_module_list).Assembly);
        public static ResourceManager JMLResourceManager2 = new ResourceManager("Solnolia.Common.Resources.solnolia_module_list2", typeof(Resources.solnolia_module_list2).Assembly);

        /// <summary>
        /// Ordered by RegNo through Register.CompareTo, so a later register with an already present
        /// number is not added.
        /// </summary>
        private readonly SortedSet<Register> _setModConfigDARegisterSet;

        public SetupData(string strXMLFile)
        {
            var xmlData = XmlUtilities.LoadXmlWithoutComments(strXMLFile);
            var rootNode = xmlData.DocumentElement;

            _setModConfigDARegisterSet = new SortedSet<Register>();

            // Must be assigned before Groups is built, because group, register and value names are
            // resolved during construction using ModuleID.
            ModuleID = XmlUtilities.GetValue<string>(rootNode, "Module", null);
            LanguageID = XmlUtilities.GetValue<string>(rootNode, "LanguageID", null);
            Groups = XmlUtilities.GetValues<SetupGroup>(rootNode, "Group", n => new SetupGroup(null, n, _setModConfigDARegisterSet)).ToList();

            // Each group count already includes its nested groups, so these flags reflect the
            // whole tree.
            HasSetupElements = Groups.Any(g => g.SetupElements > 0);
            HasDiagnosticElements = Groups.Any(g => g.DiagnosticElements > 0);
            HasPubVarBusNodeElements = Groups.Any(g => g.PubVarBusNodeElements > 0);
            HasPubVarControllerElements = Groups.Any(g => g.PubVarControllerElements > 0);
        }

        /// <summary>
        /// Adds one (number, default) pair per register with a non-empty Default, parent registers
        /// before children; "250" gives 250, an "IP#" prefix parses the rest as an address with a
        /// byte-order flag set on big-endian hosts, and any other text adds 0 because TryParse
        /// leaves its output at 0.
        /// </summary>
        public void GetDefaults(SetupGroup rootGroup, Collection<KeyValuePair<uint, int>> kvColl)
        {
            foreach (var register in rootGroup.Registers)
            {
                if ((register.Default != null) && (register.Default.Length != 0))
                {
                    int nDef;
                    if (!int.TryParse(register.Default, out nDef) && register.Default.StartsWith("IP#", StringComparison.OrdinalIgnoreCase))
                    {
                        bool bValidIp;
                        nDef = (int)IPHelper.ParseIPAddress(register.Default.Substring(3), !BitConverter.IsLittleEndian, out bValidIp);
                    }

                    // Convert.ToUInt32 throws on a negative or non-numeric number string.
                    var kvp = new KeyValuePair<uint, int>(Convert.ToUInt32(register.Number), nDef);
                    kvColl.Add(kvp);
                }
            }

            // Recursion enters every child group, so registers of leaf child groups are added as
            // well.
            foreach (var childGroup in rootGroup.Groups)
            {
                GetDefaults(childGroup, kvColl);
            }
        }

        /// <summary>
        /// A linear scan over the shared set, so only setup-editable, non-published registers
        /// answer true.
        /// </summary>
        public bool IsModConfigDACompatibleRegister(int nRegister)
        {
            return _setModConfigDARegisterSet.Any(r => r.RegNo == nRegister);
        }

        /// <summary>
        /// Static and publicly settable, so it is shared by all instances and by the resource key
        /// builders.
        /// </summary>
        public static string ModuleID
        {
            get;
            set;
        }

        public string LanguageID
        {
            get;
        }

        public List<SetupGroup> Groups
        {
            get;
        }

        public bool HasSetupElements
        {
            get;
        }

        public bool HasDiagnosticElements
        {
            get;
        }

        public bool HasPubVarBusNodeElements
        {
            get;
        }

        public bool HasPubVarControllerElements
        {
            get;
        }

        /// <summary>
        /// Returns null for registers that exist in the tree but were not collected into the shared
        /// set.
        /// </summary>
        public Register FindRegister(int nRegister)
        {
            return _setModConfigDARegisterSet.FirstOrDefault(r => r.RegNo == nRegister);
        }

        /// <summary>
        /// Returns null when neither table has the key, since ResourceManager.GetString does so for
        /// missing keys.
        /// </summary>
        public static string GetResString(string strKey)
        {
            string strRet = JMLResourceManager.GetString(strKey);
            if (string.IsNullOrEmpty(strRet))
            {
                strRet = JMLResourceManager2.GetString(strKey);
            }

            return strRet;
        }
    }

    public class SetupGroup
    {
        /// <summary>
        /// Child groups are built before this group's own registers, with this as their parent, so
        /// their registers enter the shared set first.
        /// </summary>
        public SetupGroup(SetupGroup parentGroup, XmlNode groupNode, SortedSet<Register> setModConfigDARegisterSet)
        {
            Parent = parentGroup;

            Groups = XmlUtilities.GetValues<SetupGroup>(groupNode, "Group", n => new SetupGroup(this, n, setModConfigDARegisterSet)).ToList();
            Registers = XmlUtilities.GetValues<Register>(groupNode, "Register", n => new Register(n)).ToList();

            // Needs Registers and Groups to be assigned already, since the name key uses the first
            // register number.
            Name = GetGroupNameFromResource();

            // Each count starts with this group's registers and then adds the child totals, so a
            // group with 2 setup registers and one child reporting 3 gets 5.
            int elems = Registers.Count(r => r.Setup);
            int diags = Registers.Count(r => r.Diagnostics);
            int buses = Registers.Count(r => !string.IsNullOrEmpty(r.PubVarBusNode));
            int ctrls = Registers.Count(r => !string.IsNullOrEmpty(r.PubVarController));

            foreach (Register r in Registers)
            {
                if ((r.Setup == true) && (!r.ReadOnly))
                {
                    if ((string.IsNullOrEmpty(r.PubVarBusNode)) && (string.IsNullOrEmpty(r.PubVarController)))
                    {
                        setModConfigDARegisterSet.Add(r);
                    }
                }
            }

            foreach (var grp in Groups)
            {
                elems += grp.SetupElements;
                diags += grp.DiagnosticElements;
                buses += grp.PubVarBusNodeElements;
                ctrls += grp.PubVarControllerElements;
            }

            SetupElements = elems;
            DiagnosticElements = diags;
            PubVarBusNodeElements = buses;
            PubVarControllerElements = ctrls;
        }

        /// <summary>
        /// Builds "ModuleID___RegNo___MainGroup" or "...___SubGroup", for example
        /// "M___1000___MainGroup" for a top-level group whose first register is 1000. Without
        /// registers it borrows the first child's first register, and otherwise returns empty even
        /// if later children have registers.
        /// </summary>
        private string GetGroupNameFromResource()
        {
            if (Registers.Count > 0)
            {
                StringBuilder sb = new StringBuilder(SetupData.ModuleID + "___" + Registers[0].RegNo.ToString() + "___");
                sb.Append(((Parent == null) ? "MainGroup" : "SubGroup"));

                return SetupData.GetResString(sb.ToString());
            }
            else if ((Groups.Count > 0) && (Groups[0].Registers.Count > 0))
            {
                StringBuilder sb = new StringBuilder(SetupData.ModuleID + "___" + Groups[0].Registers[0].RegNo.ToString() + "___");
                sb.Append(((Parent == null) ? "MainGroup" : "SubGroup"));

                return SetupData.GetResString(sb.ToString());
            }

            return string.Empty;
        }

        public SetupGroup Parent
        {
            get;
        }

        public string Name
        {
            get;
        }

        public List<SetupGroup> Groups
        {
            get;
        }

        public List<Register> Registers
        {
            get;
        }

        public int SetupElements
        {
            get;
        }

        public int DiagnosticElements
        {
            get;
        }

        public int PubVarBusNodeElements
        {
            get;
        }

        public int PubVarControllerElements
        {
            get;
        }
    }

    public class Register : IComparable<Register>
    {
        /// <summary>
        /// Number is trimmed before RegNo and the resource keys use it; a null Number gives RegNo 0
        /// through Convert.ToInt32, and more than one Values child makes SingleOrDefault throw.
        /// </summary>
        internal Register(XmlNode registerNode)
        {
            Number = XmlUtilities.GetValue<string>(registerNode, "Number", null);
            if (Number != null)
            {
                Number = Number.Trim();
            }

            Type = XmlUtilities.GetValue<string>(registerNode, "Type", null);
            Display = XmlUtilities.GetValue<string>(registerNode, "Display", null);
            Default = XmlUtilities.GetValue<string>(registerNode, "Default", null);
            ReadOnly = XmlUtilities.GetValue<bool>(registerNode, "ReadOnly", false);

            IndirectIndex = XmlUtilities.GetValue<bool>(registerNode, "IndirectIndex", false);
            IndirectRegister = XmlUtilities.GetValue<bool>(registerNode, "IndirectRegister", false);

            Unit = XmlUtilities.GetValue<string>(registerNode, "Unit", null);
            FromOS = XmlUtilities.GetValue<string>(registerNode, "FromOS", null);
            ToOS = XmlUtilities.GetValue<string>(registerNode, "ToOS", null);
            PubVarBusNode = XmlUtilities.GetValue<string>(registerNode, "PubVarBusNode", null);
            PubVarController = XmlUtilities.GetValue<string>(registerNode, "PubVarController", null);

            Diagnostics = XmlUtilities.GetValue<bool>(registerNode, "Diagnostics", false);
            Setup = XmlUtilities.GetValue<bool>(registerNode, "Setup", false);

            Values = XmlUtilities.GetValues<RegisterValues>(registerNode, "Values", n => new RegisterValues(n)).SingleOrDefault();

            RegNo = Convert.ToInt32(Number);
            Name = GetRegisterNameFromResource();
            Comment = GetRegisterCommentFromResource();

            GetValuesFromResource();
        }

        /// <summary>
        /// Keys differ only in underscore runs: a bit pair uses seven around each bit, a single bit
        /// uses four and an enum uses five, so enum content "2" of register "1000" in module "M"
        /// reads "M___1000_____2___Name"; other value types get no texts.
        /// </summary>
        private void GetValuesFromResource()
        {
            if (Values == null)
            {
                return;
            }

            if (Values.Type == "bitcoded")
            {
                foreach (Value val in Values.Values)
                {
                    if (val.HasFirstSecondBit)
                    {
                        string strResKeyVal = SetupData.ModuleID + "___" + Number + "_______" + val.FirstBit.ToString() + "_______" + val.SecondBit.ToString() + "___Name";
                        val.Text = SetupData.GetResString(strResKeyVal);
                    }
                    else
                    {
                        string strResKeyVal = SetupData.ModuleID + "___" + Number + "____" + val.Content + "___Name";
                        val.Text = SetupData.GetResString(strResKeyVal);
                    }
                }
            }
            else if (Values.Type == "enum")
            {
                foreach (Value val in Values.Values)
                {
                    String strResKeyVal = SetupData.ModuleID + "___" + Number + "_____" + val.Content + "___Name";
                    val.Text = SetupData.GetResString(strResKeyVal);
                }
            }
        }

        private string GetRegisterCommentFromResource()
        {
            return SetupData.GetResString(SetupData.ModuleID + "___" + Number + "___Description");
        }

        private string GetRegisterNameFromResource()
        {
            return SetupData.GetResString(SetupData.ModuleID + "___" + Number + "___Name");
        }

        public string Name
        {
            get;
        }

        public string Number
        {
            get;
        }

        public int RegNo
        {
            get;
        }

        public string Type
        {
            get;
        }

        public string Display
        {
            get;
        }

        public string Default
        {
            get;
        }

        public string Comment
        {
            get;
        }

        public bool ReadOnly
        {
            get;
        }

        public bool IndirectIndex
        {
            get;
        }

        public bool IndirectRegister
        {
            get;
        }

        public string Unit
        {
            get;
        }

        public string FromOS
        {
            get;
        }

        public string ToOS
        {
            get;
        }

        public string PubVarBusNode
        {
            get;
        }

        public string PubVarController
        {
            get;
        }

        public bool Diagnostics
        {
            get;
        }

        public bool Setup
        {
            get;
        }

        public RegisterValues Values
        {
            get;
        }

        /// <summary>
        /// Defines the ordering and duplicate test of the shared register set.
        /// </summary>
        public int CompareTo(Register other)
        {
            return RegNo.CompareTo(other.RegNo);
        }
    }

    public class RegisterValues
    {
        public RegisterValues(XmlNode valuesNode)
        {
            Type = XmlUtilities.GetValue<string>(valuesNode, "@Type", null);
            NullValue = XmlUtilities.GetValue<string>(valuesNode, "@NullValue", null);

            Values = XmlUtilities.GetValues<Value>(valuesNode, "Value", n => new Value(n)).ToList();
        }

        /// <summary>
        /// Content is compared exactly against the trimmed stored content; returns null when
        /// nothing matches.
        /// </summary>
        public string GetTextFromContent(string strContent)
        {
            return Values.Where(value => value.Content == strContent).Select(value => value.Text).FirstOrDefault();
        }

        /// <summary>
        /// Returns one line per matching value, joined by "\n", or an empty string when none match.
        /// </summary>
        public string GetBitcodedTextFromContent(int nBitMask)
        {
            StringBuilder sbRes = new StringBuilder(256);

            foreach (Value val in Values)
            {
                if (val.HasFirstSecondBit)
                {
                    // For bits "2-3" with content "3" and mask 12: the pair mask is 4+8=12, 12&12
                    // shifted right by 2 gives 3, which matches and appends "Bit 2-3 = 3: text".
                    int nBit1 = (1 << Convert.ToInt32(val.FirstBit));
                    int nBit2 = (1 << Convert.ToInt32(val.SecondBit));
                    int nMaskVal = nBit1 + nBit2;

                    if (((nBitMask & nMaskVal) >> val.FirstBit) == Convert.ToInt32(val.Content))
                    {
                        if (sbRes.Length > 0)
                        {
                            sbRes.Append("\n");
                        }

                        sbRes.Append("Bit " + val.FirstBit.ToString() + "-" + val.SecondBit.ToString() + " = " + val.Content + ": " + val.Text);
                    }
                }
                else
                {
                    // Here Content is a bit index, so content "4" matches whenever bit value 16 is
                    // set.
                    int nBit = (1 << Convert.ToInt32(val.Content));
                    if ((nBitMask & nBit) != 0)
                    {
                        if (sbRes.Length > 0)
                        {
                            sbRes.Append("\n");
                        }

                        sbRes.Append("Bit " + val.Content + ": " + val.Text);
                    }
                }
            }

            return sbRes.ToString();
        }

        public string Type
        {
            get;
        }

        public string NullValue
        {
            get;
        }

        public List<Value> Values
        {
            get;
        }
    }

    public class Value
    {
        /// <summary>
        /// Bits "4-5" gives FirstBit 4 and SecondBit 5; an empty or single value leaves both at 0
        /// with no pair, and non-numeric parts make Convert.ToByte throw.
        /// </summary>
        internal Value(XmlNode xmlValue)
        {
            Content = XmlUtilities.GetValue<string>(xmlValue, "Content", null);
            Content = Content.Trim();

            Bits = XmlUtilities.GetValue<string>(xmlValue, "Bits", string.Empty);
            string[] bits = Bits.Split('-');
            if (bits.Length == 2)
            {
                FirstBit = Convert.ToByte(bits[0]);
                SecondBit = Convert.ToByte(bits[1]);
                HasFirstSecondBit = true;
            }
        }

        public string Content
        {
            get;
        }

        /// <summary>
        /// Settable because Register.GetValuesFromResource fills it from the resources after the
        /// value is constructed.
        /// </summary>
        public string Text
        {
            get; set;
        }

        public string Bits
        {
            get;
        }

        public byte FirstBit
        {
            get;
        }

        public byte SecondBit
        {
            get;
        }

        public bool HasFirstSecondBit
        {
            get;
        }
    }
}
