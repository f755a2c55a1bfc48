/*
 * Draws a horizontal axis bar for a motion axis and overlays the actual position, plus, depending
 * on Mode, the target position, the reversing limits or the reference-run state, and the hardware,
 * software and reference switches. UpdateBindings picks the alias-to-parameter map for AxCategory
 * from PARAM_MAP and binds one data item per alias. The private properties read those items and
 * fall back to fixed defaults when an item is unbound. Every value change repaints synchronously
 * through Redraw, and OnPaint turns values into pixels with GetX, which scales them against the
 * travel limits. The ">>" button opens a modal dialog of generic controls, bound to the same
 * context, for editing the switch enables and the software limits.
 */
using Solnolia.Controls.Colors;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using static Solnolia.Motion.Setup.View.WinForms.ItemControls.ISetupControlContext;

namespace Solnolia.Motion.Setup.Controls
{
	/// <summary>
	/// Control to visualize an <see cref="IJetAxis"/>.
	/// </summary>
	[ToolboxItem(true)]
	public class JetAxisAnimation : JetSetupControl
	{
		/// <summary>
		/// The Visualization modes.
		/// </summary>
		public enum AnimationMode {
			/// <summary>
			/// Start / end positions are shown, position limits.
			/// </summary>
			MovePtp,
			/// <summary>
			/// Shows the reversing limits, start / end positions are not shown.
			/// </summary>
			Reversing,
			/// <summary>
			/// Shows start- and end switches of the axis.
			/// </summary>
			Referencing
		};

		/// <summary>
		/// Serves only as the key type of the PARAM_MAP dictionaries; the code shown never reads
		/// the numeric values of its members.
		/// </summary>
		private enum ItemAlias
		{
			ActualPosition = 109,
			TargetPosition = 102,
			InDestinationWindow = 0x3EA,
			TravelLimitMin = 183,
			TravelLimitMax = 182,
			SoftwareLimitMin = 115,
			SoftwareLimitMax = 114,
			ReversingLimitMin = 132,
			ReversingLimitMax = 133,
			RefSwitchConfig = 161,
			RefSwitchActive = 0x3EE,
			HWLimitSwitchMinActive = 0x3EC,
			HWLimitSwitchMaxActive = 0x3ED,
			SWLimitSwitchMinActive = 0x3EF,
			SWLimitSwitchMaxActive = 0x3F0,
			HWLimitSwitchEnabled = 0x151F,
			SWLimitSwitchEnabled = 0x151E,
			ReferenceRunStarted = 1,
			ReferenceDirection = 160,
		}
		/// <summary>
		/// Normalised reference switch setup; RefSwitchConfig maps the raw parameter value onto it,
		/// and the mapping differs by axis family.
		/// </summary>
		private enum RefSwitchConfigs {
			NoSwitch,
			RefAndLimitSwitch,
			LimitSwitch,
			RefSwitch
		}

