using System;
using System.IO;
using Solnolia.Common.Hardware;

namespace IdeHost
{
    // Part 014 (BeltaVia): 021's ConfigBuilder loads BeltaVia.dll from the application folder by
    // reflection (ENI engine stand-in behind it).
    public static partial class Jobs
    {
        /// <summary>EsiDevices &lt;esiDir&gt; — the devices of the ESI files, as ConfigBuilder.GetDeviceInfo reads them through BeltaVia.</summary>
        public static int EsiDevices(string[] args)
        {
            Console.WriteLine("ENI builder: " + ConfigBuilder.EniBuilderVersion);
            foreach (var d in ConfigBuilder.GetDeviceInfo(new DirectoryInfo(args[0]), false))
                Console.WriteLine($"  vendor 0x{d.VendorID:X} product 0x{d.ProductCode:X} rev 0x{d.RevisionNo:X} {d.Name} ({d.Description})");
            return 0;
        }
    }
}
