/*
 * Keeps a cached copy of the ChangeContentWithDlg editor setting from the registry and rereads it
 * only on every hundredth call.
 */
using System.Windows;
using System.Windows.Controls;
using Solnolia.Common;
using Solnolia.Controls;
using Solnolia.JetLiveView.ViewModel;

namespace Solnolia.JetLiveView.View
{
    public class ValueColumnTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Avoid registry access when it is not neccassary.
        /// </summary>
        /// <returns></returns>
        private bool ChangeContentWithDialog()
        {
            // The counter starts at 0, so call 1 reads the registry, calls 2 to 100 reuse the
            // cached value, and call 101 (counter 100) reads again.
            if (_changeContentWithDlgDivider % 100 == 0) _currentChangeContentWithDlg = RegistryHelper.GetTypedValue<bool>("Editor", "ChangeContentWithDlg", true);
            _changeContentWithDlgDivider++;
            return _currentChangeContentWithDlg;
        }

        private bool _currentChangeContentWithDlg = true;
        private int _changeContentWithDlgDivider = 0;


    }
}
