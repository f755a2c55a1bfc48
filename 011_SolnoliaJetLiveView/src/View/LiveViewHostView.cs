/*
 * Hosts the WPF live view inside a borderless Windows Forms form and exposes it to a host through
 * plain methods. The constructor builds the model and wraps it in a view model that follows the
 * model's PropertyChanged events. That view model becomes the WPF view's DataContext. Most
 * editing, search and document methods then forward straight to the model. NotifyLiveView turns
 * integer notification codes into model state changes, using the checksums stored earlier by
 * PrepareChecksumPreconditions. CloseDocument tears all of this down.
 */
using Solnolia.Controls.WPF;
using Solnolia.Common.Workspace;
using static Solnolia.Jet64DotNet.Jet32;
using Solnolia.Common.Jet32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Threading;
using Solnolia.JetLiveView.Model;
using Solnolia.JetLiveView.Interfaces;
using Solnolia.JetLiveView.ViewModel;
using Solnolia.JetLiveView.Properties;

namespace Solnolia.JetLiveView.View
{
	public partial class LiveViewHostView : Form
	{
		/// <summary>
		/// Watches the element host's visibility and passes each change to the view model. It is
		/// stopped and cleared in CloseDocument.
		/// </summary>
		private VisibilityObserver _visibilityObserver = null;

		private Solnolia.JetLiveView.Model.JetLiveView _model;
		private Solnolia.JetLiveView.ViewModel.LiveViewViewModel _viewModel;

		/// <summary>
		/// Set by PrepareChecksumPreconditions and compared by the model in several notifications.
		/// Until they are set, they hold their defaults.
		/// </summary>
		private long _dataChecksum;
		private long _codeChecksum;

		/// <summary>
		/// Kept in a field so the same delegate can be removed from Layout in CloseDocument; a new
		/// lambda would not match it.
		/// </summary>
		private LayoutEventHandler _layoutHandler;

		public LiveViewHostView(ILiveViewCallback liveViewCallback) : base()
		{
			InitializeComponent();

			_model = new Solnolia.JetLiveView.Model.JetLiveView(liveViewCallback, false);
			_viewModel = new Solnolia.JetLiveView.ViewModel.LiveViewViewModel(_model);

			_model.PropertyChanged += _viewModel.OnModelChanged;

			liveViewView1.DataContext = _viewModel;

			_layoutHandler = (object sender, LayoutEventArgs args) => OnLayoutChanged();
			Layout += _layoutHandler;

			_visibilityObserver = new VisibilityObserver(elementHostLiveView);
			_visibilityObserver.VisibilityChanged += OnVisibilityChanged;
			_visibilityObserver.Start();
		}

		private void OnVisibilityChanged(object sender, EventArgs e)
		{
			_viewModel.SetVisible(_visibilityObserver.IsVisible);
		}

		private void OnLayoutChanged()
		{
			// Need to move the element host around since it's set to autoscroll to wanted position.
			// Otherwise resulting in not expected behaviour.

			System.Drawing.Point scrollPos = AutoScrollPosition;

			SuspendLayout();
			elementHostLiveView.Location = scrollPos;
			ResumeLayout();
		}

		// public
		public IntPtr CreateHwnd(bool bShow)
		{
			// When shown, CreateControl makes the handle and those of the child controls. When
			// hidden, only the form's own handle is created. Either way, the handle is returned.
			if (bShow == true)
			{
				Visible = true;
				CreateControl();
			}
			else
			{
				Visible = false;
				CreateHandle();
			}
			return Handle;
		}

		// public
		public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
		{
			// A zero height is ignored completely, so the position and width are not applied
			// either.
			if (nHeight == 0) return;

			SuspendLayout(); // DPI change triggers OnLayoutChanged, at HaloIDE startup

			Location = new System.Drawing.Point(nxPos, nyPos);
			Size = new System.Drawing.Size(nWidth, nHeight);

			// Screen DPI comes from a desktop Graphics, with 96 kept if none is returned. The
			// model gets sizes scaled to 96 DPI; for example, a width of 1500 at 144 DPI becomes
			// 1000.
			double dpiX = 96; double dpiY = 96;

			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero);

