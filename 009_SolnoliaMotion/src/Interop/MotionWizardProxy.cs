using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Interop.Motion;
using Solnolia.Motion.Osci;
using Solnolia.Motion.Programming.WizardXXL;
using Solnolia.Motion.Programming.WizardXXL.ViewClasses;


namespace Solnolia.Motion.Interop
{
    /// <summary>
    /// The motion-command wizard and the oscilloscope value wizard for the IDE. Both dialogs are
    /// modal: the calls return when the dialog is closed, with the new XML in newWizardXML.
    /// </summary>
    [ComVisible(true)]
    [Guid("7105A4DF-2C19-4119-94B6-2B6CA43EE13A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MotionWizardProxy : IMotionWizard
    {
        public bool MotionCommandWizardAvailable
        {
            get { return true; }
        }

        public bool OpenMotionCommandWizard(IntPtr jetSymApp, IntPtr hwmClient, IntPtr hwndParent,
            string projectName, string configName, string motionPath,
            string xmlFileName, string title, string motionCommand,
            string tooltip, string lastSelectedAxis, string wizardXML,
            bool findReplace, ref string newWizardXML)
        {
            bool isSuccess = false;
            try
            {
                // A new wizard is made per call because each MotionWizardXXL can start its worker
                // thread only once.
                MotionWizardXXL wizard = new MotionWizardXXL();
                // The wizard's configuration and message files are installed in the application folder.
                wizard.SetAppDir(ApplicationInfo.ApplicationDir.FullName);
                isSuccess = wizard.DoMotionWizardX(jetSymApp, hwmClient, hwndParent, projectName, configName, motionPath,
                                                xmlFileName, title, motionCommand, tooltip, lastSelectedAxis, wizardXML,
                                                findReplace, ref newWizardXML);
            }
            catch
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        public bool MotionOsciWizardAvailable
        {
            get { return true; }
        }

        /// <summary>
        /// Shows the value wizard (module, value group, value) for the configuration; wizardXML and
        /// newWizardXML hold the selected variable (see OsciVariableXml). False when cancelled.
        /// </summary>
        public bool OpenMotionOsciWizard(IntPtr jetSymApp, IntPtr hwmClient, IntPtr hwndParent,
            string projectName, string configName, string wizardXML, string fixModule, long context,
            ref string newWizardXML)
        {
            try
            {
                var hardwareConfig = MotionAdapterUtilities.GetHardwareConfiguration(hwmClient, projectName, "", configName);
                if (hardwareConfig == null)
                {
                    return false;
                }

                var wizard = new Osci.Forms.MotionWizard();
                wizard.SetHardwareConfiguration(hardwareConfig);
                wizard.SetOsciData(OsciVariableXml.FromXml(wizardXML));
                IWin32Window owner = hwndParent.Equals(IntPtr.Zero) ? null : new WindowWrapper(hwndParent);
                if (wizard.ShowDialog(owner) == DialogResult.OK)
                {
                    newWizardXML = OsciVariableXml.ToXml(wizard.GetOsciData());
                    return true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// The oscilloscope value (OsciVariableXml, as the value wizard hands it back) of a module's address: the
        /// axis or axis group moduleUserName of the value wizard's modules (OsciMotionData); addressType as the IDE's
        /// address types (the device value wizard's AccessType): 1 a register number (registerIndex), 2 a drive
        /// parameter (property registerIndex * 100 + subIndex, the "Drive" access of the value wizard). The first
        /// value group holding it gives the value; a register no group holds is handed back as a plain register of
        /// the module (FLOAT). False for an unknown module, register 0 or another address type.
        /// </summary>
        public bool DetermineScopeValue(IntPtr jetSymApp, IntPtr hwmClient, string projectName, string configName,
            string moduleUserName, string registerIndex, string subIndex, long addressType, ref string persistenceXML)
        {
            persistenceXML = string.Empty;
            try
            {
                var hardwareConfig = MotionAdapterUtilities.GetHardwareConfiguration(hwmClient, projectName, "", configName);
                var module = hardwareConfig == null ? null : OsciMotionData.GetModules(hardwareConfig).FirstOrDefault(m => m.Name == moduleUserName);
                uint regIdx, subIdx;
                uint.TryParse(registerIndex, out regIdx);
                uint.TryParse(subIndex, out subIdx);
                if (module == null || regIdx == 0)
                {
                    return false;
                }

                Func<OsciMotionData.MotionRegister, bool> match;
                switch (addressType)
                {
                    case 1:
                        match = r => r.RegisterNo == regIdx;
                        break;
                    case 2:
                        var paramID = (regIdx * 100 + subIdx).ToString();
                        match = r => r.AccessParameter.Contains(new KeyValuePair<string, string>("paramID", paramID));
                        break;
                    default:
                        return false;
                }

                foreach (var group in module.Groups ?? Enumerable.Empty<OsciMotionData.MotionRegisterGroup>())
                {
                    var register = group.Registers.FirstOrDefault(match);
                    if (register != null)
                    {
                        persistenceXML = OsciVariableXml.ToXml(OsciVariable.UpdateVariable(hardwareConfig,
                            new OsciVariable(module.Name, module.Type, group.ID, register.ID)));
                        return true;
                    }
                }

                if (addressType != 1)
                {
                    return false;
                }
                var access = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("type", "Register"), new KeyValuePair<string, string>("registerNo", registerIndex)
                };
                // As the device value wizard's DetermineValue: the register and sub-index stand in the group and value places.
                persistenceXML = OsciVariableXml.ToXml(new OsciVariable(module.Name, module.Type, registerIndex, subIndex,
                    string.Format("{{{0} Reg:{1} (Reg.)}}", module.Name, registerIndex), string.Empty, "FLOAT", string.Empty, access));
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// Resolves a stored oscilloscope variable against the current hardware configuration
        /// (OsciVariable.UpdateVariable); fails when the variable no longer names a value.
        /// </summary>
        public bool UpdateMotionVariable(IntPtr hwmClient, string projectName, string configName, string wizardXML,
            bool deviceInternal, bool bControllerRegister, ref string newWizardXML, ref string errorMsg)
        {
            try
            {
                var hardwareConfig = MotionAdapterUtilities.GetHardwareConfiguration(hwmClient, projectName, "", configName);
                if (hardwareConfig == null)
                {
                    errorMsg = string.Format("Hardware configuration {1} for project {0} not found.", projectName, configName);
                    return false;
                }
                var variable = OsciVariable.UpdateVariable(hardwareConfig, OsciVariableXml.FromXml(wizardXML));
                newWizardXML = OsciVariableXml.ToXml(variable);
                if (string.IsNullOrEmpty(variable.ItemID))
                {
                    errorMsg = "Value not found: " + wizardXML;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
                return false;
            }
        }
    }

    /// <summary>
    /// The oscilloscope variable as the IDE stores it: one element with the variable's fields as
    /// attributes and its access parameters as children.
    /// </summary>
    internal static class OsciVariableXml
    {
        internal static string ToXml(OsciVariable variable)
        {
            return new XElement("OsciVariable",
                new XAttribute("ObjName", variable.ObjName), new XAttribute("ObjType", variable.ObjType),
                new XAttribute("GroupID", variable.GroupID), new XAttribute("ItemID", variable.ItemID),
                new XAttribute("VisibleString", variable.VisibleString ?? ""), new XAttribute("RegisterNo", variable.RegisterNo ?? ""),
                new XAttribute("RegisterType", variable.RegisterType ?? ""), new XAttribute("ToolTip", variable.ToolTip ?? ""),
                (variable.AccessParameter ?? Enumerable.Empty<System.Collections.Generic.KeyValuePair<string, string>>())
                    .Select(p => new XElement("Access", new XAttribute("Name", p.Key), new XAttribute("Value", p.Value ?? ""))))
                .ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Null for an empty text.
        /// </summary>
        internal static OsciVariable FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }
            var element = XElement.Parse(xml);
            Func<string, string> attribute = name => (string)element.Attribute(name) ?? string.Empty;
            return new OsciVariable(attribute("ObjName"), attribute("ObjType"), attribute("GroupID"), attribute("ItemID"), attribute("VisibleString"), attribute("RegisterNo"),
                attribute("RegisterType"), attribute("ToolTip"),
                element.Elements("Access").Select(x => new System.Collections.Generic.KeyValuePair<string, string>((string)x.Attribute("Name"), (string)x.Attribute("Value"))).ToList());
        }
    }
}
