/*
 * A setup page that shows up to 32 data items as controls in a two-column grid and saves or loads
 * that list as XML. Items come from the item browser, from dropped text or from a file, and every
 * change goes through AddParameter, which updates the list, rebuilds the grid, rebinds the base
 * page and, for a named page, writes the list to <name>.xml in the application's config folder. A
 * named page also reloads that file whenever its bindings are updated, and its Open and Save
 * buttons use that file instead of file dialogs. The nested CustomPage classes are three such
 * named pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using resources = Solnolia.Motion.Properties.Resources;
using System.Drawing;
using System.Xml.Serialization;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using Solnolia.Common;

namespace Solnolia.Motion.Setup.View.WinForms
{
    public partial class CustomSetupPage : SetupPage
    {
        /// <summary>
        /// Model from the last UpdateBindings; btnAddItem stays disabled while it is null, and
        /// LoadConfiguration resolves ids through it.
        /// </summary>
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ISetupControlContext _dataModel;
        /// <summary>
        /// Empty for the public constructor; when set, it selects the page's own file and switches
        /// Open and Save to it.
        /// </summary>
        private readonly string _name;
        /// <summary>
        /// Items in display order, at most 32 and without repeats as judged by Contains.
        /// </summary>
        private readonly List<IJetDataItemInfo> _itemMap = new List<IJetDataItemInfo>();

        public CustomSetupPage()
        {
            InitializeComponent();
            _name = string.Empty;
        }

        /// <summary>
        /// Drops the ellipsis from the button texts, since this named variant opens and saves its
        /// fixed file without a dialog.
        /// </summary>
        protected CustomSetupPage(string name)
            : this()
        {
            _name = name;
            this.btnOpen.Text = "Open";
            this.btnSave.Text = "Save";
        }

        public override void UpdateBindings(ISetupControlContext setupDataModel)
        {
            _dataModel = setupDataModel;
            btnAddItem.Enabled = setupDataModel != null;
            base.UpdateBindings(setupDataModel);

            // Reloads the page's file on every binding update; a missing or unreadable file is
            // ignored and the current list stays.
            if (!string.IsNullOrEmpty(_name))
            {
                try
                {
                    string fileName = Path.Combine(ApplicationInfo.AppDataConfigDir.FullName, _name + ".xml");
                    LoadConfiguration(fileName);
                }
                catch { }
            }
        }

        private void btnAddItem_Click(object sender, System.EventArgs e)
        {
            JetDataItemBrowser dlg = new JetDataItemBrowser(_dataModel.DataSource);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                List<IJetDataItemInfo> list = dlg.SelectedItems;
                AddParameter(list, true);
            }
        }

        /// <summary>
        /// Replaces the list when append is false, otherwise extends it, then rebuilds every
        /// control. Items past the 32nd are dropped and repeats are skipped. Items 0 to 15 fill
        /// column 0 at x = 12 and items 16 to 31 fill column 1 at x = 12 + 374 = 386, each control
        /// placed 2 pixels below the bottom of the one above.
        /// </summary>
        protected void AddParameter(List<IJetDataItemInfo> list, bool append)
        {
            if (!append)
            {
                _itemMap.Clear();
            }
            foreach (IJetDataItemInfo item in list)
            {
                if (_itemMap.Count >= 16 * 2)
                {
                    break;
                }

                if (!_itemMap.Contains(item))
                {
                    _itemMap.Add(item);
                }
            }

            pnlItems.SuspendLayout();
            pnlItems.Controls.Clear();

            int idx = 0;
            for(int c = 0; c < 2; c++)
            {
                int y = 0;
                for (int r = 0; r < 16; r++)
                {
                    if (idx < _itemMap.Count)
                    {
                        IJetDataItemInfo dataItem = _itemMap[idx];
                        Control control = CreateControl(dataItem, true);
                        control.Location = new Point(12 + c * 374, y);
                        pnlItems.Controls.Add(control);
                        y += control.Height + 2;
                        idx++;
                    }
                }
            }

            // Runs the base binding again over the rebuilt grid, before layout resumes.
            base.UpdateBindings(_dataModel);
            pnlItems.ResumeLayout();
            pnlItems.PerformLayout();

            // Named pages save after every change, so clearing or loading also rewrites the file;
            // the folder is created when missing, and failures are shown in a message box.
            if (!string.IsNullOrEmpty(_name))
            {
                try
                {
                    string fileName = Path.Combine(ApplicationInfo.AppDataConfigDir.FullName, _name + ".xml");
                    if (!ApplicationInfo.AppDataConfigDir.Exists)
                    {
                        ApplicationInfo.AppDataConfigDir.Create();
                    }
                    SaveConfiguration(fileName);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Hands off to the virtual overload, so a subclass that overrides it decides which control
        /// stands for an item.
        /// </summary>
        private Control CreateControl(IJetDataItemInfo dataItem, bool horizontal)
        {
            return CreateControl(dataItem);
        }

        /// <summary>
        /// Default control: a JetGenericControl carrying the item's ID, which SaveConfiguration
        /// reads back.
        /// </summary>
        protected virtual Control CreateControl(IJetDataItemInfo dataItem)
        {
            JetGenericControl control = new JetGenericControl()
            {
                JetID = dataItem.ID,
            };
            return control;
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // An empty list with append false empties the grid and, on a named page, saves an
            // empty file.
            AddParameter(new List<IJetDataItemInfo>(), false);
        }

        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            // Unnamed pages let the user pick a file; named pages reload their own file. Errors
            // are shown here, unlike the silent load in UpdateBindings.
            if (string.IsNullOrEmpty(_name))
            {
                OpenFileDialog dlg = new OpenFileDialog
                {
                    Filter = "XML Files (*.xml)|*.xml",
                };
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        LoadConfiguration(dlg.FileName);
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                try
                {
                    string fileName = Path.Combine(ApplicationInfo.AppDataConfigDir.FullName, _name + ".xml");
                    LoadConfiguration(fileName);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Same split as Open: a chosen file for unnamed pages, the page's own file for named
            // ones, with the folder created first when missing.
            if (string.IsNullOrEmpty(_name))
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "XML Files (*.xml)|*.xml";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        SaveConfiguration(dlg.FileName);
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                try
                {
                    string fileName = Path.Combine(ApplicationInfo.AppDataConfigDir.FullName, _name + ".xml");
                    if (!ApplicationInfo.AppDataConfigDir.Exists)
                    {
                        ApplicationInfo.AppDataConfigDir.Create();
                    }
                    SaveConfiguration(fileName);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads DataItem elements at any depth under the CustomSetupPage root and resolves each
        /// text as an id through the data source; an id whose lookup throws is skipped, and a null
        /// _dataModel makes every lookup fail that way.
        /// </summary>
        private void LoadConfiguration(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs and external entities named in the file are not fetched.
            doc.XmlResolver = null;
            doc.Load(fileName);
            
            XmlNodeList nodes = doc.SelectNodes($"/CustomSetupPage//DataItem");
            List<IJetDataItemInfo> itemInfoList = new List<IJetDataItemInfo>();
            foreach (XmlNode node in nodes)
            {
                try
                {
                    string id = node.InnerText;
                    itemInfoList.Add(_dataModel.DataSource.GetDataItemInfo(id));
                }
                catch { }
            }

            // The list is replaced only if at least one id resolved, so an empty or foreign file
            // leaves the page as it is.
            if (itemInfoList.Count > 0)
            {
                AddParameter(itemInfoList, false);
            }
        }

        /// <summary>
        /// Writes an XML declaration, a CustomSetupPage root and one DataItem per JetGenericControl
        /// in grid order, which is list order, so LoadConfiguration restores the same sequence;
        /// controls of other types from an overridden CreateControl are not written.
        /// </summary>
        private void SaveConfiguration(string fileName)
        {
            XmlDocument doc = new XmlDocument();

            // Create and insert the standard processing instruction
            XmlDeclaration piNode = doc.CreateXmlDeclaration("1.0", null, null);
            doc.AppendChild(piNode);

            XmlElement element = doc.CreateElement($"CustomSetupPage");
            doc.AppendChild(element);

            foreach (Control control in pnlItems.Controls)
            {
                if (control is Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl)
                {
                    string id = ((Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl)control).JetID;
                    XmlElement childElement = doc.CreateElement($"DataItem");
                    childElement.InnerText = id;
                    element.AppendChild(childElement);
                }
            }

            // Indented UTF-8; the using block disposes the writer, closing the file, even if
            // writing throws.
            using (XmlTextWriter sw = new XmlTextWriter(fileName, Encoding.UTF8))
            {
                sw.Formatting = Formatting.Indented;
                doc.WriteContentTo(sw);
                sw.Flush();
            }
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            // Copy is offered only for text that FindByApiCode resolves to an item.
            e.Effect = CanHandle(e.Data) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            // Dropped text is resolved the same way and appended; text that does not resolve
            // changes nothing.
            string apiCode = (string)e.Data.GetData(DataFormats.Text);
            List<IJetDataItemInfo> list = new List<IJetDataItemInfo>();
            IJetDataItemInfo itemInfo = FindByApiCode(apiCode);
            if (itemInfo != null)
            {
                list.Add(itemInfo);
                AddParameter(list, true);
            }
        }

        private bool CanHandle(IDataObject dataObject)
        {
            return dataObject.GetDataPresent(DataFormats.Text)
                && FindByApiCode((string)dataObject.GetData(DataFormats.Text)) != null;
        }

        /// <summary>
        /// Normalizes the text: trims spaces and trailing semicolons, then replaces everything
        /// before the first dot with {0}, so " Axis1.Position; " becomes "{0}.Position". Text
        /// without a dot, or starting with one, keeps its form, and the exception from null text is
        /// caught.
        /// </summary>
        private IJetDataItemInfo FindByApiCode(string apiCode)
        {
            try
            {
                apiCode = apiCode.Trim();
                apiCode = apiCode.TrimEnd(';');
                int index = apiCode.IndexOf(".");
                if (index > 0)
                {
                    apiCode = "{0}" + apiCode.Substring(index);
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Three fixed-name pages, each with its own file, MotionSetupCustomPage1.xml to
        /// MotionSetupCustomPage3.xml.
        /// </summary>
        public class CustomPage1 : CustomSetupPage
        {
            public CustomPage1()
                : base("MotionSetupCustomPage1")
            {
            }
        }

        public class CustomPage2 : CustomSetupPage
        {
            public CustomPage2()
                : base("MotionSetupCustomPage2")
            {
            }
        }

        public class CustomPage3 : CustomSetupPage
        {
            public CustomPage3()
                : base("MotionSetupCustomPage3")
            {
            }
        }
    }
}
