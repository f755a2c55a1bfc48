/*
 * Provides the setup page for a BNEC module. The outer class only nests the types. BnecSetupBase
 * loads the page's XML configuration once and accepts the hardware only when MotionUtilities
 * reports the controller and module as a valid combination. BnecSetupX supplies a BNEC data model,
 * a setup context carrying an optional configuration callback, and a title taken from the module.
 * Its overrides for format and temp parameter files and for online-to-offline copying do nothing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;

namespace Solnolia.Motion.Setup.Controls
{
   public class BnecSetup : SetupBase
   {
      public BnecSetup()
      {
      }

      //======================================================================
      #region Nested type: BnecSetupBase
      public abstract class BnecSetupBase : ModuleSetupBase
      {
         /// <summary>
         /// This runs once, before the first use of this type or any subclass. It reads
         /// BnecSetup.xml as an embedded resource whose name is built from BnecSetup's namespace.
         /// </summary>
         static BnecSetupBase()
         {
            SetupContainerBase.ReadXmlConfig(new SetupContainerBase.SetupConfigInfo(Assembly.GetExecutingAssembly(), "BnecSetup.xml", typeof(BnecSetup).Namespace + ".BnecSetup.xml", MotionResources.Strings));
         }

         protected BnecSetupBase(ISetupDataModel dataModel) : base(dataModel)
         {
         }

         protected override bool IsValidHardwareConfig
         {
            get { return MotionUtilities.IsValidCombination(Controller, JetModule); }
         }
      }
      #endregion Nested type: BnecSetupBase

      #region Nested type: BnecSetupX
      public class BnecSetupX : BnecSetupBase
      {
         /// <summary>
         /// The callback is set only by the Action constructor. Built from a data model directly,
         /// it stays null and is passed on as null.
         /// </summary>
         private readonly Action<List<int>> _applyJx3Config;

         public BnecSetupX(Action<List<int>> applyJx3Config) : this(BnecSetupDataModel.CreateDataModel())
         {
            _applyJx3Config = applyJx3Config;
         }

         public BnecSetupX(IBnecDataModel dataModel) : base(dataModel)
         {
         }

         protected override ISetupControlContext CreateSetupContext(IJetDataItemGroup itemGroup)
         {
            // DataModel must be the concrete BnecSetupDataModel, otherwise this cast throws
            // InvalidCastException.
            return new BnecSetupControlContext(ProjectContext, (BnecSetupDataModel)DataModel, itemGroup, this, _applyJx3Config);
         }

         /// <summary>
         /// A module that is not an EtherCAT device gives its Name, and a null module gives an
         /// empty string. An EtherCAT device gives its ModuleType, with the station address
         /// appended in parentheses when its slave has one, so "T" at address 5 yields "T (5)".
         /// </summary>
         protected override string GetTitle()
         {
            string title = JetModule == null ? string.Empty : JetModule.Name;
            IEtherCATDevice dev = JetModule as IEtherCATDevice;
            if(dev != null)
            {
               title = dev.ModuleType;
               IEtherCATModule module = dev.Slave as IEtherCATModule;
               if(module != null && module.HasStationAddress)
               {
                  title = $"{dev.ModuleType} ({module.StationAddress})";
               }
            }
            return title;
         }

         protected override void ConfigureDataModel(IController controller, IJetModule setupObject, int deviceId, ApiReference apiRef)
         {
            BnecDataModel.Configure(Controller, setupObject, deviceId);
         }

         public override void LoadFormatFile()
         {
         }

         public override void SaveFormatFile()
         {
            // HINT: Do nothing by default!
         }

         protected override void LoadTempParameterFile()
         {
         }

         protected override void SaveTempParameterFile()
         {
         }

         protected override void CopyOnlineToOffline()
         {
         }

         private IBnecDataModel BnecDataModel { get { return (IBnecDataModel)DataModel; } }
      }
      #endregion Nested type: BnecSetupX
   }
}
