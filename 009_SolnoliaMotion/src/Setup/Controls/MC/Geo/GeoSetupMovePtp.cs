/*
 * Lays out a setup page with one header label above six generic controls, each bound by its JetID
 * string. They stack in a 350-pixel-wide column, one row every 26 pixels from y=177. The
 * constructor builds everything through InitializeComponent, and the page holds no other logic.
 */
namespace Solnolia.Motion.Setup.Controls.MC.Geo
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Solnolia.Controls.Setup;

    public class GeoSetupMovePtp : Solnolia.Controls.Setup.SetupPage
    {
        private System.ComponentModel.IContainer components = null;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl2;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl3;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl4;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl10;

        public GeoSetupMovePtp()
        {
            this.InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Field names do not follow screen order. By Y the rows run zenriLixGenericControl10
        /// (177), jetGenericControl1 (203), zenriLixGenericControl2 (229), zenriLixGenericControl1
        /// (255), then 3 and 4. Match rows by JetID or Location, not by field name.
        /// </summary>
        private void InitializeComponent()
        {
            this.jetGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl10 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "MC031207";
            this.jetGenericControl1.Location = new System.Drawing.Point(15, 203);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 180;
            this.jetGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl1.TabIndex = 0;
            this.jetGenericControl1.Tag = "IAxisFeedback.DirectionInverted";
            this.jetGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC031209";
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(15, 255);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 1;
            this.zenriLixGenericControl1.Tag = "IAxisFeedback.DirectionInverted";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC031208";
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(15, 229);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 2;
            this.zenriLixGenericControl2.Tag = "IAxisFeedback.DirectionInverted";
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "MC031210";
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(15, 281);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 180;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 3;
            this.zenriLixGenericControl3.Tag = "IAxisFeedback.DirectionInverted";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "MC031211";
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(15, 307);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 4;
            this.zenriLixGenericControl4.Tag = "IAxisFeedback.DirectionInverted";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(29, 152, 216);
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 10012;
            this.zenriLixLabel1.Location = new System.Drawing.Point(15, 155);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 27;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "MC031201";
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(15, 177);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 180;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl10.TabIndex = 29;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 50;
            // 
            // GeoSetupMovePtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.jetGenericControl1);
            this.Name = "GeoSetupMovePtp";
            this.Size = new System.Drawing.Size(762, 353);
            this.ResumeLayout(false);
        }
    }
}
