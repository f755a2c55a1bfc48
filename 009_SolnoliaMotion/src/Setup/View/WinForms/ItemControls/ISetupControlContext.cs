/*
 * Context shared by item controls: it supplies the data source and commands by ID, validates a
 * user value for a Jet ID, and takes change notices naming the sending control.
 */
using System;
using System.Windows.Forms;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls
{
    public interface ISetupControlContext : IDisposable
    {
        ISetupDataSource DataSource { get; }
        ISetupCommand GetCommand(string cmdId);
        bool ValidateUserInput<T>(Control sender, string jetId, T value);
        void NotifyValueChangedByUser(Control sender, string jetId);
    }
}
