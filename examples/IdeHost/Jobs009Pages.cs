using Solnolia.Common;

namespace IdeHost
{
    // Part 009 (ZenriLix), H8: the JM2xx drive pages of the motion setup.
    public static partial class Jobs
    {
        /// <summary>
        /// H8 motion setup with the JM2xx drive pages: MotionSetupPages &lt;hardwareFile&gt; &lt;axis&gt; [seconds] [topicIndex]
        /// — points the RPC test pages' controller address setting (Motion\Eval RpcControllerIP, which the pages read in
        /// place of their fixed 192.168.10.x addresses) at this machine, then opens the axis setup as MotionSetup does.
        /// </summary>
        public static int MotionSetupPages(string[] args)
        {
            RegistryHelper.SetValue("Motion\\Eval", "RpcControllerIP", "127.0.0.1");
            System.Console.WriteLine("RpcControllerIP = " + RegistryHelper.GetTypedValue("Motion\\Eval", "RpcControllerIP", ""));
            return MotionSetup(args);
        }
    }
}
