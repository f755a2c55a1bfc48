/*
 * Central COM entry point. Besides helpers for paths, the Windows version and copying registry
 * paths, it exposes the help, logging, motion, file and notification adapters as properties, so
 * native code can reach all of them from one object.
 */
using System;
using System.Runtime.InteropServices;

using Solnolia.Interop.Dialogs;
using Solnolia.Interop.Logging;
using Solnolia.Interop.Motion;
using Solnolia.Interop.Notifications;
using Solnolia.Interop.DaFiles;

namespace Solnolia.Interop
{
	/// <summary>
	/// COM-visible so native callers can pass it to GetPath. The values are the defaults 0 to 6 in
	/// declaration order, for example Lib is 3, so reordering the members changes what native code
	/// sends.
	/// </summary>
	[Guid("4F03D650-8C71-4425-8F2A-B281E1AB74FE")]
	[ComVisible(true)]
	public enum DirectoryType
	{
		Installation,
		Hardware,
		Platforms,
		Lib,
		Help,
		Samples,
		Templates
	}
	
	[Guid("FFFD2979-8C1F-4E75-9636-013DE6C4C3DB")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IInteropAdapter
	{
		string GetPath(DirectoryType dirType);

		IHtmlHelp HtmlHelp { get; }

		ILogger Logger { get; }

		string GetWinVersion();

		IMotionAdapter MotionUtilities { get; }

		IMotionCommandConverterAdapter MotionCommandConverter { get; }

		IMotionCommandLoggerAdapter MotionCommandLogger { get; }

		bool CopyRegistryPath(IntPtr root, string strSourcePath, string strDestPath);

		IDaFilesAdapter DaFilesAdapter { get; }

		INotificationsAdapter NotificationsAdapter { get; }
    }
}
