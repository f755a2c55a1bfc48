using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using Solnolia.Common.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.ParameterFile;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc.MC;
using Solnolia.Common.Setup;

using Solnolia.Motion.Data.Items.Json;

namespace Solnolia.Motion.Setup
{
	/// <summary>
	/// Interface for communication with magner controller / multi device
	/// </summary>
	public interface ICommandContext
    {
		/// <summary>
		/// event for unexpected state changes (no controll over connection)
		/// </summary>
		event EventHandler ConnectionStateChanged;

		/// <summary>
		/// JET connection state to controller
		/// </summary>
		JetConnectionState ConnectionState { get; }

		/// <summary>
		/// JET connection state to device
		/// </summary>
		JetConnectionState DeviceConnectionState { get; }

		/// <summary>
		/// Looks up the metadata describing the item with this JET id.
		/// </summary>
		IJetDataItemInfo GetDataItemInfo(string jetID);

		/// <summary>
		/// Returns the data item itself for this JET id, while GetDataItemInfo returns only its
		/// description.
		/// </summary>
		IJetDataItemBase GetDataItem(string jetID);

		/// <summary>
		/// The module that the JET ids are resolved against.
		/// </summary>
		IJetModule JetModule { get; }

		/// <summary>
		/// Parent window for any dialogs that commands show.
		/// </summary>
		IWin32Window OwnerWindow { get; }

		/// <summary>
		/// Typed read of the item described by itemInfo; T must match that item's value type.
		/// </summary>
		T Read<T>(IJetDataItemInfo itemInfo);

		/// <summary>
		/// Typed write; T must match the item's value type, as in Read.
		/// </summary>
		void Write<T>(IJetDataItemInfo itemInfo, T value);
	}

	/// <summary>
	/// Extended interface for communication with magner controller / multi device
	/// </summary>
	public interface ICommandContextX : ICommandContext
	{
		/// <summary>
		/// Project configuration folder, with a separate temporary folder beside it.
		/// </summary>
		DirectoryInfo ProjectConfigDir { get; }

		DirectoryInfo ProjectConfigTempDir { get; }

		String RemoteParameterFile { get; }

		/// <summary>
		/// Maps a file target to the file name used for it.
		/// </summary>
		String GetFileName(FileTarget target);

		IController Controller { get; }

		IJetModule Module { get; }

		IAxisSetupDataModel AxisSetupDataModel { get; }

		ISetupDataSource DataSource { get; }
	}

	/// <summary>
	/// Returns true when the write succeeded.
	/// </summary>
	internal delegate Boolean WriteDelegate<T>(IJetDataItemInfo parameter, T value);

	/// <summary>
	/// Exposes configuration items by JET id and raises events when the configuration or the
	/// operating state changes.
	/// </summary>
	public interface IConfigDataModel
    {
		event EventHandler ConfigurationChanged;

		event EventHandler OperatingStateChanged;

		Boolean Exists(String jetID);

		IJetDataItemBase GetItem(String jetID);

		IEnumerable<IJetDataItemInfo> GetDataItemInfos();
	}
}