		/// <summary>
		/// Kept from UpdateBindings so that the dialog controls built in CreateControl bind to the
		/// same context.
		/// </summary>
		private ISetupControlContext? _setupContext;
		private IJetDataItem<bool>? _inDestinationWindow;
		private IJetDataItem<double>? _actualPosition;
		private IJetDataItem<double>? _targetPosition;
		private IJetDataItem<double>? _travelLimitMin;
		private IJetDataItem<double>? _travelLimitMax;
		private IJetDataItem<double>? _swLimitMin;
		private IJetDataItem<double>? _swLimitMax;
		private IJetDataItem<double>? _revLimitMin;
		private IJetDataItem<double>? _revLimitMax;
		private IJetDataItem<int>? _refSwitchConfig;
		private IJetDataItem<bool>? _refSwitchActive;
		private IJetDataItem<bool>? _hwLimitSwitchMinActive;
		private IJetDataItem<bool>? _hwLimitSwitchMaxActive;
		private IJetDataItem<bool>? _swLimitSwitchMinActive;
		private IJetDataItem<bool>? _swLimitSwitchMaxActive;
		private IJetDataItem<bool>? _hwLimitSwitchEnabled;
		private IJetDataItem<bool>? _swLimitSwitchEnabled;
		private IJetDataItem<bool>? _referenceRunStarted;
		private IJetDataItem<int>? _referenceDirection;
		private IContainer? components;
		private Button btnEditSwitchConfig;
		/// <summary>
		/// Per-category table from ItemAlias to parameter ID, filled once in the static constructor
		/// and read by UpdateBindings.
		/// </summary>
		private readonly static Dictionary<AxisCategory, Dictionary<ItemAlias, string>> PARAM_MAP = new Dictionary<AxisCategory, Dictionary<ItemAlias, string>>();
		/// <summary>
		/// Additional parameter mapping depending on axis category
		/// </summary>
		static JetAxisAnimation() {

			// Each of the registered maps, including this one and the derived ones below, holds an
			// entry for every ItemAlias member, so no lookup in UpdateBindings can miss for a
			// registered category.
			Dictionary<ItemAlias, string> mapping_JM2xx= new Dictionary<ItemAlias, string> {
				{ ItemAlias.ActualPosition, "DR109"},
				{ ItemAlias.TargetPosition, "DR102"},
				{ ItemAlias.InDestinationWindow, "DR100.2"},
				{ ItemAlias.TravelLimitMin, "DR183"},
				{ ItemAlias.TravelLimitMax, "DR182"},
				{ ItemAlias.SoftwareLimitMin, "DR115"},
				{ ItemAlias.SoftwareLimitMax, "DR114"},
				{ ItemAlias.HWLimitSwitchMinActive, "DR100.4"},
				{ ItemAlias.HWLimitSwitchMaxActive, "DR100.5"},
				{ ItemAlias.RefSwitchActive, "DR100.6"},
				{ ItemAlias.RefSwitchConfig, "DR161"},
				{ ItemAlias.ReversingLimitMin, "DR132"},
				{ ItemAlias.ReversingLimitMax, "DR133"},
				{ ItemAlias.SWLimitSwitchMinActive, "DR100.7"},
				{ ItemAlias.SWLimitSwitchMaxActive, "DR100.8"},
				{ ItemAlias.HWLimitSwitchEnabled, "DR540.7"},
				{ ItemAlias.SWLimitSwitchEnabled, "DR540.6"},
				{ ItemAlias.ReferenceRunStarted, "VIRT.JMAxis.ReferenceRunStarted"},
				{ ItemAlias.ReferenceDirection, "DR160"},
			};
			PARAM_MAP.Add(AxisCategory.JM2xx, mapping_JM2xx);

			// Shared base for the MC categories; it has no entries for the four software/enable
			// switch aliases, which each derived map adds itself.
			Dictionary<ItemAlias, string> mapping_MC = new Dictionary<ItemAlias, string> {
				{ ItemAlias.ActualPosition, "MC019208"},
				{ ItemAlias.TargetPosition, "MC019201"},
				{ ItemAlias.InDestinationWindow, "MC019009.0"},
				{ ItemAlias.TravelLimitMin, "MC013006"},
				{ ItemAlias.TravelLimitMax, "MC013005"},
				{ ItemAlias.SoftwareLimitMin, "MC013502"},
				{ ItemAlias.SoftwareLimitMax, "MC013501"},
				{ ItemAlias.HWLimitSwitchMinActive, "MC019008.1"},
				{ ItemAlias.HWLimitSwitchMaxActive, "MC019008.0"},
				{ ItemAlias.RefSwitchActive, "MC019008.2"},
				{ ItemAlias.RefSwitchConfig, "MC013402"},
				{ ItemAlias.ReferenceRunStarted, "MC019006=1"},
				{ ItemAlias.ReferenceDirection, "MC013403"},
				{ ItemAlias.ReversingLimitMin, "VIRT.MCAxis.ReversingLimitMin"},
				{ ItemAlias.ReversingLimitMax, "VIRT.MCAxis.ReversingLimitMax"},
			};

			// Copies the base map, so adding to it leaves mapping_MC unchanged; Add throws on a
			// duplicate key, so only aliases absent from the base may be added here.
			Dictionary<ItemAlias, string> mapping_MC_JM2xx = new Dictionary<ItemAlias, string>(mapping_MC);
			mapping_MC_JM2xx.Add(ItemAlias.SWLimitSwitchMinActive, "DR100.7");
			mapping_MC_JM2xx.Add(ItemAlias.SWLimitSwitchMaxActive, "DR100.8");
			mapping_MC_JM2xx.Add(ItemAlias.HWLimitSwitchEnabled, "DR540.7");
			mapping_MC_JM2xx.Add(ItemAlias.SWLimitSwitchEnabled, "DR540.6");
			PARAM_MAP.Add(AxisCategory.MC_JM2xx, mapping_MC_JM2xx);

			Dictionary<ItemAlias, string> mapping_MC_JM1xxx_3xxx = new Dictionary<ItemAlias, string>(mapping_MC);
			mapping_MC_JM1xxx_3xxx.Add(ItemAlias.SWLimitSwitchMinActive, "DM040706.0");
			mapping_MC_JM1xxx_3xxx.Add(ItemAlias.SWLimitSwitchMaxActive, "DM040705.0");
			mapping_MC_JM1xxx_3xxx.Add(ItemAlias.HWLimitSwitchEnabled, "DM040705.0");
			mapping_MC_JM1xxx_3xxx.Add(ItemAlias.SWLimitSwitchEnabled, "DM040705.0");
			// The same dictionary instance serves both categories.
			PARAM_MAP.Add(AxisCategory.MC_JM1xxx, mapping_MC_JM1xxx_3xxx);
			PARAM_MAP.Add(AxisCategory.MC_JM3xxx, mapping_MC_JM1xxx_3xxx);
		}

