/*
 * A TextBlock that binds both RegisterAddress and MotionApiAction to the Value of its DataContext,
 * and whose click handlers copy either string to the clipboard.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.Xpf.Controls
{

    public partial class CommonMotionLabel : TextBlock
    {
        public CommonMotionLabel()
            : base()
        {
            // Both properties bind the same Value path, so unless one of the bindings is replaced,
            // both copy handlers put the same text on the clipboard. The path is resolved against
            // whatever DataContext the label inherits.
            SetBinding(RegisterAddressProperty, new Binding(nameof(IJetDataItem<object>.Value)));
            SetBinding(MotionApiActionProperty, new Binding(nameof(IJetDataItem<object>.Value)));
        }

        public string RegisterAddress
        {
            get => (string)this.GetValue(RegisterAddressProperty);
            set => this.SetValue(RegisterAddressProperty, value);
        }

        public string MotionApiAction
        {
            get => (string)this.GetValue(MotionApiActionProperty);
            set => this.SetValue(MotionApiActionProperty, value);
        }

        /// <summary>
        /// Both properties are registered without metadata, so they stay null until a binding
        /// supplies a value.
        /// </summary>
        public static readonly DependencyProperty RegisterAddressProperty = DependencyProperty.Register(nameof(RegisterAddress), typeof(string), typeof(CommonMotionLabel));
        public static readonly DependencyProperty MotionApiActionProperty = DependencyProperty.Register(nameof(MotionApiAction), typeof(string), typeof(CommonMotionLabel));

        private void OnCopyRegisterClick(object sender, RoutedEventArgs e)
        {
            // Clipboard.SetText throws on null, so a label with no bound value copies nothing.
            if (this.RegisterAddress == null)
            {
                return;
            }
            System.Windows.Clipboard.SetText(this.RegisterAddress);
        }

        /// <summary>
        /// Copies MotionApiAction; a null value leaves the clipboard unchanged.
        /// </summary>
        private void OnCopyMotionBefehlClick(object sender, RoutedEventArgs e)
        {
            if (this.MotionApiAction == null)
            {
                return;
            }
            System.Windows.Clipboard.SetText(this.MotionApiAction);
        }
    }
}