			if(graphics != null) { dpiX = graphics.DpiX; dpiY = graphics.DpiY; }

			// While the model height is still 0, the model gets 2160 scaled instead of the passed
			// height. The form itself keeps the real size set above.
			if (_model.Height == 0) nHeight = 2160; // VADEV-35503 LiveView is not visible

			_model.Width = (int)(nWidth * 96 / dpiX);
			_model.Height = (int)(nHeight * 96 / dpiY);

			ResumeLayout(true); // DPI change triggers OnLayoutChanged, at HaloIDE startup
		}

		// public
		public void SetFocusToEditor()
		{
			liveViewView1?.SetFocusToEditor();
		}
		// public
		public void SetProjectAndConfiguration(string strPrj, string strConfig)
		{
			_model.SetProjectConfig(new ProjectConfig(strPrj, strConfig));
		}
		// public
		public void SetInterfaceParam(INTERFACEPARAMWDotNet interfaceParam)
		{
			_model.SetInterfaceParam(interfaceParam);
		}
		// public
		public bool OpenDocument(string strFileName)
		{
			return _model.Load(strFileName);
		}
		// public
		public bool SaveDocument(string strFileName)
		{
			return _model.Save(strFileName);
		}
		// public
		public bool CloseDocument()
		{
			// Teardown runs only if the view allows closing; otherwise nothing changes and false
			// is returned. Online is cleared and events are detached before the model is closed,
			// and the WPF view is disposed last, after the form closes. Afterwards the model and
			// view model fields are null, so the forwarding methods must not be called.
			if (liveViewView1.CanCloseForm == true)
			{
				if (_visibilityObserver != null)
				{
					_visibilityObserver.Stop();
					_visibilityObserver.VisibilityChanged -= OnVisibilityChanged;
					_visibilityObserver = null;
				}

				_model.Online = false;

				_model.PropertyChanged -= _viewModel.OnModelChanged;

				_viewModel = null;

				Layout -= _layoutHandler;

				_model?.Close();
				_model = null;

				elementHostLiveView.Child = null;
				elementHostLiveView = null;

				Close();

				liveViewView1.Dispose();
				liveViewView1 = null;

				return true;
			}

			return false;
		}

		public bool ShowSearchPanel(bool bReplaceMode)
		{
			_model.ShowFind();

			return true;
		}

		public string SelectWordAtCursorPos()
		{
			return _model.SelectWordAtCursorPos();
		}

		public List<string> FindAll(string what, bool matchCase, bool wholeWords, bool useRegEx)
		{
			return _model.FindAll(what, matchCase, wholeWords, useRegEx);
		}

		public List<string> ReplaceAll(string what, string by, bool matchCase, bool wholeWords, bool useRegEx)
		{
			return _model.ReplaceAll(what, by, matchCase, wholeWords, useRegEx);
		}

		public List<string> RenameIdentifier(string ident, string newIdent, bool findRef, bool justCheckWriteProtection)
		{
			return _model.RenameIdentifier(ident, newIdent, findRef, justCheckWriteProtection);
		}

		public void InsertIdentifier()
		{
			_model.InsertIdentifier();
		}

		public void ParameterInfo()
		{
			_model.ParameterInfo();
		}

		public void CompleteWord()
		{
			_model.CompleteWord();
		}

		public void Undo()
		{
			_model.Undo();
		}

		public void Redo()
		{
			_model.Redo();
		}

		public void Cut()
		{
			_model.Cut();
		}

		public void Copy()
		{
			_model.Copy();
		}

		public void Paste()
		{
			_model.Paste();
		}

		public void SelectAll()
		{
			_model.SelectAll();
		}

