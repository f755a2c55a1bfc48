/*
 * Builds the polling update groups for a manual-operation screen and switches them on or off,
 * depending on whether the underlying view model is geometric or technology (multi-axis).
 * InitUpdateGroups must run first for those two cases, because UpdateItems and RefreshUpdateItems
 * read the group fields it fills. UpdateItems re-evaluates every Disabled flag and then returns
 * the groups. Setting ControlVisible re-evaluates them only when visibility actually changes. For
 * any other view model, its own UpdateItems list is returned as an array without touching Disabled
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno;
using Solnolia.Motion.Setup.ViewModel.McxGeo;
using Solnolia.Motion.Setup.ViewModel.McxTechno;
using DevExpress.Xpf.Charts;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels
{
    public class ManualOperationUpdateItemsService : IManualOperationUpdateItemsService
    {
        /// <summary>
        /// Every refresh reads ViewModel, SelectedAxis and TechnoChartDefinition from this object,
        /// so the flags follow their current values rather than the values present at construction.
        /// </summary>
        private IManualOperationViewModel pp;

        /////////////////////////////////
        // techno stuff

        private TechnoUpdateGroups _technoUpdateGroups;

        /////////////////////////////////
        // geometric stuff

        // Update Group for general items
        private IJetUpdateGroup _geoGeneralUpdateGroup;

        // Update Group for position and orientation
        private IJetUpdateGroup _geoChartUpdateGroup;

        /// <summary>
        /// Only stores the view model; no groups exist until InitUpdateGroups is called.
        /// </summary>
        public ManualOperationUpdateItemsService(IManualOperationViewModel manualOperationViewModel)
        {
            pp = manualOperationViewModel;


        }
        public bool TechnoGroupRunning { get; set; } = false;
        /// <summary>
        /// Starts false, so any refresh before the view is shown leaves every group disabled.
        /// </summary>
        private bool _controlVisible = false;


        public IJetUpdateGroup[] UpdateItems
        {
            get
            {
                // Callers get a null array, not an empty one, when no view model is attached.
                if (this.pp.ViewModel == null)
                {
                    return null;
                }

                // Runs first so the returned groups carry Disabled flags that match current
                // visibility, axis selection and chart series.
                this.RefreshUpdateItems();

                if (this.pp.ViewModel is McxGeoViewModel)
                {
                    return new IJetUpdateGroup[] { this._geoGeneralUpdateGroup, _geoChartUpdateGroup };
                }
                else if (this.pp.ViewModel is McxTechnoViewModel)
                {
                    var rootItems = _technoUpdateGroups.RootGroup;
                    var infos = _technoUpdateGroups.AxisInfos.Values;
                    var charts = _technoUpdateGroups.AxisCharts.Values;

                    int index = 0;
                    // Root group plus one info and one chart group per axis; with three axes the
                    // array holds seven entries: root at 0, info groups at 1 to 3 and chart groups
                    // at 4 to 6, each block in the collection's enumeration order.
                    IJetUpdateGroup[] seriesLimitItems = new IJetUpdateGroup[1 + infos.Count + charts.Count];

                    // jetzt die Items mit dem Array f√ºllen
                    seriesLimitItems[index] = rootItems;
                    index++;
                    foreach (IJetUpdateGroup item in infos)
                    {
                        seriesLimitItems[index] = item;
                        index++;
                    }
                    foreach (IJetUpdateGroup item in charts)
                    {
                        seriesLimitItems[index] = item;
                        index++;
                    }
                    return seriesLimitItems;
                }
                // McxModel
                return this.pp.ViewModel.UpdateItems.ToArray();
            }
        }


        public bool ControlVisible
        {
            get
            {
                return _controlVisible;
            }
            set
            {
                // Assigning the same value again does not trigger a refresh.
                if (value != _controlVisible)
                {
                    _controlVisible = value;
                    RefreshUpdateItems();
                }
            }
        }

        public void RefreshUpdateItems()
        {
            // Other view model types fall through both branches, so their groups are left as they
            // are.
            if (this.pp.ViewModel is McxGeoViewModel)
            {
                if (!_controlVisible)
                {
                    _geoGeneralUpdateGroup.Disabled = true;
                    _geoChartUpdateGroup.Disabled = true;
                }
                else
                {
                    _geoGeneralUpdateGroup.Disabled = false;
                    _geoChartUpdateGroup.Disabled = false;
                }
            }
            else if (this.pp.ViewModel is McxTechnoViewModel rasMcxTechno)
            {
                if (!_controlVisible)
                {
                    // When hidden, every techno group is disabled and the early return skips the
                    // axis and series checks.
                    _technoUpdateGroups.RootGroup.Disabled = true;
                    foreach (var item in _technoUpdateGroups.AxisInfos)
                    {
                        item.Value.Disabled = true;
                    }
                    foreach (var item in _technoUpdateGroups.AxisCharts)
                    {
                        item.Value.Disabled = true;
                    }
                    return;
                }

                _technoUpdateGroups.RootGroup.Disabled = false;
                foreach (var item in _technoUpdateGroups.AxisInfos)
                {
                    // This is a substring test of the axis key against the selected axis display
                    // name, so more than one axis key can match a single display name.
                    if (pp.SelectedAxis.DisplayName.Contains(item.Key))
                    {
                        item.Value.Disabled = false;
                    }
                    else
                    {
                        item.Value.Disabled = true;
                    }
                }

                // Without a chart definition, every chart group stays off, while the root group
                // and the selected axis info group stay on.
                if (pp.TechnoChartDefinition == null)
                {
                    foreach (var item in _technoUpdateGroups.AxisCharts)
                    {
                        item.Value.Disabled = true;
                    }

                    return;
                }
                // Snapshot of only the series currently shown, taken once so the loop below does
                // not filter the collection for each axis.
                var visibleSeries = pp.TechnoChartDefinition.SeriesCollection.Where(series => series.Visible).ToArray();

                foreach (var axisChart in _technoUpdateGroups.AxisCharts)
                {
                    // The series name test ignores case, so a series named "Position AXIS1"
                    // enables the chart group keyed "Axis1". The master test is case-sensitive and
                    // enables the chart of any axis whose key appears in the master axis name,
                    // even when no series for it is visible.
                    if (visibleSeries.Any(series => series.Name.ToLowerInvariant().Contains(axisChart.Key.ToLowerInvariant()))
                        || rasMcxTechno.Master.AxisName.Contains(axisChart.Key))
                    {
                        axisChart.Value.Disabled = false;
                    }
                    else
                    {
                        axisChart.Value.Disabled = true;
                    }
                }

                return;
            }
        }

        /// <summary>
        /// Calling this again replaces the group fields with newly created groups. In the techno
        /// case the whole TechnoUpdateGroups container is replaced.
        /// </summary>
        public void InitUpdateGroups()
        {
            if (this.pp.ViewModel is McxGeoViewModel)
            {
                var rasMcxGeo = pp.ViewModel as McxGeoViewModel;
                var groupInfoName = rasMcxGeo.Name + " - Manual Operations";
                _geoGeneralUpdateGroup = rasMcxGeo.CreateUpdateGroupForItems(groupInfoName + " - General",
                    new IJetDataItemBase[] {
                        rasMcxGeo.DynamicsParam.WorkspaceLimitMinX,
                        rasMcxGeo.DynamicsParam.WorkspaceLimitMaxX,
                        rasMcxGeo.MovePtpParam.PositioningMode,
                        rasMcxGeo.MovePtpParam.Speed,
                        rasMcxGeo.MoveLinearParam.PositioningMode,
                        rasMcxGeo.MoveLinearParam.Speed,
                        rasMcxGeo.SlopeParam.Speed,
                        rasMcxGeo.SlopeParam.Acceleration,
                        rasMcxGeo.ProcessData.SetSpeed,
                        rasMcxGeo.Status.OperatingMode,
                        rasMcxGeo.Status.OperatingState,
                        rasMcxGeo.ErrorData.ErrorCount,
                        rasMcxGeo.ErrorData.MessageCount
                });

                _geoChartUpdateGroup = rasMcxGeo.CreateUpdateGroupForItems(groupInfoName + " - Chart",
                    new IJetDataItemBase[] {
                        rasMcxGeo.ProcessData.ActualPositionX,
                        rasMcxGeo.ProcessData.ActualPositionY,
                        rasMcxGeo.ProcessData.ActualPositionZ,
                        rasMcxGeo.ProcessData.ActualOrientationU
                });
                // Position and orientation are polled every 10 ms for the chart. The general group
                // keeps whatever interval CreateUpdateGroupForItems gave it.
                _geoChartUpdateGroup.UpdateIntervalMs = 10;
            }
            else if (this.pp.ViewModel is McxTechnoViewModel)
            {
                // The container holds the root group plus two collections keyed by axis name:
                // AxisInfos for general items and AxisCharts for chart items.
                _technoUpdateGroups = new TechnoUpdateGroups();
                var rasMcxTechno = pp.ViewModel as McxTechnoViewModel;

                var groupInfoName = rasMcxTechno.Name + " - Manual Operations";
                IJetDataItemBase[] rootItems = new IJetDataItemBase[] {
                    rasMcxTechno.Status.OperatingMode,
                    rasMcxTechno.Status.OperatingState,
                    rasMcxTechno.ErrorData.ErrorCount,
                    rasMcxTechno.ErrorData.MessageCount
                };
                // Mode, state and error counters of the whole technology object.
                // RefreshUpdateItems enables this group whenever the control is visible,
                // regardless of axis selection.
                _technoUpdateGroups.RootGroup = rasMcxTechno.CreateUpdateGroupForItems(groupInfoName + " - Root Items", rootItems);

                foreach (var member in rasMcxTechno.Members)
                {
                    // Only the first member with a given axis name gets groups, so the two Add
                    // calls below never see the same key twice.
                    if(!_technoUpdateGroups.AxisInfos.ContainsKey(member.AxisName))
                    {
                        List<IJetDataItemBase> memberItems = new List<IJetDataItemBase>();
                        memberItems.Add(member.TechnoStatus.OperatingState);
                        memberItems.Add(member.TechnoStatus.OperatingMode);
                        // Filter gain is polled only for the master member.
                        if(member.IsMaster) memberItems.Add(member.FilterParam.Gain);
                        memberItems.Add(member.MoveSpeedParam.TargetSpeed);
                        memberItems.Add(member.MoveAccelerationParam.Acceleration);
                        memberItems.Add(member.MoveDecelerationParam.Deceleration);
                        memberItems.Add(member.MovePtpParam.TargetWindow);
                        memberItems.Add(member.MovePtpParam.TargetPosition);
                        memberItems.Add(member.SlopeParam.SlopeType);
                        memberItems.Add(member.ProcessData.TrackingErrorMax);
                        memberItems.Add(member.ProcessData.TrackingError);
                        memberItems.Add(member.AxisConfigMonitoringParam.TrackingErrorLimit);
                        var memberGroup = member.CreateUpdateGroupForItems(groupInfoName + "-" + member.Name + " (General)", memberItems.ToArray());
                        // Chart group carries actual position and set speed at a 10 ms interval,
                        // the same rate as the geometric chart group.
                        var chartGroup = member.CreateUpdateGroupForItems(groupInfoName + "-" + member.Name + " (Chart)", new IJetDataItemBase[] { member.ProcessData.ActualPosition, member.ProcessData.SetSpeed});
                        chartGroup.UpdateIntervalMs = 10;
                        // Both groups are added under the same key, so AxisInfos and AxisCharts
                        // always have equal counts, which the array sizing in UpdateItems relies
                        // on.
                        _technoUpdateGroups.AxisInfos.Add(member.AxisName,memberGroup);
                        _technoUpdateGroups.AxisCharts.Add(member.AxisName, chartGroup);
                    }
                }
            }
        }
    }
}
