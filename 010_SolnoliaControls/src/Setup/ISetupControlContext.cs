using System;
using System.Windows.Forms;
using Solnolia.Common.Setup;

namespace Solnolia.Controls.Setup
{
    /// <summary>
    /// Context of the item controls of a setup page: the data source they bind to, the commands,
    /// input validation and change notification. Its owner disposes it.
    /// </summary>
    public interface ISetupControlContext : IDisposable
    {
        ISetupDataSource DataSource { get; }

        ISetupCommand GetCommand(string cmdId);

        bool ValidateUserInput<T>(Control sender, string jetId, T value);

        void NotifyValueChangedByUser(Control sender, string jetId);
    }
}
