using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Solnolia.Controls.Properties;

namespace Solnolia.Controls
{
	/// <summary>
	/// A singleton class that can be used to create specialized MessageBox dialogs as well as arbitrary dialogs.
	/// </summary>
	/// <remarks>
	/// This singleton provides methods for showing specific dialogs such as ErrorMessages, Warnings or InformationMessages.
	/// (All these dialogs are informally denoted MessageBox dialogs)
	/// 
	/// Potentially call all public members on the CustomDialog.Instance object which is available also outside of the library.
	/// </remarks>
	public class CustomDialog
	{
		/// <summary>
		/// Caption and button texts are read from resources once, when the class is first used, so
		/// a culture change afterwards does not alter them.
		/// </summary>
		public static readonly string CaptionInformation = Resources.CaptionInformation;
		public static readonly string CaptionWarning = Resources.CaptionWarning;
		public static readonly string CaptionError = Resources.CaptionError;

		public static readonly string ButtonAbort = Resources.ButtonAbort;
		public static readonly string ButtonRetry = Resources.ButtonRetry;
		public static readonly string ButtonIgnore = Resources.ButtonIgnore;
		public static readonly string ButtonYes = Resources.ButtonYes;
		public static readonly string ButtonNo = Resources.ButtonNo;
		public static readonly string ButtonOK = Resources.ButtonOK;
		public static readonly string ButtonCancel = Resources.ButtonCancel;
		public static readonly string ButtonClose = Resources.ButtonClose;

		public enum MessageType
		{
			None,
			Error,
			Warning,
			Information
		}

		/// <summary>
		/// The button and result arrays for the same MessageBoxButtons key run in the same order,
		/// because the index of the clicked button text is used to look up the DialogResult.
		/// </summary>
		static readonly Dictionary<MessageBoxButtons, string[]> buttonMap = new Dictionary<MessageBoxButtons, string[]>();
		static readonly Dictionary<MessageBoxButtons, DialogResult[]> resultMap = new Dictionary<MessageBoxButtons, DialogResult[]>();
		static readonly Dictionary<MessageType, string> captionMap = new Dictionary<MessageType, string>();

		static readonly CustomDialog instance = new CustomDialog();
		/// <summary>
		/// Counter used only to give each dialog thread a distinct name, such as "CustomDialog_1"
		/// and then "CustomDialog_2".
		/// </summary>
		static int i = 1;

		/// <summary>
		/// MessageType.None gets no caption entry, so ShowMessage with None throws
		/// KeyNotFoundException.
		/// </summary>
		static CustomDialog()
		{
			buttonMap.Add(MessageBoxButtons.AbortRetryIgnore, new[] { ButtonAbort, ButtonRetry, ButtonIgnore });
			buttonMap.Add(MessageBoxButtons.OK, new[] { ButtonOK });
			buttonMap.Add(MessageBoxButtons.OKCancel, new[] { ButtonOK, ButtonCancel });
			buttonMap.Add(MessageBoxButtons.RetryCancel, new[] { ButtonRetry, ButtonCancel });
			buttonMap.Add(MessageBoxButtons.YesNo, new[] { ButtonYes, ButtonNo });
			buttonMap.Add(MessageBoxButtons.YesNoCancel, new[] { ButtonYes, ButtonNo, ButtonCancel });

			resultMap.Add(MessageBoxButtons.AbortRetryIgnore, new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore });
			resultMap.Add(MessageBoxButtons.OK, new[] { DialogResult.OK });
			resultMap.Add(MessageBoxButtons.OKCancel, new[] { DialogResult.OK, DialogResult.Cancel });
			resultMap.Add(MessageBoxButtons.RetryCancel, new[] { DialogResult.Retry, DialogResult.Cancel });
			resultMap.Add(MessageBoxButtons.YesNo, new[] { DialogResult.Yes, DialogResult.No });
			resultMap.Add(MessageBoxButtons.YesNoCancel, new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel });

