/*
 * Plots three live drive signals as a small scrolling chart, drawn as red, cyan and lime curves. A
 * static table gives, per axis category, the three data item IDs to read, and UpdateBindings
 * creates those items for the current AxCategory. OnValueChanged caches each item's latest value.
 * OnTimerTick copies the cached values into three ring buffers and widens their running bounds,
 * and OnPaint redraws the buffers from oldest to newest. The start and stop buttons switch the
 * timer through SetRecording, and a tick stops recording when no context is bound or cyclic
 * updates are off.
 */
using System.Collections.Generic;
using System.Drawing;
using Solnolia.Common;
using Solnolia.Motion.Data;
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls
{
    public class JetMiniOsci : JetSetupControl
    {
        private enum ItemAlias
        {
            ActualCurrent = 561,
            ActualMotorSpeed = 112,
            TrackingError = 119,
        }

        /// <summary>
        /// Per axis category, the data item ID to read for each signal. UpdateBindings indexes this
        /// by AxCategory, so a category without an entry throws KeyNotFoundException there.
        /// </summary>
        private static readonly Dictionary<AxisCategory, Dictionary<ItemAlias, string>> PARAM_MAP = new Dictionary<AxisCategory, Dictionary<ItemAlias, string>>();

        /// <summary>
        /// Replaces default IDs with tokens from a configuration string split on '#' and space,
        /// with empty parts dropped. For example "A#B C" gives current A, speed B and tracking
        /// error C. Fewer than three tokens leave the remaining defaults, and extra tokens are
        /// ignored. Any exception is swallowed, keeping whatever was assigned before it.
        /// </summary>
        private static void OverwriteWithUserConfig(IDictionary<ItemAlias, string> map)
        {
            try
            {
                string config = SpecialOptions.Motion.Eval.MiniOsciConfig;
                if (!string.IsNullOrEmpty(config))
                {
                    string[] val = config.Split(new char[]{'#', ' '}, System.StringSplitOptions.RemoveEmptyEntries);
                    if (val.Length >= 1) map[ItemAlias.ActualCurrent] = val[0].Trim();
                    if (val.Length >= 2) map[ItemAlias.ActualMotorSpeed] = val[1].Trim();
                    if (val.Length >= 3) map[ItemAlias.TrackingError] = val[2].Trim();
                }
            }
            catch (System.Exception)
            {
            }
        }

        static JetMiniOsci()
        {
            PARAM_MAP.Add(AxisCategory.JM2xx, new Dictionary<ItemAlias, string>
                { 
                    { ItemAlias.ActualCurrent, "DR561" }, 
                    { ItemAlias.ActualMotorSpeed, "DR112" }, 
                    { ItemAlias.TrackingError, "DR119" },
                });

            PARAM_MAP.Add(AxisCategory.MC_JM2xx, new Dictionary<ItemAlias, string>
                { 
                    { ItemAlias.ActualCurrent, "DR561" }, 
                    { ItemAlias.ActualMotorSpeed, "DR112" }, 
                    { ItemAlias.TrackingError, "MC019209" },
                });

            // One dictionary instance serves both MC_JM1xxx and MC_JM3xxx, so the user override
            // applied here affects both categories; the other categories keep fixed IDs.
            var mapMotorJm3000 = new Dictionary<ItemAlias, string>
                {
                    { ItemAlias.ActualCurrent, "DM040303" }, 
                    { ItemAlias.ActualMotorSpeed, "DM040505" }, 
                    { ItemAlias.TrackingError, "MC019209" },
                };
            OverwriteWithUserConfig(mapMotorJm3000);
            PARAM_MAP.Add(AxisCategory.MC_JM1xxx, mapMotorJm3000);
            PARAM_MAP.Add(AxisCategory.MC_JM3xxx, mapMotorJm3000);
        }

        /// <summary>
        /// Curve k uses _pens[k], _data[k] and row k of _minmax, with 0 for current, 1 for speed
        /// and 2 for tracking error.
        /// </summary>
        private readonly Pen[] _pens = new Pen[] { Pens.Red, Pens.Cyan, Pens.Lime };
        /// <summary>
        /// Ring buffers holding one sample per horizontal pixel, sized in the constructor.
        /// </summary>
        private readonly float[][] _data = new float[3][];
        /// <summary>
        /// [k,0] is the running minimum and [k,1] the running maximum. They start at -1 and 1 and
        /// only widen, and Reset leaves them unchanged.
        /// </summary>
        private readonly float[,] _minmax = new float[3, 2];
        private double _actualCurrent;
        private double _actualSpeed;
        private double _actualTrackingError;

        /// <summary>
        /// Next slot to write in every buffer, which is also the oldest sample once the buffers
        /// have wrapped.
        /// </summary>
        private int _idx;

        private ISetupControlContext _setupContext;

        private IJetDataItem<double> _actCurrent;
        private IJetDataItem<int> _actSpeedInt;
        private IJetDataItem<double> _actSpeed;
        private IJetDataItem<double> _actTrackingError;

        public JetMiniOsci()
        {
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);

            InitializeComponent();
            // Labels take the pen colours so each name matches its curve, replacing the colours
            // set in InitializeComponent.
            label1.ForeColor = _pens[0].Color;
            label2.ForeColor = _pens[1].Color;
            label3.ForeColor = _pens[2].Color;

            btnStop.Enabled = false;

            // Runs after InitializeComponent has set Size to 350x150, so each buffer holds 350
            // samples; resizing the control later does not change the length.
            for (int i = 0; i < _data.Length; i++)
            {
                _data[i] = new float[Size.Width];
                _minmax[i, 0] = -1;
                _minmax[i, 1] = 1;
            }
        }

        [Browsable(true), DefaultValue(false)]
        public AxisCategory AxCategory { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var w = this.Width;
            // The plot area ends 4 pixels above the buttons; with the designer layout h is 120.
            var h = btnStart.Location.Y - 4;
            System.Drawing.Graphics g = e.Graphics;
            g.FillRectangle(Brushes.Black, 0, 0, w, h);


            // draw curves
            for (int k = 0; k < 3; k++)
            {
                float min = _minmax[k, 0];
                float max = _minmax[k, 1];

                // The range is made symmetric about zero from the larger magnitude, with 10%
                // headroom and a span of at least 1. Example: min -3 and max 5 give min -5, max 5
                // and factor 11. A value of 0 then maps to relative 5/11, so y = (int)(110 - 50) +
                // 5 = 65.
                max = System.Math.Abs(System.Math.Max(System.Math.Abs(min), System.Math.Abs(max)));
                min = -max;

                var factor = 1.1f * System.Math.Max(1, max - min);

                System.Drawing.Point[] pointArr = new System.Drawing.Point[_data[k].Length];

                for (int x = 0; x < pointArr.Length; x++)
                {
                    // Starting at _idx puts the oldest sample at x = 0 and the newest at the right
                    // edge.
                    int sequentialIdx = (_idx + x) % pointArr.Length;
                    float valueRelative = (_data[k][sequentialIdx] - min) / factor;
                    int yAxisHeight = h - 10;
                    int x1 = x;
                    // Screen y grows downward, so larger values are drawn higher; the 10 taken
                    // from h and the 5-pixel offset leave a margin at top and bottom.
                    int y1 = (int)(yAxisHeight - valueRelative * yAxisHeight) + 5;

                    pointArr[x] = new System.Drawing.Point(x1, y1);
                }

                g.DrawCurve(_pens[k], pointArr);
            }
        }

        /// <summary>
        /// Rebinds to a new context. A null context only stores null and clears the bindings, and
        /// the next timer tick then stops recording.
        /// </summary>
        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            _setupContext = setupContext;
            DataBindings.Clear();

            if (setupContext != null)
            {
                var map = PARAM_MAP[AxCategory];

                CreateDataItem(setupContext, map[ItemAlias.ActualCurrent], out _actCurrent);
                CreateDataItem(setupContext, map[ItemAlias.TrackingError], out _actTrackingError);

                InitLabel(label1, _actCurrent);
                InitLabel(label3, _actTrackingError);

                // Only MC_JM1xxx reads speed as a double item; every other category reads it as an
                // int item, and OnValueChanged stores either one in the same field.
                if (AxCategory == AxisCategory.MC_JM1xxx)
                {
                    CreateDataItem(setupContext, map[ItemAlias.ActualMotorSpeed], out _actSpeed);
                    InitLabel(label2, _actSpeed);
                }
                else
                {
                    CreateDataItem(setupContext, map[ItemAlias.ActualMotorSpeed], out _actSpeedInt);
                    InitLabel(label2, _actSpeedInt);
                }
            }
        }

        private void InitLabel<T>(Label label, IJetDataItem<T> dataItem)
        {
            label.Text = dataItem.Name;
            SetToolTip(label, $"{dataItem.Name}\n{dataItem.TargetInfo}");
        }

        /// <summary>
        /// Only caches the latest value; sampling into the buffers happens in OnTimerTick, so
        /// several updates between ticks leave just the last one.
        /// </summary>
        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            if (jetItem.Equals(_actCurrent))
            {
                _actualCurrent = _actCurrent.Value;
            }
            else if (jetItem.Equals(_actSpeedInt))
            {
                _actualSpeed = _actSpeedInt.Value;
            }
            else if (jetItem.Equals(_actSpeed))
            {
                _actualSpeed = _actSpeed.Value;
            }
            else if (jetItem.Equals(_actTrackingError))
            {
                _actualTrackingError = _actTrackingError.Value;
            }
        }

        /// <summary>
        /// Zeros the buffers and restarts at slot 0 but keeps the recorded minimum and maximum, so
        /// the vertical scale does not shrink.
        /// </summary>
        public void Reset()
        {
            foreach (float[] t2 in _data)
                for (int j = 0; j < t2.Length; j++)
                    t2[j] = 0;

            _idx = 0;
            Refresh();
        }

        private void OnTimerTick(object sender, System.EventArgs e)
        {
            // Recording ends by itself once no context is bound or the data source stops cyclic
            // updates.
            if (_setupContext == null || !_setupContext.DataSource.IsCyclicUpdateActive)
            {
                SetRecording(false);
                return;
            }

            // Writes the three samples and widens their bounds under a lock on the control, then
            // advances _idx with wrap-around.
            lock (this)
            {
                _data[0][_idx] = (float)_actualCurrent;
                _data[1][_idx] = (float)_actualSpeed;
                _data[2][_idx] = (float)_actualTrackingError;
                _minmax[0, 0] = System.Math.Min(_minmax[0, 0], _data[0][_idx]);
                _minmax[0, 1] = System.Math.Max(_minmax[0, 1], _data[0][_idx]);
                _minmax[1, 0] = System.Math.Min(_minmax[1, 0], _data[1][_idx]);
                _minmax[1, 1] = System.Math.Max(_minmax[1, 1], _data[1][_idx]);
                _minmax[2, 0] = System.Math.Min(_minmax[2, 0], _data[2][_idx]);
                _minmax[2, 1] = System.Math.Max(_minmax[2, 1], _data[2][_idx]);
 
                _idx = (_idx + 1) % _data[0].Length;
            }
            Refresh();
        }

        private void OnButtonStartClicked(object sender, System.EventArgs e)
        {
            SetRecording(true);
        }

        private void OnButtonStopClicked(object sender, System.EventArgs e)
        {
            SetRecording(false);
        }

        private void OnButtonResetClicked(object sender, System.EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Keeps exactly one of the start and stop buttons enabled and runs the sampling timer only
        /// while recording.
        /// </summary>
        private void SetRecording(bool recording)
        {
            btnStart.Enabled = !recording;
            btnStop.Enabled = recording;
            timer.Enabled = recording;
        }

        #region Dispose/Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.btnReset = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Image = global::Solnolia.Motion.Properties.Resources.Record;
            this.btnStart.Location = new System.Drawing.Point(0, 124);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(21, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.OnButtonStartClicked);
            // 
            // btnStop
            // 
            this.btnStop.Image = global::Solnolia.Motion.Properties.Resources.Stop;
            this.btnStop.Location = new System.Drawing.Point(27, 124);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(23, 23);
            this.btnStop.TabIndex = 1;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.OnButtonStopClicked);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.OnTimerTick);
            this.timer.Interval = 250;
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.ForeColor = System.Drawing.Color.Red;
            this.btnReset.Location = new System.Drawing.Point(327, 124);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(23, 23);
            this.btnReset.TabIndex = 2;
            this.btnReset.Text = "X";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.OnButtonResetClicked);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("Courier New", 7F);
            this.label1.ForeColor = System.Drawing.Color.Lime;
            this.label1.Location = new System.Drawing.Point(61, 131);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "Position";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Font = new System.Drawing.Font("Courier New", 7F);
            this.label2.ForeColor = System.Drawing.Color.Cyan;
            this.label2.Location = new System.Drawing.Point(147, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "Speed";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.Font = new System.Drawing.Font("Courier New", 7F);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(233, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "Acceleration";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // JetMiniOsci
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStart);
            this.DoubleBuffered = true;
            this.Name = "JetMiniOsci";
            this.Size = new System.Drawing.Size(350, 150);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        /// <summary>
        /// Its Tick handler is OnTimerTick with a 250 ms interval, so the 350-sample buffers span
        /// about 87.5 seconds.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

        #endregion
    }
}
