/*
 * Shows the description of a setup command in a docked label and keeps it current. UpdateBindings
 * looks the command up by JetID in the given setup context, moves the PropertyChanged subscription
 * to it and fills the text at once. Later notifications, possibly from other threads, pass through
 * HandlePropertyChanged onto the control's thread. The subscription is dropped when the control is
 * disposed or rebound.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Solnolia.Common.Setup;

namespace Solnolia.Controls.Setup
{
	public class JetCommandLabel : JetDataItemControl
	{
		ISetupCommand _command;

		private System.ComponentModel.IContainer components = null;
		private JetLabel label;

		public JetCommandLabel()
		{
			InitializeComponent();

			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			label.CreateControl();
			label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Disposed += OnDisposed;
		}

		/// <summary>
		/// Detaching on disposal stops the command from keeping this control alive and calling into
		/// it afterwards.
		/// </summary>
		void OnDisposed(object sender, EventArgs e)
		{
			if (_command != null)
			{
				_command.PropertyChanged -= HandlePropertyChanged;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// The dashed outline marks the control's bounds only in the designer, where the label
			// may be empty.
			if (DesignMode)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Black, ButtonBorderStyle.Dashed);
		}


		#region Properties

		/// <summary>
		/// Gets or sets the text associated with this control. 
		/// </summary>
		/// <returns>
		/// The text associated with the JetLabel.
		/// </returns>
		[Browsable(false)]
		public override string Text
		{
			get { return label.Text; }
			set
			{
				// Null and empty input are both stored as "".
				label.Text = String.IsNullOrEmpty(value) ? "" : value;
				label.Refresh();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the position of the Label within
		/// the control.
		/// </summary>
		[Browsable(true)]
		public ContentAlignment TextAlign
		{
			get { return label.TextAlign; }
			set { label.TextAlign = value; }
		}

		#endregion


		public override void UpdateBindings(ISetupControlContext setupContext)
		{
			// A null context leaves the current binding untouched.
			if (setupContext != null)
			{
				if (_command != null)
				{
					// Unsubscribing first means that after a rebind, the old command no longer
					// calls this control.
					_command.PropertyChanged -= HandlePropertyChanged;
				}

				_command = setupContext.GetCommand(JetID);
				if (_command != null)
				{
					_command.PropertyChanged += HandlePropertyChanged;
					InitialUpdate(_command);
				}
			}
		}

		void InitialUpdate(ISetupCommand jetCommand)
		{
			// Replays a change event for each listed property that the command's runtime type
			// declares, so the label is filled before any real notification arrives.
			foreach (var propertyName in new[] { "Name", "Description"})
			{
				if (jetCommand.GetType().GetProperty(propertyName) != null)
				{
					var evArgs = new PropertyChangedEventArgs(propertyName);
					HandlePropertyChanged(jetCommand, evArgs);
				}
			}
		}

		void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			try
			{
				ISetupCommand jetCommand = sender as ISetupCommand;
				string propertyName = e.PropertyName;

				// Off-thread notifications are queued on the UI thread with BeginInvoke; before
				// the handle exists, the update runs on the calling thread.
				if (IsHandleCreated && InvokeRequired)
				{
					this.BeginInvoke((Action)(() => OnPropertyChanged(jetCommand, propertyName)));
				}
				else
				{
					OnPropertyChanged(jetCommand, propertyName);
				}				
			}
			catch (Exception ex)
			{
				// Failures are only traced, so a notification never throws back into the command.
				Trace.TraceError("JetCommandLabel.OnPropertyChanged() failed: " + ex);
			}
		}

		void OnPropertyChanged(ISetupCommand jetCommand, string propertyName)
		{
			// Whatever property changed, the text is re-read from Description of the bound
			// command.
			Text = _command.Description;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label = new JetLabel();
			this.SuspendLayout();
			// 
			// label
			// 
			this.label.DefaultText = null;
			this.label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label.Location = new System.Drawing.Point(0, 0);
			this.label.Margin = new System.Windows.Forms.Padding(0);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(150, 20);
			this.label.TabIndex = 0;
			this.label.TabStop = false;
			this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// JetCommandLabel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label);
			this.Name = "JetCommandLabel";
			this.Size = new System.Drawing.Size(150, 20);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
