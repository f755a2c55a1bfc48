/*
 * Wraps the Team Foundation version-control library's internal item picker dialog, reaching it by
 * reflection because the type and its constructors are not public. The constructor builds the
 * underlying form, ShowDialog runs it and copies its result, and GetSelectedItem reads the
 * internal SelectedItem property afterwards.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.TeamFoundation.VersionControl.Client;
using Microsoft.TeamFoundation.VersionControl.Common;
using Microsoft.TeamFoundation.VersionControl.Controls;
namespace ObreTo.ViewClasses
{
    class DlgChooseDollarSourceLocation
    {
        private System.Windows.Forms.Form m_dlgChooseDollar = null;
        private DialogResult m_DialogResult = DialogResult.None;
        /// <summary>
        /// Reflected handle to the dialog's non-public SelectedItem property, resolved once in the
        /// constructor.
        /// </summary>
        private PropertyInfo m_propSelectedItem = null;
        public DialogResult DialogResult
        {
            get { return m_DialogResult; }
            set { m_DialogResult = value; }
        }

        public DlgChooseDollarSourceLocation(VersionControlServer versionControlServer, string versionControlItem)
        {
            // Loads the controls assembly through a public type it contains, then looks up the
            // internal dialog type by its full name.
            Assembly vc_controls = Assembly.GetAssembly(typeof(Microsoft.TeamFoundation.VersionControl.Controls.ControlAddItemsExclude));
            Type DialogChooseItemType = vc_controls.GetType("Microsoft.TeamFoundation.VersionControl.Controls.DialogChooseItem");
            // internal ( not visible for reflection, but with BindingFlags.NonPublic accessible )
            ConstructorInfo infoConstructor;
            string folderName;
            ConstructorInfo infoConstructor2;
            // An empty string or the root path opens the picker with only the server; any other
            // path opens it at that item's parent folder, with the item itself passed as well.
            if (versionControlItem == "$/" || versionControlItem.Equals(string.Empty))
            {
                infoConstructor = DialogChooseItemType.GetConstructor(
                    BindingFlags.NonPublic | BindingFlags.Instance,
                    null,
                    new Type[] { 
                        typeof(VersionControlServer) 
                    },
                    null
                );

                // invoke constructor
                m_dlgChooseDollar = (System.Windows.Forms.Form)infoConstructor.Invoke(new object[] { 
                    versionControlServer
                });
            }
            else 
            { 
                folderName = VersionControlPath.GetFolderName(versionControlItem);
                string fileName = VersionControlPath.GetFileName(versionControlItem);

                infoConstructor2 = DialogChooseItemType.GetConstructor(
                    BindingFlags.NonPublic | BindingFlags.Instance,
                    null,
                    new Type[] { 
                        typeof(VersionControlServer), typeof(string), typeof(string)
                    },
                    null
                );
                // invoke constructor
                m_dlgChooseDollar = (System.Windows.Forms.Form)infoConstructor2.Invoke(new object[] { 
                    versionControlServer, folderName, versionControlItem
                });
            }

            m_propSelectedItem = DialogChooseItemType.GetProperty("SelectedItem", BindingFlags.NonPublic | BindingFlags.Instance);
        }

        /// <summary>
        /// Blocks until the picker closes, then mirrors its result so callers can test DialogResult
        /// on this wrapper.
        /// </summary>
        public void ShowDialog()
        {
            m_dlgChooseDollar.ShowDialog();
            DialogResult = m_dlgChooseDollar.DialogResult;
        }

        /// <summary>
        /// Meaningful only after ShowDialog; the picked value is cast to Item and its server path
        /// returned.
        /// </summary>
        public string GetSelectedItem()
        {
            Item selectedItem = (Item)m_propSelectedItem.GetValue(m_dlgChooseDollar, null);
            return selectedItem.ServerItem;
        }
    }
}
