using System;
using System.IO;
using System.Linq;
using System.Net;
using Solnolia.Common.VelneNex;
using Variable = Solnolia.Common.VelneNex.Variable;
using Solnolia.Common.Workspace;
using Solnolia.Interop;

namespace IdeHost
{
    public static partial class Jobs
    {
        /// <summary>
        /// LiveView &lt;symbols.csy&gt; &lt;watch.xml&gt; &lt;saved.xml&gt; &lt;controllerIp&gt; &lt;variable&gt; &lt;value&gt; — the
        /// LiveView document (model only; its WPF view does not run here): opens the watch file, goes online
        /// to the controller, writes the value to the variable and reads it back, saves the document.
        /// </summary>
        public static int LiveView(string[] args)
        {
            var interop = new InteropAdapter();
            interop.NotificationsAdapter.NotifySymbolsChanged("Machine", "Default", true, Path.GetFullPath(args[0]));
            var model = new Solnolia.JetLiveView.Model.JetLiveView(null, true);
            model.SetProjectConfig(new ProjectConfig("Machine", "Default"));
            Console.WriteLine($"Load({args[1]}) = {model.Load(args[1])}: {model.DocName}, rows: {string.Join(", ", model.Watches.Select(w => w.Variable.Name))}");
            model.SetInterfaceParam(new Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet
            {
                nControllerType = 24,
                ulIPAddress = BitConverter.ToUInt32(IPAddress.Parse(args[3]).GetAddressBytes(), 0),
                wPortAddress = 50000
            });
            model.Online = true;
            Console.WriteLine("ConnectionState = " + model.ConnectionState);
            var variable = new Variable();
            if (!(model.Resolver as Variables).Resolve(ref variable, args[4]))
                return 1;
            var value = variable.CreateValue(args[5], out bool wrongFormat, out bool overflow);
            // As the watch row writes it: only a value that parsed without a format or range error.
            bool written = !wrongFormat && !overflow && Solnolia.Common.Jet32.RemoteAccess.Jet32Value.WriteValue(variable, model.Connection.Context, value,
                AccessMode.ReadWrite | AccessMode.UserToPlc, SymbolType.Auto);
            // Read back with the variable's own type, as the watch row's update item reads it (its view model holds WPF types).
            var read = new Solnolia.Common.Jet32.RemoteAccess.VariableAccess.Jet32RemoteAccessVariable(model.Connection, variable,
                args[4], model.Resolver as Variables, variable.Type.SymbolType, false, false, AccessMode.Read | AccessMode.Write).ReadValue();
            Console.WriteLine($"{args[4]} := {args[5]}: wrong format={wrongFormat}, overflow={overflow}, written={written}, read back {read}");
            Console.WriteLine($"Save({args[2]}) = {model.Save(args[2])}");
            model.Close();
            return written ? 0 : 1;
        }
    }
}
