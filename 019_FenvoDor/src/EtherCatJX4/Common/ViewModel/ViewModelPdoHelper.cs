using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Grid;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using FenvoDor.EtherCatJX4.Common.View;
using FenvoDor.Properties;

namespace FenvoDor.EtherCatJX4.Common.ViewModel
{
    /// <summary>
    /// Builds the process data (PDO) grid view models of a module, the counterpart of ViewModelSdoHelper that
    /// JX4SlaveProcessDataViewModel calls: one top-level view model per entity category, one item per sub-item,
    /// with the STX variable the slave's symbols map to it as an extra column.
    /// </summary>
    public class ViewModelPdoHelper
    {
        public const int UpdateIntervalPdoMs = 100;

        public static void GenerateEntityViewModel(IPdoEntity pdoEntity, List<IPdoEntityViewModel> entityViewModels, IEntityViewModelFactory entityViewModelFactory, IJX4CommonFactories commonFactories, IJX4ModuleModel moduleModel, IJX4DataService jx4DataService)
        {
            if (pdoEntity.SubItems.Count <= 0)
            {
                return;
            }
            var objTopLevel = entityViewModels.FirstOrDefault(model => model.Category.Equals(pdoEntity.Category));
            if (null == objTopLevel)
            {
                objTopLevel = entityViewModelFactory.CreatePdo($"EtherCatSlave {moduleModel.CommDeviceId},{moduleModel.TypeName} Update PDO Values");
                objTopLevel.Category = pdoEntity.Category;
                objTopLevel.Columns = GetPdoColumns();
                objTopLevel.ViewModelItems = new List<IPdoItemViewModel>();
                objTopLevel.UpdateIntervalMs = UpdateIntervalPdoMs;
                entityViewModels.Add(objTopLevel);
            }
            foreach (var subItem in pdoEntity.SubItems)
            {
                var jetUpdateItem = jx4DataService.SdoPdoDataService.CreatePdoJetUpdateItem(pdoEntity.Index, subItem.SubIndex, subItem.DataType, moduleModel.CommDeviceId);
                var itemViewModel = commonFactories.PdoItemViewModelFactory.Create(jetUpdateItem, EtherCatDataTypeInfoProvider.GetDataTypeInfo(subItem.DataType));
                itemViewModel.RowHandle = objTopLevel.ViewModelItems.Count;
                itemViewModel.Name = subItem.Name;
                itemViewModel.Index = pdoEntity.Index;
                itemViewModel.SubIndex = subItem.SubIndex;
                itemViewModel.AccessType = subItem.AccessType.ToString();
                itemViewModel.BitLen = subItem.BitLen;
                objTopLevel.ViewModelItems.Add(itemViewModel);
            }
        }

        private static List<IGridControlColumn> GetPdoColumns()
        {
            return new List<IGridControlColumn>
            {
                new GridControlColumn(Resources.JX4_Grid_ColumnHeader_Name, nameof(IPdoItemViewModel.Name))
                    { Width = new GridColumnWidth(1.0, GridColumnUnitType.Star), MinWidth = 150.0 },
                new GridControlColumn(Resources.JX4_Grid_ColumnHeader_Value, nameof(IPdoItemViewModel.Value))
                    { Width = new GridColumnWidth(1.0, GridColumnUnitType.Auto), MinWidth = 75.0 },
                new GridControlColumn(Resources.JX4_Grid_ColumnHeader_Stx_Variable, nameof(IPdoItemViewModel.StxVariable))
                    { Width = new GridColumnWidth(1.0, GridColumnUnitType.Star), MinWidth = 100.0 },
                new GridControlColumn(Resources.JX4_Grid_ColumnHeader_Type, $"{nameof(IPdoItemViewModel.Type)}.{nameof(IEtherCatDataTypeInfo.DataType)}")
                    { Width = new GridColumnWidth(75.0, GridColumnUnitType.Pixel), MinWidth = 50.0 },
                new GridControlColumn(Resources.JX4_Grid_ColumnHeader_Access, nameof(IPdoItemViewModel.AccessType))
                    { Width = new GridColumnWidth(75.0, GridColumnUnitType.Pixel), MinWidth = 50.0 },
                new GridControlColumn(Resources.JX4_Grid_ColumnHeader_Index, nameof(IPdoItemViewModel.Index))
                    { Width = new GridColumnWidth(75.0, GridColumnUnitType.Pixel), MinWidth = 50.0, Type = ColumnType.Hexadecimal },
                new GridControlColumn(Resources.JX4_Grid_ColumnHeader_SubIndex, nameof(IPdoItemViewModel.SubIndex))
                    { Width = new GridColumnWidth(75.0, GridColumnUnitType.Pixel), MinWidth = 50.0, Type = ColumnType.Hexadecimal }
            };
        }
    }
}
