/*
 * Presents one combined set of axis data items, drawn from this model's own table, an MC model and
 * a drive model, with the axis configuration model passed to the base class. The indexer and
 * Exists search this model first, then the MC model, then the drive model. CreateJetDataItem
 * reuses a config-model item when one has the ID. Otherwise it asks the MC model, then the drive
 * model, and only then falls back to a nested DataItem class or a base item. Online reads are
 * turned into offline reads for simulation axes. Support and editability are decided from the
 * config model's drive type, OS version and operating state.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using Solnolia.Common.Setup.JetDataItemManager;
using Solnolia.Motion.Data;

namespace Solnolia.Motion.Setup
{
    public class AxisSpecialDataModel : SetupDataModelBase
    {
        private readonly SetupDataModelBase _mcDataModel;
        private readonly SetupDataModelBase _driveDataModel;

        #region Methods and properties

        public AxisSpecialDataModel(SetupDataModelBase mcDataModel, SetupDataModelBase driveDataModel, AxisConfigDataModel configDataModel)
            : base(configDataModel)
        {
            _mcDataModel = mcDataModel;
            _driveDataModel = driveDataModel;
        }

        public override bool Exists(string jetID)
        {
            return base.Exists(jetID) || _mcDataModel.Exists(jetID) || _driveDataModel.Exists(jetID);
        }

        public override IJetDataItemBase this[string jetID]
        {
            get
            {
                // The first non-null result wins. When an ID exists in more than one model, this
                // model's item takes priority, then the MC model's.
                IJetDataItemBase item = base[jetID];
                if (item == null)
                {
                    item = _mcDataModel[jetID];
                }
                if (item == null)
                {
                    item = _driveDataModel[jetID];
                }

                return item;
            }
        }

        private AxisConfigDataModel AxisConfigModel
        {
            get { return (AxisConfigDataModel)ConfigModel; }
        }

        public void Configure(IJet32Connection mainControllerConnection, IJet32Connection deviceControllerConnection, IJetModule module)
        {
        }

        /// <summary>
        /// For a simulation axis the read is always made with online set to false, so the value is
        /// not fetched from the device.
        /// </summary>
        internal override T GetValue<T>(IJetDataItemInfo parameter, bool online)
        {
            bool isSimulationAxis = HardwareConfigurationUtilities.IsSimulationAxis(JetModule as IAxis);
            T value = base.GetValue<T>(parameter, online && !isSimulationAxis);
            return value;
        }

        public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            var mList = new List<IJetDataItemInfo>();
            // The lists are appended in the same order the indexer searches them, so an ID present
            // in several sources appears once per source.
            mList.AddRange(AxisSpecialDataItemInfo.Items);
            mList.AddRange(_mcDataModel.GetDataItemInfos());
            mList.AddRange(_driveDataModel.GetDataItemInfos());
            return mList;
        }
 
        public override bool IsSupported(IJetDataItemInfo itemInfo)
        {
            bool isSupported = AxisSpecialDataItemInfo.IsAvailable(itemInfo.ID, AxisConfigModel.DriveType, AxisConfigModel.ConfiguredOSVersion);
            return isSupported;
        }

        public override bool IsWriteable(IJetDataItemInfo itemInfo)
        {
            bool isWriteable = AxisSpecialDataItemInfo.IsEditable(itemInfo, ConnectionState, AxisConfigModel.OperatingState);
            return isWriteable;
        }

        public override string GetUnit(IJetDataItemInfo itemInfo)
        {
            string unit = Units.GetUnit(JetModule, itemInfo);
            return unit;
        }

        /// <summary>
        /// No item of this model has a remote accessor; the list is always empty.
        /// </summary>
        public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
        {
            var list = new List<IJet32RemoteAccess>();
            return list;
        }

        protected override JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
        {
            // Items owned by the config model are shared rather than duplicated, so a change made
            // through either model is seen by both.
            if (ConfigModel.Exists(itemInfo.ID))
            {
                return (JetDataItemBase)ConfigModel.GetItem(itemInfo.ID);
            }

            JetDataItemBase item = _mcDataModel.CreateItem(itemInfo.ID) as JetDataItemBase;
            if (item == null)
            {
                item = (JetDataItemBase)_driveDataModel.CreateItem(itemInfo.ID);
            }
            if (item != null)
            {
                return item;
            }

            Type dataItemType = FindType(itemInfo.ID);
            if (dataItemType != null)
            {
                item = (JetDataItemBase)Activator.CreateInstance(dataItemType, SetupContext, itemInfo);
            }
            else
            {
                item = base.CreateJetDataItem(itemInfo);
            }

            return item;
        }

        private Type FindType(string id)
        {
            var name = string.Format("{0}+DataItem{1}", GetType().FullName, id.Replace('.', '_'));
            Type type = Assembly.GetExecutingAssembly().GetType(name);
            return type;
        }

        #endregion

        /// <summary>
        /// Computes the motor torque the load requires, in units of 0.0001 Nm, from the load, the
        /// motor constants, the transmission ratio and the configured units. MaxValue is set to the
        /// motor's maximum torque item.
        /// </summary>
        protected sealed class DataItemVIRT_Axis_RequiredMotorTorque : JetDoubleDataItem
        {
            #region Construction

            public DataItemVIRT_Axis_RequiredMotorTorque(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            #endregion

            protected override void UpdateState()
            {
                double MC013008_MaxTorque = base.GetItem<double>("DM040602").Value;            // Maximal motor torque (Nm)
                // The raw item is stored in 0.0001 Nm. For example, 20000 becomes 2 Nm.
                double DM013005_RatedTorque = base.GetItem<double>("DM041004").Value / 10000;  // Rated torque motor (in 0.0001 Nm)

                double result = 0;
                // Any exception, such as a missing item or a failed unit scaling lookup, leaves
                // the result at 0. A mechanism other than 0 or 1 also yields 0.
                try
                {
                    int mechanism = base.GetItem<int>("VIRT.Config.Axis.Mechanism").Value;
                    string accUnit = base.GetItem<string>("VIRT.Config.Unit.Acceleration").Value;
                    string posUnit = base.GetItem<string>("VIRT.Config.Unit.Position").Value;
                    double MC013008 = base.GetItem<double>("MC013008").Value;                    // UTOT Load
                    double MC013003 = base.GetItem<double>("MC013003").Value;                    // ITN ObjKonstNenn[1]
                    double MC013004 = base.GetItem<double>("MC013004").Value;                    // ITPHYS ObjKonstPhys[1]
                    double MC013002 = base.GetItem<double>("MC013002").Value;                    // Transmission_ratio (ACGRV/ACGRN)

                    double DM013005 = DM013005_RatedTorque;
                    // Rated torque scaled by the ratio of the physical constant to the nominal
                    // constant. With both constants at 1 and a rated torque of 2 Nm, this is 2.
                    double MC013005 = DM013005 * MC013004 / MC013003;                        // MotorRatedTorqueNm

                    if (mechanism == 1) // Linear
                    {
                        double fac_accUnit2mm = Units.GetScalingFactorToMMS2(accUnit);
                        double fac_posUnit2mm = Units.GetScalingFactorToMM(posUnit);
                        double fac_accUnit2pos = fac_accUnit2mm / fac_posUnit2mm;

                        // Example: load 0.5, motor rated torque 2, ratio 1, unit factor 1 gives
                        // 2π·0.5·2 ≈ 6.283 Nm, which becomes about 62832 after the next line.
                        result = (2f * Math.PI * MC013008 * MC013005 / MC013002) * fac_accUnit2pos;       // Required motor torque (Nm)
                        result *= 10000;                                                                   // in 0.0001 Nm
                    }
                    else if (mechanism == 0) // Rotatory
                    {
                        double fac_acc2deg = Units.GetScalingFactorToDegS2(accUnit);

                        // The acceleration is scaled to degrees/s², and the factor π/180 on the
                        // next line converts degrees to radians while scaling to 0.0001 Nm.
                        result = fac_acc2deg * MC013008 * MC013005;                                       // Required motor torque (Nm)
                        result *= 10000 * 1.7453292519943295E-02f;                                        // in 0.0001 Nm
                    }
                }
                catch (Exception)
                {
                }

                this.Value = result;
                MaxValue = MC013008_MaxTorque;
            }

            protected override bool IsConnectable
            {
                get { return true; }
            }

            /// <summary>
            /// The value is derived and read-only, so assignments to CanEdit are ignored.
            /// </summary>
            public override bool CanEdit
            {
                get { return false; }
                set { return; }
            }
        }
    }
}
