/*
 * Runs an action once after a delay on the WinForms timer, which needs a running message loop on
 * the calling thread.
 */
using System;
using System.Windows.Forms;

namespace Solnolia.Common.General.Utilities;
public class SingleShot
{
    public static void Execute(int delayMilliseconds, Action action)
    {
        var timer = new Timer { Interval = delayMilliseconds };
        timer.Tick += (_, _) =>
        {
            timer.Stop();
            timer.Dispose();
            action();
        };
        timer.Start();
    }
}
