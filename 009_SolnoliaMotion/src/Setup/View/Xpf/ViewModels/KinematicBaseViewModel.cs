/*
 * Holds the view state of a kinematics 3D chart for binding: content rotation, zoom, scroll,
 * aspect ratio and the chosen view option, each raising PropertyChanged. It wraps an untyped view
 * model and checks its runtime type to decide whether the kinematic is 3D or SCARA. The button
 * command builds a rotation group for the chosen view and resets zoom and scroll. Init picks the
 * 3D or XY view from Is3D, so it must run before the chart shows meaningful values.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;
using DevExpress.Mvvm;
using DevExpress.Xpf.Charts;
using Solnolia.Motion.Data.Kinematic;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.ViewModel.McxGeo;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels
{
    
    
    internal class KinematicBaseViewModel : IKinematicBaseViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Is3D and IsScara both test this object's interfaces. Any object matching none of them
        /// makes both false.
        /// </summary>
        private readonly object _viewModel;
        private Kinematics3DChartButtonCommands _kinematics3DChartOption;
        private double _chart3DZoomPercent;
        private double _chart3DHorizontalScrollPercent;
        private double _chart3DVerticalScrollPercent;
        /// <summary>
        /// Zoom applied on every view switch.
        /// </summary>
        private readonly double _defaultZoom = 125;

        public KinematicBaseViewModel(object viewModel)
        {
            _viewModel = viewModel;
            // Identity rotation until Init or the command sets a real view.
            _chart3dContentTransform = new RotateTransform3D();
            // The XY view is always allowed. The other views can run only when Is3D, which limits
            // 2D kinematics to the top view.
            OnChart3dButtonClickCommand = new DelegateCommand<Kinematics3DChartButtonCommands>(
                   OnChart3dButtonClick,
                   option => option == Kinematics3DChartButtonCommands.ChartXY || Is3D);
        }

        /// <summary>
        /// Before this runs, zoom and both scroll values are 0 and the transform is identity.
        /// </summary>
        public void Init()
        {
            if (Is3D)
            {
                OnChart3dButtonClick(Kinematics3DChartButtonCommands.Chart3D);
            }
            else
            {
                OnChart3dButtonClick(Kinematics3DChartButtonCommands.ChartXY);
            }
        }

        public void SetVisible(bool visible)
        {
        }

        public bool Is3D
        {
            get
            {
                // Worked out on every read from the kinematic type ID. Only the three listed types
                // count as 3D.
                if (_viewModel is IMcxGeoViewModel geoViewModel)
                {
                    switch ((AxisGroupTypeID)geoViewModel.KinematicType.ID)
                    {
                        case AxisGroupTypeID.GEO_CARTESIAN_3D:
                        case AxisGroupTypeID.GEO_DELTA_3D:
                        case AxisGroupTypeID.GEO_SCARA:
                            return true;
                    }
                }

                return false;
            }
        }
        
        public bool IsScara
        {
            get
            {

                // True either for a whole geometry config of SCARA type or for a member view model
                // in one of the SCARA joint or axis roles below.
                if (_viewModel is IMcxObjectViewModel<IMcxGeoConfig> scaraGeoVie 
                    &&scaraGeoVie.Config.GeoType == GeoType.Scara)
                {
                    return true;
                }
                
                if (_viewModel is IMcxGeoMemberViewModel geoMemberVm)
                {
                    var gmr = geoMemberVm.MemberRole;
                    switch (gmr)
                    {
                        case GeoMemberRole.XGeoI:
                        case GeoMemberRole.YGeoI:
                        case GeoMemberRole.LowerArmJoint:
                        case GeoMemberRole.UpperArmJoint:
                        case GeoMemberRole.RotZAxis:
                            return true;
                    }
                }

                return false;
            }
        }

        private Transform3D _chart3dContentTransform;
        public Kinematics3DChartButtonCommands Kinematics3DChartOption
        {
            get { return _kinematics3DChartOption; }
            set { this.SetField(ref _kinematics3DChartOption, value); }
        }

        /// <summary>
        /// Unlike the SetField-backed properties, this setter notifies even when the same instance
        /// is assigned again.
        /// </summary>
        public Transform3D Chart3DContentTransform
        {
            get { return _chart3dContentTransform; }
            set
            {
                _chart3dContentTransform = value;
                OnPropertyChanged(nameof(Chart3DContentTransform));
            }
        }


        public double Chart3DZoomPercent
        {
            get { return _chart3DZoomPercent; }
            set { this.SetField(ref _chart3DZoomPercent, value); }
        }

        public double Chart3DHorizontalScrollPercent
        {
            get { return _chart3DHorizontalScrollPercent; }
            set { this.SetField(ref _chart3DHorizontalScrollPercent, value); }
        }

        public double Chart3DVerticalScrollPercent
        {
            get { return _chart3DVerticalScrollPercent; }
            set { this.SetField(ref _chart3DVerticalScrollPercent, value); }
        }
        
        /// <summary>
        /// Non-3D kinematics get a flat depth of 0.1 relative to X and Y.
        /// </summary>
        public Size3D Chart3DAspectRatio
        {
            get
            {
                if (Is3D)
                {
                    return new Size3D(1, 1, 1);
                }
                else
                {
                    return new Size3D(1, 1, 0.1);
                }
            }
        }
        
        public ICommand<Kinematics3DChartButtonCommands> OnChart3dButtonClickCommand { get; }
        
        /// <summary>
        /// The option is stored before the switch. An unknown value therefore updates
        /// Kinematics3DChartOption and then throws, leaving the transform, zoom and scroll
        /// unchanged.
        /// </summary>
        private void OnChart3dButtonClick(Kinematics3DChartButtonCommands buttonCommand)
        {
            var transform3DGroup = new Transform3DGroup();
            Kinematics3DChartOption = buttonCommand;
            switch (buttonCommand)
            {
                case Kinematics3DChartButtonCommands.Chart3D:
                    // Children apply in the order added: Y 180, Z 180, Z 10, then X 110. The
                    // 0-degree rotation is an identity step.
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), 180)));
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1), 180)));
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1), 10)));
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), 0)));
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), 110)));
                    break;
                case Kinematics3DChartButtonCommands.ChartXY:
                    // Tilting X by -90 is the only effective rotation for the XY view. The Y and Z
                    // entries are 0 degrees.
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), -90)));
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), 0)));
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1), 0)));
                    break;

                case Kinematics3DChartButtonCommands.ChartXZ:
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), 180)));
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), 180)));
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1), 180)));
                    break;
                case Kinematics3DChartButtonCommands.ChartYZ:
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), 0)));
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), -90)));
                    transform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1), 270)));
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buttonCommand), buttonCommand, null);
            }

            Chart3DContentTransform = transform3DGroup;
            
            // SetField skips equal values. Choosing a view again while zoom is still 125 and the
            // scroll values are still -1 raises no notification for them.
            Chart3DZoomPercent = _defaultZoom;
            //set invalid values to move the camera in the middle of the chart
            Chart3DHorizontalScrollPercent = -1;
            Chart3DVerticalScrollPercent = -1;
            
        }

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The sender defaults to this, but a caller may raise the event on behalf of another
        /// object.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propertyName = null, object sender = null)
        {
            if (sender == null)
            {
                sender = this;
            }

            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Compares with Equals and, when equal, returns false without notifying. Otherwise it
        /// assigns the value and raises PropertyChanged under the caller's property name.
        /// </summary>
        public bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null,object sender=null)
        {
            if (Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName,sender);
            return true;
        }

        #endregion
    }
}