		/// <summary>
		/// Controls the category of axis (determines parameter-mapping)
		/// </summary>
		[Browsable(true)]
		[DefaultValue(false)]
		public AxisCategory AxCategory { get; set; }

		/// <summary>
		/// Every category other than JM2xx counts as MC, which decides how RefSwitchConfig decodes
		/// the raw value.
		/// </summary>
		private bool IsMC => AxCategory switch {
			AxisCategory.JM2xx => false,
			_ => true
		};

		/// <summary>
		/// Indicates whether this control should draw switches and display information about their configuration.
		/// </summary>
		[Browsable(true)]
		public bool SwitchesSupported { get; set; }

		/// <summary>
		/// Controls the visualization mode.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(AnimationMode.MovePtp)]
		public AnimationMode Mode { get; set; }

		private bool HWLimitSwitchMinActive
			=> _hwLimitSwitchMinActive != null && _hwLimitSwitchMinActive.Value;

		private bool HWLimitSwitchMaxActive
			=> _hwLimitSwitchMaxActive != null && _hwLimitSwitchMaxActive.Value;

		/// <summary>
		/// Decodes the raw config value; the two families swap codes 2 and 3, so for example a raw
		/// 2 means RefSwitch on MC but LimitSwitch on JM2xx.
		/// </summary>
		private RefSwitchConfigs RefSwitchConfig
		{
			get
			{
				// An unbound item reads as 0 and therefore as NoSwitch.
				int configValue = _refSwitchConfig == null ? 0 : _refSwitchConfig.Value;
				if (IsMC)
				{
					switch (configValue)
					{
						case 0:
							return RefSwitchConfigs.NoSwitch;
						case 1:
							return RefSwitchConfigs.RefAndLimitSwitch;
						case 2:
							return RefSwitchConfigs.RefSwitch;
						case 3:
							return RefSwitchConfigs.LimitSwitch;
					}
				}
				else
				{
					switch (configValue)
					{
						case 0:
							return RefSwitchConfigs.NoSwitch;
						case 1:
							return RefSwitchConfigs.RefAndLimitSwitch;
						case 2:
							return RefSwitchConfigs.LimitSwitch;
						case 3:
							return RefSwitchConfigs.RefSwitch;
					}
				}
				// Reached only for raw values outside 0 to 3; the value is traced and
				// RefAndLimitSwitch is returned, so both limit and reference switches are still
				// drawn.
				Trace.TraceError("Unexpected reference switch configuration (DR161, MC013402): " + configValue);
				return RefSwitchConfigs.RefAndLimitSwitch;
			}
		}

		private bool RefSwitchActive => _refSwitchActive != null && _refSwitchActive.Value;

		private bool SWLimitSwitchMinActive => _swLimitSwitchMinActive != null && _swLimitSwitchMinActive.Value;

		private bool SWLimitSwitchMaxActive => _swLimitSwitchMaxActive != null && _swLimitSwitchMaxActive.Value;

