/*
 * Hosts a WPF file explorer inside a borderless form and keeps the controller connection that the
 * explorer works on. The constructor connects and rejects protocol type 1 below version 6. On
 * success it builds the folder and file repositories and view models from the connection handle
 * and a starting folder read from the controller, then attaches the explorer to the element host.
 * The connection is closed when the form loses its parent or FormIsClosing is called.
 * ReconnectToController replaces the connection when the last error calls for it and passes the
 * new handle to the explorer.
 */
using System;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
	/// <summary>
	/// Zusammenfassung für FileExplorerHost.
	/// </summary>
	public class FileExplorerHost : Form
	{
        /// <summary>
        /// Stays null when the connection fails, is rejected or has a zero handle;
        /// ReloadFolderStructure allows for that.
        /// </summary>
        private readonly FenvoDor.ViewClasses.WPF.FileExplorer.View.FileExplorer _fileExplorerCtrl;
        private readonly ControllerData _controllerData;
        /// <summary>
        /// Replaced on each ConnectToController call, and set to null after a disconnect that
        /// returns nonzero.
        /// </summary>
        private Solnolia.Common.Jet32.ConnectionJet32 _connection;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Integration.ElementHost WPFElementHost;

        /// <summary>
        /// nConnected receives the Connect result, which this code treats as success when nonzero,
        /// or -1 when the protocol is rejected.
        /// </summary>
        public FileExplorerHost(ControllerData controllerData, string strAppName, string strPrjPath, out int nConnected)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            _controllerData = controllerData;

            _fileExplorerCtrl = null;
            nConnected = ConnectToController();
            if (nConnected != 0)
            {
                // Protocol type 1 is accepted only from version 6. For example, version 5 gives
                // -1, an immediate disconnect and no explorer.
                if (_connection.ConnectionInfo.ProtocolType == 1 && _connection.ConnectionInfo.ProtocolVersion < 6)
                {
                    nConnected = -1;
                    DisconnectFromController();
                    return;
                }
            }

            if (nConnected != 0)
            {  
                // A nonzero result with a zero handle also leaves the host empty.
                if (_connection != null && _connection.Jet32Handle != 0)
                {
                    // Build Model
                    FenvoDor.ViewClasses.WPF.FileExplorer.Model.FolderRepository model = new FenvoDor.ViewClasses.WPF.FileExplorer.Model.FolderRepository(_connection.Jet32Handle);
                    // The buffer holds 260 characters, and the same limit is passed to the call
                    // below.
                    System.Text.StringBuilder rootPath = new System.Text.StringBuilder(260);
                    string initialFolder = "/";
                    var uCurrentDir = FenvoDor.ViewClasses.WPF.FileExplorer.Model.FileRepository.Jet32GetCurrentDirectoryW(_connection.Jet32Handle, rootPath, 260);
                    // A zero result keeps "/" as the root.
                    if (uCurrentDir != 0)
                        initialFolder = rootPath.ToString();
                    FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel.IFolderExplorerViewModel vmFolder = new FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel.FolderExplorerViewModel(model) { RootPath = initialFolder };

                    FenvoDor.ViewClasses.WPF.FileExplorer.Model.FileRepository fileRepository = new FenvoDor.ViewClasses.WPF.FileExplorer.Model.FileRepository(this._connection.Jet32Handle);
                    FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel.IFileExplorerViewModel vmFile = new FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel.FileExplorerViewModel(fileRepository);

                    // Create the specialized FileExplorer control
                    _fileExplorerCtrl = new FenvoDor.ViewClasses.WPF.FileExplorer.View.FileExplorer(this, vmFolder, vmFile, strAppName, strPrjPath);

                    // Attach the control to the WPF host
                    this.WPFElementHost.Child = _fileExplorerCtrl;

                    // Close the connection if the host form was removed
                    this.ParentChanged += FileExplorerHostParentChanged;
                }
            }
        }

        public void ReloadFolderStructure()
        {
            _fileExplorerCtrl?.ReloadFolderStructure();
        }

        public int ConnectToController()
        {
            // Builds the interface parameters from the controller data; a new connection object is
            // created on every call.
            ConnectionHelper.FillInterfaceParam(_controllerData, true, out Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet jet32Param, out Solnolia.Jet64DotNet.Jet32.CONNECTINFODotNet connPara);
            Solnolia.Common.Services.Interfaces.IConnectionService connSrv = Solnolia.Common.Services.ServiceProvider.Get<Solnolia.Common.Services.Interfaces.IConnectionService>();

            _connection = new Solnolia.Common.Jet32.ConnectionJet32(jet32Param);
            int nConnRes = connSrv.Connect(_connection);

            return nConnRes;
        }

        public int DisconnectFromController()
        {
            // Returns 1 without calling the service when there is no connection or its handle is
            // 0.
            int nConnRes = 1;
            if(_connection != null && _connection.Jet32Handle != 0)
            {
                Solnolia.Common.Services.Interfaces.IConnectionService connSrv = Solnolia.Common.Services.ServiceProvider.Get<Solnolia.Common.Services.Interfaces.IConnectionService>();
                nConnRes = connSrv.Disconnect(_connection);
                if(nConnRes != 0)
                {
                    _connection = null;
                }
            }

            return nConnRes;
        }

        public void ReconnectToController()
        {
            // Reconnects only when the library reports that the last error needs it; otherwise the
            // current connection stays.
            uint uLastError = Solnolia.Jet64DotNet.Jet32.Jet32GetLastError();
            if(Solnolia.Jet64DotNet.Jet32.Jet32ReconnectionNecessary(uLastError) != 0)
            {
                // close the current connection and try to connect again
                DisconnectFromController();
                if(ConnectToController() != 0)
                {
                    // The explorer gets the new handle only when the reconnect returns nonzero.
                    _fileExplorerCtrl.SetJet32Handle(_connection.Jet32Handle);
                }
            }
        }

        private void FileExplorerHostParentChanged(object sender, EventArgs e)
        {
            // Reacts only to removal from the parent; any other parent change leaves the
            // connection open.
            if(this.Parent == null)
            {
                DisconnectFromController();
            }
        }

        /// <summary>
        /// The Paren Form is not able to give back an information about dialogresult 
        /// if all files are saved or not, because the WPF user control handles all events
        /// </summary>
        public void FormIsClosing()
        {
            DisconnectFromController();
        }

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing) {
            // Only designer components are released here; the controller connection is closed by
            // FormIsClosing or by removal from the parent.
            if (disposing) {                
                components?.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			this.WPFElementHost = new System.Windows.Forms.Integration.ElementHost();
			this.SuspendLayout();
			// 
			// WPFElementHost
			// 
			this.WPFElementHost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WPFElementHost.Location = new System.Drawing.Point(0, 0);
			this.WPFElementHost.Name = "WPFElementHost";
			this.WPFElementHost.Size = new System.Drawing.Size(1315, 605);
			this.WPFElementHost.TabIndex = 0;
			this.WPFElementHost.Text = "elementHost1";
			this.WPFElementHost.Child = null;
			// 
			// FileExplorerHost
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1315, 605);
			this.ControlBox = false;
			this.Controls.Add(this.WPFElementHost);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileExplorerHost";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
