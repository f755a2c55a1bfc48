using System;
using System.Linq;
using System.Reflection;

namespace IdeHost
{
    /// <summary>
    /// Stands in for the native IDE: the first argument names a job, a public static
    /// Jobs.&lt;Command&gt;(string[] args) of the partial class Jobs, which gets the other arguments.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var jobs = typeof(Jobs).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(m => m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(string[]))
                .ToDictionary(m => m.Name, StringComparer.OrdinalIgnoreCase);
            if (args.Length == 0 || !jobs.TryGetValue(args[0], out var job))
            {
                Console.WriteLine("usage: IdeHost <command> [args]; commands: " + string.Join(", ", jobs.Keys.OrderBy(k => k)));
                return 2;
            }
            try
            {
                var result = job.Invoke(null, new object[] { args.Skip(1).ToArray() });
                return result is int code ? code : 0;
            }
            catch (TargetInvocationException ex)
            {
                Console.WriteLine("FAILED: " + ex.InnerException);
                return 1;
            }
        }
    }

    /// <summary>The jobs; each part adds its own in a JobsNNN.cs file.</summary>
    public static partial class Jobs
    {
        private static System.Windows.Forms.Form _mainWindow;

        /// <summary>
        /// The IDE's main window: created and shown once, and handed to the managed side as the IDE does at start
        /// (NotificationsAdapter.NotifyInitInstance, which makes it the owner of the managed dialogs and creates
        /// the services). Returns its handle for the calls in which the IDE passes its main window.
        /// </summary>
        public static IntPtr InitInstance()
        {
            if (_mainWindow == null)
            {
                _mainWindow = new System.Windows.Forms.Form { Text = "IdeHost" };
                _mainWindow.Show();
                // The IDE's option: the default address of new controllers and bus nodes, here this machine.
                Solnolia.Common.RegistryHelper.SetValue("Controller\\Interfaces\\Ethernet", "IPAddress", "127.0.0.1");
                new Solnolia.Interop.InteropAdapter().NotificationsAdapter.NotifyInitInstance(_mainWindow.Handle);
            }
            return _mainWindow.Handle;
        }
    }

    /// <summary>
    /// The host's callback sink: every callback the hosted code makes is printed. Each part adds
    /// the callback interfaces it needs in its JobsNNN.cs file and reports through Print.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class CallbackSink
    {
        public static void Print(string member, params object[] args)
        {
            Console.WriteLine("callback " + member + "(" + string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : Convert.ToString(a))) + ")");
        }
    }
}
