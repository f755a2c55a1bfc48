/*
 * Holds process-wide static state: an application name and a main-window handle, which
 * GetMainWindow wraps in a new IWin32Window on each call; both stay unset until their setters run.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Solnolia.Common.LibraryManager;

namespace Solnolia.Common;

public class GlobalAccess
{
	private static string _appName;
	private static nint _hMainWindow;

	public static string AppName => _appName;

	static GlobalAccess()
	{
	}

	public static void SetAppName(string appName)
	{
		_appName = appName;
	}

	public static void SetMainWindow(nint hMainWindow)
	{
		_hMainWindow = hMainWindow;
	}

	public static IWin32Window GetMainWindow()
	{
		return new WindowWrapper(_hMainWindow);
	}
}
