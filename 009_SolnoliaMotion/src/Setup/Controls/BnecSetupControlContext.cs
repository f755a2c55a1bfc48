/*
 * Setup context in which the item group itself is the data source, and that group is disposed
 * together with the context. GetCommand returns null for every id, ValidateUserInput accepts every
 * value, and a change made by the user triggers nothing further.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common.Setup;
using Solnolia.Common;
using Solnolia.Controls.Setup;

namespace Solnolia.Motion.Setup.Controls
{
	internal class BnecSetupControlContext : ISetupControlContext, IDisposable
	{
		private readonly IJetDataItemGroup _itemGroup;
		private readonly IWin32Window _window;


		public BnecSetupControlContext(IJetDataItemGroup itemGroup, IWin32Window window)
		{
			_itemGroup = itemGroup;
			DataSource = itemGroup;
			_window = window;
		}


		#region IDisposable
		public void Dispose()
		{
			_itemGroup.Dispose();
		}
		#endregion IDisposable

		#region ISetupControlContext
		public ISetupDataSource DataSource
		{
			get;
			private set;
		}


		public ISetupCommand GetCommand(string cmdId)
		{
			ISetupCommand cmd = null;

			SetupCommands.CommandList.Contains(cmdId);

			return cmd;
		}


		public bool ValidateUserInput<T>(Control sender, string jetId, T value)
		{
			return true;
		}


		public void NotifyValueChangedByUser(Control control, string jetId)
		{
		}
		#endregion
	}
}
