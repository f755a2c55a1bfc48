/*
 * Provides the motion setup's file and utility commands as nested classes of SetupCommands, which
 * callers create by id through the reflection-based CreateCommand factory. The file commands share
 * FileCommandBase: it reads the window, axis, controller, data model and directories from the
 * command context, and it loads, downloads and remotely loads parameter files over a Jet32
 * connection that is opened and closed around each transfer. LoadSaveBase adds an enable rule that
 * compares the configured mechanism and modulo type with values read from drive or MC parameters,
 * which its two subclasses supply. Loading applies a file to the axis data model, may push it to
 * an MC axis through a temporary remote file, and copies it to the temp directory. Saving writes
 * the file, copies it, and can download it and keep a backup.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using Solnolia.Common.SpecialOptions.Motion;
using Solnolia.Controls;
using Solnolia.Motion;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Controls;

namespace Solnolia.Motion.Setup
{
	/// <summary>
	/// Holds the command ids and the factory; every command it creates is one of its nested
	/// classes.
	/// </summary>
	public class SetupCommands
	{
		/// <summary>
		/// Each id is the simple name of its nested class, and CreateCommand relies on that to find
		/// the type again.
		/// </summary>
		public static readonly string CmdMCLoadParameterFile = typeof(MCLoadParameterFile).Name;
		public static readonly string CmdMCSaveParameterFile = typeof(MCSaveParameterFile).Name;
		public static readonly string CmdLoadParameterFile = typeof(LoadParameterFile).Name;
		public static readonly string CmdSaveParameterFile = typeof(SaveParameterFile).Name;
		public static readonly string CmdDownloadParameterFile = typeof(DownloadParameterFile).Name;
		public static readonly string CmdUploadParameterFile = typeof(UploadParameterFile).Name;
		public static readonly string CmdEditSettings = typeof(EditSettings).Name;
		public static readonly string CmdShowHelp = typeof(ShowHelp).Name;
		public static readonly string CmdCopyAsStxCode = typeof(CopyAsStxCode).Name;
		public static readonly string CmdResetToDefaultValues = typeof(ResetToDefaultValues).Name;

		/// <summary>
		/// The list is wrapped read-only, so callers of CommandList can enumerate the ids but not
		/// add to them.
		/// </summary>
		static readonly IEnumerable<string> cmdList = new List<string>()
		{
			CmdMCLoadParameterFile,
			CmdMCSaveParameterFile,
			CmdLoadParameterFile,
			CmdSaveParameterFile,
			CmdDownloadParameterFile,
			CmdUploadParameterFile,
			CmdEditSettings,
			CmdShowHelp,
			CmdCopyAsStxCode,
			CmdResetToDefaultValues
		}.AsReadOnly();
		public static IEnumerable<string> CommandList { get { return cmdList; } }

		/// <summary>
		/// Builds a name such as "Solnolia.Motion.Setup.SetupCommands+ShowHelp", because reflection
		/// separates nested types with '+'. An unknown id makes GetType return null, and
		/// CreateInstance then throws. The cast needs a MotionCommandBase, and Init runs before the
		/// command is handed out.
		/// </summary>
		public static IMotionSetupCommand CreateCommand(string cmdID, ICommandContextX cmdContext)
		{
			var cmdClass = cmdID; // objects created are nested classes of SetupCommands!
			var fullClassName = String.Format("{0}+{1}", typeof(SetupCommands).FullName, cmdClass);

			var type = System.Reflection.Assembly.GetExecutingAssembly().GetType(fullClassName);
			var cmd = (MotionCommandBase)Activator.CreateInstance(type, cmdContext);
			cmd.Init();
			return cmd;
		}

		/// <summary>
		/// Base for commands that move parameter files. It exposes context values as properties and
		/// holds the shared load, download and remote-load logic.
		/// </summary>
		protected abstract class FileCommandBase : MotionCommandBase
		{
			const bool requiresUI = true;
			protected readonly ICommandContextX CmdContext;

			protected FileCommandBase(ICommandContextX cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates)
				: base(cmdContext, labelNo, tooltipLabelNo, execStates, false)
			{
				this.CmdContext = cmdContext;
			}

			/// <summary>
			/// Enabled whenever the controller is online. When offline, it is enabled only while
			/// setup mode is not active.
			/// </summary>
			protected override void UpdateState()
			{
				CanExecute = IsControllerOnline ||
					(IsOffline && !IsSetupModeActive);
			}

			protected IWin32Window Window { get { return CmdContext.OwnerWindow; } }

			protected IAxisSetupDataModel AxisDataModel { get { return CmdContext.AxisSetupDataModel; } }

			protected IController Controller { get { return CmdContext.Controller; } }

			/// <summary>
			/// Null when the context module is not an IAxis; IsMC and the dialog titles dereference
			/// it.
			/// </summary>
			protected IAxis Axis { get { return CmdContext.Module as IAxis; } }

			protected DirectoryInfo OutputDir { get { return CmdContext.ProjectConfigDir; } }

			protected bool IsMC { get { return Axis.Info.IsMC; } }

			protected bool IsDisabled { get { return OperatingState == MotionOperatingStates.Disabled; } }

			protected ISetupDataSource DataSource { get { return CmdContext.DataSource; } }

			protected string GetRemoteFilePath() { return CmdContext.RemoteParameterFile; }

			/// <summary>
			/// Copies the file into ProjectConfigTempDir under the given name. The read-only flag
			/// on an existing target is cleared first, because File.Copy with overwrite fails on a
			/// read-only destination. A missing directory is created.
			/// </summary>
			protected void CreateTempFile(FileInfo originalFile, string tempFileName)
			{
				var tempFile = new FileInfo(Path.Combine(CmdContext.ProjectConfigTempDir.FullName, tempFileName));

				if (tempFile.Exists)
					File.SetAttributes(tempFile.FullName, (File.GetAttributes(tempFile.FullName) & ~FileAttributes.ReadOnly));
				else
					if (!tempFile.Directory.Exists)
						tempFile.Directory.Create();

				File.Copy(originalFile.FullName, tempFile.FullName, true);
			}

			/// <summary>
			/// Same steps as CreateTempFile, but the copy goes to ProjectConfigDir (OutputDir)
			/// instead of the temp directory.
			/// </summary>
			protected void CreateBackupFile(FileInfo originalFile, string backupFileName)
			{
				var backupFile = new FileInfo(Path.Combine(OutputDir.FullName, backupFileName));

				if (backupFile.Exists)
					File.SetAttributes(backupFile.FullName, (File.GetAttributes(backupFile.FullName) & ~FileAttributes.ReadOnly));
				else
					if (!backupFile.Directory.Exists)
					backupFile.Directory.Create();

				File.Copy(originalFile.FullName, backupFile.FullName, true);
			}

			/// <summary>
			/// Shortcut with an OK button by default, the first button as default and an
			/// exclamation icon, always titled "Motion Setup".
			/// </summary>
			protected DialogResult ShowMessage(string text, MessageBoxButtons buttons = MessageBoxButtons.OK)
			{
				return CustomDialog.Instance.Show(Window, text, "Motion Setup", buttons, MessageBoxDefaultButton.Button1, CustomDialog.MessageType.Exclamation);
			}

			protected DialogResult ShowMessage(string text, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, CustomDialog.MessageType msgType)
			{
				return CustomDialog.Instance.Show(Window, text, "Motion Setup", buttons, defaultButton, msgType);
			}

			/// <summary>
			/// False when the context model is not the concrete AxisSetupDataModel, since only that
			/// type exposes the flag.
			/// </summary>
			protected bool IsSetupModeActive
			{
				get
				{
					var axModel = CmdContext.AxisSetupDataModel as AxisSetupDataModel;
					return axModel != null && axModel.IsSetupModeActive;
				}
			}

			/// <summary>
			/// Steps run in order: online preconditions, file-type check, compatibility prompt,
			/// load into the model, optional MC remote load, temp copy, result message.
			/// askForTransfer is false when the caller has already asked the user, as DownloadFile
			/// does.
			/// </summary>
			protected void LoadFile(string filename, bool askForTransfer)
			{
				MotionParameterFile.MessageHandler handler = (text) => { return CustomDialog.Instance.ShowInformation(Window, text); };

				var file = new FileInfo(filename);
				bool online = IsOnline;

				int msgNo;

				if (online)
				{
					// The confirmation text differs between MC axes and drive axes.
					msgNo = IsMC ? 72009 : 72002;
					if (askForTransfer && ShowMessage(ResMgr.GetString(msgNo), MessageBoxButtons.OKCancel) != DialogResult.OK)
						return;

					// Online loads need the axis disabled; otherwise the user is told and nothing
					// is loaded.
					if (!IsDisabled)
					{
						msgNo = 72008; // All parameters will be transferred when the axis is disabled.
						ShowMessage(ResMgr.GetString(msgNo));
						return;
					}
				}

				// Rejects files that are not parameter files for this axis, showing the message
				// followed by the full path.
				if (!MotionParameterFile.IsParameterFile(file, AxisDataModel))
				{
					var msg = string.Format("{0} {1}", ResMgr.GetString(70102), file.FullName);
					ShowMessage(msg);
					return;
				}

				// IsCompatible fills the builder with reasons. Each reason becomes a bulleted
				// paragraph, and the Yes/No prompt defaults to No (Button2).
				var incompatible = new StringBuilder();
				if (!MotionParameterFile.IsCompatible(file, AxisDataModel, incompatible))
				{
					var builder = new StringBuilder();
					builder.AppendLine(ResMgr.GetString(70133));
					builder.AppendLine();
					// Splitting on both '\r' and '\n' with RemoveEmptyEntries turns "a\r\nb" into
					// ["a", "b"], with no blank entry between CR and LF.
					var lines = incompatible.ToString().Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
					foreach (var line in lines)
					{
						builder.AppendLine(String.Format("- {0}", line));
						builder.AppendLine();
					}
					msgNo = online ? 70111 : 70110; // Do you want to continue?
					builder.AppendLine();
					builder.AppendLine(ResMgr.GetString(msgNo));
					if (ShowMessage(builder.ToString(), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, CustomDialog.MessageType.Warning) == DialogResult.No)
						return;
				}

				// Set only once Load and the optional MC transfer both finish without an
				// exception.
				bool dataTransferSuccessful = false;
				try
				{
					handler = null;
					MotionParameterFile.Load(file, AxisDataModel, handler, online);

					// For an online MC axis, a copy is built with CreateFile and sent to a remote
					// name built from the object number. For example, object 3 gives
					// "/Motion/MCAxis_3_Tmp-1.ini". The local copy is then deleted.
					if (online && AxisDataModel.Axis.Info.IsMC)
					{
						var remoteFile = String.Format("/Motion/MCAxis_{0}_Tmp-1.ini", Axis.ObjectNumber);
						var patchedFile = MotionParameterFile.CreateFile(file, AxisDataModel);
						RemoteLoadParameters(CmdContext.DataSource, patchedFile, remoteFile);
						patchedFile.Delete();
					}
					dataTransferSuccessful = true;
				}
				catch (Exception e)
				{
					// The error is shown and execution continues, so the temp copy below is still
					// made.
					ShowMessage(e.Message);
				}

				// The OBuffer copy is taken whether or not the transfer succeeded.
				var fileName = CmdContext.GetFileName(ParameterFile.FileTarget.OBuffer);
				CreateTempFile(file, fileName);

				// An online success shows its message and returns. An offline success ends with no
				// message. Any failure falls through to message 70004.
				if (online)
				{
					if (dataTransferSuccessful)
					{
						ShowMessage(ResMgr.GetString(50058));
						return; // 50058=Parameters were transferred to axis. Save parameters to flash memory to make changes persistent.
					}
				}


				if (!dataTransferSuccessful)
					ShowMessage(ResMgr.GetString(70004));
			}


			/// <summary>
			/// Returns false when the user declines overwriting or declines the patch warning.
			/// Every other failure is rethrown as an ApplicationException whose text starts with
			/// message 70004. The connection is always closed.
			/// </summary>
			protected bool Download(FileInfo localFile, string remoteFile, bool askBeforeOverwrite)
			{
				IJet32Adapter jet = Jet32Adapter.Get(Controller);
				jet.Connect();

				// This throw happens before the try, so no Disconnect is attempted for a
				// connection that never came up.
				if (jet.ConnectionState != JetConnectionState.Connected)
					throw new ApplicationException(ResMgr.GetString(70104));

				FileInfo patchedFile = null;
				try
				{
					if (askBeforeOverwrite)
					{
						if (jet.FileSystem.Exists(remoteFile))
						{
							if (ShowMessage(ResMgr.GetString(72006), MessageBoxButtons.YesNo) == DialogResult.No)
								return false;
						}
					}

					FileInfo fileToTransfer = localFile;

					// A non-null result means the controller needs a patched file. The warning
					// names the controller, its OS version and the remote file name, and the
					// patched copy is what gets downloaded.
					if ((patchedFile = PatchMotionParameterFile.GetPatchedMotionParameterFile(localFile, jet)) != null)
					{
						var msg = String.Format(PatchMotionParameterFile.WarningTemplate, jet.ConnectionParameter.ControllerInfo.DisplayName, jet.ConnectInfo.OsVersion, Path.GetFileName(remoteFile));
						if (ShowMessage(msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1, CustomDialog.MessageType.Warning) == DialogResult.Cancel)
							return false;

						fileToTransfer = patchedFile;
					}

					jet.FileSystem.Download(fileToTransfer, remoteFile);
				}
				catch (Jet32Exception e)
				{
					var msg = string.Format("{0}\n\n{1}", ResMgr.GetString(70004), e.LastErrorAsString);
					throw new ApplicationException(msg, e);
				}
				catch (Exception ex)
				{
					throw new ApplicationException(ResMgr.GetString(70004), ex);
				}
				finally
				{
					// Disconnect errors are swallowed so they cannot replace an exception already
					// in flight. The patched copy is removed on every path.
					try { jet.Disconnect(); }
					catch { }

					patchedFile.TryDelete();
				}
				return true;
			}

			/// <summary>
			/// Downloads the file and then writes -1 to MC018401 and 0 to MC018400, in that order.
			/// It waits up to 2000 for the busy bit to clear and finally deletes the remote file.
			/// The data items come from CmdContext.DataSource.
			/// </summary>
			protected bool RemoteLoadParameters(ISetupDataSource dataSource, FileInfo localFile, string remoteFile)
			{
				IJet32Adapter jet = Jet32Adapter.Get(Controller);
				jet.Connect();

				if (jet.ConnectionState != JetConnectionState.Connected)
					throw new ApplicationException(ResMgr.GetString(70104));

				try
				{
					var mcLoadItem = CmdContext.DataSource.GetDataItem("MC018400") as IJetUpdateItem;
					var mcFileIdItem = CmdContext.DataSource.GetDataItem("MC018401") as IJetUpdateItem;
					var mcBusyBit = CmdContext.DataSource.GetDataItem("MC.Obj.BusyState.0") as IJetUpdateItem;

					jet.FileSystem.Download(localFile, remoteFile);

					mcFileIdItem.RemoteAccess.WriteValue<int>(-1);
					mcLoadItem.RemoteAccess.WriteValue<int>(0);

					// Any exception from the wait is only traced, so the remote file is still
					// deleted afterwards.
					try { WaitWhileTrue(() => mcBusyBit.RemoteAccess.ReadValue<bool>(), 2000); }
					catch (Exception) { Trace.WriteLine("Timeout while waiting for MC busy"); }

					jet.FileSystem.Delete(remoteFile);
				}
				catch (Jet32Exception je)
				{
					var msg = string.Format("{0}\n\n{1}", ResMgr.GetString(70004), je.LastErrorAsString);
					throw new ApplicationException(msg, je);
				}
				catch (Exception ex)
				{
					throw new ApplicationException(ResMgr.GetString(70004), ex);
				}
				finally
				{
					try { jet.Disconnect(); }
					catch { }
				}
				return true;
			}
		}

		/// <summary>
		/// Adds an enable rule for load and save. Online use requires an OK operating state and
		/// also requires the configured mechanism and modulo type to equal what the subclass reads
		/// from the axis. For example, a configured mechanism of 1 against MC axis type 21
		/// (mechanism 2) disables the command while online.
		/// </summary>
		protected abstract class LoadSaveBase : FileCommandBase
		{
			protected LoadSaveBase(ICommandContextX cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates)
				: base(cmdContext, labelNo, tooltipLabelNo, execStates)
			{
				// The two configuration items are created once here and are read on every
				// UpdateState.
				cfgAxisMechanism = CreateSourceDataItem<int>("VIRT.Config.Axis.Mechanism");
				cfgAxisModuloType = CreateSourceDataItem<int>("VIRT.Config.Axis.ModuloType");
			}

			readonly IJetDataItem<int> cfgAxisMechanism;
			readonly IJetDataItem<int> cfgAxisModuloType;

			protected abstract int AxisMechanism { get; }
			protected abstract int AxisModuloType { get; }

			protected override void UpdateState()
			{
				var dbAxisMechanismMatches = cfgAxisMechanism.Value == AxisMechanism;
				var dbAxisModuloTypeMatches = cfgAxisModuloType.Value == AxisModuloType;

				var dataMatches = dbAxisMechanismMatches && dbAxisModuloTypeMatches;

				CanExecute =
					(IsOffline && !IsSetupModeActive) ||
					(IsOnline && IsOpStateOK && dataMatches);
			}

			/// <summary>
			/// Opens a file dialog preset to the project config directory and the default "Saved"
			/// file name, then loads with askForTransfer set, so the user confirms the transfer.
			/// </summary>
			protected void LoadFile()
			{
				var dlg = new OpenFileDialog()
				{
					Title = string.Format("{0}: {1}", Axis.Name, ResMgr.GetString(72000)),
					Filter = ResMgr.GetString(72001) + " " + ParameterFile.GetFileFilter(Axis),
					InitialDirectory = OutputDir.FullName,
					FileName = ParameterFile.GetFileName(-1, Axis, ParameterFile.FileTarget.Saved)
				};
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					LoadFile(dlg.FileName, true);
				}
			}

			/// <summary>
			/// The online state is read once and used both for the dialog title and for the save,
			/// so the two agree.
			/// </summary>
			protected void SaveFile()
			{
				bool online = IsOnline;
				var dlg = new SaveFileDialog()
				{
					Title = string.Format("{0}: {1}", Axis.Name, ResMgr.GetString(online ? 72025 : 72026)),
					Filter = ResMgr.GetString(72001) + " " + ParameterFile.GetFileFilter(Axis),
					InitialDirectory = OutputDir.FullName,
					FileName = ParameterFile.GetFileName(-1, Axis, ParameterFile.FileTarget.Saved)
				};
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					SaveFile(dlg.FileName, online);
				}
			}

			/// <summary>
			/// Saves the model to the file and reports any failure with the file name, adding the
			/// Jet or IO error text where available. It then makes the temp copy. Unless this is an
			/// MC axis on a controller without MC support, it offers to download the file and,
			/// after a successful download, keeps an IBuffer backup.
			/// </summary>
			protected void SaveFile(string filename, bool online)
			{
				var file = new FileInfo(filename);
				try
				{
					MotionParameterFile.Save(file, AxisDataModel, online);
				}
				catch (Jet32Exception e)
				{
					var msg = string.Format(Properties.Resources.Msg_FailedToSaveParamFile, file.Name);
					msg = string.Format("{0}\n\n{1}", msg, e.LastErrorAsString);
					Trace.WriteLine(string.Format("{0}\n{1}", msg, e));
					ShowMessage(msg);
					return;
				}
				catch (IOException ioe)
				{
					var msg = string.Format(Properties.Resources.Msg_FailedToSaveParamFile, file.Name);
					msg = string.Format("{0}\n\n{1}", msg, ioe.Message);
					Trace.WriteLine(string.Format("{0}\n{1}", msg, ioe));
					ShowMessage(msg);
					return;
				}
				catch (Exception ex)
				{
					var msg = string.Format(Properties.Resources.Msg_FailedToSaveParamFile, file.Name);
					Trace.WriteLine(string.Format("{0}\n{1}", msg, ex));
					ShowMessage(msg);
					return;
				}

				var fileName = CmdContext.GetFileName(ParameterFile.FileTarget.OBuffer);
				CreateTempFile(file, fileName);

				if (IsMC && ((IBusNode)Controller).ControllerType.Motion.MC.IsSupported == false)
					return;

				// If the user declines, only the local file and its temp copy exist.
				if (ShowMessage(ResMgr.GetString(72003), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					try
					{
						var remoteFile = GetRemoteFilePath();
						if (!Download(file, remoteFile, true))
							return;

						ShowMessage(ResMgr.GetString(50050));
					}
					catch (Exception ex)
					{
						ShowMessage(ex.Message);
						return;
					}

					// The IBuffer backup is written only after a successful download.
					fileName = CmdContext.GetFileName(ParameterFile.FileTarget.IBuffer); // keep current state for setup diff, e9.6
					CreateBackupFile(file, fileName);
				}
			}
		}

		/// <summary>
		/// For drive axes, DR191 and DR192 are taken directly as the mechanism and modulo type
		/// compared in UpdateState.
		/// </summary>
		protected abstract class DriveLoadSaveBase : LoadSaveBase
		{
			protected DriveLoadSaveBase(ICommandContextX cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates)
				: base(cmdContext, labelNo, tooltipLabelNo, execStates)
			{
				dr191 = CreateSourceDataItem<int>("DR191");
				dr192 = CreateSourceDataItem<int>("DR192");
			}
			readonly IJetDataItem<int> dr191;
			readonly IJetDataItem<int> dr192;

			protected override int AxisMechanism { get { return dr191.Value; } }
			protected override int AxisModuloType { get { return dr192.Value; } }
		}

		/// <summary>
		/// For MC axes, both compared values are derived from the axis type in MC010002.
		/// </summary>
		protected abstract class MCLoadSaveBase : LoadSaveBase
		{
			protected MCLoadSaveBase(ICommandContextX cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates)
				: base(cmdContext, labelNo, tooltipLabelNo, execStates)
			{
				mc0001 = CreateSourceDataItem<int>("MC010001");
				mc0002 = CreateSourceDataItem<int>("MC010002");
			}
			readonly IJetDataItem<int> mc0001;
			readonly IJetDataItem<int> mc0002;

			protected override int AxisMechanism { get { return IsLinearType(mc0002.Value) ? 1 : 2; } }
			protected override int AxisModuloType { get { return GetModuloType(mc0002.Value); } }

			/// <summary>
			/// For types 11 to 13 and 21 to 23, the result is the last digit; for example, 22 gives
			/// 2. Types 1 and 2, and any unknown value, give 0.
			/// </summary>
			static int GetModuloType(int mcAxisType)
			{
				switch (mcAxisType)
				{
					case 01: // Axis type 1
					case 02: // Axis type 2
						return 0;
					case 11: // Modulo type 1
					case 21: // Modulo type 1
						return 1;
					case 12: // Modulo type 2
					case 22: // Modulo type 2
						return 2;
					case 13: // Modulo type 3
					case 23: // Modulo type 3
						return 3;
					default:
						return 0;
				}
			}

			/// <summary>
			/// Types 1 and 11 to 13 are linear. Everything else, including unknown values, counts
			/// as non-linear, which makes AxisMechanism 2.
			/// </summary>
			static bool IsLinearType(int mcAxisType)
			{
				switch (mcAxisType)
				{
					case 01: // Axis type 1 LINEAR
					case 11: // Modulo type 1 LINEAR
					case 12: // Modulo type 2 LINEAR
					case 13: // Modulo type 3 LINEAR
						return true;
					case 02: // Axis type 2  ROTATIONAL
					case 21: // Modulo type 1  ROTATIONAL
					case 22: // Modulo type 2  ROTATIONAL
					case 23: // Modulo type 3  ROTATIONAL
						return false;
					default:
						return false;
				}
			}
		}

		/// <summary>
		/// Drive-axis load command; its ExecStates value is Disabled.
		/// </summary>
		protected class LoadParameterFile : DriveLoadSaveBase
		{
			const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
			const int NameLabelNo = 50000;
			const int TooltipLabelNo = 50001;

			public LoadParameterFile(ICommandContextX cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				LoadFile();
			}
		}

		/// <summary>
		/// Drive-axis save command with no required operating state.
		/// </summary>
		protected class SaveParameterFile : DriveLoadSaveBase
		{
			const MotionOperatingStates ExecStates = MotionOperatingStates.None;
			const int NameLabelNo = 50010;
			const int TooltipLabelNo = 50011;

			public SaveParameterFile(ICommandContextX cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				SaveFile();
			}
		}

		/// <summary>
		/// MC-axis load command; it reuses the drive load labels and exec state.
		/// </summary>
		protected class MCLoadParameterFile : MCLoadSaveBase
		{
			const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
			const int NameLabelNo = 50000;
			const int TooltipLabelNo = 50001;

			public MCLoadParameterFile(ICommandContextX cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				LoadFile();
			}
		}

		/// <summary>
		/// MC-axis save command; it reuses the drive save labels and exec state.
		/// </summary>
		protected class MCSaveParameterFile : MCLoadSaveBase
		{
			const MotionOperatingStates ExecStates = MotionOperatingStates.None;
			const int NameLabelNo = 50010;
			const int TooltipLabelNo = 50011;

			public MCSaveParameterFile(ICommandContextX cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				SaveFile();
			}
		}

		/// <summary>
		/// Sends a local parameter file to the controller's remote parameter path and can then load
		/// it into the connected axis model.
		/// </summary>
		protected class DownloadParameterFile : FileCommandBase
		{
			const MotionOperatingStates ExecStates = MotionOperatingStates.None;
			const int NameLabelNo = 50030;
			const int TooltipLabelNo = 50036;

			public DownloadParameterFile(ICommandContextX cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				var dlg = new OpenFileDialog()
				{
					Title = string.Format("{0}: {1}", Axis.Name, ResMgr.GetString(72023)),
					Filter = ParameterFile.GetFileFilter(Axis),
					InitialDirectory = OutputDir.FullName,
					FileName = ParameterFile.GetFileName(-1, Axis, ParameterFile.FileTarget.Saved)
				};
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					DownloadFile(dlg.FileName);
				}
			}

			/// <summary>
			/// Returns silently for an MC axis on a controller without MC support. It rejects files
			/// that are not parameter files, offers to patch files that need it, downloads the
			/// file, and then either loads and backs it up or shows an offline notice.
			/// </summary>
			private void DownloadFile(string filename)
			{
				if (IsMC && ((IBusNode)Controller).ControllerType.Motion.MC.IsSupported == false)
					return;

				if (filename == null)
					return;

				var file = new FileInfo(filename);

				if (!MotionParameterFile.IsParameterFile(file, AxisDataModel))
				{
					var msg = string.Format("{0} {1}", ResMgr.GetString(70102), file.FullName);
					ShowMessage(msg);
					return;
				}


				bool isPatched = false;
				if (MotionParameterFile.RequiresPatch(file, AxisDataModel))
				{
					const int isPatchedNo = 70106;
					const int notPatchedNo = 70105;

					bool wasPatched = false;

					var msgNo = wasPatched ? isPatchedNo : notPatchedNo;
					if (ShowMessage(ResMgr.GetString(msgNo), MessageBoxButtons.YesNo) == DialogResult.No)
					{
						return;
					}

					// From here on, file points to the patched copy, so the download, LoadFile and
					// the backup all use the patched content.
					file = MotionParameterFile.CreateFile(file, AxisDataModel);
					isPatched = true;
				}

				try
				{
					var remoteFile = GetRemoteFilePath();
					if (!Download(file, remoteFile, true))
						return;
				}
				catch (Exception ex)
				{
					ShowMessage(ex.Message);
					return;
				}

				// When connected, the user may load the file into the model. LoadFile is called
				// with askForTransfer set to false because the user has just confirmed.
				if (AxisDataModel.Connected)
				{
					var msgNo = IsMC ? 72020 : 72018;
					if (ShowMessage(ResMgr.GetString(msgNo), MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						LoadFile(file.FullName, false);

						var fileName = CmdContext.GetFileName(ParameterFile.FileTarget.IBuffer); // keep current state for setup diff, e9.6
						CreateBackupFile(file, fileName);
					}
				}
				else
				{
					var msgNo = IsMC ? 72021 : 72019;
					ShowMessage(ResMgr.GetString(msgNo));
				}

				// The patched copy is temporary and is removed once it has been used.
				if (isPatched)
					file.Delete();
			}
		}

		/// <summary>
		/// Copies the controller's remote parameter file to a local path chosen in a save dialog.
		/// </summary>
		protected class UploadParameterFile : FileCommandBase
		{
			const MotionOperatingStates ExecStates = MotionOperatingStates.None;
			const int NameLabelNo = 50020;
			const int TooltipLabelNo = 50026;

			public UploadParameterFile(ICommandContextX cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				UploadFile();
			}

			private void UploadFile()
			{
				var dlg = new SaveFileDialog()
				{
					Title = string.Format("{0}: {1}", Axis.Name, ResMgr.GetString(72024)),
					Filter = ParameterFile.GetFileFilter(Axis),
					InitialDirectory = OutputDir.FullName
				};
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					UploadFile(dlg.FileName);
				}
			}

			/// <summary>
			/// The success message depends on the result of the upload check. Jet errors are traced
			/// and shown together with their error text.
			/// </summary>
			private void UploadFile(string filename)
			{
				try
				{
					var localFile = new FileInfo(filename);

					var remoteFile = GetRemoteFilePath();

					bool downloaded = Upload(remoteFile, localFile);

					var msgNo = downloaded ? 50050 : 50051;

					ShowMessage(ResMgr.GetString(msgNo));
				}
				catch (Jet32Exception jet32Exception)
				{
					var text = string.Format("{0}\n\n{1}", jet32Exception.Message, jet32Exception.LastErrorAsString);
					Trace.TraceError(text);
					ShowMessage(text);
				}
				catch (Exception ex)
				{
					Trace.TraceError(ex.ToString());
					ShowMessage(ex.Message);
				}
			}

			/// <summary>
			/// Connects, throws a formatted message 70117 if the remote file does not exist,
			/// uploads it and always disconnects. The result is true only when the local file
			/// exists afterwards and is not empty.
			/// </summary>
			private bool Upload(string remoteFile, FileInfo localFile)
			{
				IJet32Adapter jet = Jet32Adapter.Get(Controller);
				jet.Connect();

				if (jet.ConnectionState != JetConnectionState.Connected)
					throw new ApplicationException(ResMgr.GetString(70104));

				try
				{
					if (!jet.FileSystem.Exists(remoteFile))
					{
						var msg = string.Format(MotionResources.Strings.GetString(70117), remoteFile);
						throw new ApplicationException(msg);
					}

					jet.FileSystem.Upload(remoteFile, localFile);
				}
				finally
				{
					try { jet.Disconnect(); }
					catch { }
				}

				// verify
				bool result = localFile.Exists && localFile.Length > 0;

				return result;
			}
		}

		/// <summary>
		/// Opens the settings dialog. CanExecute is forced to true and its setter does nothing, so
		/// base state updates have no effect.
		/// </summary>
		protected class EditSettings : MotionCommandBase
		{
			const bool requiresUI = true;
			const MotionOperatingStates ExecStates = MotionOperatingStates.None;
			const int NameLabelNo = -1;
			const int TooltipLabelNo = 80110;
			readonly ICommandContextX _cmdContextX;

			public EditSettings(ICommandContextX cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
			{
				_cmdContextX = cmdContext;
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				SetupSettings.ShowDialog(_cmdContextX.OwnerWindow, _cmdContextX.DataSource);
			}

			public override bool CanExecute { get { return true; } protected set { } } // always true, even if the dialog is open
		}

		/// <summary>
		/// Simulates an F1 key press on the active application instead of opening help directly.
		/// This command is always enabled.
		/// </summary>
		protected class ShowHelp : MotionCommandBase
		{
			const bool requiresUI = true;
			const MotionOperatingStates ExecStates = MotionOperatingStates.None;
			const int NameLabelNo = 50040;
			const int TooltipLabelNo = 50040;

			public ShowHelp(ICommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false) { }

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				SendKeys.Send("{F1}");
			}

			public override bool CanExecute { get { return true; } protected set { } }
		}

		/// <summary>
		/// Generates STX code from the axis model and places it on the clipboard. It is enabled
		/// only when the model has an API reference. Any error is shown with the full exception
		/// text.
		/// </summary>
		protected class CopyAsStxCode : MotionCommandBase
		{
			const bool requiresUI = true;
			const MotionOperatingStates ExecStates = MotionOperatingStates.None;
			const int NameLabelNo = -1;
			const int TooltipLabelNo = -1;
			readonly ICommandContextX _cmdContext;

			public CopyAsStxCode(ICommandContextX cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
			{
				_cmdContext = cmdContext;
			}

			public override string Name
			{
				get { return Properties.Resources.Cmd_CopyAsStx; }
				protected set { base.Name = value; }
			}

			protected override void UpdateState()
			{
				var axModel = _cmdContext.AxisSetupDataModel;
				CanExecute = axModel != null && axModel.GetApiReference() != null;
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				try
				{
					var dlg = new GenerateStxCodeDialog();
					dlg.StartPosition = FormStartPosition.CenterParent;
					var result = dlg.ShowDialog(_cmdContext.OwnerWindow);
					if (result == DialogResult.OK)
					{
						var isGenericOptionSelected = dlg.IsGenericCodeOptionSelected;
						var axModel = _cmdContext.AxisSetupDataModel;
						var stxFunction = MotionParameterFile.ToStxFunction(isGenericOptionSelected, axModel, IsOnline);

						// set the clipboard
						Clipboard.SetDataObject(stxFunction);

						var mmdSpeedOption = Solnolia.Common.SpecialOptions.Motion.Eval.DriveSpecificLimits;
					}

				}
				catch (Exception e)
				{
					MessageBox.Show(e.ToString());
				}
			}
			/// <summary>
			/// Writes one line per data item. Ids are built as "DM04" plus four digits, so 107
			/// becomes "DM040107". Numbers from 800 to 899 expand to two items with X01 and X02
			/// suffixes; for example, 801 gives DM040801X01 and DM040801X02. The result is written
			/// to a text file named after the drive type.
			/// </summary>
			private void DumpTooltipInfo(IAxisSetupDataModel model)
			{
				var ids = new int[]
				{
					1001, 1002, 107, 1115,
					1107, 1106, 1108, 1109,
					1101, 1102, 1103, 1104, 1105, 301,
					1110, 1004, 1112, 203, 204, 201,
					801, 802, 803, 804,
					704, 701, 703, 702,
					501, 503, 601, 603,
					506, 304, 305, 507,
					508, 509, 510,
					402, 401,
					901
				};

				var sb = new StringBuilder();
				var group = model.CreateGroup("DumpTooltips");
				// Splits on commas and outputs the third, first and second parts in padded
				// columns. A tooltip with fewer than three parts, such as the default "---",
				// throws here, and the catch in doDataItem records the id as not found.
				Func<string, string> formatMMD = (line) =>
				{
					var toks = line.Split(new char[] { ',' });
					return string.Format("{0,-24}, {1,-20}, {2}", toks[2].Trim(), toks[0].Trim(), toks[1].Trim());
				};
				Action<string> doDataItem = (string id) =>
				{
					try
					{
						var dataItem = group.GetDataItem(id);

						var enumItem = dataItem as IJetEnumDataItem;
						var int32Item = dataItem as IJetNumericDataItem<int>;
						var doubleItem = dataItem as IJetNumericDataItem<double>;

						string tooltip = "---";
						if (enumItem != null)
						{
							var intEnumItem = (IJetDataItem<int>)dataItem;

							// Min and max are the options with the lowest and highest value. The
							// default is the option whose value equals DefaultValue. If no option
							// matches, "---" and "???" are shown. An empty option list throws and
							// is caught below.
							var minOption = enumItem.ValidEnumOptions.OrderBy(o => o.Value).First();
							var maxOption = enumItem.ValidEnumOptions.OrderByDescending(o => o.Value).First();
							var defaultOption = enumItem.ValidEnumOptions.FirstOrDefault(o => Equals(o.Value, intEnumItem.DefaultValue));

							tooltip = string.Format("min: {0} (={1}), max: {2} (={3}), default: {4} (={5})",
								minOption.Name, minOption.Value,
								maxOption.Name, maxOption.Value,
								defaultOption == null ? "---" : defaultOption.Name,
								defaultOption == null ? "???" : Convert.ToString(defaultOption.Value));
						}
						else if (int32Item != null)
						{
							tooltip = int32Item.ValueDetails;
						}
						else if (doubleItem != null)
						{
							tooltip = doubleItem.ValueDetails;
						}

						var line = string.Format("{0,-38} ({1,-11}): {2}", dataItem.Name, id, formatMMD(tooltip));
						sb.AppendLine(line);


					}
					catch (Exception)
					{
						// Any lookup or formatting failure produces a "not found" line, and the
						// loop moves on to the next id.
						sb.AppendLine(string.Format("{0}: --- not found ---", id));
					}
				};

				foreach (var num in ids)
				{
					var id = string.Format("DM04{0:D4}", num);

					var specialIds = (num / 100) == 8;
					var dataIds = specialIds ? new string[] { id + "X01", id + "X02" } : new string[] { id };
					foreach (var dataId in dataIds)
					{
						doDataItem(dataId);
					}
				}

				var fileName = string.Format("TooltipInfo_{0}.txt", model.Axis.Info.DriveType.Name);
				File.WriteAllText(Path.Combine(@"D:\", fileName), sb.ToString());
			}
		}

		/// <summary>
		/// Resets the axis model to its default values. It is enabled only when the model is
		/// offline. A model that is not the concrete AxisSetupDataModel becomes null after the
		/// cast, and the resulting exception is shown in a message box like any other.
		/// </summary>
		protected class ResetToDefaultValues : MotionCommandBase
		{
			const bool requiresUI = true;
			const MotionOperatingStates ExecStates = MotionOperatingStates.None;
			const int NameLabelNo = -1;
			const int TooltipLabelNo = -1;
			readonly ICommandContextX _cmdContext;

			public ResetToDefaultValues(ICommandContextX cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
			{
				_cmdContext = cmdContext;
			}

			public override string Name
			{
				get { return "Reset to Defaults"; }
				protected set { base.Name = value; }
			}

			protected override void UpdateState()
			{
				var axModel = _cmdContext.AxisSetupDataModel;
				CanExecute = axModel != null && axModel.ConnectionState == JetConnectionState.Offline;
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				try
				{
					var axModel = _cmdContext.AxisSetupDataModel as AxisSetupDataModel;
					axModel.ResetToDefaultValues();
				}
				catch (Exception e)
				{
					MessageBox.Show(e.ToString());
				}
			}
		}
	}
}
