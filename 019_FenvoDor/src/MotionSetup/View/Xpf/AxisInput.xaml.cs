/*
 * User control for one axis slot in motion setup, with a mode chosen by the constructor. It is
 * either a geometric member, identified by a role and a count within an axis group type, or a
 * technology axis with a coupling type. Choosing an axis in the combo box writes its name into the
 * AxisCompound, reruns CheckConsistency against the kinematic member's required features, and runs
 * the injected command with this control as parameter once the editor is loaded. CheckConsistency
 * sets HasError and ToolTipMessage, and sets the brush to orange exactly when HasError is true and
 * transparent otherwise. On load the control picks one of three data templates and re-raises
 * change notifications.
 */
namespace FenvoDor.MotionSetup.View.Xpf
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    using DevExpress.Xpf.Editors;

    using Solnolia.Motion.Data;
    using Solnolia.Motion.Data.Kinematic;
    using Solnolia.Motion.Interfaces;

    using FenvoDor.MotionSetup.ViewModel;

    /// <summary>
    /// Interaction logic for AxisInput.xaml
    /// </summary>
    public partial class AxisInput : UserControl, INotifyPropertyChanged
    {
        private AxisGroupTypeID _AxisGroupTypeId;
        private GeoMemberRole _Role;
        private KeyValuePair<TechnoAxisType, string> _SelectedTechnoAxisType;
        private AxisData _SelectedAxis;
        /// <summary>
        /// True only after the role-based constructor. It selects the Geo template and turns on the
        /// feature checks in CheckConsistency.
        /// </summary>
        private bool _IsGeo;
        private SolidColorBrush _BackgroundColorBrush = new SolidColorBrush(Colors.Orange);

        /// <summary>
        /// Display names for every coupling type, including NULL and LEAD. The techno constructor
        /// looks up the initial selection's name here, so a coupling read from a compound needs an
        /// entry in this dictionary.
        /// </summary>
        public Dictionary<TechnoAxisType, string> _TechnoAxisTypeToString = new Dictionary<TechnoAxisType, string>()
                                                                             {
                                                                                 { TechnoAxisType.NULL, "" },
                                                                                 {
                                                                                     TechnoAxisType.LEAD, FenvoDor.Properties.Resources.MotionSetup_Lead_Axis
                                                                                 },
                                                                                 {
                                                                                     TechnoAxisType.CAMDISK,
                                                                                     FenvoDor.Properties
                                                                                        .Resources
                                                                                        .MotionSetup_Cam_disk
                                                                                 },
                                                                                 {
                                                                                     TechnoAxisType.GEARBOX,
                                                                                     FenvoDor.Properties
                                                                                        .Resources
                                                                                        .MotionSetup_electrical_Gearbox
                                                                                 }
                                                                             };

        /// <summary>
        /// Rebuilt on each read, this holds only the selectable couplings, CAM disk and gearbox.
        /// NULL and LEAD are filtered out, and LEAD is recognised separately through IsMaster.
        /// </summary>
        public Dictionary<TechnoAxisType, string> TechnoAxisTypeToString => _TechnoAxisTypeToString.Where(x => !x.Key.Equals(TechnoAxisType.NULL) && !x.Key.Equals(TechnoAxisType.LEAD)).ToDictionary(x => x.Key, x => x.Value);
        public int Count { get; private set; }

        public string Text => McxEnumToString.ToString(_Role);

        public AxisCompound AxisCompound { get; private set; }

        public KeyValuePair<TechnoAxisType, string> SelectedTechnoAxisType
        {
            get => _SelectedTechnoAxisType;
            set
            {
                _SelectedTechnoAxisType = value;
                if (AxisCompound != null)
                {
                    // Stores the coupling in the compound as the enum's integer value; for
                    // example, selecting GEARBOX sets Coupling to (int)TechnoAxisType.GEARBOX.
                    AxisCompound.Coupling = (int)SelectedTechnoAxisType.Key;
                }

                NotifyPropertyChanged("SelectedTechnoAxisType");
            }
        }

        public string ToolTipMessage { get; set; } = string.Empty;

        public AxisData SelectedAxis
        {
            get => _SelectedAxis;
            set
            {
                _SelectedAxis = value;
                // Keeps the compound's Name in step with the selection, and sets it to empty when
                // the selection is cleared. This dereferences AxisCompound, so both constructors
                // assign the compound before the first selection.
                AxisCompound.Name = _SelectedAxis != null ? _SelectedAxis.Name : string.Empty;
                NotifyPropertyChanged("SelectedAxis");
            }
        }

        public bool HasError { get; private set; }

        /// <summary>
        /// Recomputed on each access: it takes the kinematic type for the group id, then its first
        /// member whose role equals this slot's role, or null if there is none. CheckConsistency
        /// consults it only when _IsGeo is set.
        /// </summary>
        private IKinematicMember _KinematicMember => KinematicType.GetByID((int)_AxisGroupTypeId).Members.FirstOrDefault(x => x.MemberRole.Equals(this._Role));
        private void CheckConsistency()
        {
            // Cleared first so that a message from an earlier failed check does not outlive a
            // selection that is now valid.
            this.ToolTipMessage = string.Empty;

            if (_SelectedAxis == null)
            {
                // An empty slot is accepted only for an optional geo member, which shows
                // transparent with no error. An empty techno slot, or a required or unknown geo
                // member, shows orange with an error but no tooltip text.
                BackgroundColorBrush = _IsGeo && _KinematicMember != null && _KinematicMember.IsOptional
                                           ? new SolidColorBrush(Colors.Transparent)
                                           : new SolidColorBrush(Colors.Orange);
                HasError = !(_IsGeo && _KinematicMember != null && _KinematicMember.IsOptional);
                return;
            }

            if (_IsGeo && _KinematicMember != null)
            {
                // Starts orange and turns transparent only after every required feature passes.
                // Each failing check returns early, so the first failure decides the message.
                BackgroundColorBrush = new SolidColorBrush(Colors.Orange);
                if (_KinematicMember.RequiredFeatures.Contains(GeoMemberFeature.LinearAxis))
                {
                    if (_SelectedAxis.IsLinear == false || _SelectedAxis.IsNormal == false)
                    {
                        // A non-linear axis is reported first. For example, a linear but
                        // non-normal axis named X gets Issue_NormalAxisRequired formatted with X.
                        string issue = _SelectedAxis.IsLinear == false
                                           ? Properties.HardwareConfigCheck.Issue_LinearAxisRequired
                                           : Properties.HardwareConfigCheck.Issue_NormalAxisRequired;

                        ToolTipMessage = string.Format(issue, _SelectedAxis.Name);
                        HasError = true;
                        return;
                    }
                }

                // The same rule applies to rotatory members, and it is reached only if the linear
                // check passed or was not required.
                if (_KinematicMember.RequiredFeatures.Contains(GeoMemberFeature.RotatoryAxis))
                {
                    if (_SelectedAxis.IsRotatory == false || _SelectedAxis.IsNormal == false)
                    {
                        string issue = _SelectedAxis.IsRotatory == false
                                           ? Properties.HardwareConfigCheck.Issue_RotatoryAxisRequired
                                           : Properties.HardwareConfigCheck.Issue_NormalAxisRequired;

                        ToolTipMessage = string.Format(issue, _SelectedAxis.Name);
                        HasError = true;
                        return;
                    }
                }

                if (_KinematicMember.RequiredFeatures.Contains(GeoMemberFeature.ExternallyControlledAxis))
                {
                    // When the member lists this feature, an axis flagged as externally controlled
                    // is rejected, with the axis name prefixed to the message.
                    if (_SelectedAxis.Info.IsExternallyControlled)
                    {
                        ToolTipMessage = _SelectedAxis.Name + ": "
                                                            + Properties.HardwareConfigCheck
                                                                        .Issue_ExternallyControlledAxisNotAllowed;
                        HasError = true;
                        return;
                    }
                }

                BackgroundColorBrush=new SolidColorBrush(Colors.Transparent);
                HasError = false;
            }
            else
            {
                // Non-geo slots, and geo slots whose role has no member in the kinematic type,
                // accept any selected axis.
                this.BackgroundColorBrush = new SolidColorBrush(Colors.Transparent);
                this.HasError = false;
            }
        }
        public SolidColorBrush BackgroundColorBrush { get => _BackgroundColorBrush;

            // The setter raises the change notification so bindings pick up each new brush from
            // CheckConsistency.
            private set
            {
                _BackgroundColorBrush = value;
                NotifyPropertyChanged("BackgroundColorBrush");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Computed from SelectedAxis with no notification of its own. The selection handlers and
        /// the load handler raise EditIsEnabled by hand.
        /// </summary>
        public bool EditIsEnabled => SelectedAxis != null;

        public AxisInput(int count, GeoMemberRole role, AxisGroupTypeID axisGroupTypeId, ICommand selectedAxisChangedCommand, AxisCompound axisCompound = null, AxisData selectedAxisData = null)
        {
            this._IsGeo = true;
            this.Count = count;
            this._Role = role;
            this._AxisGroupTypeId = axisGroupTypeId;
            this._selectedAxisChangedCommand = selectedAxisChangedCommand;
            this.AxisCompound = axisCompound ?? new AxisCompound();
            // A compound whose Coordinate is -1 takes count instead; for example, slot 2 then gets
            // Coordinate 2.
            AxisCompound.Coordinate = this.AxisCompound.Coordinate == -1 ? this.Count : this.AxisCompound.Coordinate;

            // The selection and the check both run before InitializeComponent, so the bindings
            // start from the checked state.
            this.SelectedAxis = selectedAxisData;
            this.CheckConsistency();

            this.InitializeComponent();
        }
        
        public AxisInput(AxisGroupTypeID axisGroupTypeId, ICommand selectedAxisChangedCommand, AxisCompound axisCompound = null, AxisData selectedAxisData = null)
        {
            this._AxisGroupTypeId = axisGroupTypeId;
            this._selectedAxisChangedCommand = selectedAxisChangedCommand;
            this.AxisCompound = axisCompound ?? new AxisCompound();
            this.SelectedAxis = selectedAxisData;
            // The compound's stored coupling is kept if it is a defined TechnoAxisType; otherwise
            // CAM disk is chosen. Through the setter, that choice is written back into the
            // compound's Coupling.
            this.SelectedTechnoAxisType = axisCompound != null && Enum.IsDefined(typeof(TechnoAxisType), axisCompound.Coupling) 
                ? new KeyValuePair<TechnoAxisType, string>((TechnoAxisType)axisCompound.Coupling, _TechnoAxisTypeToString[(TechnoAxisType)axisCompound.Coupling]) 
                : new KeyValuePair<TechnoAxisType, string>(TechnoAxisType.CAMDISK, _TechnoAxisTypeToString[TechnoAxisType.CAMDISK]);
            this.CheckConsistency();

            this.InitializeComponent();
        }

        /// <summary>
        /// Command run with this control as parameter whenever a loaded combo box changes the axis
        /// or the coupling.
        /// </summary>
        private ICommand _selectedAxisChangedCommand;
        private void AxisType_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            var flyoutInput = sender as ComboBoxEdit;
            if (flyoutInput != null)
            {
                // The IsLoaded check keeps selection changes raised while the editor is still
                // being set up from running the command.
                if (((FrameworkElement)sender).IsLoaded == true)
                {
                    this._selectedAxisChangedCommand.Execute(this);
                }
            }

            NotifyPropertyChanged("EditIsEnabled");
        }

        private void Axis_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            var flyoutInput = sender as ComboBoxEdit;
            if (flyoutInput != null)
            {
                // Rechecks before running the command, so whatever handles it reads the current
                // HasError and ToolTipMessage.
                this.CheckConsistency();
                if (((FrameworkElement)sender).IsLoaded == true)
                {
                    this._selectedAxisChangedCommand.Execute(this);
                }

                NotifyPropertyChanged("EditIsEnabled");
            }
        }

        /// <summary>
        /// For callers that changed the axis outside the combo box: it reruns the check and
        /// re-raises the bound properties.
        /// </summary>
        public void UpdateSelectedAxis()
        {
            this.CheckConsistency();
            NotifyPropertyChanged("EditIsEnabled");
            NotifyPropertyChanged("SelectedAxis");
            NotifyPropertyChanged("BackgroundColorBrush");
        }

        protected void NotifyPropertyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private void AxisInput_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Geo takes precedence over IsMaster, so a geo slot uses the Geo template whatever its
            // coupling. Count and Text raise no notification themselves, so the raises below let
            // the newly applied template read their current values.
            if (this._IsGeo)
            {
                Presenter.ContentTemplate = (DataTemplate)Resources["Geo"];
            }
            else if (IsMaster)
            {
                Presenter.ContentTemplate = (DataTemplate)Resources["TechnoMaster"];
            }
            else
            {
                Presenter.ContentTemplate = (DataTemplate)Resources["Techno"];
            }

            NotifyPropertyChanged("EditIsEnabled");
            NotifyPropertyChanged("Count");
            NotifyPropertyChanged("Text");
            NotifyPropertyChanged("SelectedAxis");
            NotifyPropertyChanged("BackgroundColorBrush");
        }

        public bool IsMaster
        {
            // True only when the compound's Coupling equals LEAD. A null compound gives false.
            get { return AxisCompound?.Coupling.Equals((int)TechnoAxisType.LEAD) ?? false; }
        }

        public bool IsSetPosition
        {
            // Both radio properties read and write AxisCompound.ActualValue. With no compound,
            // actual position reads as selected. Each setter stores its value as that mode.
            get => AxisCompound != null && AxisCompound.ActualValue == false;
            set
            {
                // The setter needs a compound; both constructors always supply one.
                AxisCompound.ActualValue = !value;
                NotifyPropertyChanged("IsSetPosition");
                NotifyPropertyChanged("IsActualPosition");
            }
        }

        public bool IsActualPosition
        {
            get => AxisCompound == null || AxisCompound.ActualValue;

            set
            {
                AxisCompound.ActualValue = value;
                NotifyPropertyChanged("IsSetPosition");
                NotifyPropertyChanged("IsActualPosition");
            }
        }

        private void Axis_OnMouseEnter(object sender, MouseEventArgs e)
        {
            var edit = sender as ComboBoxEdit;
            if (edit != null)
            {
                // An empty message removes the tooltip, so hovering over a valid selection shows
                // nothing. Otherwise a tooltip is built and opened at once with the current
                // message.
                if ((string.IsNullOrEmpty(ToolTipMessage)) || (ToolTipMessage == string.Empty))
                {
                    edit.ToolTip = null;
                }
                else
                {
                    var cptr = new ToolTip
                                   {
                                       Content = this.ToolTipMessage,
                                       IsOpen = true
                                   };
                    edit.ToolTip = cptr;
                }

                e.Handled = true;
            }
        }

        private void Axis_OnMouseLeave(object sender, MouseEventArgs e)
        {
            var edit = sender as ComboBoxEdit;
            if (edit != null)
            {
                // The tooltip is dropped on leave, so the next hover rebuilds it from the latest
                // message.
                edit.ToolTip = null;
                e.Handled = true;
            }
        }

        private void Axis_OnDrop(object sender, DragEventArgs e)
        {
            // Only a MotionSetupPageViewModel data context can supply the dropped axis. The new
            // selection updates the compound name, but this handler does not itself call
            // CheckConsistency or the command.
            var vm = this.DataContext as MotionSetupPageViewModel;
            if (vm != null)
            {
                this.SelectedAxis = vm.GetNewAxisByDragNDrop();
            }
        }

        private void Axis_OnDragOver(object sender, DragEventArgs e)
        {
            // Always offers a copy, whatever data is being dragged.
            e.Effects = DragDropEffects.Copy;
        }
    }
}
