using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.LoggerClient;
using Solnolia.Common.Properties;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using IHardwareConfiguration = Solnolia.Common.Hardware.IHardwareConfiguration;

namespace Solnolia.Common.Jet32
{
    using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
    using Resources = Solnolia.Common.Properties.Resources;
	/// <summary>
	/// A class representing a user session. This class is used to centralize
	/// all subscriptions and state flags relating to a single serial or network
	/// protocol connection session.
	/// </summary>
	public class UserSessionManager : IDisposable
	{
		/// <summary>
		/// Process-wide singleton; the constructor is private, so this is the only instance and it
		/// forwards logger messages from whichever session is active.
		/// </summary>
		public static readonly UserSessionManager Instance = new UserSessionManager();

		private UserSession _activeUserSession;

		/// <summary>
		/// Creates a new user session for the given hardware configuration.
		/// </summary>
		public static IUserSession Create(IHardwareConfiguration hwConfig)
		{
			// Sessions are created here but only become active when passed in through
			// SetActiveConfiguration via the configuration's UserSession property.
			return new UserSession(hwConfig);
		}

		public event LoggerEventHandler LoggerMessage;

		private UserSessionManager()
		{
		}

		public void Dispose()
		{
		}

		private void OnLoggerMessageReceived(object sender, LoggerEventArgs args)
		{
			LoggerMessage?.Invoke(this, args);
		}

		public void SetLoggerOnline(bool online)
		{
			_activeUserSession?.SetLoggerOnline(online);
		}

		public void SetActiveConfiguration(IHardwareConfiguration hwConfig)
		{
			var isLoggerOnline = false;

			// A UserSession of another IUserSession type becomes null here, so the active session
			// is dropped.
			var newUserSession = hwConfig?.UserSession as UserSession;

			// Re-selecting the same session (or null twice) keeps the logger state and history
			// untouched.
			if (ReferenceEquals(_activeUserSession, newUserSession))
			{
				// No change necessary
				return;
			}

			if (_activeUserSession != null)
			{
				// Remove handler from previous user session
				isLoggerOnline = _activeUserSession.IsLoggerOnline;
				_activeUserSession.SetLoggerOnline(false);
				_activeUserSession.LoggerMessage -= OnLoggerMessageReceived;
				// History is cleared after unsubscribing, so switching back later does not replay
				// stale messages.
				_activeUserSession.ClearLogEventHistory();
			}

			_activeUserSession = newUserSession;

			if (_activeUserSession != null)
			{
				// Add handler to new user session
				_activeUserSession.LoggerMessage += OnLoggerMessageReceived;
				_activeUserSession.SetLoggerOnline(isLoggerOnline);
			}
		}

		public void SetOnline(bool online)
		{
			_activeUserSession?.SetOnline(online);
		}

		private class UserSession : IUserSession
		{
			/// <summary>
			/// Shared by all sessions; filled once by the static constructor and only read
			/// afterwards, so the same parser instances serve every session.
			/// </summary>
			private static readonly Dictionary<int, ILoggerMessageParser> loggerMessageParserMap =
				new Dictionary<int, ILoggerMessageParser>();

			/// <summary>
			/// Since the logger tab may be opened at some later date (long after history), we restrict the historyLimit to a fixed number.
			/// </summary>
			private const int historyLimit = 500;

			private readonly IHardwareConfiguration _hwConfig;
			private bool LoggerIsRunning;
			private bool? _pendingLoggerOnline;
			private readonly object _loggerRequestSync = new object();

			static UserSession()
			{
				try
				{
					// If one parser type cannot be loaded, the exception stops the remaining
					// registrations, so later channels get no parser.
					AddLoggerMessageParser(11, "Solnolia.Motion.Logger.McxLoggerMessageParser,ZenriLix");
					AddLoggerMessageParser(-2, "Solnolia.Motion.Logger.MCLoggerMessageParser,ZenriLix");
					AddLoggerMessageParser(12, "Solnolia.Motion.Logger.DevMgrLoggerMessageParser,ZenriLix");
					AddLoggerMessageParser(13, "Solnolia.Motion.Logger.DevMgrLoggerMessageParser,ZenriLix");
					AddLoggerMessageParser(10, "Solnolia.Motion.Logger.SystemLoggerMessageParser,ZenriLix");
				}
				catch (Exception ex)
				{
					System.Diagnostics.Debug.WriteLine(ex.ToString());
				}
			}

