/*
 * Declares motion-control commands on top of the shared command context. These include typed axis
 * parameter access; point-to-point, velocity, halt and homing moves; homing and reference setup;
 * power and error handling; and buffer management.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Solnolia.Common;
using Solnolia.Common.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.ParameterFile;
using Solnolia.Common.IO;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;
using Solnolia.Common.Jet32.Rpc.MC;
using Solnolia.Common.Jet32.Rpc.RemoteFile;
using Solnolia.Common.Jet32.Rpc.PSP;
using Solnolia.Common.Runtime;
using Solnolia.Common.Setup;

using Solnolia.Motion.Common.DataTypes;
using Solnolia.Motion.Data;
using Solnolia.Motion.Data.Items.Json;
using Solnolia.Motion.Setup.Properties;

//---------------------------------------------

namespace Solnolia.Motion.Setup
{
	internal interface IMCCommandContext : ICommandContext
	{
		ISetupDataSource DataSource { get; }
		
		/// <summary>
		/// T is restricted to value types, so an axis parameter is read or written as a struct such
		/// as a number, never as a reference object.
		/// </summary>
		T ReadParameter<T>(AxisParameter axParam) where T : struct;
		void WriteParameter<T>(AxisParameter axParam, T value) where T : struct;
		/// <summary>
		/// Every optional argument defaults to Double.MaxValue, so a caller can name only the
		/// values it wants and leave the others at that marker; for example, MovePtp(mode,
		/// targetPosition: 10) leaves speed at Double.MaxValue.
		/// </summary>
		void MovePtp(AxisPositioningMode positioningMode, Double targetPosition = Double.MaxValue, Double speed = Double.MaxValue, Double acceleration = Double.MaxValue, Double deceleration = Double.MaxValue, Double targetWindow = Double.MaxValue);
		void MoveVelocity(Direction direction, Double targetSpeed = Double.MaxValue, Double acceleration = Double.MaxValue, Double deceleration = Double.MaxValue);
		void MoveHalt(AxisHaltMode haltMode, Double deceleration = Double.MaxValue);
		void MoveHome();
		void SetHome(Double referencePosition);
		void SetAbsEncoderReference(Double value);
		void SetReferenceShift(Double value);
		void ClearAbsEncoderReferenceStatus();
		void AbsEncOverflow(AbsEncOverflowHandlerOption option);
		/// <summary>
		/// The enum parameters default to casts of Int32.MaxValue because an enum cannot take
		/// Double.MaxValue. This gives them the same kind of unset marker that the Double
		/// parameters get.
		/// </summary>
		void ConfigHoming(
			ReferencingMode referenceMark = (ReferencingMode)Int32.MaxValue,
			ReferencingSwitchConfig switchConfig = (ReferencingSwitchConfig)Int32.MaxValue,
			Direction direction = (Direction)Int32.MaxValue,
			Double normalPosition = Double.MaxValue,
			Double referenceOffset = Double.MaxValue,
			Double speedSwitchSearch = Double.MaxValue,
			Double speedReferenceSearch = Double.MaxValue,
			Double acceleration = Double.MaxValue,
			Double maxDistanceSwitchSearch = Double.MaxValue,
			Double maxDistanceReferenceSearch = Double.MaxValue,
			Double maxDistanceSwitch = Double.MaxValue);
		void SetUserInactive(Boolean inactive);
		void PowerEnable();
		void PowerDisable();
		void ErrorDisable();
		void ClearErrors();

		void BufferCreate(BufferType bufferType);
		void BufferDelete();
		void BufferClear();
		void BufferWait(Int32 time);
	}

	/// <summary>
	/// Extends a setup command with a collection of source data items and with property change
	/// notification.
	/// </summary>
	public interface IMotionSetupCommand : ISetupCommand, INotifyPropertyChanged
	{
		ICollection<IJetDataItemBase> SourceDataItems { get; }
	}
}
