/*
 * Base class for IO view items that show I/O variables in WinForms controls. Each subclass
 * refreshes its controls through UpdateStx from a collection of IOInfo entries. The static helpers
 * fill a name text box from the entries that match one address, and build value tooltips that show
 * a local and a mapped address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solnolia.Common.Hardware;

namespace FenvoDor.ViewClasses.IO
{
    public abstract class IOItem
    {
        /// <summary>
        /// Each subclass refreshes its own controls from the supplied IOInfo entries.
        /// </summary>
        public abstract void UpdateStx(IEnumerable<IOInfo> ioInfos);

        protected static void UpdateVarNameBox(TextBox txtBox, ToolTip tooltip, Func<IEnumerable<IOInfo>, string> tooltipBuilder, uint ioAddress, IEnumerable<IOInfo> ioInfos)
        {
            // The entries are filtered by address once and copied to a list, so Count and First do
            // not enumerate the source again.
            var filtered = ioInfos.Where(i => i.Address == ioAddress).ToList();
            if (filtered.Any())
            {
                // With several matches, only the first name is shown, followed by ",...". For
                // example, entries A and B at address 5 show "A,...", and the tooltip lists both
                // entries.
                var multipleIntroducedOrIgnored = filtered.Count > 1 ? ",..." : string.Empty;
                txtBox.Font = new System.Drawing.Font(txtBox.Font, System.Drawing.FontStyle.Regular);
                txtBox.TextAlign = HorizontalAlignment.Left;
                txtBox.Text = filtered.First().Name + multipleIntroducedOrIgnored;
                tooltip.SetToolTip(txtBox, tooltipBuilder(filtered));
            }
            else
            {
                // With no match, the raw address is shown in italics and centred, for example
                // "12", and the tooltip gives the same number. A new Font is derived from the
                // current one on each call.
                txtBox.Font = new System.Drawing.Font(txtBox.Font, System.Drawing.FontStyle.Italic);
                txtBox.TextAlign = HorizontalAlignment.Center;
                txtBox.Text = $"{ioAddress}";
                tooltip.SetToolTip(txtBox, Convert.ToString(ioAddress));
            }
        }

        protected static void SetValueFieldTooltip(ControllerType mainController, ControllerType deviceController, Control valueField, ToolTip tooltip, uint localRegister, uint mappedRegister)
        {
            var sb = new StringBuilder();
            // Equal addresses give a single line. Otherwise there are two lines: the mapped
            // register under the main controller's name, or the resource fallback name when the
            // main controller is null, then the local register under the device controller's name.
            if (mappedRegister == localRegister)
            {
                sb.AppendLine($"{localRegister}");
            }
            else
            {
                var mainControllerName = mainController == null ? Properties.Resources.Controller : mainController.DisplayName;
                sb.AppendLine($"{mainControllerName} : {mappedRegister}");
                sb.AppendLine($"{deviceController.DisplayName} : {localRegister}");
            }
            tooltip.SetToolTip(valueField, sb.ToString());
        }

        protected static void SetValueFieldTooltip(DigitalIOStatusItem statusItem, Control valueField, ToolTip tooltip, uint localIOAddress, uint mappedIOAddress)
        {
            var sb = new StringBuilder();
            if (mappedIOAddress == localIOAddress)
            {
                // This is the same layout as the register variant above, with each address
                // prefixed by "%QX".
                sb.AppendLine($"%QX {localIOAddress}");
            }
            else
            {
                var mainControllerName = statusItem.MainController == null ? Properties.Resources.Controller : statusItem.MainController.DisplayName;
                sb.AppendLine($"{mainControllerName} : %QX {mappedIOAddress}");
                sb.AppendLine($"{statusItem.DeviceController.DisplayName} : %QX {localIOAddress}");
            }
            tooltip.SetToolTip(valueField, sb.ToString());
        }

        /// <summary>
        /// Each info becomes one line with an "Input:" or "Output:" label, its name and its comment
        /// after "//". Subclasses may override this.
        /// </summary>
        protected virtual string CreateTooltipText(IEnumerable<IOInfo> infos)
        {
            var sb = new StringBuilder();
            foreach (var info in infos)
            {
                sb.AppendLine($"{(info.IsInput ? "Input:  " : "Output: ")} {info.Name} // {info.Comment}");
            }
            return sb.ToString();
        }
    }
}