		private bool SWLimitSwitchEnabled => _swLimitSwitchEnabled != null && _swLimitSwitchEnabled.Value;

		private bool HWLimitSwitchEnabled => _hwLimitSwitchEnabled != null && _hwLimitSwitchEnabled.Value;

		/// <summary>
		/// Used after each value change to enable the "&gt;&gt;" button: true if either enable item
		/// is bound and reports IsAvailable.
		/// </summary>
		private bool EditSwitchConfigAvailable =>
			   (_hwLimitSwitchEnabled != null && _hwLimitSwitchEnabled.IsAvailable)
			|| (_swLimitSwitchEnabled != null && _swLimitSwitchEnabled.IsAvailable);

		private double ActualPosition => _actualPosition == null ? 0.0 : _actualPosition.Value;

		private double TargetPosition => _targetPosition == null ? 0.0 : _targetPosition.Value;

		private bool InDestinationWindow => _inDestinationWindow != null && _inDestinationWindow.Value;

		/// <summary>
		/// Fallback range of -1000 to 1000 when unbound, so GetX still has a positive span to scale
		/// against.
		/// </summary>
		private double TravelLimitMin => _travelLimitMin == null ? -1000.0 : _travelLimitMin.Value;

		private double TravelLimitMax => _travelLimitMax == null ? 1000.0 : _travelLimitMax.Value;

		private double SoftwareLimitMin => _swLimitMin == null ? -900.0 : _swLimitMin.Value;

		private double SoftwareLimitMax => _swLimitMax == null ? 1800.0 : _swLimitMax.Value;

		/// <summary>
		/// When unbound, the reversing limits fall back to half of the matching travel limit, for
		/// example -500 and 500 with the default travel range.
		/// </summary>
		private double ReversingLimitMin => _revLimitMin == null ? TravelLimitMin / 2.0 : _revLimitMin.Value;

		private double ReversingLimitMax => _revLimitMax == null ? TravelLimitMax / 2.0 : _revLimitMax.Value;

		private bool ReferenceRunStarted => _referenceRunStarted != null && _referenceRunStarted.Value;

		private bool IsReferenceRunDirectionPos => _referenceDirection != null && _referenceDirection.Value == 0;
				

		/// <summary>
		/// Loaded once for all instances and shown blinking in Referencing mode while a reference
		/// run is active.
		/// </summary>
		private readonly static string textReferenceRunStarted = MotionResources.Strings.GetString(82242);
		/// <summary>
		/// Paint counter for the blink: it cycles from 1 to 5, and the text shows on 1 to 3.
		/// </summary>
		private int _refDotCount;
				
		/// <summary>
		/// The default constructor
		/// </summary>
		public JetAxisAnimation()
		{
			// UserPaint makes the control draw itself in OnPaint.
			SetStyle(ControlStyles.UserPaint, true);
			// Creates btnEditSwitchConfig, which OnPaint reads on every paint, so it must run
			// before the first paint.
			InitializeComponent();
		}

		#region Control processing
		/// <summary>
		/// Forces an immediate repaint; any exception is only logged, so it never escapes into the
		/// value-change notification.
		/// </summary>
		private void Redraw()
		{
			try
			{
				Refresh();
			}
			catch (Exception e)
			{
				Trace.WriteLine("Refresh failed: " + e.Message);
			}
		}

		/// <inheritdoc/>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			// Button visibility is decided on each paint: only when switches are supported and the
			// mode is not Referencing.
			btnEditSwitchConfig.Visible = Mode != AnimationMode.Referencing && SwitchesSupported;
			// Keeps the button at 90 % of the width, for example x = 360 at the default width of
			// 400.
			btnEditSwitchConfig.Location = new Point((9 * Width / 10), btnEditSwitchConfig.Location.Y);

			Brush bgBrush = JetColors.CreateBackgroundBrush(ClientRectangle);
			g.FillRectangle(bgBrush, 0, 0, Width, Height);

			SolidBrush brush = new SolidBrush(JetColors.Text);
			g.DrawString(Text, Font, brush, 0, 0);

			// Drawing area inside an 8 px margin on each side; the axis runs from 0 to xMax in the
			// translated coordinates.
			int yOff = Height - 16;
			int xMax = Width - 16;
			g.TranslateTransform(8, 8);

