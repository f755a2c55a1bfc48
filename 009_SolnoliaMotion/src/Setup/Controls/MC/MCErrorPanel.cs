/*
 * Shows the current MC errors and messages of an axis in a WinForms tab, with a status LED, plus a
 * WPF text view of the MC log. After UpdateBindings has resolved the data items, OnValueChanged
 * routes each changed item to one of three refreshes. Error counts and codes are read on a
 * BackgroundWorker, coordinated through two flags under one lock so that requests arriving during
 * a read are merged into one more read. The collected messages are then grouped and coloured into
 * a TextBlock, which offers a copy-to-clipboard menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Navigation;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using Clipboard = System.Windows.Clipboard;
using Color = System.Drawing.Color;
using ContextMenu = System.Windows.Controls.ContextMenu;
using Control = System.Windows.Forms.Control;
using MenuItem = System.Windows.Controls.MenuItem;
using TabControl = System.Windows.Forms.TabControl;
using TabPage = System.Windows.Forms.TabPage;

namespace Solnolia.Motion.Setup.Controls.MC
{
	using Resources = Solnolia.Motion.Properties.Resources;
	/// <summary>
	/// Zeigt die aktuellen Fehler und Meldungen der MC Achse sowie das MC Log an.
	/// </summary>
	[ToolboxItem(true)]
	public class MCErrorPanel : JetSetupControl
	{
		/// <summary>
		/// Caps how many buffer entries are read: the index passed on is Math.Min(MSG_LIMIT, count)
		/// - 1, so 25 errors give 9 and 3 errors give 2.
		/// </summary>
		private const int MSG_LIMIT = 10;
		protected readonly TextBlock PnlProcessErrors; // Darstellung von Meldungen aktueller Achsfehler
		protected readonly TextBlock PnlLog; // Logger der aktiven Achse
		private ISetupControlContext _setupContext;
		private IJetDataItemInfo _mcBufferIndexInfo;
		private IJetDataItemInfo _mcErrorCodeInfo;
		private IJetDataItemInfo _mcMessageCodeInfo;
		private IJetDataItem<int> _mcProcessError;
		private IJetDataItem<int> _mcUserError;
		private IJetDataItem<int> _mcErrorCount;
		private IJetDataItem<int> _mcMessageCount;
		private IJetDataItem<int> _mcLogger;
		private readonly TabPage _tabProcessErrors;
		private readonly TabPage _tabLog;
		/// <summary>
		/// Guards _updateErrors (a read has been requested) and _isUpdating (a worker is reading
		/// right now); both are only changed while holding this lock.
		/// </summary>
		private readonly object _syncUpdateErrors = new object();
		private bool _updateErrors;
		private bool _isUpdating;
		private IContainer components;
		private TabControl tabControl;

		private static readonly IJetResourceManager lblResMgr = MotionResources.Strings;

		public MCErrorPanel()
		{
			InitializeComponent();
			// Default class ID; UpdateBindings formats it with D2 into the item IDs, so 1 becomes
			// the prefix "MC01".
			MCClassID = 1;
			PnlProcessErrors = CreateRichTextBox("Process Errors");
			PnlLog = CreateRichTextBox("MC Log");
			// The image order fixes the meaning of ImageIndex: 0 gray, 1 green, 2 yellow, 3 red.
			ImageList il = new ImageList();
			il.Images.Add(Resources.LED_Gray);
			il.Images.Add(Resources.LED_Green);
			il.Images.Add(Resources.LED_Yellow);
			il.Images.Add(Resources.LED_Red);

			TabControl.ImageList = il;

			TabControl.SuspendLayout();
			TabControl.TabPages.Clear();

			_tabProcessErrors = new TabPage(MotionResources.Strings.GetString(12001)) {ImageIndex = 0};
			_tabProcessErrors.Controls.Add(CreateElementHost(PnlProcessErrors));
			TabControl.TabPages.Add(_tabProcessErrors);

			_tabLog = new TabPage("MC Log");
			_tabLog.Controls.Add(CreateElementHost(PnlLog));

			TabControl.ResumeLayout();
		}

		protected TabControl TabControl => tabControl;

		/// <summary>
		/// Stays false until UpdateBindings has filled the data item fields, so OnValueChanged
		/// cannot touch null items before binding.
		/// </summary>
		protected bool IsBound { get; private set; }

		[Browsable(true)]
		public int MCClassID { get; set; }

		#region Aktualisierung der Daten

		/// <summary>
		/// Dispatches a changed item by its ID: either count item triggers a new read of errors,
		/// either axis error flag updates the LED (which also rereads errors), and the logger item
		/// redraws the log.
		/// </summary>
		protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
		{
			if (!IsBound) return;

			var itemId = jetItem.ItemInfo.ID;
			if (itemId.Equals(_mcErrorCount.ItemInfo.ID) || itemId.Equals(_mcMessageCount.ItemInfo.ID)) // mc error count bzw. mc message count => Fehler oder Meldungen haben sich veraendert
				UpdateErrors();
			else if (itemId.Equals("VIRT.MCAxis.AxisError") || itemId.Equals("VIRT.MCAxis.UserError")) // AxisError oder UserError haben sich veraendert
				UpdateErrorLed();
			else if (itemId.Equals("VIRT.MC.Logger")) // Log hat sich veraendert
				UpdateLog();
		}

		/* wird ausgeloest, wenn sich AxisError oder UserError veraendern */
		protected void UpdateErrorLed()
		{
			var errorLevel = GetErrorLevel(); // StatusLed soll aktiven Fehler darstellen, wenn errorLevel > 1
			// Levels below 2 show gray; otherwise the level is used directly as the image index.
			// For example, AxisError 0 and UserError 3 give level 3, which is red.
			_tabProcessErrors.ImageIndex = errorLevel < 2 ? 0 : errorLevel;
			UpdateErrors(); // wenn sich die AxisErrors veraendern, dann veraendern sich i.d.R. auch die mc fehler( anzahl bzw. werte ) => mc fehler neu einlesen
		}

		/* wird in UpdateErrorLed aufgerufen um Errorlevel festzulegen und anzuzeigen */
		protected virtual int GetErrorLevel()
		{
			var processError = _mcProcessError.Value;
			var userError = _mcUserError.Value;
			// The larger of the two values wins, so one active error is enough to light the LED.
			return Math.Max(processError, userError);
		}

		/* liest die MC Fehler und Meldungen im Hintergrund ein und zeigt sie an */
		protected void UpdateErrors()
		{
			lock (_syncUpdateErrors) // Zeitliches Überschneiden verhindern
			{
				// If a request is already pending, it covers this one as well.
				if (_updateErrors) return;
				_updateErrors = true;
				// The pending flag is already set, so a worker that is still reading will see it
				// and run one more pass; only when no worker is reading does a new one start.
				if (_isUpdating) return;
			}

			// Shared by DoWork and RunWorkerCompleted; only the result of the last pass is left in
			// it when the worker ends.
			var msgList = new List<MotionMessage>();
			var bgwErrCollector = new BackgroundWorker {WorkerSupportsCancellation = false, WorkerReportsProgress = false};
			bgwErrCollector.DoWork += (o, args) =>
			{
				// Each pass consumes the pending flag; the loop ends as soon as no new request
				// arrived during the previous read.
				while (true)
				{
					lock (_syncUpdateErrors) // Zeitliches Überschneiden verhindern
					{
						if (!_updateErrors) break;
						_isUpdating = true;
						_updateErrors = false;
					}

					try
					{
						msgList.Clear();
						msgList.AddRange(GetErrorMessages());
					}
					catch (Exception exn)
					{
						// Read failures are swallowed; only in developer mode does the exception
						// text appear in the panel as a process error.
						if (Solnolia.Common.SpecialOptions.Motion.Eval.MotionSetupDeveloperMode)
							msgList.Add(new MotionMessage(MotionMessage.MessageType.MCProcessError, exn.ToString()));
					}
					finally
					{
						lock (_syncUpdateErrors)
						{
							_isUpdating = false;
						}
					}
				}
			};

			// BackgroundWorker raises this on the synchronization context that was current when
			// RunWorkerAsync was called, so the WPF TextBlock is filled there; any exception while
			// drawing is discarded.
			bgwErrCollector.RunWorkerCompleted += (o, args) =>
			{
				try
				{
					UpdateErrorPanel(msgList);
				}
				catch
				{
				}
			};
			bgwErrCollector.RunWorkerAsync(); // Worker starten
		}

		/* Wird im Worker ausgefuehrt, sammelt MC Fehler und MC Meldungen */
		protected virtual List<MotionMessage> GetErrorMessages()
		{
			// The order here does not affect the display, because UpdateErrorPanel regroups the
			// messages by type.
			var msgList = new List<MotionMessage>();

			msgList.AddRange(GetMCErrors());
			msgList.AddRange(GetMCMessages());

			return msgList;
		}
		/* Im MainThread: uebergibt die eingesammelten Meldungen bzw. Fehler an das Panel mit den Prozessfehlern */
		protected virtual void UpdateErrorPanel(List<MotionMessage> msgList)
		{
			// Fixed display order: process errors, process messages, user errors, user messages,
			// with errors and messages in their own colours.
			PnlProcessErrors.Inlines.Clear();
			// Erst Prozessfehler und -meldungen, dann Anwenderfehler und -meldungen

			var processErrors = msgList.Where(m => m.Type == MotionMessage.MessageType.MCProcessError).ToList();
			AppendMessages(PnlProcessErrors, processErrors, MotionMessage.COLOR_ERROR);
			var processMessages = msgList.Where(m => m.Type == MotionMessage.MessageType.MCProcessMessage).ToList();
			AppendMessages(PnlProcessErrors, processMessages, MotionMessage.COLOR_MESSAGE);

			var userErrors = msgList.Where(m => m.Type == MotionMessage.MessageType.MCUserError).ToList();
			AppendMessages(PnlProcessErrors, userErrors, MotionMessage.COLOR_ERROR);
			var userMessages = msgList.Where(m => m.Type == MotionMessage.MessageType.MCUserMessage).ToList();
			AppendMessages(PnlProcessErrors, userMessages, MotionMessage.COLOR_MESSAGE);
		}

		protected virtual void UpdateLog()
		{
			// The logger item must also implement IMessageProvider; otherwise the cast throws.
			var logReader = (IMessageProvider)_mcLogger;

			PnlLog.Inlines.Clear();
			AppendMessages(PnlLog, logReader.Messages, Color.Black);
		}

		/// <summary>
		/// Liefert die Mc Prozessfehler für die gegebene MC Achse aus dem aktuell geladenen Eintrag 
		/// </summary>
		/// <returns>Eine Liste mit aufbereiteten Fehlermeldungen</returns>
		protected IEnumerable<MotionMessage> GetMCErrors()
		{
			var msgList = new List<MotionMessage>();

			var errorCount = _mcErrorCount.Value;
			// A count of zero skips the indexed read entirely.
			if (errorCount == 0) // keine Fehler vorhanden
				return msgList;

			// Duplicate codes are removed, so codes 5, 5, 0, 12 become 5, 0, 12; the 0 is then
			// skipped and two lines remain.
			var safeValues = GetIndexedValuesDistinct(_mcErrorCodeInfo, Math.Min(MSG_LIMIT, errorCount) - 1);
			foreach (var errIdx in safeValues)
			{
				// Only codes from 1 to 9999 are looked up; others are silently dropped.
				if (errIdx <= 0 || errIdx >= 10000) continue;

				var desc = McxProxy.McxErrorDescriptor.Get(errIdx);
				// The descriptor's category, not the buffer it came from, decides whether the code
				// counts as a process error or a user error.
				var msgType = desc.Category == McxProxy.McxErrorDescriptor.ErrorCategory.ProcessError
						? MotionMessage.MessageType.MCProcessError
						: MotionMessage.MessageType.MCUserError;
				// Each line reads "<label> <code>: <description>"; the trailing newline is removed
				// again by Trim in AppendMessages.
				msgList.Add(new MotionMessage(msgType, string.Format("{0} {1}: {2}\n", lblResMgr.GetString(63012), errIdx, desc.Message)));
			}

			return msgList;
		}

		/// <summary>
		/// Liefert die Mc Meldungen für die gegebene MC Achse aus dem aktuell geladenen Eintrag.
		/// </summary>
		/// <returns>Eine Liste mit aufbereiteten Fehlermeldungen</returns>
		protected IEnumerable<MotionMessage> GetMCMessages()
		{
			var msgList = new List<MotionMessage>();

			var msgCount = _mcMessageCount.Value;
			if (msgCount == 0) // keine Meldungen vorhanden
				return msgList;

			// The same cap and index rule as for errors applies to the message buffer.
			var safeValues = GetIndexedValuesDistinct(_mcMessageCodeInfo, Math.Min(MSG_LIMIT, msgCount) - 1);
			if (safeValues != null)
			{
				foreach (var msgIdx in safeValues)
				{
					if (msgIdx <= 0 || msgIdx >= 10000) continue;

					var desc = McxProxy.McxErrorDescriptor.Get(msgIdx);
					var msgType = desc.Category == McxProxy.McxErrorDescriptor.ErrorCategory.ProcessError
							? MotionMessage.MessageType.MCProcessMessage
							: MotionMessage.MessageType.MCUserMessage;
					msgList.Add(new MotionMessage(msgType, string.Format("{0} {1}: {2}\n", lblResMgr.GetString(49081), msgIdx, desc.Message)));
				}
			}

			return msgList;
		}

		/// <summary>
		/// Reads the codes at the buffer index item and removes duplicates; any exception is traced
		/// and yields an empty array, so callers get no null from here.
		/// </summary>
		private IEnumerable<int> GetIndexedValuesDistinct(IJetDataItemInfo itemInfo, int count)
		{
			try
			{
				return _setupContext.DataSource
					.GetIndexedValue<int>(_mcBufferIndexInfo.ID, itemInfo.ID, 0, count)
					.Distinct().ToArray();
			}
			catch (Exception exn)
			{
				Trace.WriteLine(exn);
			}

			return new int[0];
		}

		#endregion

		public override void UpdateBindings(ISetupControlContext setupContext)
		{
			_setupContext = setupContext;
			// IDs are built from MCClassID, for example "MC019101" when the ID is 1; a different
			// MCClassID must be set before this call.
			_mcBufferIndexInfo = setupContext.DataSource.GetDataItemInfo($"MC{MCClassID:D2}9101");
			_mcErrorCodeInfo = setupContext.DataSource.GetDataItemInfo($"MC{MCClassID:D2}9107");
			_mcMessageCodeInfo = setupContext.DataSource.GetDataItemInfo($"MC{MCClassID:D2}9109");

			CreateDataItem(setupContext, "VIRT.MC.Logger", out _mcLogger);
			CreateDataItem(setupContext, "VIRT.MCAxis.AxisError", out _mcProcessError);
			CreateDataItem(setupContext, "VIRT.MCAxis.UserError", out _mcUserError);
			CreateDataItem(setupContext, $"MC{MCClassID:D2}9106", out _mcErrorCount);
			CreateDataItem(setupContext, $"MC{MCClassID:D2}9108", out _mcMessageCount);

			// Set only after all fields are assigned, so OnValueChanged sees a complete binding;
			// the log is then drawn once without waiting for a change.
			IsBound = true;

			UpdateLog();
		}

		protected void AppendMessages(TextBlock tbMessages, IEnumerable<MotionMessage> msgList, Color textColor)
		{
			// Materializes the sequence once so that Any and the loop do not enumerate it twice.
			var messages = msgList as IList<MotionMessage> ?? msgList.ToList();
			if (msgList == null || !messages.Any()) return;

			foreach (var m in messages)
			{
				// Converts the WinForms colour to a WPF colour component by component, keeping
				// alpha.
				var color = System.Windows.Media.Color.FromArgb(textColor.A, textColor.R, textColor.G, textColor.B);
				tbMessages.Inlines.Add(new Run(m.Text.Trim()) {BaselineAlignment = BaselineAlignment.Center, Foreground = new SolidColorBrush(color)});

				// Messages whose type equals the enum's default value also get a link that opens
				// the diagnostics dialog.
				if (m.Type == default(MotionMessage.MessageType))
				{
					var link = CreateHyperlink(Resources.Label_Diagnostics, "jetsym://devmgr/diagnostics", (sender, args) => ShowDeviceManagerDiagnostics());
					tbMessages.Inlines.Add(new Run(" "));
					tbMessages.Inlines.Add(link);
				}
				tbMessages.Inlines.Add(new LineBreak());
			}
		}

		protected static Hyperlink CreateHyperlink(string displayName, string uri, RequestNavigateEventHandler handler)
		{
			// Clicking raises RequestNavigate, which runs the given handler; this code does not
			// open the URI itself.
			var hl = new Hyperlink {TargetName = "", NavigateUri = new Uri(uri)};
			hl.RequestNavigate += handler;
			hl.Inlines.Add(new Run(displayName));
			return hl;
		}

		/// <summary>
		/// Erzeugt einen TextBlock mit einem Kontextmenue zum Kopieren des Inhalts
		/// </summary>
		protected TextBlock CreateRichTextBox(string name)
		{
			var miCopy = new MenuItem {Header = Resources.Cmd_Copy};
			var cmCopy = new ContextMenu();
			cmCopy.Items.Add(miCopy);

			var tbMessages = new TextBlock {Background = Brushes.White, ContextMenu = cmCopy};
			// The copy menu flattens the current inlines to plain text at the moment of the click.
			miCopy.Click += (o, args) => Clipboard.SetText(ToString(tbMessages.Inlines));

			return tbMessages;
		}

		/// <summary>
		/// Only Run and Hyperlink inlines add text, hyperlinks recursively through their own
		/// inlines; other inline kinds, such as the LineBreak after each message, add nothing.
		/// </summary>
		private static string ToString(IEnumerable<Inline> inlines)
		{
			var sb = new System.Text.StringBuilder();
			foreach (var inline in inlines)
			{
				if (inline is Run) {
					var run = (Run)inline;
					sb.Append(run.Text);
				}
				if (inline is Hyperlink) {
					var hl = (Hyperlink) inline;
					sb.Append(ToString(hl.Inlines));
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Wraps a WPF element in an auto-scrolling ScrollViewer inside a docked ElementHost, so it
		/// can fill a WinForms TabPage.
		/// </summary>
		protected Control CreateElementHost(UIElement wpfControl)
		{
			var scrollContent = new ScrollViewer {
					VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
					HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
					Content = wpfControl
			};
			return new ElementHost {
					Dock = DockStyle.Fill,
					Child = scrollContent,
			};
		}

		private void ShowDeviceManagerDiagnostics()
		{
			// Diagnose Box lesen
			var diagnosticsInfo = new DiagnosticsInfo();
			// Relies on _setupContext, which is set only in UpdateBindings.
			diagnosticsInfo.SetSetupContext(_setupContext);
			diagnosticsInfo.ShowDialog(this, new System.Drawing.Size(600, 400));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the tabs at the bottom and lets the TabControl fill the whole panel.
		/// </summary>
		private void InitializeComponent()
		{
			tabControl = new TabControl();
			SuspendLayout();
			tabControl.Alignment = TabAlignment.Bottom;
			tabControl.Dock = DockStyle.Fill;
			tabControl.Location = new System.Drawing.Point(0, 0);
			tabControl.Name = "tabControl";
			tabControl.SelectedIndex = 0;
			tabControl.Size = new System.Drawing.Size(362, 82);
			tabControl.TabIndex = 0;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			Controls.Add(tabControl);
			Name = "JetErrorPanel";
			Size = new System.Drawing.Size(362, 82);
			ResumeLayout(false);
		}
	}
}
