/*
 * Lets a property grid edit an ID string by picking one entry from a modal browser of data item
 * infos. The browser draws on one shared catalog built once from six info tables. Cancelling or
 * picking nothing leaves the value as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using IJetDataItemInfoSource = Solnolia.Motion.Setup.Model.DataItems.IJetDataItemInfoSource;

namespace Solnolia.Motion.Setup.Controls.Design
{
    public class JetIDPropertyEditor : UITypeEditor
    {
        /// <summary>
        /// Static, so every editor instance and every edit shares one catalog.
        /// </summary>
        private static readonly DataItemInfoSource dataItemInfoSource = new DataItemInfoSource();

        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context,
                                          IServiceProvider provider, object value)
        {
            // A value that is not a string is passed to the browser as null.
            var browser = new JetDataItemBrowser(dataItemInfoSource, value as string)
                          {
                              MultiSelect = false
                          };

            // The selection count is checked because OK alone does not guarantee that an item was
            // picked.
            if (browser.ShowDialog() == System.Windows.Forms.DialogResult.OK && browser.SelectedItems.Count > 0)
            {
                value = browser.SelectedItems[0].ID;
            }
            // On cancel or an empty selection, the incoming value goes back unchanged.
            return value;
        }

        private class DataItemInfoSource : IJetDataItemInfoSource
        {
            private static readonly IEnumerable<IJetDataItemInfo> ItemInfoList;

            /// <summary>
            /// Runs once, on first use of the type, so the combined list is built a single time.
            /// The tables are appended in this fixed order.
            /// </summary>
            static DataItemInfoSource()
            {
                var itemInfos = new List<IJetDataItemInfo>();
                itemInfos.AddRange(JM2xxRegisterInfo.Items);
                itemInfos.AddRange(DevicePropertyInfo.Items);
                itemInfos.AddRange(MCDataItemInfo.Items);
                itemInfos.AddRange(CANopenObjectInfo.Items);
                itemInfos.AddRange(ConfigDataItemInfo.Items);
                itemInfos.AddRange(AxisSpecialDataItemInfo.Items);
                // Wrapped read-only so callers of GetDataItemInfos cannot change the shared list.
                ItemInfoList = itemInfos.AsReadOnly();
            }

            public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
            {
                return ItemInfoList;
            }

            public IJetDataItemInfo GetDataItemInfo(string jetID)
            {
                // The whole list is scanned with Equals on ID, so an ID that appears in two of the
                // tables yields two matches.
                var items = ItemInfoList.Where(i => i.ID.Equals(jetID)).ToList();

                // Exactly one match is required; both zero and duplicate matches throw
                // ArgumentException instead of returning null.
                switch (items.Count())
                {
                    case 0:
                        throw new ArgumentException($"No item info found for '{jetID}'.");
                    case 1:
                        return items.ElementAt(0);
                    default:
                        throw new ArgumentException($"More than one item info found for '{jetID}'.");
                }
            }
        }
    }
}