			Pen pen = new Pen(Brushes.Black, 2);
			pen.StartCap = LineCap.Round;
			pen.EndCap = LineCap.Round;

			int k = 5;
			// Moves the origin to the left end of the axis at mid-height; all later drawing is
			// relative to this point.
			g.TranslateTransform(0, yOff / 2);
			g.DrawLine(pen, 0, 0, xMax, 0);
			g.DrawLine(pen, 0, -k, 0, k);
			g.DrawLine(pen, xMax, -k, xMax, k);

			//actual position
			brush.Color = Color.DarkRed;
			// Dot of radius k = 5 centred on the actual position.
			int x = GetX(ActualPosition, xMax);
			g.FillEllipse(brush, x - k, -k, 2 * k, 2 * k);

			if (Mode == AnimationMode.MovePtp)
			{
				// Larger unit for the target marker; k is set back to 5 at the end of the block,
				// because the switch offsets below depend on it.
				k = 7;
				//target position
				brush.Color = Color.Black;
				x = GetX(TargetPosition, xMax);
				// Target marker sits 14 px above the axis: a vertical tick and a small triangle
				// pointing down toward the axis.
				g.TranslateTransform(x, -2 * k);
				g.DrawLine(Pens.Black, 0, -k, 0, k);
				Point[] arrow = new Point[3];
				arrow[0] = new Point(-k / 2, 0);
				arrow[1] = new Point(k / 2, 0);
				arrow[2] = new Point(0, k);
				g.FillPolygon(brush, arrow);

				// A further 21 px up: crosshair with circles of radius 7 and 4, filled lime while
				// in the destination window.
				g.TranslateTransform(0, -3 * k);
				if (InDestinationWindow)
				{
					Brush enabledBrush = new SolidBrush(Color.Lime);
					g.FillEllipse(enabledBrush, -k, -k, 2 * k, 2 * k);
				}
				g.DrawLine(Pens.Black, 0, -k, 0, k);
				g.DrawLine(Pens.Black, -k, 0, k, 0);
				foreach (int w in new int[] { k, k - 3 })
					g.DrawEllipse(Pens.Black, -w, -w, 2 * w, 2 * w);

				// Undoes the x shift; the y offsets -14, -21 and +42 leave a net +7, which the
				// next line cancels.
				g.TranslateTransform(-x, 6 * k);
				k = 5;
			}
			// In MovePtp this brings the origin back onto the axis; in the other modes it lifts
			// the origin 7 px above the axis.
			g.TranslateTransform(0, -7);

			if (Mode == AnimationMode.Reversing)
			{
				Pen revPen = new Pen(Color.Maroon);
				revPen.DashPattern = new float[] { 4, 4 };
				// A quarter of the height above the origin, for example -39 for a height of 172.
				int h = -yOff / 4;
				// Reversing limits are clamped to the travel range, so the dashed lines never
				// extend beyond the axis ends.
				int x1 = GetX(Math.Max(ReversingLimitMin, TravelLimitMin), xMax);
				g.DrawLine(revPen, x1, h, x1, 0);
				int x2 = GetX(Math.Min(ReversingLimitMax, TravelLimitMax), xMax);
				g.DrawLine(revPen, x2, h, x2, 0);

				// Pulls the bracket 1 px inside the dashed lines; the arcs of 16 px diameter and
				// the two lines between them form a rounded band from x1 to x2.
				x1 += 1; x2 -= 1;

				g.DrawArc(Pens.Maroon, x1, h, 16, 16, 90, 180);
				g.DrawArc(Pens.Maroon, x2 - 16, h, 16, 16, -90, 190);
				g.DrawLine(Pens.Maroon, x1 + 8, h, x2 - 8, h);
				g.DrawLine(Pens.Maroon, x1 + 8, h + 16, x2 - 8, h + 16);
			}

