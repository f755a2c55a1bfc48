/*
 * COM contract with a single parameterless call that shows the registration page dialog.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.RegistrationPage
{
    [Guid("FCAD3F70-A52C-48D5-B3FA-E5903DFF663F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IRegistrationPageAdapter
    {
        void ShowRegistrationPageDialog();
	}
}
