/*
 * Builds one update group for an MCX techno view model, holding either configuration or
 * manual-operation values as chosen by the filter passed to the constructor. The group is created
 * once in the constructor and exposed through UpdateItems, and SetVisible enables or disables it
 * as a whole. Both filters start the group with the same status and error items plus two items
 * looked up by ID among the view model's existing update groups. The filter then decides which
 * per-member items are appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.ViewModel.McxTechno;

namespace Solnolia.Motion.Setup.View.Wpf.McxTechno
{
    public class McxTechnoDataContext : IMcxTechnoDataContext, IUpdateItems
    {
        public enum McxTechnoUpdateFilter
        {
            Configuration,
            ManualOperation
        }

        private readonly McxTechnoViewModel _viewModel;
        private readonly McxTechnoUpdateFilter _updateFilter;

        public McxTechnoViewModel ViewModel => _viewModel;

        public McxTechnoSettings Settings => _viewModel.Settings;

        public McxTechnoUpdateFilter Filter => _updateFilter;

        /// <summary>
        /// Replaced in the constructor by the result of CreateUpdateGroups, which always holds
        /// exactly one group.
        /// </summary>
        private readonly IJetUpdateGroup[] _updateGroups = Array.Empty<IJetUpdateGroup>();

        public McxTechnoDataContext(McxTechnoViewModel viewModel, McxTechnoUpdateFilter updateFilter)
        {
            _viewModel = viewModel;
            _updateFilter = updateFilter;
            _updateGroups = CreateUpdateGroups(_viewModel, _updateFilter);
        }

        public IJetUpdateGroup[] UpdateItems => _updateGroups;

        /// <summary>
        /// Hiding sets Disabled on every group and showing clears it; the groups themselves are
        /// kept.
        /// </summary>
        public void SetVisible(bool visible)
        {
            foreach (IJetUpdateGroup group in _updateGroups)
            {
                group.Disabled = !visible;
            }
        }

        /// <summary>
        /// OfType drops nulls and any item that is not an IJetUpdateItem, so an ID lookup that
        /// found nothing adds nothing rather than failing.
        /// </summary>
        private static void AddAll(ICollection<IJetUpdateItem> collection, params IJetDataItemBase[] items)
        {
            foreach (IJetUpdateItem item in items.OfType<IJetUpdateItem>().ToList())
            {
                collection.Add(item);
            }
        }

        private static IJetUpdateGroup[] CreateUpdateGroups(
            McxTechnoViewModel technoViewModel,
            McxTechnoUpdateFilter updateFilter)
        {
            bool isV3 = HardwareConfigurationUtilities.IsMcxV3(technoViewModel.McxInfo.Version);
            // For example, a view model named Axes with the Configuration filter gives the group
            // name "Axes - Configuration".
            string name = technoViewModel.Name + " - " + Enum.GetName(typeof(McxTechnoUpdateFilter), updateFilter);

            // Created empty so the common items and then the filter-specific items can be appended
            // to its Items in two passes.
            IJetUpdateGroup allItemsUpdateGroup =
                technoViewModel.CreateUpdateGroupForItems(name, Array.Empty<IJetDataItemBase>());

            // Both ID lookups scan every item of every group already on the view model and take
            // the first match, or null if there is none.
            AddAll(allItemsUpdateGroup.Items,
                technoViewModel.Status.OperatingMode,
                technoViewModel.Status.OperatingState,
                technoViewModel.ErrorData.ErrorCount,
                technoViewModel.ErrorData.MessageCount,
                technoViewModel.UpdateItems.SelectMany(g => g.Items)
                    .OfType<IJetDataItemBase>()
                    .FirstOrDefault(i => i.ItemInfo.ID == "MC029102"),
                technoViewModel.UpdateItems
                    .SelectMany(g => g.Items)
                    .OfType<IJetDataItemBase>()
                    .FirstOrDefault(i => i.ItemInfo.ID == "MC029103"));

            // A filter value outside the two named cases adds nothing beyond the common items.
            switch (updateFilter)
            {
                case McxTechnoUpdateFilter.Configuration:
                    List<IJetDataItemBase> configItems = new List<IJetDataItemBase>();

                    foreach (McxTechnoMemberViewModel memberViewModel in technoViewModel.Members)
                    {
                        // A master contributes its filter gain and each follower its gearing
                        // factor and divisor; every member also adds its sync state.
                        if (memberViewModel.IsMaster)
                        {
                            configItems.Add(memberViewModel.FilterParam.Gain);
                        }
                        else
                        {
                            configItems.Add(memberViewModel.GearingParam.Factor);
                            configItems.Add(memberViewModel.GearingParam.Divisor);
                        }
                        configItems.Add(memberViewModel.Status.SyncState);
                    }

                    AddAll(allItemsUpdateGroup.Items, configItems.ToArray());

                    break;

                case McxTechnoUpdateFilter.ManualOperation:

                    List<IJetDataItemBase> manualItems = new List<IJetDataItemBase>();

                    // Eleven items per member, so three members offer up to 33 items to the group.
                    foreach (McxTechnoMemberViewModel memberViewModel in technoViewModel.Members)
                    {
                        manualItems.Add(memberViewModel.MovePtpParam.TargetPosition);
                        manualItems.Add(memberViewModel.MoveSpeedParam.TargetSpeed);
                        manualItems.Add(memberViewModel.MoveAccelerationParam.Acceleration);
                        manualItems.Add(memberViewModel.MoveDecelerationParam.Deceleration);
                        manualItems.Add(memberViewModel.MovePtpParam.TargetWindow);
                        manualItems.Add(memberViewModel.SlopeParam.SlopeType);
                        manualItems.Add(memberViewModel.ProcessData.ActualPosition);
                        manualItems.Add(memberViewModel.ProcessData.TrackingError);
                        manualItems.Add(memberViewModel.ProcessData.SetSpeed);
                        manualItems.Add(memberViewModel.Status.InTargetWindow);
                        manualItems.Add(memberViewModel.Status.SyncState);
                    }

                    AddAll(allItemsUpdateGroup.Items, manualItems.ToArray());

                    break;
            }

            return new[] { allItemsUpdateGroup };
        }
    }
}
