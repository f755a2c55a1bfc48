/*
 * Exposes a configuration object's Ethernet-over-EtherCAT settings for WPF binding. Flags and the
 * DNS name read and write the configuration directly. MAC and IP fields keep the typed text in
 * backing strings and pass it on only when it parses, so invalid input stays visible and is
 * reported through the IDataErrorInfo indexer. Every change notification also runs the
 * project-modified command when one was given. The MAC address counts as automatic when the
 * configuration's address is null, and as custom otherwise.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Linq;
using System.ComponentModel;
using FenvoDor.Properties;
using Solnolia.Common.Jet32;
using Solnolia.Controls.WPF;

namespace FenvoDor.ViewClasses.WPF.EtherCAT
{
    /// <summary>
    /// ViewModel for the EoE settings.
    /// </summary>
    public class EoEViewModel : INotifyPropertyChanged, IDisposable, IDataErrorInfo
    {
        /// <summary>
        /// Shared with the caller, and changed in place by the setters.
        /// </summary>
        private readonly EtherCATConfiguration.EoEConfiguration _eoeConfig;
        private readonly ActionCommand _setProjectModifiedCommand;

        /// <summary>
        /// This and the four address strings below hold the text as typed, which may be invalid,
        /// while the configuration keeps the last value that parsed.
        /// </summary>
        private string _virtualMacAddress = string.Empty;

        private string _ipAddress = string.Empty;

        private string _subnetMask = string.Empty;

        private string _defaultGateway = string.Empty;

        private string _dnsServer = string.Empty;

        /// <summary>
        /// Supplies the MAC text shown when switching to a custom address and the current text
        /// cannot be parsed.
        /// </summary>
        private readonly PhysicalAddress _macAddress = PhysicalAddress.Parse("00-00-00-00-00-00");

        #region Construction

        /// <summary>
        /// Uses a fresh configuration and no command, so changes mark nothing as modified.
        /// </summary>
        public EoEViewModel() : this(new EtherCATConfiguration.EoEConfiguration(), null)
        {

        }

        public EoEViewModel(EtherCATConfiguration.EoEConfiguration eoeConfig, ActionCommand setProjectModifiedCommand)
        {
            _eoeConfig = eoeConfig;
            _setProjectModifiedCommand = setProjectModifiedCommand;

            // Init EoE settings from the configuration.
            Enable = _eoeConfig.Enable;
            // These setters compare against the same configuration values they are given here, so
            // during construction they raise no notification and do not mark the project modified.
            AutoMacAddress = _eoeConfig.VirtualMacAddress == null;
            // The text form uses colons, e.g. bytes 00 1A 2B 3C 4D 5E become 00:1A:2B:3C:4D:5E.
            _virtualMacAddress = _eoeConfig.VirtualMacAddress == null ? string.Empty : ToString(_eoeConfig.VirtualMacAddress);
            TimeStampRequested = _eoeConfig.TimeStampRequested;

            PortMode = _eoeConfig.PortMode;

            OverwriteIpSettings = _eoeConfig.OverwriteIpSettings;
            // Address texts go to the backing fields rather than through the setters, so nothing
            // is reparsed or notified.
            _ipAddress = _eoeConfig.IpAddress == null ? string.Empty : _eoeConfig.IpAddress.ToString();
            _subnetMask = _eoeConfig.SubnetMask == null ? string.Empty : _eoeConfig.SubnetMask.ToString();
            _defaultGateway = _eoeConfig.DefaultGateway == null ? string.Empty : _eoeConfig.DefaultGateway.ToString();
            _dnsServer = _eoeConfig.DnsServer == null ? string.Empty : _eoeConfig.DnsServer.ToString();
            DnsName = _eoeConfig.DnsName;
        }

        /// <summary>
        /// Each notification also marks the project modified, which is why every setter calls it
        /// only after an actual change.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            _setProjectModifiedCommand?.Execute(null);
        }

        #endregion

        #region Implementation of IDisposable

        /// <inheritdoc />
        public void Dispose()
        {
        }

        #endregion

        #region Implementation of IDataErrorInfo

        /// <summary>
        /// Turns colons into hyphens and upper-cases the text, e.g. 00:1a:2b:3c:4d:5e becomes
        /// 00-1A-2B-3C-4D-5E, before it is passed to PhysicalAddress.Parse.
        /// </summary>
        private static string CleanupMacAddressString(string macAddress) => macAddress.Replace(":", "-").ToUpperInvariant();

        /// <summary>
        /// Returns an empty string only for exactly six bytes that are not all 0xFF, so
        /// FF:FF:FF:FF:FF:FF and a five-byte address both get the error message. A parse exception
        /// also falls through to that message.
        /// </summary>
        private static string CheckPhysicalAddressFormat(string s)
        {
            try
            {
                s = CleanupMacAddressString(s);
                var macAddress = PhysicalAddress.Parse(s);
                byte[] address = macAddress.GetAddressBytes();
                if (address.Length == 6)
                {
                    if (address.Any(b => b != 0xFF))
                        return string.Empty;
                }
            }
            catch (Exception)
            {
                // ignored
            }
            return Resources.ErrorInvalidMacAddressFormat;
        }

        /// <summary>
        /// Only IPv4 passes: ::1 parses but has 16 bytes, so it is rejected.
        /// </summary>
        private static string CheckIpFormat(string s)
        {
            if (!IPAddress.TryParse( s , out var ip) || ip.GetAddressBytes().Length != 4)
            {
                return Resources.ErrorInvalidIpAddressFormat;
            }

            return string.Empty;
        }

        /// <summary>
        /// Text that does not parse gets the general IP format message. Text that parses but fails
        /// Jet32Utilities.IsValidSubnetMask, or is not four bytes long, gets the subnet-mask
        /// message.
        /// </summary>
        private static string CheckSubnetMask(string s)
        {
            if (IPAddress.TryParse(s, out var subnetMask))
            {
                if (!Jet32Utilities.IsValidSubnetMask(subnetMask) || subnetMask.GetAddressBytes().Length != 4)
                {
                    return Resources.ErrorInvalidSubnetMaskFormat;
                }
            }
            else
            {
                return Resources.ErrorInvalidIpAddressFormat;
            }

            return string.Empty;
        }

        #endregion

        #region Helper

        /// <summary>
        /// Formats each byte as two upper-case hex digits joined by colons; CleanupMacAddressString
        /// turns this form back into one used for parsing.
        /// </summary>
        private static string ToString(PhysicalAddress macAddress)
        {
            return macAddress == null
                ? string.Empty
                : string.Join(":", macAddress.GetAddressBytes().Select(b => b.ToString("X2")));
        }

        #endregion

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Implementation of IDataErrorInfo

        /// <inheritdoc />
        public string this[string columnName]
        {
            get
            {
                // Validates the typed text, not the configuration, so a bad entry is flagged while
                // the configuration still holds its previous value. The MAC text is checked only
                // in custom mode, and unknown property names report no error.
                switch (columnName)
                {
                    case nameof(VirtualMacAddress): return CustomMacAddress ? CheckPhysicalAddressFormat(_virtualMacAddress) : string.Empty;
                    case nameof(IpAddress): return CheckIpFormat(_ipAddress);
                    case nameof(SubnetMask): return CheckSubnetMask(_subnetMask);
                    case nameof(DefaultGateway): return CheckIpFormat(_defaultGateway);
                    case nameof(DnsServer): return CheckIpFormat(_dnsServer);
                    default: return string.Empty;
                }
            }
        }

        /// <inheritdoc />
        public string Error => null;

        #endregion

        #region Properties

        public bool Enable
        {
            get => _eoeConfig.Enable;
            set
            {
                if (!Equals(_eoeConfig.Enable, value))
                {
                    _eoeConfig.Enable = value;
                    NotifyPropertyChanged(nameof(Enable));
                }
            }
        }
        
        public bool AutoMacAddress
        {
            // Automatic mode is not stored separately; it simply means the configuration's
            // VirtualMacAddress is null.
            get => _eoeConfig.VirtualMacAddress == null;
            set
            {
                if (!Equals(_eoeConfig.VirtualMacAddress == null, value))
                {
                    // Switching to automatic clears the stored address. Switching to custom parses
                    // the current text into the configuration and rewrites the text in colon form;
                    // on a parse exception it only sets the text to the fallback address.
                    if (value)
                    {
                        _eoeConfig.VirtualMacAddress = null;
                    }
                    else
                    {
                        try
                        {
                            var macAddressText = CleanupMacAddressString(_virtualMacAddress);
                            _eoeConfig.VirtualMacAddress = PhysicalAddress.Parse(macAddressText);
                            _virtualMacAddress = ToString(_eoeConfig.VirtualMacAddress);
                        }
                        catch
                        {
                            _virtualMacAddress = ToString(_macAddress);
                        }
                    }
                    // CustomMacAddress and VirtualMacAddress derive from the same null test, so
                    // both are announced as well.
                    NotifyPropertyChanged(nameof(AutoMacAddress));
                    NotifyPropertyChanged(nameof(CustomMacAddress));
                    NotifyPropertyChanged(nameof(VirtualMacAddress));
                }
            }
        }

        public bool CustomMacAddress => !AutoMacAddress;

        public string VirtualMacAddress
        {
            get
            {
                // Shows nothing in automatic mode, even though text may still be kept in the
                // backing field.
                return CustomMacAddress ? _virtualMacAddress : string.Empty;

            }
            set
            {
                if (!Equals(_virtualMacAddress, value))
                {
                    _virtualMacAddress = value;
                    // The text is stored even when invalid. Only non-empty text that parses
                    // replaces the configured address, and because that makes the address
                    // non-null, AutoMacAddress then reads false.
                    if (!string.IsNullOrEmpty(_virtualMacAddress))
                    {
                        try
                        {
                            value = CleanupMacAddressString(value);
                            _eoeConfig.VirtualMacAddress = PhysicalAddress.Parse(value);
                        }
                        catch (Exception)
                        {
                            // ignored
                        }
                    }

                    NotifyPropertyChanged(nameof(VirtualMacAddress));
                }
            }
        }

        public bool TimeStampRequested
        {
            get => _eoeConfig.TimeStampRequested;
            set
            {
                if (!Equals(_eoeConfig.TimeStampRequested, value))
                {
                    _eoeConfig.TimeStampRequested = value;
                    NotifyPropertyChanged(nameof(TimeStampRequested));
                }
            }
        }

        public bool PortMode
        {
            get => _eoeConfig.PortMode;
            set
            {
                if (!Equals(_eoeConfig.PortMode, value))
                {
                    _eoeConfig.PortMode = value;
                    NotifyPropertyChanged(nameof(PortMode));
                    // SwitchMode is the inverse of PortMode, so its bindings must refresh too.
                    NotifyPropertyChanged(nameof(SwitchMode));
                }
            }
        }

        /// <summary>
        /// Inverse view of PortMode; the setter goes through PortMode so that both notifications
        /// fire.
        /// </summary>
        public bool SwitchMode
        {
            get => !PortMode;
            set => PortMode = !value;
        }

        public bool OverwriteIpSettings
        {
            get => _eoeConfig.OverwriteIpSettings;
            set
            {
                if (!Equals(_eoeConfig.OverwriteIpSettings, value))
                {
                    _eoeConfig.OverwriteIpSettings = value;
                    NotifyPropertyChanged(nameof(OverwriteIpSettings));
                }
            }
        }

        public string IpAddress
        {
            get => _ipAddress;
            set
            {
                if (!Equals(_ipAddress, value))
                {
                    _ipAddress = value;
                    try
                    {
                        // IPAddress.Parse also accepts IPv6, while the IPv4-only rule lives in
                        // CheckIpFormat. On a parse failure the configuration keeps its previous
                        // address.
                        _eoeConfig.IpAddress = IPAddress.Parse(value);
                    }
                    catch (Exception)
                    {
                        // Ignored.
                    }
                    NotifyPropertyChanged(nameof(IpAddress));
                }
            }
        }

        public string SubnetMask
        {
            get => _subnetMask;
            set
            {
                if (!Equals(_subnetMask, value))
                {
                    _subnetMask = value;
                    // Unlike the other address setters, the value reaches the configuration only
                    // if it also passes IsValidSubnetMask. There is no four-byte check here.
                    if (IPAddress.TryParse(value, out var ip)
                        && Jet32Utilities.IsValidSubnetMask(ip))
                    {
                        _eoeConfig.SubnetMask = ip;
                    }
                    
                    NotifyPropertyChanged(nameof(SubnetMask));
                }
            }
        }

        public string DefaultGateway
        {
            get => _defaultGateway;
            set
            {
                if (!Equals(_defaultGateway, value))
                {
                    _defaultGateway = value;
                    try
                    {
                        // Follows the IpAddress setter: unparseable text leaves the configured
                        // gateway unchanged.
                        _eoeConfig.DefaultGateway = IPAddress.Parse(value);
                    }
                    catch (Exception)
                    {
                        // Ignored.
                    }
                    
                    NotifyPropertyChanged(nameof(DefaultGateway));
                }
            }
        }

        public string DnsServer
        {
            get => _dnsServer;
            set
            {
                if (!Equals(_dnsServer, value))
                {
                    _dnsServer = value;
                    try
                    {
                        // Unparseable text leaves the configured DNS server unchanged.
                        _eoeConfig.DnsServer = IPAddress.Parse(value);
                    }
                    catch (Exception)
                    {
                        // Ignored.
                    }

                    NotifyPropertyChanged(nameof(DnsServer));
                }
            }
        }

        public string DnsName
        {
            // Passed straight through to the configuration with no format check.
            get => _eoeConfig.DnsName;
            set
            {
                if (!Equals(_eoeConfig.DnsName, value))
                {
                    _eoeConfig.DnsName = value;
                    NotifyPropertyChanged(nameof(DnsName));
                }
            }
        }

        #endregion
    }
}
