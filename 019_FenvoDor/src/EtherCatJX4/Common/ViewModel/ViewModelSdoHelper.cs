/*
 * Builds grid view models for a module's SDO entities. Entities are grouped by Category: the first
 * entity in a category creates an entity view model with fixed columns and a 1000 ms update
 * interval, and later entities in that category add rows to it. Each sub-item becomes a row bound
 * to a Jet update item that SdoPdoDataService creates from the entity index, the sub-index, the
 * data type and the module's device id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Grid;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using FenvoDor.EtherCatJX4.Common.View;
using FenvoDor.EtherCatJX4.Common.ViewModel.Factories;
using FenvoDor.Properties;
// ReSharper disable PossibleMultipleEnumeration

namespace FenvoDor.EtherCatJX4.Common.ViewModel
{
    public class ViewModelSdoHelper
    {
        /// <summary>
        /// Update interval in milliseconds given to every SDO entity view model this helper
        /// creates.
        /// </summary>
        public const int UpdateIntervalSdoMs = 1000;

        /// <summary>
        /// Adds to entityViewModels in place. An entity with no sub-items adds nothing, not even an
        /// empty category. Example: entity A in category X with 3 sub-items, then entity B in
        /// category X with 2, gives one view model with 5 rows, RowHandle 0 to 4.
        /// </summary>
        public static void GenerateEntityViewModel(ISdoEntity sdoEntity, List<ISdoEntityViewModel> entityViewModels, IEntityViewModelFactory entityViewModelFactory, IJX4CommonFactories commonFactories, IJX4ModuleModel moduleModel, IJX4DataService jx4DataService)
        {
            if (sdoEntity.SubItems.Count <= 0)
            {
                return;
            }
            // Linear search by Category, so each category gets exactly one entity view model in
            // the list.
            var objTopLevel = entityViewModels.FirstOrDefault(model => model.Category.Equals(sdoEntity.Category));
            if (null == objTopLevel)
            {
                objTopLevel = CreateSdoEntityViewModel(entityViewModelFactory, sdoEntity, moduleModel);
                entityViewModels.Add(objTopLevel);
            }
            GenerateItemViewModels(sdoEntity, objTopLevel, commonFactories, moduleModel, jx4DataService);
        }

        /// <summary>
        /// Name takes the remaining width and Value sizes to its content. Type, Access, Index and
        /// SubIndex are 75 px wide, and Index and SubIndex are shown in hexadecimal. Type binds to
        /// the nested path Type.DataType. Each call returns a new list, so entity view models never
        /// share column objects.
        /// </summary>
        private static List<IGridControlColumn> GetSdoColumns()
        {
            return new List<IGridControlColumn>{
                new GridControlColumn(
                    Resources.JX4_Grid_ColumnHeader_Name,
                    nameof(ISdoItemViewModel.Name)
                )
                {
                    Width = new GridColumnWidth(1.0, GridColumnUnitType.Star),
                    MinWidth = 150.0
                },
                new GridControlColumn(
                    Resources.JX4_Grid_ColumnHeader_Value,
                    nameof(ISdoItemViewModel.Value)
                )
                {
                    Width = new GridColumnWidth(1.0, GridColumnUnitType.Auto),
                    MinWidth = 75.0
                },
                new GridControlColumn(
                    Resources.JX4_Grid_ColumnHeader_Type,
                    $"{nameof(ISdoItemViewModel.Type)}.{nameof(IEtherCatDataTypeInfo.DataType)}"
                )
                {
                    Width = new GridColumnWidth(75.0, GridColumnUnitType.Pixel),
                    MinWidth = 50.0
                },
                new GridControlColumn(
                    Resources.JX4_Grid_ColumnHeader_Access,
                    nameof(ISdoItemViewModel.AccessType)
                )
                {
                    Width = new GridColumnWidth(75.0, GridColumnUnitType.Pixel),
                    MinWidth = 50.0
                },
                new GridControlColumn(
                    Resources.JX4_Grid_ColumnHeader_Index,
                    nameof(ISdoItemViewModel.Index)
                )
                {
                    Width = new GridColumnWidth(75.0, GridColumnUnitType.Pixel),
                    MinWidth = 50.0,
                    Type = ColumnType.Hexadecimal
                },
                new GridControlColumn(
                    Resources.JX4_Grid_ColumnHeader_SubIndex,
                    nameof(ISdoItemViewModel.SubIndex)
                )
                {
                    Width = new GridColumnWidth(75.0, GridColumnUnitType.Pixel),
                    MinWidth = 50.0,
                    Type = ColumnType.Hexadecimal
                }
            };
        }
        private static void GenerateItemViewModels(ISdoEntity sdoEntity, ISdoEntityViewModel entityViewModel, IJX4CommonFactories commonFactories, IJX4ModuleModel slaveModel, IJX4DataService jx4DataService)
        {
            // Rows follow the order of SubItems.
            foreach (var subItem in sdoEntity.SubItems)
            {
                GenerateItemViewModel(sdoEntity, entityViewModel, subItem, commonFactories, slaveModel, jx4DataService);
            }
        }

        private static void GenerateItemViewModel(ISdoEntity sdoEntity, ISdoEntityViewModel entityViewModel, ISdoSubItem entitySubItem, IJX4CommonFactories commonFactories, IJX4ModuleModel moduleModel, IJX4DataService jx4DataService)
        {
            var createdSdoItem = CreateSdoItem(
                entityViewModel,
                sdoEntity,
                entitySubItem,
                commonFactories,
                moduleModel,
                jx4DataService
            );

            // The row is added only after CreateSdoItem has read the current Count. Adding it
            // earlier would shift every RowHandle by one.
            entityViewModel.ViewModelItems.Add(createdSdoItem);
        }

        private static ISdoEntityViewModel CreateSdoEntityViewModel(IEntityViewModelFactory entityViewModelFactory, ISdoEntity sdoEntity, IJX4ModuleModel moduleModel)
        {
            // The update name includes the device id and type name, so each module's SDO update
            // gets its own label.
            var entityViewModel = entityViewModelFactory.CreateSdo($"EtherCatSlave {moduleModel.CommDeviceId},{moduleModel.TypeName} Update SDO Values");
            entityViewModel.Category = sdoEntity.Category;
            entityViewModel.Columns = GetSdoColumns();
            entityViewModel.ViewModelItems = new List<ISdoItemViewModel>();
            entityViewModel.UpdateIntervalMs = UpdateIntervalSdoMs;
            return entityViewModel;
        }
        private static ISdoItemViewModel CreateSdoItem(ISdoEntityViewModel objTopLevel, ISdoEntity sourceEntity, ISdoSubItem sourceSubItem, IJX4CommonFactories commonFactories, IJX4ModuleModel moduleModel, IJX4DataService jx4DataService)
        {
            // The same data type value drives both the display type info and the Jet update item.
            var dataType = EtherCatDataTypeInfoProvider.GetDataTypeInfo(sourceSubItem.DataType);
            var jetUpdateItem = jx4DataService.SdoPdoDataService.CreateSdoJetUpdateItem(sourceEntity.Index,
                sourceSubItem.SubIndex, sourceSubItem.DataType, moduleModel.CommDeviceId);
            var sdoItemViewModel = commonFactories.SdoItemViewModelFactory.Create(jetUpdateItem, dataType);
            // Example: with 3 rows already present, the new row gets RowHandle 3, the zero-based
            // position it takes once GenerateItemViewModel adds it.
            sdoItemViewModel.RowHandle = objTopLevel.ViewModelItems.Count;

            sdoItemViewModel.Name = sourceSubItem.Name;
            sdoItemViewModel.Index = sourceEntity.Index;
            sdoItemViewModel.SubIndex = sourceSubItem.SubIndex;
            // The access type is stored as its ToString text for display in the Access column.
            sdoItemViewModel.AccessType = sourceSubItem.AccessType.ToString();
            sdoItemViewModel.BitLen = sourceSubItem.BitLen;

            return sdoItemViewModel;
        }
    }
}
