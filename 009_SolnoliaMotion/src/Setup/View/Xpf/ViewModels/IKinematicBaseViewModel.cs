/*
 * View model contract for a kinematics chart shown either in 3D or in one of three planar views
 * (XY, XZ, YZ). The chart option, 3D transform, zoom and scroll percentages are settable, so a
 * view can bind to them. In OnPropertyChanged and SetField the CallerMemberName attribute fills
 * propertyName with the calling member's name when it is omitted, and SetField reports its outcome
 * as a bool.
 */
using DevExpress.Mvvm;
using System.Windows.Media.Media3D;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels
{
    public interface IKinematicBaseViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        bool Is3D { get; }
        bool IsScara { get; }

        Kinematics3DChartButtonCommands Kinematics3DChartOption { get; set; }

        Transform3D Chart3DContentTransform { get; set; }

        double Chart3DZoomPercent { get; set; }

        ICommand<Kinematics3DChartButtonCommands> OnChart3dButtonClickCommand { get; }

        double Chart3DHorizontalScrollPercent { get; set; }

        double Chart3DVerticalScrollPercent { get; set; }

        Size3D Chart3DAspectRatio { get; }

        void Init();
        void SetVisible(bool visible);

        void OnPropertyChanged(
            [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null,
            object sender = null);

        bool SetField<T>(ref T field, T value,
            [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null, object sender = null);
    }

    public enum Kinematics3DChartButtonCommands
    {
        Chart3D,
        ChartXY,
        ChartXZ,
        ChartYZ,
    }
}
