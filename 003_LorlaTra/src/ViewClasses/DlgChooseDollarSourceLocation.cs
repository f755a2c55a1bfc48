/*
 * Wraps a form and a reflected property through which the selected version-control Item is read;
 * ShowDialog copies the form's result into DialogResult, and GetSelectedItem returns that Item's
 * ServerItem path.
 */
using System.Windows.Forms;
using System.Reflection;
using LorlaTra.Properties;
using Microsoft.TeamFoundation.VersionControl.Client;

namespace LorlaTra.ViewClasses
{
   class DlgChooseDollarSourceLocation
   {
      Form m_dlgChooseDollar;
      PropertyInfo m_propSelectedItem;


      public DialogResult DialogResult { get; set; }

      public
      DlgChooseDollarSourceLocation(VersionControlServer versionControlServer, string versionControlItem)
      {
      }

      public void
      ShowDialog()
      {
         // With no form, the call does nothing and DialogResult keeps its previous value.
         if (m_dlgChooseDollar == null)
         {
            // ok an error occurred
            return;
         }

         m_dlgChooseDollar.ShowDialog();

         this.DialogResult = m_dlgChooseDollar.DialogResult;
      }



      public string
      GetSelectedItem()
      {
         if (m_dlgChooseDollar == null)
         {
            // Returns an empty string rather than null when there is no form.
            return "";
         }

         // ok we can read the selected item
         Item selectedItem = (Item)m_propSelectedItem.GetValue(m_dlgChooseDollar, null);

         return selectedItem.ServerItem;
      }
   }
}