			// The blink advances only while the run is active; otherwise the counter resets, so
			// the next run starts with the text visible.
			if (Mode == AnimationMode.Referencing && ReferenceRunStarted)
			{
				_refDotCount = (_refDotCount % 5) + 1;
				if (_refDotCount < 4)
				{
					int h = -yOff / 4;
					string info = textReferenceRunStarted;
					Font font = new Font("Arial", 10, FontStyle.Bold);
					// Measured with 80 % of the width as wrap width so that the text can be
					// centred horizontally.
					var textSize = g.MeasureString(info, font, Width * 8 / 10);
					g.DrawString(info, font, Brushes.Red, (Width - textSize.Width) / 2, h);
				}
			}
			else
				_refDotCount = 0;
			

			// Switch rows lie below the origin: the hardware and reference switches at 20 px, the
			// software switches at 40 px, because k is 5 here.
			int yHorz = 4 * k;
			if (SwitchesSupported)
			{
				if (Mode == AnimationMode.Referencing) {
					// In Referencing mode the hardware switches appear only when the config
					// includes limit switches, and they are drawn as enabled regardless of the
					// enable item.
					if (RefSwitchConfig == RefSwitchConfigs.LimitSwitch || RefSwitchConfig == RefSwitchConfigs.RefAndLimitSwitch) {
						g.TranslateTransform(-4, yHorz);
						DrawSwitch(g, true, "HW", HWLimitSwitchMinActive, true);
						g.TranslateTransform(4, -yHorz);

						// Right hardware switch just outside the right end of the axis, mirroring
						// the -4 offset on the left; each translate is undone right after drawing.
						g.TranslateTransform(xMax - 1 + 4, yHorz);
						DrawSwitch(g, false, "HW", HWLimitSwitchMaxActive, true);
						g.TranslateTransform(-(xMax - 1 + 4), -yHorz);
					}
				}
				else {
					// Outside Referencing mode both hardware switches are always drawn, greyed out
					// when HWLimitSwitchEnabled is false.
					g.TranslateTransform(-4, yHorz);
					DrawSwitch(g, true, "HW", HWLimitSwitchMinActive, HWLimitSwitchEnabled);
					g.TranslateTransform(4, -yHorz);

					g.TranslateTransform(xMax - 1 + 4, yHorz);
					DrawSwitch(g, false, "HW", HWLimitSwitchMaxActive, HWLimitSwitchEnabled);
					g.TranslateTransform(-(xMax - 1 + 4), -yHorz);
				}
			}

			//draw switches on the axis
			//Draw Referenceswitch
			if (SwitchesSupported && Mode == AnimationMode.Referencing) {
				if (RefSwitchConfig == RefSwitchConfigs.RefSwitch || RefSwitchConfig == RefSwitchConfigs.RefAndLimitSwitch) {
					// The reference switch is drawn at the midpoint of the travel range, so with a
					// positive span it lands at xMax / 2 regardless of the limits.
					double limitRef = TravelLimitMin + (TravelLimitMax - TravelLimitMin) / 2;
					x = GetX(limitRef, xMax);
					g.TranslateTransform(x, yHorz);
					// Drawn twice, facing right with the label and facing left without it, which
					// gives a double triangle at one point.
					DrawSwitch(g, false, "  REF", RefSwitchActive, true);
					DrawSwitch(g, true, "", RefSwitchActive, true);
					g.TranslateTransform(-x, -yHorz);
				}
			}

			//Draw Software switches
			yHorz = 8 * k;
			if (SwitchesSupported && Mode != AnimationMode.Referencing)
			{
				// The software switch position is kept inside the travel range by taking the pixel
				// further right of the two minimum positions and further left of the two maximum
				// positions.
				x = Math.Max(GetX(TravelLimitMin, xMax), GetX(SoftwareLimitMin, xMax));
				g.TranslateTransform(x, yHorz);
				DrawSwitch(g, true, "SW", SWLimitSwitchMinActive, SWLimitSwitchEnabled);
				g.TranslateTransform(-x, -yHorz);

				x = Math.Min(GetX(TravelLimitMax, xMax), GetX(SoftwareLimitMax, xMax));
				g.TranslateTransform(x, yHorz);
				DrawSwitch(g, false, "SW", SWLimitSwitchMaxActive, SWLimitSwitchEnabled);
				g.TranslateTransform(-x, -yHorz);
			}
		}

