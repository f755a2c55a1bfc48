/*
 * Shows one digital channel as an input LED, an output LED and an output check box, any of which
 * may be absent. The channel does not talk to the controller itself. A shared DigitalIOStatusItem
 * raises InputsChanged and OutputsChanged with a bitmask of the whole register, and each channel
 * posts the work to its text box's UI thread and reads its own bit, ioIndex - 1. Clicking the
 * check box hands the wanted state to the status item's SetOutput. Dispose detaches every handler
 * the constructor attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;
using Solnolia.Common.Jet32;
using Solnolia.Common.Hardware;
using Solnolia.Controls;
using FenvoDor.ViewClasses.Utilities;

namespace FenvoDor.ViewClasses.IO
{
    /// <summary>
    /// Carries a bit snapshot of an inputs or outputs register, with bit 0 standing for channel 1.
    /// </summary>
    public class DigitalIOStatusEventArgs : EventArgs
    {
        public DigitalIOStatusEventArgs(BitArray status)
        {
            Status = status;
        }

        public BitArray Status { get; private set; }
    }

    public class DigitalInputOutputItem : IOItem, IDisposable
    {
        private readonly int _ioIndex;
        [NotNull] private readonly TextBox _txtVarName;
        [CanBeNull] private readonly PictureBox _pbIn;
        [CanBeNull] private readonly PictureBox _pbOut;
        [CanBeNull] private readonly CheckBox _btnOutput;
        [NotNull] private readonly DigitalIOStatusItem _statusItem;
        [NotNull] private readonly ToolTip _tooltip;
        /// <summary>
        /// Both LED images are fetched from LedBitMap once for each item.
        /// </summary>
        [NotNull] private readonly Bitmap _ledGreenOn = LedBitMap.GreenOn;
        [NotNull] private readonly Bitmap _ledGreenOff = LedBitMap.GreenOff;

        public DigitalInputOutputItem([NotNull] DigitalIOStatusItem statusItem, int ioNumber,
                                      [NotNull] TextBox txtVarName, [CanBeNull] PictureBox pbIn, [CanBeNull] PictureBox pbOut,
                                      [CanBeNull] CheckBox btnOutput)
        {
            _statusItem = statusItem;
            _ioIndex = ioNumber;
            _txtVarName = txtVarName;
            _pbIn = pbIn;
            _pbOut = pbOut;
            _btnOutput = btnOutput;
            _tooltip = new ToolTip();

            // Needs _statusItem and _tooltip set first, because the tooltip text uses
            // MappedIOAddress.
            ConfigurePictureBox(_pbIn, true);
            ConfigurePictureBox(_pbOut, false);

            if (_btnOutput != null)
            {
                _btnOutput.Click += SetOutput;
            }

            _statusItem.ConfigurationChanged += OnConfigurationChanged;
            _statusItem.InputsChanged += OnInputsChanged;
            _statusItem.OutputsChanged += OnOutputsChanged;

            UpdateTooltip();
        }

        public void UpdateTooltip()
        {
            if (_btnOutput != null)
            {
                // Only the check box gets the value-field tooltip; the status item and both
                // addresses go to the base helper.
                SetValueFieldTooltip(_statusItem, _btnOutput, _tooltip, LocalIOAddress,
                    MappedIOAddress);
            }
        }

        public void Dispose()
        {
            if (_btnOutput != null)
            {
                _btnOutput.Click -= SetOutput;
            }

            _statusItem.ConfigurationChanged -= OnConfigurationChanged;
            _statusItem.InputsChanged -= OnInputsChanged;
            _statusItem.OutputsChanged -= OnOutputsChanged;
        }

        private void ConfigurePictureBox([CanBeNull] PictureBox pb, bool isInput)
        {
            if (pb != null)
            {
                pb.SizeMode = PictureBoxSizeMode.Zoom;
                pb.Image = _ledGreenOff;
                // The tooltip reads %IX or %QX followed by the mapped address, for example "%QX 5"
                // for an output at mapped address 5.
                _tooltip.SetToolTip(pb, string.Format("%{0} {1}", isInput ? "IX" : "QX", MappedIOAddress));
            }
        }

        private void SetOutput([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            // Sends the box's current Checked state for this channel; the status item decides
            // where to write it.
            bool value = (_btnOutput != null) && _btnOutput.Checked;
            _statusItem.SetOutput(IoIndex, value);
        }

        public int IoIndex
        {
            get { return _ioIndex; }
        }

        public uint LocalIOAddress
        {
            // Device address of this channel, from the status item's address builder;
            // MappedIOAddress is the one used through the main controller.
            get { return _statusItem.AddressBuilder.GetIoAddress(_ioIndex); }
        }

        public uint MappedIOAddress
        {
            get { return _statusItem.AddressBuilder.GetMappedIoAddress(_ioIndex); }
        }

        public override void UpdateStx([NotNull] IEnumerable<IOInfo> ioInfos)
        {
            //Update ST2 address
            uint mappedIOAddress = MappedIOAddress;
            UpdateVarNameBox(_txtVarName, _tooltip, CreateTooltipText, mappedIOAddress, ioInfos);
        }

        private void OnConfigurationChanged(object sender, EventArgs args)
        {
            //After a new configuration was populated
            if (_txtVarName.IsHandleCreated)
            {
                _txtVarName.BeginInvoke(new Action(UpdateTooltip));
            }
        }

        private void OnInputsChanged(object sender, [NotNull] DigitalIOStatusEventArgs args)
        {
            if (_txtVarName.IsHandleCreated)
            {
                // The status is captured into the lambda and applied later on the UI thread;
                // without a handle the update is skipped.
                _txtVarName.BeginInvoke(new Action(() => UpdateInputs(args.Status)));
            }
        }

        private void OnOutputsChanged(object sender, [NotNull] DigitalIOStatusEventArgs args)
        {
            if (_txtVarName.IsHandleCreated)
            {
                _txtVarName.BeginInvoke(new Action(() => UpdateOutputs(args.Status)));
            }
        }

        private void UpdateInputs([NotNull] BitArray status)
        {
            if (_pbIn != null)
            {
                // IoIndex is 1-based: channel 3 reads bit 2, so status 5 (bits 0 and 2) lights
                // channels 1 and 3.
                int i = _ioIndex - 1;
                _pbIn.Image = status.Get(i) ? _ledGreenOn : _ledGreenOff;
            }
        }

        private void UpdateOutputs([NotNull] BitArray status)
        {
            if (_pbOut != null)
            {
                int i = _ioIndex - 1;
                bool isChecked = status.Get(i);
                _pbOut.Image = isChecked ? _ledGreenOn : _ledGreenOff;
                if (_btnOutput != null)
                {
                    // Mirrors the controller's state in the box; setting Checked in code doesn't
                    // raise Click, so this doesn't write the value back.
                    _btnOutput.Checked = isChecked;
                }
            }
        }
    }
}
