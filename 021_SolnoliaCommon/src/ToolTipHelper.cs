using System.Collections.Generic;
using System.Windows.Forms;

namespace Solnolia.Common
{
    /// <summary>Tooltip manager for lazy finding or creation of component tooltips.</summary>
    /// <remarks>Call the <see cref="SetToolTip"/> method to create a tooltip and display it on a component.</remarks>
    public class ToolTipHelper
    {
        /// <summary>
        /// Keyed by control name, so two controls with the same Name share one ToolTip.
        /// </summary>
        private readonly Dictionary<string, ToolTip> _tooltips;

        public ToolTipHelper()
        {
            _tooltips = new Dictionary<string, ToolTip>();
        }

        /// <summary>Searches the internal list of tooltips for a tooltip with name <paramref name="controlName"/> and creates it if not found.</summary>
        /// <param name="controlName">Identifying name for a control.</param>
        /// <returns>Existing control tooltip instance, or a newly created one if the tooltip was not yet created.</returns>
        public ToolTip GetControlToolTip(string controlName)
        {
            if (_tooltips.ContainsKey(controlName))
            {
                return _tooltips[controlName];
            }
            var toolTip = new ToolTip();
            _tooltips.Add(controlName, toolTip);
            return toolTip;
        }

        /// <summary>Sets (creates) or removes (if parameter <paramref name="text"/> is empty or <c>null</c>) a component tooltip.</summary>
        /// <param name="control">The control for which to set the tooltip.</param>
        /// <param name="text">Tooltip string.</param>
        public void SetToolTip(Control control, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                // remove helpstring
                if (_tooltips.ContainsKey(control.Name))
                {
                    // clear and delete tooltip
                    GetControlToolTip(control.Name).RemoveAll();
                    // Removing the entry means a later SetToolTip creates a fresh ToolTip for that
                    // name.
                    _tooltips.Remove(control.Name);
                }
            }
            else
            {
                // add or set helpstring
                var toolTip = GetControlToolTip(control.Name);
                toolTip.SetToolTip(control, text);
            }
        }
    }
}
