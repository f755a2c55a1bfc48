/*
 * Holds one chosen motion register as strings plus its access parameters, fixed at construction
 * because every setter is private. The shorter constructors fill the remaining fields with empty
 * strings and an empty access list. UpdateVariable looks up the saved module, group and register
 * again in a hardware configuration. It then rebuilds the variable with the same fields
 * MotionWizard.GetOsciData produces, or with only the parts it could resolve.
 */
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Osci
{
    /// <summary>
    /// Holds the data for a single motion osci variable.
    /// </summary>
    public class OsciVariable
    {
        /// <summary>
        /// Empty variable: all names and IDs are empty, as used when nothing is selected.
        /// </summary>
        public OsciVariable()
            : this(string.Empty, string.Empty, string.Empty, string.Empty) {
        }

        /// <summary>
        /// Keeps only the identifying names and IDs; display name, register number, type and
        /// tooltip stay empty.
        /// </summary>
        public OsciVariable(string objectName, string objectType, string osciGroup, string osciItemID)
            : this(objectName, objectType, osciGroup, osciItemID, string.Empty, string.Empty, string.Empty, string.Empty,
            new List<KeyValuePair<string, string>>()) {
        }

        public OsciVariable(string objectName, string objectType, string osciGroup, string osciItemID,
            string visibleString, string regNo, string regType, string tooltip, IEnumerable<KeyValuePair<string, string>> accessParameter) {
            ObjName = objectName;
            ObjType = objectType;
            GroupID = osciGroup;
            ItemID = osciItemID;
            VisibleString = visibleString;
            RegisterNo = regNo;
            RegisterType = regType;
            ToolTip = tooltip;
            AccessParameter = accessParameter;
        }

        /// <summary>
        /// Name of the object to which the variable belongs
        /// (= component name of the motion module).
        /// </summary>
        public string ObjName
        {
            get;
            private set;
        }

        /// <summary>
        /// Type of the object to which the variable belongs
        /// (= type of the module).
        /// </summary>
        public string ObjType
        {
            get;
            private set;
        }

        /// <summary>
        /// ID of the motion register group.
        /// </summary>
        public string GroupID
        {
            get;
            private set;
        }

        /// <summary>
        /// ID of the motion register.
        /// </summary>
        public string ItemID
        {
            get;
            private set;
        }

        /// <summary>
        /// Visible name of the OSCI element.
        /// </summary>
        public string VisibleString
        {
            // Set to "Module.Group.Register" by GetOsciData and UpdateVariable.
            get;
            private set;
        }

        /// <summary>
        /// No of the motion register.
        /// </summary>
        public string RegisterNo
        {
            // Empty when the source register carries uint.MaxValue, otherwise its decimal number.
            get;
            private set;
        }

        /// <summary>
        /// Register type.
        /// </summary>
        public string RegisterType
        {
            get;
            private set;
        }

        /// <summary>
        /// Tooltip string.
        /// </summary>
        public string ToolTip
        {
            // Enum text with its line breaks turned into ", " when built by GetOsciData or
            // UpdateVariable.
            get;
            private set;
        }

        /// <summary>
        /// Collection of access parameter.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> AccessParameter
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns an updated OsciVariable.
        /// </summary>
        public static OsciVariable UpdateVariable(IHardwareConfiguration hwConfig, OsciVariable osciVariable) {
            // A null variable is looked up with empty names and IDs.
            var objName = osciVariable == null ? string.Empty : osciVariable.ObjName;
            var groupID = osciVariable == null ? string.Empty : osciVariable.GroupID;
            var itemID = osciVariable == null ? string.Empty : osciVariable.ItemID;

            // Toggles the "MC_" prefix so a group saved with or without it still matches, e.g.
            // "MC_Axis" gives "Axis" and "Axis" gives "MC_Axis".
            var altGroupID = groupID.StartsWith("MC_") ? groupID.Substring(3) : "MC_" + groupID;

            // SingleOrDefault throws if more than one module, group or register matches, so names
            // and IDs must be unique at each level.
            var module = OsciMotionData.GetModules(hwConfig).SingleOrDefault(m => m.Name.Equals(objName));
            var regGroup = module == null ? null : module.Groups.SingleOrDefault(g => g.ID.Equals(groupID) || g.ID.Equals(altGroupID));
            var register = regGroup == null ? null : regGroup.Registers.SingleOrDefault(i => i.ID.Equals(itemID));
            OsciVariable variable;
            // Partial matches keep what was resolved, e.g. a known module whose group is gone
            // keeps its name and type but gets empty group and register IDs.
            if (module == null || regGroup == null || register == null) {
                var moduleName = module == null ? string.Empty : module.Name;
                var moduleType = module == null ? string.Empty : module.Type;
                // The resolved group's ID is stored, so a saved ID that differs only by the "MC_"
                // prefix is replaced by the current one.
                var regGroupID = regGroup == null ? string.Empty : regGroup.ID;
                var regItemID = register == null ? string.Empty : register.ID;
                variable = new OsciVariable(moduleName, moduleType, regGroupID, regItemID);
            } else {
                // Same derivation as MotionWizard.GetOsciData: dotted name, empty number for
                // uint.MaxValue, upper-cased type and a single-line tooltip.
                uint registerNo = register.RegisterNo;
                string name = string.Format("{0}.{1}.{2}", module.Name, regGroup.Name, register.Name);
                string registerNoString = registerNo == uint.MaxValue ? string.Empty : registerNo.ToString();
                string registerType = register.ItemInfo.Type.ToUpper();
                string enumTooltip = register.EnumTooltipInfo;
                if (!string.IsNullOrEmpty(enumTooltip)) {
                    enumTooltip = enumTooltip.Trim().Replace("\r", string.Empty).Replace("\n", ", ");
                }
                variable = new OsciVariable(module.Name, module.Type,
                    regGroup.ID, register.ID, name, registerNoString, registerType, enumTooltip, register.AccessParameter);
            }
            return variable;
        }
    }
}
