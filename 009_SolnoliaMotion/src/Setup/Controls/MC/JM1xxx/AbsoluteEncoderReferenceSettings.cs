/*
 * Shows or hides this panel depending on whether the axis's configured encoder is absolute.
 * UpdateBindings binds three integer data items, and each later value change re-evaluates them and
 * sets Visible. Until all three items are bound, value changes leave visibility as it is.
 */
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;


namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public partial class AbsoluteEncoderReferenceSettings : JetSetupControl
    {
        IJetDataItem<int> _encoderPosCtrl;
        IJetDataItem<int> _encoderType1;
        IJetDataItem<int> _encoderType2;

        public AbsoluteEncoderReferenceSettings()
        {
            InitializeComponent();
            btnSetRefShift.Text = "...";
        }

        public override void UpdateBindings(ISetupControlContext setupDataSource)
        {
            base.UpdateBindings(setupDataSource);

            CreateDataItem(setupDataSource, "DM040401", out _encoderPosCtrl);
            CreateDataItem(setupDataSource, "DM040801X01", out _encoderType1);
            CreateDataItem(setupDataSource, "DM040801X02", out _encoderType2);
        }

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            // Guards against changes that arrive before UpdateBindings has filled all three
            // fields.
            if (_encoderPosCtrl != null && _encoderType1 != null && _encoderType2 != null)
            {
                // Position control 1 selects the first encoder type; any other value, such as 0 or
                // 2, selects the second type.
                var isAbsolut = DevicePropertyInfo.IsAbsoluteEncoder(_encoderPosCtrl.Value == 1 ? _encoderType1.Value : _encoderType2.Value);

                Visible = isAbsolut;
            }
        }
    }
}
