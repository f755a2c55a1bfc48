/*
 * Default setup context that only carries a data source. It accepts every input, ignores
 * value-change notifications and supports no commands, so subclasses override the virtual members
 * to add behaviour.
 */
using System;
using System.Windows.Forms;
using Solnolia.Common.Setup;

namespace Solnolia.Controls.Setup
{
    public class SetupControlContext : ISetupControlContext, IDisposable
    {
        public SetupControlContext(ISetupDataSource dataSource)
        {
            DataSource = dataSource;
        }
        
        public void Dispose()
        {
        }

        public ISetupDataSource DataSource { get; private set; }

        public virtual ISetupCommand GetCommand(string cmdId)
        {
            // Any command id, including null or empty, raises an ApplicationException that names
            // the id.
            throw new ApplicationException("Commands not supported in this context: " + cmdId);
        }

        public virtual bool ValidateUserInput<T>(Control sender, string jetId, T value)
        {
            return true;
        }

        public virtual void NotifyValueChangedByUser(Control sender, string jetId)
        {
        }
    }

}
