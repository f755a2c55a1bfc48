/*
 * Gives read and write access to one module register through a Jet32 connection. The module
 * register number is turned into an absolute register number by the AddressBuilder. That number is
 * recomputed whenever the builder raises ConfigurationChanged. Reads, writes, DisplayName and
 * ClipboardText all use the number from the latest computation. Dispose removes the event handler.
 */
using System;
using Solnolia.Common.Jet32;

namespace FenvoDor.ViewClasses.IO
{
    public class Jet32RemoteAccessModuleRegister : IJet32RemoteAccess, IDisposable
    {
        private readonly IJet32Connection _jet32;
        private readonly AddressBuilder _addrBuilder;
        private readonly int _moduleRegisterNo;
        private uint _registerNo;

        public Jet32RemoteAccessModuleRegister(IJet32Connection jet32, AddressBuilder addressBuilder, int moduleRegisterNo)
        {
            _jet32 = jet32;
            _addrBuilder = addressBuilder;
            _moduleRegisterNo = moduleRegisterNo;
            DisplayName = string.Empty;
            ClipboardText = string.Empty;
            IsDefault = true;

            // The handler is attached before the first computation. The builder keeps a reference
            // to this object until Dispose is called.
            _addrBuilder.ConfigurationChanged += OnAddressBuilderConfigurationChanged;
            UpdateRegister();
        }



        public void Dispose()
        {
            _addrBuilder.ConfigurationChanged -= OnAddressBuilderConfigurationChanged;
        }


        private void OnAddressBuilderConfigurationChanged(object sender, EventArgs args)
        {
            UpdateRegister();
        }

        private void UpdateRegister()
        {
            // DisplayName and ClipboardText are updated together with the number. For example,
            // 1200 gives "Register: 1200" and "1200".
            _registerNo = _addrBuilder.GetRegister(_moduleRegisterNo);
            DisplayName = $"Register: {_registerNo}";
            ClipboardText = Convert.ToString(_registerNo);
        }

        internal uint RegisterNo => _registerNo;

        public bool IsDefault { get; private set; }

        public string DisplayName { get; private set; }

        public string ClipboardText { get; private set; }


        /// <summary>
        /// The register number used is the one from the last configuration change, not a fresh
        /// lookup.
        /// </summary>
        public T ReadValue<T>()
        {
            return _jet32.Register.ReadValue<T>(_registerNo);
        }

        public void WriteValue<T>(T value)
        {
            _jet32.Register.WriteValue(_registerNo, value);
        }
        /// <inheritdoc />
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
