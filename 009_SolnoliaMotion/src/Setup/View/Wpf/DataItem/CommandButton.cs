/*
 * Button whose UpdateItems forwards the update-item collection of its bound command if that
 * command is an McxCommandBase, and returns null otherwise.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.ViewModel;

namespace Solnolia.Motion.Setup.View.Wpf.DataItem
{
    class CommandButton : Button
    {
        public CommandButton()
        {
        }

        public ICollection<IJetDataItemBase> UpdateItems
        {
            get
            {
                return (Command as McxCommandBase)?.UpdateItems;
            }
        }
    }
}
