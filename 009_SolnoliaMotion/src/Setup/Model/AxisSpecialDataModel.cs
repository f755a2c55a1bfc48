using System;
using System.Collections.Generic;
using System.Reflection;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Setup.Model
{
	public class AxisSpecialDataModel : SetupDataModelBase
	{
		private readonly SetupDataModelBase _mcDataModel;
		private readonly SetupDataModelBase _driveDataModel;

		public AxisSpecialDataModel(SetupDataModelBase mcDataModel, SetupDataModelBase driveDataModel, AxisConfigDataModel configDataModel)
			: base(configDataModel)
		{
			_mcDataModel = mcDataModel;
			_driveDataModel = driveDataModel;
		}

		#region ISetupDataModel

		public override bool Exists(string jetID)
		{
			return base.Exists(jetID) || _mcDataModel.Exists(jetID) || _driveDataModel.Exists(jetID);
		}

		public override IJetDataItemBase this[string jetID]
		{
			get
			{
				IJetDataItemBase item = base[jetID];
				if (item == null)
					item = _mcDataModel[jetID];
				if (item == null)
					item = _driveDataModel[jetID];
				return item;
			}
		}

		#region Configure Model

		private AxisConfigDataModel AxisConfigModel
		{
			get
			{
				return (AxisConfigDataModel)ConfigModel;
			}
		}

		public void Configure(IJet32Connection mainControllerConnection, IJet32Connection deviceControllerConnection, IJetModule module)
		{
		
		}	

		#endregion Configure Model

		internal override T GetValue<T>(IJetDataItemInfo parameter, bool online)
		{
			bool isSimulation = HardwareConfigurationUtilities.IsSimulationAxis(JetModule as IAxis);
			return base.GetValue<T>(parameter, (online && !isSimulation));
		}

		public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
		{
			List<IJetDataItemInfo> list = new List<IJetDataItemInfo>();
			list.AddRange(AxisSpecialDataItemInfo.Items);
			list.AddRange(_mcDataModel.GetDataItemInfos());
			list.AddRange(_driveDataModel.GetDataItemInfos());
			return list;
		}

		public override bool IsSupported(IJetDataItemInfo itemInfo)
		{
			return AxisSpecialDataItemInfo.IsAvailable(itemInfo.ID, AxisConfigModel.DriveType, AxisConfigModel.ConfiguredOSVersion);
		}

		public override bool IsWriteable(IJetDataItemInfo itemInfo)
		{
			return AxisSpecialDataItemInfo.IsEditable(itemInfo, ConnectionState, AxisConfigModel.OperatingState);
		}

		public override string GetUnit(IJetDataItemInfo itemInfo)
		{
			return Units.GetUnit(JetModule, itemInfo);
		}

		#endregion ISetupDataModel

		#region Access Information

		public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
		{
			return new List<IJet32RemoteAccess>();
		}

		#endregion Access Information

		#region Dynamic Item Creation

		protected override JetDataItemManager.JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
		{
			JetDataItemManager.JetDataItemBase itemBase;

			if (ConfigModel.Exists(itemInfo.ID))
				return (JetDataItemManager.JetDataItemBase)ConfigModel.GetItem(itemInfo.ID);

			// Is this a motion control item?
			itemBase = _mcDataModel.CreateItem(itemInfo.ID) as JetDataItemManager.JetDataItemBase;

			// Is this a drive item?
			if (itemBase == null)
				itemBase = (JetDataItemManager.JetDataItemBase)_driveDataModel.CreateItem(itemInfo.ID);

			// Could we create it via one of the sub models?
			if (itemBase != null)
				return itemBase;

			// If this is a live value, append my own implementation
			Type type = FindType(itemInfo.ID);
			if (type != null)
				itemBase = (JetDataItemManager.JetDataItemBase)Activator.CreateInstance(type, SetupContext, itemInfo);
			else
				itemBase = base.CreateJetDataItem(itemInfo);

			return itemBase;
		}

		#region Support

		private Type FindType(string id)
		{
			string typeName = string.Format($"{GetType().FullName}+DataItem{id.Replace('.', '_')}");
			return Assembly.GetExecutingAssembly().GetType(typeName);
		}

		#endregion Support

		#region Live Model Implementation


		#region Torque and Load

		/// <summary>
		/// This item calculates the required motor torque for a given profile setup
		/// </summary>
		protected sealed class DataItemVIRT_Axis_RequiredMotorTorque : JetDataItemManager.JetDoubleDataItem
		{
			public DataItemVIRT_Axis_RequiredMotorTorque(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
				: base(itemMgr, dataItemInfo)
			{
				UpdateState();
			}

			protected override void UpdateState()
			{
				double maxTorque = GetItem<double>("DM040602").Value;
				double temperatureReduction = GetItem<double>("DM041004").Value;
				int mechType = GetItem<int>("VIRT.Config.Axis.Mechanism").Value;
				string accUnit = GetItem<string>("VIRT.Config.Unit.Acceleration").Value;
				string posUnit = GetItem<string>("VIRT.Config.Unit.Position").Value;
				double motorLoadInertia = GetItem<double>("MC013008").Value;
				double motorGearRatio = GetItem<double>("MC013003").Value;
				double mechGradingRatio = GetItem<double>("MC013004").Value;
				double motorMaxAcc = GetItem<double>("MC013002").Value;

				double value = 0;
				try
				{
					temperatureReduction = temperatureReduction / 10000;
					double mechGearRatio = mechGradingRatio / motorGearRatio;
					if (mechType == 1)
					{
						// linear axis
						double accScalingFactor = Units.GetScalingFactorToMMS2(accUnit);	// path unit per s^2
						double posScalingFactor = Units.GetScalingFactorToMM(posUnit);	// path unit per mm
						value = accScalingFactor / posScalingFactor * (2 * Math.PI * motorLoadInertia * mechGearRatio / motorMaxAcc) * temperatureReduction;
					}
					else
					{
						// rotatory axis
						double accScalingFactor = Units.GetScalingFactorToDegS2(accUnit);
						value = accScalingFactor * motorLoadInertia * mechGearRatio * temperatureReduction * (Math.PI / 180); // in Nm
					}
				}
				catch (Exception)
				{
				}

				Value = value;
				MaxValue = maxTorque;
			}

			protected internal override bool IsConnectable => true;

			public override bool CanEdit
			{
				get
				{
					return false;
				}
				set
				{
					// Do not edit this value
				}
			}
		}

		#endregion Torque and Load

		#endregion Live Model Implementation

		#endregion Dynamic Item Creation
	}
}