			private static void AddLoggerMessageParser(int channelNo, string typeName)
			{
				// Type.GetType returns null for an assembly it cannot resolve, and CreateInstance
				// then throws; duplicate channel numbers throw in Add.
				var parser = (ILoggerMessageParser) Activator.CreateInstance(Type.GetType(typeName));
				loggerMessageParserMap.Add(channelNo, parser);
			}

			/// <summary>
			/// The event handler to receive notifications when there is new loggerMessage.
			/// New subscribers will be called back with the entire history of logs
			/// </summary>
			public event LoggerEventHandler LoggerMessage
			{
				add
				{
					// History replay and registration happen under one lock, so no message can
					// arrive between them and be missed or delivered twice.
					lock (_syncObject)
					{
						// Callback with history
						foreach (var loggerMessage in _loggerEventHistory)
						{
							// Handlers run while the lock is held; a handler that blocks on
							// another thread taking this lock would deadlock.
							value(this, loggerMessage);
						}

						// Subscribe to new messages
						_loggerEventHandlers.Add(value);
					}
				}
				remove
				{
					lock (_syncObject)
					{
						_loggerEventHandlers.Remove(value);
					}
				}
			}

			private readonly object _syncObject = new object();
			private readonly List<LoggerEventArgs> _loggerEventHistory = new List<LoggerEventArgs>();
			private readonly ILoggerClient _loggerClient = new LoggerClient.LoggerClient();
			private readonly List<LoggerEventHandler> _loggerEventHandlers = new List<LoggerEventHandler>();

			internal UserSession(IHardwareConfiguration hwConfig)
			{
				_hwConfig = hwConfig;

				foreach (var pair in loggerMessageParserMap)
				{
					_loggerClient.AddMessageParser(pair.Key, pair.Value.ParseMessage);
				}

				_loggerClient.TraceEnabled = true;
				_loggerClient.ExceptEnabled = true;
				_loggerClient.LoggerEnabled = true;

				_loggerClient.LoggerMessage += OnLoggerMessageReceived;
			}

			/// <summary>
			/// Clears the subscribers and the log history and takes the logger client offline.
			/// </summary>
			public void Dispose()
			{
				_loggerEventHandlers.Clear();
				_loggerEventHistory.Clear();

				try
				{
					_loggerClient?.SetOnline(false);
				}
				catch (Exception)
				{
				}

				_loggerClient?.Dispose();
			}

			public void ClearLogEventHistory()
			{
				_loggerEventHistory.Clear();
			}

			/// <summary>
			/// Keeps at most historyLimit entries; the 501st message evicts the oldest one.
			/// </summary>
			private void AddToLoggerEventHistory(LoggerEventArgs args)
			{
				_loggerEventHistory.Add(args);

				if (_loggerEventHistory.Count > historyLimit)
				{
					_loggerEventHistory.RemoveAt(0);
				}
			}

			private void OnLoggerMessageReceived(object sender, LoggerEventArgs args)
			{
				lock (_syncObject)
				{
					// Put into history
					AddToLoggerEventHistory(args);

					// Broadcast to subscribers
					foreach (var loggerEventHandler in _loggerEventHandlers)
					{
						loggerEventHandler(this, args);
					}
				}
			}