		/// <summary>
		/// Draws one switch symbol at the current origin: an 8 px vertical bar, a triangle and a
		/// label; grey when disabled, otherwise red while active and the text colour when inactive.
		/// </summary>
		private void DrawSwitch(Graphics g, bool left, string text, bool active, bool enabled)
		{
			Brush brush = Brushes.Gray;
			if (enabled)
				brush = active ? Brushes.Red : new SolidBrush(JetColors.Text);
			Pen pen = new Pen(brush);

			Font font = new Font("Arial", 6);
			// Sign of the side on which the triangle's base and the label lie: positive for left
			// switches, negative for right ones.
			int w = left ? 1 : -1;
			// The apex is at the bar and the base 8 px to the side, so a left switch points left
			// and a right switch points right.
			Point[] arrow = new Point[3];
			arrow[0] = new Point(w * 8, 0);
			arrow[1] = new Point(w * 8, 8);
			arrow[2] = new Point(0, 4);
			g.DrawLine(pen, 0, 0, 0, 8);
			// Software switches get an outlined triangle; the hardware and reference switches get
			// a filled one.
			switch(text)
            {
				case "SW":
					g.DrawPolygon(pen, arrow);
					break;
				default:
					g.FillPolygon(brush, arrow);
					break;
			}		

			var textSize = g.MeasureString(text, font, 100);
			// The label goes 10 px beyond the triangle; on the right side its measured width is
			// subtracted so that it ends at that point.
			if (left)
				g.DrawString(text, font, brush, +10, 0);
			else
				g.DrawString(text, font, brush, -(+10 + textSize.Width), 0);
		}

		/// <summary>
		/// Maps a value linearly onto 0 to gWidth over the travel range, for example 0 in -1000 to
		/// 1000 with a width of 384 gives 192.
		/// </summary>
		private int GetX(double max, int gWidth) {
			double diff = TravelLimitMax - TravelLimitMin;
			// A zero or negative span cannot be scaled, so every value is placed at the centre.
			int x = diff > 0 ? (int)(gWidth * (max - TravelLimitMin) / diff) : gWidth / 2;
			// Clamps to 5 px beyond each end, so out-of-range values stay visible; 1800 in the
			// example above computes 537 and is drawn at 389.
			x = Math.Max(-5, x);
			x = Math.Min(gWidth + 5, x);
			return x;
		}
		#endregion

		/// <inheritdoc/>
		public override void UpdateBindings(ISetupControlContext? setupContext)
		{
			_setupContext = setupContext;
			// The button is enabled here only by the presence of a context; OnValueChanged later
			// replaces that with EditSwitchConfigAvailable.
			btnEditSwitchConfig.Enabled = setupContext != null;

			// AxCategory must be one of the four registered categories; for any other value this
			// indexer throws KeyNotFoundException.
			Dictionary<ItemAlias, string> paramMap = PARAM_MAP[AxCategory];

			//Bind position items
			CreateDataItem(setupContext, paramMap[ItemAlias.ActualPosition], out _actualPosition);
			CreateDataItem(setupContext, paramMap[ItemAlias.TargetPosition], out _targetPosition);
			CreateDataItem(setupContext, paramMap[ItemAlias.TravelLimitMin], out _travelLimitMin);
			CreateDataItem(setupContext, paramMap[ItemAlias.TravelLimitMax], out _travelLimitMax);
			CreateDataItem(setupContext, paramMap[ItemAlias.SoftwareLimitMin], out _swLimitMin);
			CreateDataItem(setupContext, paramMap[ItemAlias.SoftwareLimitMax], out _swLimitMax);
			CreateDataItem(setupContext, paramMap[ItemAlias.InDestinationWindow], out _inDestinationWindow);
			CreateDataItem(setupContext, paramMap[ItemAlias.ReversingLimitMin], out _revLimitMin);
			CreateDataItem(setupContext, paramMap[ItemAlias.ReversingLimitMax], out _revLimitMax);
			// Switch-related items are bound only when switches are supported; when they are
			// unbound, the properties read false and NoSwitch.
			if (SwitchesSupported) {
				CreateDataItem(setupContext, paramMap[ItemAlias.HWLimitSwitchMinActive], out _hwLimitSwitchMinActive);
				CreateDataItem(setupContext, paramMap[ItemAlias.HWLimitSwitchMaxActive], out _hwLimitSwitchMaxActive);
				CreateDataItem(setupContext, paramMap[ItemAlias.RefSwitchConfig], out _refSwitchConfig);
				CreateDataItem(setupContext, paramMap[ItemAlias.RefSwitchActive], out _refSwitchActive);
				CreateDataItem(setupContext, paramMap[ItemAlias.SWLimitSwitchMinActive], out _swLimitSwitchMinActive);
				CreateDataItem(setupContext, paramMap[ItemAlias.SWLimitSwitchMaxActive], out _swLimitSwitchMaxActive);
				CreateDataItem(setupContext, paramMap[ItemAlias.HWLimitSwitchEnabled], out _hwLimitSwitchEnabled);
				CreateDataItem(setupContext, paramMap[ItemAlias.SWLimitSwitchEnabled], out _swLimitSwitchEnabled);
			}
			CreateDataItem(setupContext, paramMap[ItemAlias.ReferenceRunStarted], out _referenceRunStarted);
			CreateDataItem(setupContext, paramMap[ItemAlias.ReferenceDirection], out _referenceDirection);

		}

