/*
 * Code-behind for the status view, which adds its converter instances to the view's resources
 * before InitializeComponent so they exist when the markup loads. The nested BoolToColorBrush
 * chooses between an active and an inactive brush. StatusToColorBrush turns an int status into a
 * bool by comparing it with the binding's ConverterParameter and then reuses that brush choice.
 * BoolToVisibility maps a bool to Visible or Hidden. On Loaded, the view switches its host target
 * to software rendering.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;
using Solnolia.Motion.Setup.ViewModel.McxGlobal;

namespace Solnolia.Motion.Setup.View.Wpf.McxGlobal
{
    public partial class McxStatusView
    {
        private class BoolToColorBrush : IValueConverter
        {
            /// <summary>
            /// The default inactive color is the active one dimmed to 35% per channel at alpha
            /// 0xC0; for example Gold (255,215,0) becomes (89,75,0).
            /// </summary>
            public BoolToColorBrush(Color color) : this(color, Color.FromArgb(0xC0, (byte)(color.R * 0.35), (byte)(color.G * 0.35), (byte)(color.B * 0.35)))
            {
            }

            public BoolToColorBrush(Color colorActive, Color colorInactive)
            {
                _brushActive = new SolidColorBrush(colorActive);
                _brushInactive = new SolidColorBrush(colorInactive);
            }

            public virtual object Convert(object o, Type type, object parameter, CultureInfo culture)
            {
                if (!(o as bool?).GetValueOrDefault())
                    return _brushInactive;
                return _brushActive;
            }

            public virtual object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }

            readonly SolidColorBrush _brushActive;
            readonly SolidColorBrush _brushInactive;
        }
        
        private class StatusToColorBrush : BoolToColorBrush
        {
            public StatusToColorBrush(Color color) : base(color) { }
            
            public override object Convert(object o, Type type, object parameter, CultureInfo culture)
            {
                // The parameter goes through Convert.ToInt32, so a XAML string such as "2" works,
                // a null parameter becomes 0, and a non-numeric string throws FormatException. A
                // value of 2 with parameter "2" yields true and the active brush; a null or
                // non-int value yields the inactive one.
                var value = o as int?;
                int stateId = System.Convert.ToInt32(parameter);
                bool ism = value.HasValue && value == stateId;
                return base.Convert(ism, type, null, culture);
            }
        }
        
        public class BoolToVisibility : IValueConverter
        {
            public virtual object Convert(object o, Type type, object parameter, CultureInfo culture)
            {
                // False, null or a non-bool value gives Hidden, which keeps the element's layout
                // space.
                return (o as bool?).GetValueOrDefault() ? Visibility.Visible : Visibility.Hidden;
            }

            public virtual object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
        
        public McxStatusView()
        {
            Resources.Add("ConverterBoolToVisibility", new BoolToVisibility());
            Resources.Add("ConverterStatusToGreenBrush", new StatusToColorBrush(Colors.LawnGreen));
            Resources.Add("ConverterStatusToRedBrush", new StatusToColorBrush(Colors.Red));
            Resources.Add("ConverterStatusToYellowBrush", new StatusToColorBrush(Colors.Gold));
            Resources.Add("ConverterBoolToRedBrush", new BoolToColorBrush(Colors.Red));
            // Here true yields the pale red brush and false Gainsboro, the same mapping as the
            // logger's line background.
            Resources.Add("ConverterBoolToLineBackground", new BoolToColorBrush(Color.FromRgb(0xFF, 0xCC, 0xCC), Colors.Gainsboro));
            // True yields red and false black.
            Resources.Add("ConverterBoolToHeaderForeground", new BoolToColorBrush(Colors.Red, Colors.Black));

            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
            Loaded += AvoidRenderingIssuesOfHostedWpfControl;
        }

        void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
        
        /// <summary>
        /// The pattern match covers both a missing presentation source and a composition target
        /// that is not an HwndTarget.
        /// </summary>
        private void AvoidRenderingIssuesOfHostedWpfControl(object sender, RoutedEventArgs e)
        {
            var source = PresentationSource.FromVisual(this);
            if (source?.CompositionTarget is HwndTarget target)
            {
                // backward redirection
                target.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
            }
        }
    }
}