			internal void SetLoggerOnline(bool online)
			{
				// A request arriving while a previous one is still running is kept and applied once
				// that one finishes; only the latest such request is kept.
				lock (_loggerRequestSync)
				{
					if (LoggerIsRunning)
					{
						_pendingLoggerOnline = online;
						return;
					}

					LoggerIsRunning = true;
				}

				// Runs in the background so connecting to the logger does not block the caller;
				// exceptions are not observed here.
				Task.Run(() =>
				{
					try
					{
						if(online)
						{
							// Parsers are shared, so this sets their context to this session's
							// configuration, overwriting any other session's.
							UpdateLoggerMessageParserContext();

							var conn = _hwConfig.Controller.ConnectionParam as JetConnectionParam.Ethernet;

							if(conn == null)
							{
								// Only Ethernet connections support the logger; otherwise the
								// client is neither configured nor set online.
								return;
							}

							var ip = conn.IP;
							// A port of zero or less falls back to 52000.
							var port = conn.Port <= 0 ? 52000 : conn.Port;

							var timeoutMs = conn.Timeout;

							_loggerClient.Configure(_hwConfig.Controller.ControllerType, ip, port, timeoutMs);
						}

						_loggerClient.SetOnline(online);
					}
					finally
					{
						bool? next;
						lock (_loggerRequestSync)
						{
							LoggerIsRunning = false;
							next = _pendingLoggerOnline;
							_pendingLoggerOnline = null;
						}

						if (next.HasValue)
						{
							SetLoggerOnline(next.Value);
						}
					}
				});
			}

			private void UpdateLoggerMessageParserContext()
			{
				foreach (var loggerMessageParser in loggerMessageParserMap)
				{
					loggerMessageParser.Value.SetContext(_hwConfig);
				}
			}

			internal IHardwareConfiguration HardwareConfiguration
			{
				get { return _hwConfig; }
			}

			internal bool IsLoggerOnline
			{
				get { return _loggerClient.IsOnline; }
			}

			/// <summary>
			/// When going online, checks the system configuration and the motion control version of the controller and reports mismatches.
			/// </summary>
			internal void SetOnline(bool online)
			{
				// Reset on every call, so going offline also clears a previous mismatch.
				ConfigurationMismatchDetected = false;

				if (online)
				{
					var check = CheckConnection(_hwConfig);

					if (check.SysConfig == CheckResult.NotOK)
					{
						ConfigurationMismatchDetected = true;

						var errMsg = Resources.ErrorMsg_IncompatibleSysConfig;
						var actionMsg = Resources.Action_CompareAndDownload;

						_loggerClient.WriteMessage(LogLevel.Warning, errMsg, actionMsg);

						// The box is shown only for V3, where the configuration is loaded on
						// connect; the warning is logged regardless.
						if (!SuppressMessageBoxConfigMismatch(_hwConfig))
						{
							var caption = Resources.Caption_HardwareConfigMismatch;

							MessageBox.Show(Resources.ErrorMsg_IncompatibleSysConfig + " " + Resources.Action_CompareAndDownload,
								caption, MessageBoxButton.OK, MessageBoxImage.Error);
						}
					}
					if (check.MotionControl == CheckResult.NotOK)
					{
						var errMsg = Resources.ErrorMsg_IncompatibleMotionControl;

						_loggerClient.WriteMessage(LogLevel.Error, errMsg);

						var caption = Resources.Caption_HardwareConfigMismatch;

						MessageBox.Show(errMsg, caption, MessageBoxButton.OK, MessageBoxImage.Error);
					}
				}
			}

			private enum CheckResult { NotApplicable, OK, NotOK }

			private struct ConnectionCheckResult
			{
				public CheckResult SysConfig;
				public CheckResult MotionControl;
			}
			public bool ConfigurationMismatchDetected { get; private set; }

			/// <summary>
			/// in V1/V2 change configuration has no effect without restart (which will fail if configs are incompatible). 
			/// In V3 restart has no effect and configuration is loaded each time the hardware is connected.
			/// As a consequence, no error-message-box should appear in V3 as long as the config-file can be downloaded.
			/// </summary>
			private static bool SuppressMessageBoxConfigMismatch(IHardwareConfiguration hwConfig)
			{
				return !hwConfig.IsMcxV3();
			}

			/// <summary>
			/// Any failure while connecting or checking leaves both results NotApplicable, so no
			/// mismatch is reported.
			/// </summary>
			private static ConnectionCheckResult CheckConnection(IHardwareConfiguration hwConfig)
			{
				var retVal = new ConnectionCheckResult
				{
					SysConfig = CheckResult.NotApplicable,
					MotionControl = CheckResult.NotApplicable,
				};

				IJet32Adapter jet32Adapter = null;

				try
				{
					// A non-Ethernet connection passes null here.
					jet32Adapter = Jet32Adapter.Get(hwConfig.Controller.ConnectionParam as JetConnectionParam.Ethernet);
					jet32Adapter.Connect();

					retVal.SysConfig = CheckSysConfigXml(hwConfig, jet32Adapter.FileSystem);
					retVal.MotionControl = CheckMcxCompatibility(hwConfig, jet32Adapter.Register);
				}
				catch (Exception)
				{
				}
				finally
				{
					if (jet32Adapter != null)
					{
						jet32Adapter.Disconnect();
						jet32Adapter = null;
					}
				}

				return retVal;
			}

