/*
 * Declares the contract for a setup data model tied to one controller and axis that also supplies
 * Jet data item infos and raises property changes. Configure has two overloads, the longer also
 * taking a device id and a motion control context.
 */
using System;
using System.Collections.Generic;

using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32.Rpc.Toolbox.Recorder;
using Solnolia.Common.Setup;

//--------------------------------------------------------------------------------
namespace Solnolia.Motion.Setup
{
	public interface IAxisSetupDataModel : ISetupDataModel, IJetDataItemInfoSource, System.ComponentModel.INotifyPropertyChanged
	{
		void Configure(IController controller, IAxis axis);
		void Configure(IController controller, IAxis axis, Int32 deviceId, IMotionControlContext mcContext);

		IController Controller { get; }
		IAxis Axis { get; }

		Motion.Data.ApiReference GetApiReference();
		void SetApiReference(Motion.Data.ApiReference apiRef);
		/// <summary>
		/// GetValues returns item/value pairs for a list of item infos, and SetValues takes the
		/// same pair shape, so a read result can be written back.
		/// </summary>
		List<KeyValuePair<IJetDataItemInfo, Object>> GetValues(List<IJetDataItemInfo> list, Boolean online);
		void SetValues(List<KeyValuePair<IJetDataItemInfo, Object>> list, Boolean online);
	}
}
