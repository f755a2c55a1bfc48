/*
 * Turns a numeric error code from the controller communication layer into a message for display.
 * Codes listed in the switch map to fixed resource strings, grouped by the comments into general,
 * serial, Jetway-PCI, PCP-PLC, Ethernet, program and other software errors. Only the
 * different-controller-in-use case adds extra text, the controller display name in parentheses.
 * Every other code goes to Jet32GetErrorDescriptionW in Jet64DotNet, and when that yields nothing
 * the unknown-error resource is formatted with the code.
 */
using System.Runtime.CompilerServices;
using System.Text;
using Solnolia.Common.Jet32.API;

#pragma warning disable 618

namespace Solnolia.Common.Jet32.ErrorHandling
{
    public class Errors
    {
        /// <summary>
        /// controllerDisplayName is read only in the different-controller-in-use case; every other
        /// branch ignores it.
        /// </summary>
        public static string GetLastErrorString(uint dwLastError, string controllerDisplayName)
        {
            // Cases are matched by value, so their order is free, as with 536875027 listed before
            // 536875023; C# rejects a case label that appears twice.
            switch (dwLastError)
            {
                // 1. General errors:
                case 5: // System error LST_E_AccessDenied
                    // Code 5 is the only value outside the block that starts at 536875009; it maps
                    // to the access-denied message.
                    return Properties.Resources.Jet32ErrorAccessDenied;
                case 536875009: // LST_E_IllegalInterfaceString
                    return Properties.Resources.Jet32ErrorIllegalInterfaceString;
                case 536875010: // LST_E_IllegalControllerType
                    return Properties.Resources.Jet32ErrorIllegalControllerType;
                case 536875011: // LST_E_IllegalBaudrate
                    return Properties.Resources.Jet32ErrorIllegalBaudrate;
                case 536875012: // LST_E_IllegalTimeout
                    return Properties.Resources.Jet32ErrorIllegalTimeout;
                case 536875013: // LST_E_CannotDetectController
                    return Properties.Resources.Jet32ErrorCannotDetectController;
                case 536875014: // LST_E_DifferentControllerInUse
                    return Properties.Resources.Jet32ErrorDifferentControllerInUse + " (" + controllerDisplayName + ")";
                // 2. Serial Communication errors:
                case 536875019: // LST_E_SerialPortNotAvailable
                    return Properties.Resources.Jet32ErrorSerialPortNotAvailable;
                case 536875020: // LST_E_Serial_IllegalPortnumber
                    return Properties.Resources.Jet32ErrorSerialIllegalPortnumber;
                case 536875021: // LST_E_Serial_ControllerOffline
                    return Properties.Resources.Jet32ErrorSerialControllerOffline;
                case 536875022: // LST_E_Serial_ClientUnderflow
                    return Properties.Resources.Jet32ErrorSerialClientUnderflow;
                case 536875027: // LST_E_Serial_BufferOverflow
                    return Properties.Resources.Jet32ErrorSerialBufferOverflow;
                // The serial general-error, timeout, invalid-command and invalid-parameter codes
                // share generic resources, while the Ethernet group has its own IP-prefixed ones.
                case 536875023: // LST_E_Serial_GeneralError
                    return Properties.Resources.Jet32ErrorGeneralError;
                case 536875024: // LST_E_Serial_Timeout
                    return Properties.Resources.Jet32ErrorTimeout;
                case 536875025: // LST_E_Serial_InvalidCommand
                    return Properties.Resources.Jet32ErrorInvalidCommand;
                case 536875026: // LST_E_Serial_InvalidParameter
                    return Properties.Resources.Jet32ErrorInvalidParameter;
                // 3. Jetway-PCI errors:
                case 536875029: // LST_E_JW_IllegalIOPort
                    return Properties.Resources.Jet32ErrorJetwayIllegalIOPort;
                case 536875030: // LST_E_JW_BoardNotFound
                    return Properties.Resources.Jet32ErrorJetwayBoardNotFound;
                case 536875031: // LST_E_JW_IllegalSlaveNumber
                    return Properties.Resources.Jet32ErrorJetwayIllegalSlaveNumber;
                case 536875032: // LST_E_JW_ControllerOffline
                    return Properties.Resources.Jet32ErrorJetwayControllerOffline;
                case 536875033: // LST_E_JW_NoResponse
                    return Properties.Resources.Jet32ErrorJetwayNoResponse;
                case 536875034: // LST_E_JW_CannotOpenDevice
                    return Properties.Resources.Jet32ErrorJetwayCannotOpenDevice;
                case 536875035: // LST_E_JW_DeviceDriverNotFound
                    return Properties.Resources.Jet32ErrorJetwayDeviceDriverNotFound;
                // Offline and the codes after it up to ValueCouldNotBeWritten sit under the Jetway
                // heading but use resources without a Jetway prefix.
                case 536875039: // LST_E_Offline
                    return Properties.Resources.Jet32ErrorOffline;
                case 536875040: // LST_E_IllegalBooleanType
                    return Properties.Resources.Jet32ErrorIllegalBooleanType;
                case 536875041: // LST_E_IllegalRegisterBlockSize
                    return Properties.Resources.Jet32ErrorIllegalRegisterBlockSize;
                case 536875042: // LST_E_IllegalRegisterBlockMode
                    return Properties.Resources.Jet32ErrorIllegalRegisterBlockMode;
                case 536875043: // LST_E_IllegalRegisterBit
                    return Properties.Resources.Jet32ErrorIllegalRegisterBit;
                case 536875044: // LST_E_IllegalPointer
                    return Properties.Resources.Jet32ErrorIllegalPointer;
                case 536875045: // LST_E_IllegalCommand
                    return Properties.Resources.Jet32ErrorIllegalCommand;
                case 536875049: // LST_E_ValueCouldNotBeWritten
                    return Properties.Resources.Jet32ErrorValueCouldNotBeWritten;
                // 4. PCP-PLC errors:
                case 536875059: // LST_E_PCPPLC_IllegalIOPort
                    return Properties.Resources.Jet32ErrorPCPPLCIllegalIOPort;
                case 536875060: // LST_E_PCPPLC_BoardNotFound
                    return Properties.Resources.Jet32ErrorPCPPLCBoardNotFound;
                case 536875061: // LST_E_PCPPLC_IllegalSlaveNumber
                    return Properties.Resources.Jet32ErrorPCPPLCIllegalSlaveNumber;
                case 536875062: // LST_E_PCPPLC_ControllerOffLine
                    return Properties.Resources.Jet32ErrorPCPPLCControllerOffLine;
                case 536875063: // LST_E_PCPPLC_NoResponse
                    return Properties.Resources.Jet32ErrorPCPPLCNoResponse;
                case 536875064: // LST_E_PCPPLC_CannotOpenDevice
                    return Properties.Resources.Jet32ErrorPCPPLCCannotOpenDevice;
                case 536875065: // LST_E_PCPPLC_DeviceDriverNotFound
                    return Properties.Resources.Jet32ErrorPCPPLCDeviceDriverNotFound;
                // 5. Ethernet TCP/IP errors:
                case 536875078: // LST_E_IP_LoadLibFailed
                    // Each Ethernet failure has its own resource, so load, socket, send, receive
                    // and timeout errors can be told apart in the message.
                    return Properties.Resources.Jet32ErrorIPLoadLibFailed;
                case 536875079: // LST_E_IP_WrongLibrary
                    return Properties.Resources.Jet32ErrorIPWrongLibrary;
                case 536875080: // LST_E_IP_SocketInitFailed
                    return Properties.Resources.Jet32ErrorIPSocketInitFailed;
                case 536875081: // LST_E_IP_AddIPAddressFailed
                    return Properties.Resources.Jet32ErrorIPAddIPAddressFailed;
                case 536875082: // LST_E_IP_SendFailed
                    return Properties.Resources.Jet32ErrorIPSendFailed;
                case 536875083: // LST_E_IP_ReceiveFailed
                    return Properties.Resources.Jet32ErrorIPReceiveFailed;
                case 536875084: // LST_E_IP_ControllerOffline
                    return Properties.Resources.Jet32ErrorIPControllerOffline;
                case 536875085: // LST_E_IP_GeneralError
                    return Properties.Resources.Jet32ErrorIPGeneralError;
                case 536875086: // LST_E_IP_Timeout
                    return Properties.Resources.Jet32ErrorIPTimeout;
                case 536875087: // LST_E_IP_InvalidCommand
                    return Properties.Resources.Jet32ErrorIPInvalidCommand;
                case 536875088: // LST_E_IP_InvalidParameter
                    return Properties.Resources.Jet32ErrorIPInvalidParameter;
                case 536875089: // LST_E_IP_IllegalPortnumber
                    return Properties.Resources.Jet32ErrorIPIllegalPortnumber;
                // 6. Program, file and filehandling errors:
                case 536875103: // LST_E_InvalidRegisterOrAddress
                    // Only three program-related codes have their own text; any other code in that
                    // range falls through to the library description.
                    return Properties.Resources.Jet32ErrorInvalidRegisterOrAddress;
                case 536875108: // LST_E_InvalidProgram
                    return Properties.Resources.Jet32ErrorInvalidProgram;
                case 536875109: // LST_E_RamFlashCopyError
                    return Properties.Resources.Jet32ErrorRamFlashCopyError;
                // 8. Other software errors
                case 536875118: // LST_E_OSDownloadNotSupported
                    return Properties.Resources.Jet32ErrorOSDownloadNotSupported;
                // Every code not listed above, including unknown ones, takes the library lookup
                // path.
                default:
                    // Get error description from dll
                    var dllSb = new StringBuilder();
                    // The builder gets room for 1024 characters before the call so the library can
                    // write the description into it.
                    dllSb.EnsureCapacity(1024);
                    // A positive result means the builder holds the description; zero or a
                    // negative result falls back to the unknown-error resource, formatted with
                    // dwLastError as its argument.
                    return Solnolia.Jet64DotNet.Jet32.Jet32GetErrorDescriptionW(dwLastError, dllSb) > 0 ? dllSb.ToString() : string.Format(Properties.Resources.Jet32ErrorUnknownError, dwLastError);
            }
        }
    }
}
