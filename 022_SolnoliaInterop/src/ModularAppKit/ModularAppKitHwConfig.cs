using System.Runtime.InteropServices;

namespace Solnolia.Interop.ModularAppKit
{
    /// <summary>
    /// Hardware configuration of the Modular Application Kit; InteropAdapter creates it, no member is called yet.
    /// </summary>
    [Guid("F9C57946-F116-45A1-92FF-08D67D533D53")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IModularAppKitHwConfig
    {
    }

    [ComVisible(true)]
    [Guid("C84F495E-3791-4C7D-A7DA-B959253ECC09")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ModularAppKitHwConfig : IModularAppKitHwConfig
    {
    }
}