		public void GotoRow(int row)
		{
			_model.GotoRow(row);
		}

		public int GetLineCount()
		{
			return _model.GetLineCount();
		}

		public void GotoItem(int nLine, int nCol, int nSelStart, int nSelLength)
		{
			_model.GotoRow(nLine);
		}

		public void CommentOutLines()
		{
			_model.CommentOutLines(true);
		}

		public void UncommentLines()
		{
			_model.UncommentLines(true);
		}

		/// <summary>
		/// Call this before the notifications that check checksums, since they compare against
		/// these stored values.
		/// </summary>
		public void PrepareChecksumPreconditions(long dataChecksum, long codeChecksum)
		{
			_dataChecksum = dataChecksum;
			_codeChecksum = codeChecksum;
		}

		/// <summary>
		/// Casts the code to Notifications. Codes without a case, and NotifyRefresh, change nothing
		/// and leave titleInfo empty.
		/// </summary>
		public void NotifyLiveView(int notification, int value, out string titleInfo)
		{
			titleInfo = string.Empty;

			switch ((Notifications)notification)
			{
				case Notifications.NotifyRefresh:
					break;
				case Notifications.NotifySetupAfterBuild:
					_model.RefreshResolving();
					_model.CheckCheckSums(_dataChecksum, _codeChecksum);
					_model.RefreshUpdateItems = true;
					break;
				case Notifications.NotifySetupProgramRestart:
					_model.CheckCheckSums(_dataChecksum, _codeChecksum);
					_model.RefreshMemoryMapping(); // since runtime timespan appended to program build timespan
					// Invoke on the calling thread's dispatcher runs the assignment synchronously
					// before returning.
					Dispatcher.CurrentDispatcher.Invoke(() => {  _model.RefreshPointers = true; });
					break;
				case Notifications.NotifySetupStart:
					_model.Online = true;
					_model.CheckCheckSums(_dataChecksum, _codeChecksum);
					_model.RefreshUpdateItems = true;
					break;
				case Notifications.NotifySetupUpdate:
					// titleInfo becomes " | <name> V<version> (<address>) - " followed by the
					// Connected or Broken resource text, depending on the connection state.
					if (_model.Online == true) // pre check, cause this also shows offline controllers.
						titleInfo = " | " + _model.ControllerDisplayName + " V" + _model.ControllerVersionStr
							+ " (" + _model.ControllerAddress + ") - " + (_model.ConnectionState == JetConnectionState.eConnected ? Resources.Connected : Resources.Broken);
					break;
				case Notifications.NotifySetupStop:
					_model.Online = false;
					titleInfo = string.Empty;
					break;
				case Notifications.NotifySetupNewControllerData:
					_model.CheckCheckSums(_dataChecksum, _codeChecksum);
					_model.RefreshMemoryMapping();
					break;
				default:
					break;
			}
		}

		public void Redraw()
		{
			// we are modal, don't care
		}

		/// <summary>
		/// Integer codes passed to NotifyLiveView; only some of them have cases there.
		/// </summary>
		private enum Notifications
		{
			NotifySetupStart = 0,
			NotifySetupStop = 1,
			NotifySetupUpdate = 2,
			NotifySetupNewControllerData = 3,
			NotifySetupAfterBuild = 4,
			NotifySetupProgramRestart = 5,
			NotifySetupBeforeBuild = 6,
			NotifySetupCheckGridControls = 7,
			NotifyActiveProjectChanged = 10,
			NotifyNewControllerData = 11,
			NotifyFileAttachedDetached = 12,
			NotifyAxisAddedOrRemoved = 13,
			NotifyOnlineInfo = 14,
			NotifyRefresh = 15,
			NotifyDottedInterruptions = 16,
			NotifyDownloadStart = 17,
			NotifyDownloadComplete = 18,
			NotifySetupSwitchedOn = 19,
			NotifyProgramUpdateOptions = 20,
		}
	}
}
