using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace IdeHost
{
    // Part 009 (ZenriLix): the JM2xx drive pages of the motion setup.
    public static partial class Jobs
    {
        /// <summary>
        /// Motion setup with the JM2xx drive pages: MotionSetupPages &lt;hardwareFile&gt; &lt;axis&gt; [seconds] [topicIndex]
        /// — points the RPC test pages' controller address setting (Motion\Eval RpcControllerIP, which the pages read in
        /// place of their fixed 192.168.10.x addresses) at this machine, then opens the axis setup as MotionSetup does.
        /// </summary>
        public static int MotionSetupPages(string[] args)
        {
            RegistryHelper.SetValue("Motion\\Eval", "RpcControllerIP", "127.0.0.1");
            System.Console.WriteLine("RpcControllerIP = " + RegistryHelper.GetTypedValue("Motion\\Eval", "RpcControllerIP", ""));
            return MotionSetup(args);
        }

        static IEnumerable<Control> AllControls(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(AllControls));

        /// <summary>
        /// Motion setup online: MotionSetupOnline &lt;hardwareFile&gt; &lt;axis&gt; &lt;topicIndex&gt; &lt;itemId&gt; &lt;value&gt; [seconds]
        /// — the controller stand-in (stubs/native) at the hardware file's loopback address first holds 4711 in the item's
        /// register (the axis's register number, as the setup computes it); the setup opens online as in MotionSetup, the
        /// host prints each number box of the shown page with its register and text, types the value into the item's box
        /// (a window message per character, as a key press makes) and moves the focus on (the box applies a typed value
        /// when it loses the focus), then reads the register back from the stand-in. Exit code 0 when the page showed the
        /// stand-in's 4711 (as a number: a float register's box shows 4711.00) and the stand-in then holds the typed value.
        /// </summary>
        public static int MotionSetupOnline(string[] args)
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var tree = new FenvoDor.HardwareTree();
            tree.LoadFromXml(FenvoDor.HardwareTree.LoadFromFile(args[0]).DocumentElement);
            var controller = tree.ArrConfigurations[0].Controller;
            var axis = tree.ArrConfigurations[0].GetAxisList().First(a => a.Name == args[1]);
            Func<string, uint> registerOf = id => Solnolia.Motion.Data.JM2xxRegisterInfo.GetRegisterNo(controller.ControllerType, axis,
                Solnolia.Motion.Data.JM2xxRegisterInfo.GetItem(id));
            var registerNo = registerOf(args[3]);
            var standIn = Jet32Adapter.Get(controller.ConnectionParam);
            standIn.Connect();
            standIn.Register.WriteValue(registerNo, 4711);
            Console.WriteLine($"stand-in {controller.ConnectionParam}: register {registerNo} ({args[3]}) = {standIn.Register.ReadValue<int>(registerNo)}");
            bool shown = false;
            int result = MotionSetup(new[] { args[0], args[1], args.Length > 5 ? args[5] : "10", args[2] }, (setup, a, config) =>
            {
                var boxes = AllControls(setup.SetupForm).OfType<JetNumericBox>().Where(c => c.Visible && !string.IsNullOrEmpty(c.JetID)).ToList();
                foreach (var item in boxes)
                    Console.WriteLine($"page box {item.JetID} (register {registerOf(item.JetID)}): \"{AllControls(item).OfType<TextBox>().First().Text}\"");
                var text = AllControls(boxes.First(c => c.JetID == args[3])).OfType<TextBox>().First();
                // A float register's box shows the value with its format (4711.00): the value counts, not the text.
                shown = NumberUtilities.TryParseDouble(text.Text, out var shownValue) && shownValue == 4711;
                text.Focus();
                text.SelectAll();
                // Each character reaches the box as the window message a key press makes (WM_CHAR).
                foreach (var ch in args[4])
                {
                    var m = Message.Create(text.Handle, 0x0102, (IntPtr)ch, IntPtr.Zero);
                    text.WindowTarget.OnMessage(ref m);
                }
                var leave = new Timer { Interval = 500 };
                leave.Tick += (t, e) =>
                {
                    leave.Stop();
                    Console.WriteLine($"typed {args[4]} into {args[3]}: box shows \"{text.Text}\"; focus moves on");
                    boxes.First(c => c.JetID != args[3]).Focus();
                };
                leave.Start();
            });
            var value = standIn.Register.ReadValue<float>(registerNo);
            Console.WriteLine($"stand-in register {registerNo} ({args[3]}) = {value}");
            standIn.Disconnect();
            return result == 0 && shown && value == (float)NumberUtilities.ParseDouble(args[4]) ? 0 : 1;
        }
    }
}