			/// <summary>
			/// Checks whether the contents of the SysConfig.xml match with the hardware configuration
			/// </summary>
			private static CheckResult CheckSysConfigXml(IHardwareConfiguration hwConfig, IJet32FileSystem remoteFileSystem)
			{
				var result = CheckResult.NotApplicable;

				if (ConfigBuilder.SYS_CONFIG_XML.IsSupportedBy(hwConfig.Controller))
				{
					var dirInfo = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "OnlineCheck"));

					var remoteFile = new FileInfo(Path.Combine(dirInfo.FullName, "SysConfig_Remote.xml"));

					try
					{
						// A missing remote SysConfig.xml surfaces as FileNotFoundException and
						// counts as a mismatch.
						remoteFileSystem.Upload("/SysConfig/SysConfig.xml", remoteFile);

						var fileInfo = ConfigBuilder.Write(dirInfo, hwConfig, hwConfig.Controller, ConfigBuilder.SYS_CONFIG_XML, (traceLevel, text) =>
						{
						});

						var compare = FileComparer.XmlFile.Compare(fileInfo.LocalFile, remoteFile);

						switch (compare)
						{
							case FileCompareResult.Identical:
							case FileCompareResult.Compatible:
								result = CheckResult.OK;
								break;
							default:
								result = CheckResult.NotOK;
								break;
						}
					}
					catch (FileNotFoundException)
					{
						result = CheckResult.NotOK;
					}
					finally
					{
						// The temporary folder is removed even when upload or compare fails.
						ForceDeleteDirectory(dirInfo.FullName);
					}
				}

				return result;
			}

			/// <summary>
			/// Checks if compatibility of used MCX version and version found inside the target.
			/// For FixPatch versions only MajorVersion, MinorVersion and PatchLevel is relevant for compatibility because those
			/// are the only properties which affect the compilation itself. The FixPatch, version and build numbers ao not
			/// affect compatibility. 
			/// </summary>
			private static CheckResult CheckMcxCompatibility(IHardwareConfiguration hwConfig, IJet32Register register)
			{
				var result = CheckResult.NotApplicable;

				try
				{
					var mc = hwConfig.Controller.ControllerType.Motion.MC;

					if (mc.IsSupported)
					{
						var mcxVersionUsed = hwConfig.GetMcxVersion();
						var version = register.ReadValue<int>(mc.Register.Version);
						var patchLevel = register.ReadValue<int>(mc.Register.Version + 1);

						// A patch register above 1000 already holds the full version number;
						// otherwise the two registers are combined, e.g. version 3 and patch 12
						// give 300012.
						var mcVersion = NumberUtilities.IntToVersion(patchLevel > 1000 ? patchLevel : version * 100000 + patchLevel);

						result = HardwareConfigurationUtilities.AreMcxVersionsCompatible(mcxVersionUsed, mcVersion) ? CheckResult.OK : CheckResult.NotOK;
					}
				}
				catch (Exception ex)
				{
					System.Diagnostics.Debug.WriteLine(ex.ToString());
				}

				return result;
			}

			private static void ForceDeleteDirectory(string path)
			{
				try
				{
					// Attributes are reset first because Delete fails on read-only entries.
					var directory = new DirectoryInfo(path) { Attributes = FileAttributes.Normal };

					foreach (var info in directory.GetFileSystemInfos("*", SearchOption.AllDirectories))
					{
						info.Attributes = FileAttributes.Normal;
					}

					directory.Delete(true);
				}
				catch (Exception ex)
				{
					System.Diagnostics.Debug.WriteLine(ex.ToString());
				}
			}
		}
	}
}
