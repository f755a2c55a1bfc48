/*
 * Pairs an InterfaceType with display text from localized resources, which a combobox shows
 * through ToString.
 */
using Solnolia.Common.Jet32;

namespace FenvoDor
{
    public class InterfaceTypeEntry
    {
        #region Properties
        public override string ToString()
        {
            return _strInterfaceType;
        }

        InterfaceType _interfaceType;
        string _strInterfaceType;
        public InterfaceType Interface
        {
            get
            {
                return _interfaceType;
            }
            set
            {
                _interfaceType = value;
                // CAN, SERIAL_CAN and unlisted values keep whatever text was there before, so
                // ToString returns null if such a value is the first one set; VIRTUAL_CAN shows
                // the JetCAN resource text.
                switch (_interfaceType)
                {
                    case InterfaceType.Serial:  _strInterfaceType = Properties.Resources.InterfaceTypeSerial;  break;
                    case InterfaceType.Ethernet: _strInterfaceType = Properties.Resources.InterfaceTypeEthernet; break;
                    case InterfaceType.Jetway: _strInterfaceType = Properties.Resources.InterfaceTypeJetway; break;
                    case InterfaceType.PCPPLC: _strInterfaceType = Properties.Resources.InterfaceTypePCPPLC; break;
                    case InterfaceType.SERIAL_CAN:
                    case InterfaceType.CAN:
                        break;
                    case InterfaceType.VIRTUAL_CAN:
                        _strInterfaceType = Properties.Resources.InterfaceTypeJetCAN; break;
                    default: break;
                }
            }
        }
        #endregion
    }
}