			captionMap.Add(MessageType.Error, CaptionError);
			captionMap.Add(MessageType.Warning, CaptionWarning);
			captionMap.Add(MessageType.Information, CaptionInformation);
		}


		/// <summary>
		/// Gets the instance of this singleton.
		/// </summary>
		/// <summary>
		/// The CustomDialog singleton instance to use.
		/// </summary>
		public static CustomDialog Instance
		{
			get
			{
				return instance;
			}
		}

		
		/// <summary>
		/// This singleton's constructor.
		/// </summary>
		protected CustomDialog()
		{
			// Protected constructor - no instanciation allowed
		}


		/// <summary>
		/// Shows an error message in a MessageBox.
		/// </summary>
		/// <param name="owner">The parent dialog of the MessageBox dialog.</param>
		/// <param name="text">The text of the MessageBox dialog.</param>
		/// <returns>Returns the result value of the MessageBox dialog.</returns>
		public int ShowError(IWin32Window owner, string text)
		{
			return ShowMessage(owner, text, MessageType.Error);
		}

		/// <summary>
		/// Shows an warning message in a MessageBox.
		/// </summary>
		/// <param name="owner">The parent dialog of the MessageBox dialog.</param>
		/// <param name="text">The text of the MessageBox dialog.</param>
		/// <returns>Returns the result value of the MessageBox dialog.</returns>
		public int ShowWarning(IWin32Window owner, string text)
		{
			return ShowMessage(owner, text, MessageType.Warning);
		}

		/// <summary>
		/// Shows an information message in a MessageBox.
		/// </summary>
		/// <param name="owner">The parent dialog of the MessageBox dialog.</param>
		/// <param name="text">The text of the MessageBox dialog.</param>
		/// <returns>Returns the result value of the MessageBox dialog.</returns>
		public int ShowInformation(IWin32Window owner, string text)
		{
			return ShowMessage(owner, text, MessageType.Information);
		}

		/// <summary>
		/// Shows a message in a MessageBox.
		/// </summary>
		/// <param name="owner">The parent dialog of the MessageBox dialog.</param>
		/// <param name="text">The text of the MessageBox dialog.</param>
		/// <param name="messageType">The type of the message.</param>
		/// <returns>Returns the result value of the MessageBox dialog.</returns>
		public int ShowMessage(IWin32Window owner, string text, MessageType messageType)
		{
			// Every message box gets only an OK button, and 0 is returned no matter how the box is
			// closed.
			string caption = captionMap[messageType];
			Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, messageType);

			return 0;
		}

		/// <summary>
		/// Maps the message type to a standard MessageBox icon: Error to Hand, Warning to Warning,
		/// Information to Asterisk, and None to no icon.
		/// </summary>
		DialogResult ShowMessageBox(IWin32Window owner, string text, string caption,
									MessageBoxButtons msgBoxButtons, MessageBoxDefaultButton msgBoxDefaultButton, MessageType msgType = MessageType.None)
		{
			var icon = MessageBoxIcon.None;
			switch (msgType)
			{
				case MessageType.None:
					icon = MessageBoxIcon.None;
					break;
				case MessageType.Error:
					icon = MessageBoxIcon.Hand;
					break;
				case MessageType.Warning:
					icon = MessageBoxIcon.Warning;
					break;
				case MessageType.Information:
					icon = MessageBoxIcon.Asterisk;
					break;
			}

			return MessageBox.Show(owner, text, caption, msgBoxButtons, icon, msgBoxDefaultButton);
		}

		/// <summary>
		/// Shows a custom dialog.
		/// </summary>
		/// <param name="owner">The parent dialog of this custom dialog.</param>
		/// <param name="text">The text of the custom dialog.</param>
		/// <param name="caption">The caption of the custom dialog.</param>
		/// <param name="msgBoxButtons">The buttons of the custom dialog.</param>
		/// <param name="msgBoxDefaultButton">The default button of the custom dialog.</param>
		/// <param name="msgType">The type message of the custom dialog.</param>
		/// <returns>Returns the result value of the custom dialog.</returns>
		public virtual DialogResult Show(IWin32Window owner, string text, string caption,
										 MessageBoxButtons msgBoxButtons, MessageBoxDefaultButton msgBoxDefaultButton, MessageType msgType = MessageType.None)
		{
			// The box runs on its own thread inside a fresh ApplicationContext and gets a null
			// owner, so the owner argument is not used by this overload.
			return this.ShowInNewApplicationContext(() => {
				return ShowMessageBox(null, text, caption, msgBoxButtons, msgBoxDefaultButton, msgType);
			});
		}

		/// <summary>
		/// Shows a custom dialog.
		/// </summary>
		/// <param name="owner">The parent dialog of this custom dialog.</param>
		/// <param name="control">The Control that should be displayed inside this custom dialog.</param>
		/// <param name="caption">The caption of the custom dialog.</param>
		/// <param name="button">The button of the custom dialog.</param>
		/// <returns>Returns an integer representing the clicked button.</returns>
		public int Show(IWin32Window owner, Control control, string caption, string button)
		{
			return Show(owner, control, caption, new[] { button }, null);
		}

		/// <summary>
		/// Shows a custom dialog.
		/// </summary>
		/// <param name="owner">The parent dialog of this custom dialog.</param>
		/// <param name="control">The Control that should be displayed inside this custom dialog.</param>
		/// <param name="caption">The caption of the custom dialog.</param>
		/// <param name="msgBoxButtons">The buttons of the custom dialog.</param>
		/// <param name="msgBoxDefaultButton">The default button of the custom dialog.</param>
		/// <returns>Returns the result value of the custom dialog.</returns>
		public DialogResult Show(IWin32Window owner, Control control, string caption,
								MessageBoxButtons msgBoxButtons, MessageBoxDefaultButton msgBoxDefaultButton)
		{
			// Throws KeyNotFoundException for a MessageBoxButtons value with no map entry.
			string[] buttons = buttonMap[msgBoxButtons];
			string defaultButton = null;

			// Button2 on OK, or Button3 on a two-button set, indexes past the end of the array and
			// throws IndexOutOfRangeException.
			switch (msgBoxDefaultButton)
			{
				case MessageBoxDefaultButton.Button1:
					defaultButton = buttons[0];
					break;
				case MessageBoxDefaultButton.Button2:
					defaultButton = buttons[1];
					break;
				case MessageBoxDefaultButton.Button3:
					defaultButton = buttons[2];
					break;
			}

			int result = Show(owner, control, caption, buttons, defaultButton);
			// If the dialog closes without a button click, result is -1 and Cancel is returned,
			// as a form closed that way reports.
			if (result < 0)
				return DialogResult.Cancel;
			return resultMap[msgBoxButtons][result];
		}

		/// <summary>
		/// Returns the index of the clicked button, or -1 if the form is closed in any other way.
		/// </summary>
		int ShowDialog(IWin32Window owner, Control control, string caption, string[] buttons, string defaultButton)
		{
			int idxClickedButton = -1;

			var dlg = new Form();
			// Anchoring on all four sides lets the control stretch with the form while the button
			// panel stays at the bottom right.
			control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			var panelButtons = new Panel
			{
				Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
				Location = new Point(0, control.Height + 4),
				Size = new Size(Math.Max(buttons.Length * 104, control.Width), 25)
			};
			panelButtons.SuspendLayout();

			for (int i = 0; i < buttons.Length; ++i)
			{
				// The loop index is copied so that each click handler keeps its own button's index
				// rather than the final loop value.
				int idxButton = i;
				var button = new Button
				{
					Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
					Text = buttons[i],
					Size = new Size(100, 23)
				};
				// Buttons are right-aligned. With three buttons in a 312 wide panel, button 0 sits
				// at 312 - 3*104 = 0 and button 2 sits at 208.
				button.Location = new Point(panelButtons.Width - ((buttons.Length - i) * (button.Width + 4)), 0);
				button.Click += (sender, e) => { idxClickedButton = idxButton; dlg.Close(); };
				panelButtons.Controls.Add(button);

				// The default button is matched by its text, so if two buttons share a label, the
				// last of them becomes AcceptButton.
				if (defaultButton != null && defaultButton.Equals(buttons[i]))
					dlg.AcceptButton = button;
			}
			panelButtons.ResumeLayout();


			var panel = new Panel
			{
				Size = new Size(Math.Max(control.Width, panelButtons.Width), panelButtons.Location.Y + panelButtons.Height)
			};

			panel.SuspendLayout();
			panel.Controls.Add(control);
			panel.Controls.Add(panelButtons);
			panel.ResumeLayout();

			dlg.AutoSize = true;
			// With no control box the user cannot close from the title bar, though other ways of
			// closing still give -1.
			dlg.ControlBox = false;
			dlg.MaximizeBox = false;
			dlg.MinimizeBox = false;
			dlg.Text = caption;
			dlg.FormBorderStyle = FormBorderStyle.FixedSingle;


			dlg.SuspendLayout();
			dlg.Controls.Add(panel);
			dlg.ResumeLayout();

			// The size is set after the panel is added, and AutoSize can still grow the form to
			// fit its contents.
			dlg.Size = panel.Size;
			dlg.StartPosition = FormStartPosition.CenterScreen;

			dlg.ShowDialog(owner);

			return idxClickedButton;
		}

		/// <summary>
		/// Shows a custom dialog.
		/// </summary>
		/// <param name="owner">The parent dialog of this CustomDialog dialog.</param>
		/// <param name="control">The Control that should be displayed inside this CustomDialog dialog.</param>
		/// <param name="caption">The caption of the CustomDialog dialog.</param>
		/// <param name="buttons">The buttons of the CustomDialog dialog.</param>
		/// <param name="defaultButton">The default button of the CustomDialog dialog.</param>
		/// <returns>Returns an integer representing the clicked button.</returns>
		public virtual int Show(IWin32Window owner, Control control, string caption, string[] buttons, string defaultButton)
		{
			return ShowDialog(owner, control, caption, buttons, defaultButton);
		}


		/// <summary>
		/// Wraps the text in an autosizing label inside a panel. The messageType argument is not
		/// used.
		/// </summary>
		static Control CreateMessageControl(string text, MessageType messageType)
		{
			var label = new Label
			{
				Location = new Point(0, 0),
				Dock = DockStyle.Fill,
				Text = text,
				AutoSize = true
			};
			var panel = new Panel();

			panel.SuspendLayout();
			panel.Controls.Add(label);
			panel.ResumeLayout();

			// The panel takes the label's autosized size before it turns AutoSize on itself.
			panel.Size = label.Size;
			panel.AutoSize = true;

			return panel;
		}


		/// <summary>
		/// The work runs inside the constructor, so Result is set and ExitThread is requested
		/// before Application.Run starts.
		/// </summary>
		class DialogApplicationContext<T> : ApplicationContext
		{
			public DialogApplicationContext(Func<T> fct)
			{
				Result = fct();
				ExitThread();
			}

			public T Result { get; private set; }
		}

		T ShowInNewApplicationContext<T>(Func<T> showDialog)
		{
			Thread thread;
			DialogApplicationContext<T> appContext = null;

			// The thread is not set to STA and is not marked as a background thread.
			thread = new Thread(() => {
					appContext = new DialogApplicationContext<T>(showDialog);
					Application.Run(appContext);
				}) { Name = "CustomDialog_" + Convert.ToString(i++) };
			thread.Start();
			// Wait for dialog context to get set.
			while (appContext == null)
				Thread.Sleep(1);

			// Result is read on the calling thread after the context is seen as non-null. This
			// relies on the constructor having already stored Result before the field is
			// published.
			var result = appContext.Result;
			// Wait a bit so that the ApplicationContext destroys its window.
			Thread.Sleep(500);
			// The calling thread is blocked for the whole time the dialog is shown, plus the 500
			// ms wait.
			appContext.ExitThread();

			return result;
		}


	}
}
