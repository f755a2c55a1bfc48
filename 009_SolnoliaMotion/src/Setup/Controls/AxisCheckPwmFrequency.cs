/*
 * Shows an axis's motor type, inductance and resistance as write-protected values beside its PWM
 * frequency setting, and warns when that setting is invalid or does not suit the drive. The
 * category constructor picks one of two alias-to-ID tables and points the display controls at
 * those IDs. UpdateBindings then creates data items from the same table and binds the nested setup
 * controls. Each later value change reruns UpdateMessage, which adds at most one warning line and
 * shows or hides the message label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using Solnolia.Motion.Data;

namespace Solnolia.Motion.Setup.Controls
{
   /// <summary>
   /// Class for verifying activated PWM frequency for high gain JCAT amplifiers and very low inductivity X axes
   /// </summary>
   public class AxisCheckPwmFrequency : JetSetupControl
   {
      private enum ItemAlias
      {
         PwmFrequency,
         MotorType,
         Inductance,
         Resistance
      }

      private static readonly Dictionary<ItemAlias, string> MAP_JM2xx = new Dictionary<ItemAlias, string>();
      private static readonly Dictionary<ItemAlias, string> MAP_MC_JM1xxx = new Dictionary<ItemAlias, string>();

      static AxisCheckPwmFrequency()
      {
         MAP_JM2xx.Add(ItemAlias.PwmFrequency, "DR508");
         MAP_JM2xx.Add(ItemAlias.MotorType, "DR610");
         MAP_JM2xx.Add(ItemAlias.Inductance, "DR611");
         MAP_JM2xx.Add(ItemAlias.Resistance, "DR612");

         MAP_MC_JM1xxx.Add(ItemAlias.PwmFrequency, "DM040107");
         MAP_MC_JM1xxx.Add(ItemAlias.MotorType, "DM041116");
         MAP_MC_JM1xxx.Add(ItemAlias.Inductance, "DM041101");
         MAP_MC_JM1xxx.Add(ItemAlias.Resistance, "DM041102");
      }

      private readonly Dictionary<ItemAlias, string> _itemMap;

      private IJetDataItem<int> _pwmFrequency;
      private IJetDataItem<double> _inductance;
      private IJetDataItem<double> _resistance;
      /// <summary>
      /// Drive type and axis type come from fixed VIRT IDs that are the same for both tables. The
      /// MotorType alias only feeds its display control and gets no data item here.
      /// </summary>
      private IJetDataItem<string> _driveType;
      private IJetDataItem<string> _axisType;

      private IContainer components;
      private ZenriLixLabel zenriLixLabel2;
      private Label lblMessage;
      private ZenriLixGenericControl itemPwmFrequency;
      private ZenriLixLabel zenriLixLabel1;
      private ZenriLixGenericControl itemMotorType;
      private ZenriLixGenericControl itemMotorInductance;
      private ZenriLixGenericControl itemMotorResistance;

      /// <summary>
      /// only for deserialization
      /// </summary>
      public AxisCheckPwmFrequency()
      {
      }

      /// <summary>
      /// JM2xx and MC_JM2xx share one table, and MC_JM1xxx and MC_JM3xxx share the other.
      /// InitializeComponent must run first because UpdateItemIDs writes to the controls it
      /// creates.
      /// </summary>
      public AxisCheckPwmFrequency(AxisCategory axisCategory)
      {
         InitializeComponent();

         switch (axisCategory)
         {
            case AxisCategory.JM2xx:
            case AxisCategory.MC_JM2xx:
               _itemMap = MAP_JM2xx;
               break;
            case AxisCategory.MC_JM1xxx:
            case AxisCategory.MC_JM3xxx:
               _itemMap = MAP_MC_JM1xxx;
               break;
         }

         UpdateItemIDs();
      }

      protected void UpdateItemIDs()
      {
         itemPwmFrequency.JetID = _itemMap[ItemAlias.PwmFrequency];
         itemMotorType.JetID = _itemMap[ItemAlias.MotorType];
         itemMotorInductance.JetID = _itemMap[ItemAlias.Inductance];
         itemMotorResistance.JetID = _itemMap[ItemAlias.Resistance];
      }

      public override void UpdateBindings(ISetupControlContext setupContext)
      {
         CreateDataItem(setupContext, "VIRT.Config.Axis.DriveType", out _driveType);
         CreateDataItem(setupContext, "VIRT.Config.Axis.AxisType", out _axisType);
         CreateDataItem(setupContext, _itemMap[ItemAlias.PwmFrequency], out _pwmFrequency);
         CreateDataItem(setupContext, _itemMap[ItemAlias.Inductance], out _inductance);
         CreateDataItem(setupContext, _itemMap[ItemAlias.Resistance], out _resistance);

         foreach (Control ctrl in Controls)
            UpdateBindings(setupContext, ctrl);
      }

      /// <summary>
      /// Each control binds itself first and then its children. An exception is caught by the call
      /// for the control that raised it and shown in a message box. That control's children are
      /// then skipped, while its siblings and the rest of the tree still bind.
      /// </summary>
      private void UpdateBindings(ISetupControlContext setupContext, Control control)
      {
         try
         {
            if (control is JetSetupControl)
               ((JetSetupControl)control).UpdateBindings(setupContext);
            foreach (Control c in control.Controls)
               UpdateBindings(setupContext, c);
         }
         catch (Exception ex)
         {
            MessageBox.Show($"{GetType().FullName} - Internal Error: {ex.Message}");
         }
      }

      /// <summary>
      /// This is false while the item is unbound, so a missing item falls through to the later
      /// checks instead of raising the invalid-value warning.
      /// </summary>
      private bool IsPwmFrequencyOutOfRange { get { return _pwmFrequency != null && !_pwmFrequency.IsValidValue(_pwmFrequency.Value); } }

      /// <summary>
      /// These are fallbacks for unbound items. With PwmFrequency at 0, the "&gt; 8" test fails and
      /// the "!= 16" test passes.
      /// </summary>
      private double Inductance { get { return _inductance != null ? _inductance.Value : 0; } }
      private double Resistance { get { return _resistance != null ? _resistance.Value : 0; } }
      private int PwmFrequency { get { return _pwmFrequency != null ? _pwmFrequency.Value : 0; } }

      private DriveType DriveType { get { return _driveType != null ? DriveType.Get(_driveType.Value) : null; } }
      private string AxisType { get { return _axisType != null ? _axisType.Value : string.Empty; } }

      protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
      {
         UpdateMessage();
      }

      /// <summary>
      /// Only the first matching check adds a line. The first is an invalid value. The second is a
      /// drive for which Is16kHzNotRecommended holds while the value is above 8; a value of 12
      /// there gives string 8565 formatted with 12 and the axis type. The third is a drive for
      /// which Is16kHzRecommended holds for the current inductance and resistance while the value
      /// is not 16.
      /// </summary>
      private void UpdateMessage()
      {
         StringBuilder message = new StringBuilder();
         if (IsPwmFrequencyOutOfRange)
         {
            string outOfRangeMessage = MotionResources.Strings.GetString(8564);
            message.AppendLine(string.Format(outOfRangeMessage, AxisType));
         }
         else if (DriveTypeX.Is16kHzNotRecommended(DriveType) && PwmFrequency > 8)
         {
            string currentLitmMessage = MotionResources.Strings.GetString(8565);
            message.AppendLine(string.Format(currentLitmMessage, PwmFrequency, AxisType));
         }
         else if (DriveTypeX.Is16kHzRecommended(DriveType, Inductance, Resistance) && PwmFrequency != 16)
         {
            message.AppendLine(MotionResources.Strings.GetString(8562));
         }
         if (message.Length > 0)
         {
            message.Insert(0, MotionResources.Strings.GetString(71108) + "\n\n");
         }
         SetMessage(message.ToString());
      }

      /// <summary>
      /// A null or empty text hides the label rather than showing an empty coloured box.
      /// </summary>
      public void SetMessage(string text)
      {
         lblMessage.Text = text;
         lblMessage.Visible = !string.IsNullOrEmpty(text);
      }

      public static void ShowDialog(IWin32Window owner, ISetupControlContext setupContext, AxisCategory axisCategory)
      {
         AxisCheckPwmFrequency ctrl = new AxisCheckPwmFrequency(axisCategory);

         ctrl.UpdateBindings(setupContext);
         CustomDialog.Instance.Show(owner, ctrl, MotionResources.Strings.GetString(7222), CustomDialog.ButtonClose);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// In the category constructor, UpdateItemIDs overwrites the JetID values set here. The PWM
      /// frequency control is the only one of the four data controls not marked write-protected.
      /// </summary>
      private void InitializeComponent()
      {
         this.lblMessage = new Label();
         this.itemMotorResistance = new ZenriLixGenericControl();
         this.itemMotorInductance = new ZenriLixGenericControl();
         this.itemMotorType = new ZenriLixGenericControl();
         this.zenriLixLabel1 = new ZenriLixLabel();
         this.itemPwmFrequency = new ZenriLixGenericControl();
         this.zenriLixLabel2 = new ZenriLixLabel();
         this.SuspendLayout();
         // 
         // lblMessage
         // 
         this.lblMessage.BackColor = Color.MistyRose;
         this.lblMessage.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         this.lblMessage.ForeColor = Color.Red;
         this.lblMessage.Location = new Point(9, 237);
         this.lblMessage.Name = "lblMessage";
         this.lblMessage.Size = new Size(492, 74);
         this.lblMessage.TabIndex = 63;
         this.lblMessage.Text = "Text";
         // 
         // itemMotorResistance
         // 
         this.itemMotorResistance.IsWriteProtected = true;
         this.itemMotorResistance.JetID = "DR612";
         this.itemMotorResistance.JetLayout = JetGenericControl.ControlLayout.OneLine;
         this.itemMotorResistance.Location = new Point(12, 105);
         this.itemMotorResistance.Margin = new Padding(4);
         this.itemMotorResistance.Name = "itemMotorResistance";
         this.itemMotorResistance.NameWidth = 120;
         this.itemMotorResistance.Size = new Size(280, 24);
         this.itemMotorResistance.TabIndex = 96;
         this.itemMotorResistance.Tag = "";
         this.itemMotorResistance.UnitWidth = 60;
         this.itemMotorResistance.ValueWidth = 80;
         // 
         // itemMotorInductance
         // 
         this.itemMotorInductance.IsWriteProtected = true;
         this.itemMotorInductance.JetID = "DR611";
         this.itemMotorInductance.JetLayout = JetGenericControl.ControlLayout.OneLine;
         this.itemMotorInductance.Location = new Point(12, 73);
         this.itemMotorInductance.Margin = new Padding(4);
         this.itemMotorInductance.Name = "itemMotorInductance";
         this.itemMotorInductance.NameWidth = 120;
         this.itemMotorInductance.Size = new Size(280, 24);
         this.itemMotorInductance.TabIndex = 95;
         this.itemMotorInductance.Tag = "";
         this.itemMotorInductance.UnitWidth = 60;
         this.itemMotorInductance.ValueWidth = 80;
         // 
         // itemMotorType
         // 
         this.itemMotorType.IsWriteProtected = true;
         this.itemMotorType.JetID = "DR610";
         this.itemMotorType.JetLayout = JetGenericControl.ControlLayout.OneLine;
         this.itemMotorType.Location = new Point(12, 41);
         this.itemMotorType.Margin = new Padding(4);
         this.itemMotorType.Name = "itemMotorType";
         this.itemMotorType.NameWidth = 120;
         this.itemMotorType.Size = new Size(360, 24);
         this.itemMotorType.TabIndex = 94;
         this.itemMotorType.Tag = "";
         this.itemMotorType.UnitWidth = 10;
         this.itemMotorType.ValueWidth = 230;
         // 
         // zenriLixLabel1
         // 
         this.zenriLixLabel1.DefaultText = "X Motor";
         this.zenriLixLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         this.zenriLixLabel1.LabelNo = 2532;
         this.zenriLixLabel1.Location = new Point(12, 8);
         this.zenriLixLabel1.Margin = new Padding(4, 4, 4, 4);
         this.zenriLixLabel1.Name = "zenriLixLabel1";
         this.zenriLixLabel1.Size = new Size(196, 25);
         this.zenriLixLabel1.TabIndex = 93;
         // 
         // itemPwmFrequency
         // 
         this.itemPwmFrequency.JetID = "DR508";
         this.itemPwmFrequency.JetLayout = JetGenericControl.ControlLayout.OneLine;
         this.itemPwmFrequency.Location = new Point(12, 187);
         this.itemPwmFrequency.Margin = new Padding(4);
         this.itemPwmFrequency.Name = "itemPwmFrequency";
         this.itemPwmFrequency.NameWidth = 120;
         this.itemPwmFrequency.Size = new Size(280, 24);
         this.itemPwmFrequency.TabIndex = 92;
         this.itemPwmFrequency.Tag = "";
         this.itemPwmFrequency.UnitWidth = 60;
         this.itemPwmFrequency.ValueWidth = 80;
         // 
         // zenriLixLabel2
         // 
         this.zenriLixLabel2.DefaultText = "X Amplifier";
         this.zenriLixLabel2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         this.zenriLixLabel2.LabelNo = 10020;
         this.zenriLixLabel2.Location = new Point(12, 154);
         this.zenriLixLabel2.Margin = new Padding(4, 4, 4, 4);
         this.zenriLixLabel2.Name = "zenriLixLabel2";
         this.zenriLixLabel2.Size = new Size(196, 25);
         this.zenriLixLabel2.TabIndex = 57;
         // 
         // AxisCheckPwmFrequency
         // 
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.BackColor = SystemColors.ControlLight;
         this.Controls.Add(this.itemMotorResistance);
         this.Controls.Add(this.itemMotorInductance);
         this.Controls.Add(this.itemMotorType);
         this.Controls.Add(this.zenriLixLabel1);
         this.Controls.Add(this.itemPwmFrequency);
         this.Controls.Add(this.lblMessage);
         this.Controls.Add(this.zenriLixLabel2);
         this.Name = "AxisCheckPwmFrequency";
         this.Size = new Size(518, 325);
         this.ResumeLayout(false);
      }
   }
}