		#region Event listener
		/// <inheritdoc/>
		protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
		{
			// Repaints on every bound value change, whichever item it came from.
			Redraw();
			btnEditSwitchConfig.Enabled = EditSwitchConfigAvailable;
		}

		private void OnButtonConfigClicked(object sender, EventArgs e)
		{
			int y = 10;
			Point pWindow = Cursor.Position;
			// Opens the dialog to the right of the cursor, offset by the button width plus 10 px.
			pWindow.X = pWindow.X + (btnEditSwitchConfig.Size.Width + 10);

			Form window = new Form { Text = MotionResources.Strings.GetString(80110), AutoSize = true };
			window.SuspendLayout();

			// Relies on the enable items and software limit items having been bound; the button
			// that leads here is shown only when SwitchesSupported, which is also the condition
			// for binding the enable items.
			window.Controls.Add(CreateControl(_hwLimitSwitchEnabled!.ItemInfo.ID, ref y));
			window.Controls.Add(CreateControl(_swLimitSwitchEnabled!.ItemInfo.ID, ref y));
			window.Controls.Add(CreateControl(_swLimitMin!.ItemInfo.ID, ref y));
			window.Controls.Add(CreateControl(_swLimitMax!.ItemInfo.ID, ref y));

			window.ResumeLayout();
			window.Location = pWindow;
			// Manual start position so that the form opens at pWindow and not at the default
			// location.
			window.StartPosition = FormStartPosition.Manual;
			window.SetDesktopLocation(pWindow.X, pWindow.Y);
			window.ShowDialog(this);
		}
		/// <summary>
		/// Builds one generic control for a parameter ID, binds it to the saved context and places
		/// it at y; y then advances by 30, so the four rows sit at 10, 40, 70 and 100.
		/// </summary>
		private ZenriLixGenericControl CreateControl(string jetID, ref int y) {
			ZenriLixGenericControl control = new ZenriLixGenericControl {
				JetID = jetID
			};
			control.UpdateBindings(_setupContext);
			control.Location = new Point(10, y);
			y += 30;
			return control;
		}
		#endregion

		#region Designer required
		/// <inheritdoc/>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the "&gt;&gt;" button is anchored top-right and wired to
		/// OnButtonConfigClicked, and double buffering reduces flicker from the repaint on every
		/// value change.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnEditSwitchConfig = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnEditSwitchConfig
			// 
			this.btnEditSwitchConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEditSwitchConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEditSwitchConfig.Location = new System.Drawing.Point(360, 4);
			this.btnEditSwitchConfig.Margin = new System.Windows.Forms.Padding(4);
			this.btnEditSwitchConfig.Name = "btnEditSwitchConfig";
			this.btnEditSwitchConfig.Size = new System.Drawing.Size(35, 18);
			this.btnEditSwitchConfig.TabIndex = 0;
			this.btnEditSwitchConfig.Text = ">>";
			this.btnEditSwitchConfig.UseVisualStyleBackColor = true;
			this.btnEditSwitchConfig.Click += new System.EventHandler(this.OnButtonConfigClicked);
			// 
			// JetAxisAnimation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnEditSwitchConfig);
			this.DoubleBuffered = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "JetAxisAnimation";
			this.Size = new System.Drawing.Size(400, 172);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
