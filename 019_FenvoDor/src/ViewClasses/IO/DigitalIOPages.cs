using System;
using System.Drawing;
using System.Windows.Forms;
using FenvoDor.Interfaces;

namespace FenvoDor.ViewClasses.IO
{
    /// <summary>
    /// The digital IO pages that HardwareManagerMDIView opens for the LEDPage values "Input16", "Output16",
    /// "Input8Output8" and "InputOrOutput8"/"InputOrOutput4" of the module XML. Each row holds the channel's STX
    /// variable name, its input lamp and/or output lamp and output switch; the items come from InputOutputPageBase.
    /// </summary>
    public abstract class DigitalIOPageBase : InputOutputPageBase
    {
        private readonly TableLayoutPanel _table;

        protected DigitalIOPageBase(HardwareNode hwNode, string strContId, HardwareConfiguration hwConfig, IControllerData cData, Action<IOInfos> getIoVarInfo)
            : base(hwNode, strContId, hwConfig, cData, getIoVarInfo)
        {
            var status = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28 };
            var online = new PictureBox { Size = new Size(20, 20) };
            var offline = new PictureBox { Size = new Size(20, 20) };
            status.Controls.Add(online);
            status.Controls.Add(offline);
            _table = new TableLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 5 };
            Controls.Add(_table);
            Controls.Add(status);
            InitStatusPictureBox(online, offline);
        }

        /// <summary>Adds one channel row and creates its item; inputs/outputs say which lamps and switch it has.</summary>
        protected void AddChannel(DigitalIOStatusItem statusItem, int ioNumber, bool input, bool output)
        {
            var label = new Label { Text = ioNumber.ToString(), AutoSize = true, Anchor = AnchorStyles.Left };
            var txtVarName = new TextBox { ReadOnly = true, Width = 200 };
            var pbIn = input ? new PictureBox { Size = new Size(20, 20) } : null;
            var pbOut = output ? new PictureBox { Size = new Size(20, 20) } : null;
            var btnOutput = output ? new CheckBox { Appearance = Appearance.Button, Text = Properties.Resources.Outputs, AutoSize = true } : null;
            int row = _table.RowCount++;
            _table.Controls.Add(label, 0, row);
            _table.Controls.Add(txtVarName, 1, row);
            if (pbIn != null) _table.Controls.Add(pbIn, 2, row);
            if (pbOut != null) _table.Controls.Add(pbOut, 3, row);
            if (btnOutput != null) _table.Controls.Add(btnOutput, 4, row);
            CreateDigitalInputOutputItem(statusItem, ioNumber, txtVarName, pbIn, pbOut, btnOutput);
        }

        /// <summary>Registers the items for cyclic reading and fills the variable names.</summary>
        protected void Complete()
        {
            PrepareCommunication();
            UpdateIos();
        }
    }

    /// <summary>16 digital inputs.</summary>
    public class DI16InputPage : DigitalIOPageBase
    {
        public DI16InputPage(HardwareNode hwNode, string strContId, HardwareConfiguration hwConfig, IControllerData cData, Action<IOInfos> getIoVarInfo)
            : base(hwNode, strContId, hwConfig, cData, getIoVarInfo)
        {
            var status = CreateDigitalStatusItem(PD_INPUTS, 0);
            for (int i = 1; i <= 16; i++)
                AddChannel(status, i, true, false);
            Complete();
        }
    }

    /// <summary>16 digital outputs.</summary>
    public class DO16OutputPage : DigitalIOPageBase
    {
        public DO16OutputPage(HardwareNode hwNode, string strContId, HardwareConfiguration hwConfig, IControllerData cData, Action<IOInfos> getIoVarInfo)
            : base(hwNode, strContId, hwConfig, cData, getIoVarInfo)
        {
            var status = CreateDigitalStatusItem(0, PD_OUTPUTS);
            for (int i = 1; i <= 16; i++)
                AddChannel(status, i, false, true);
            Complete();
        }
    }

    /// <summary>8 digital inputs followed by 8 digital outputs.</summary>
    public class DIO16InputOutputPage : DigitalIOPageBase
    {
        public DIO16InputOutputPage(HardwareNode hwNode, string strContId, HardwareConfiguration hwConfig, IControllerData cData, Action<IOInfos> getIoVarInfo)
            : base(hwNode, strContId, hwConfig, cData, getIoVarInfo)
        {
            var status = CreateDigitalStatusItem(PD_INPUTS, PD_OUTPUTS);
            for (int i = 1; i <= 16; i++)
                AddChannel(status, i, i <= 8, i > 8);
            Complete();
        }
    }

    /// <summary>8 (or 4) channels, each usable as input or output.</summary>
    public class MixInputOutputPage : DigitalIOPageBase
    {
        public MixInputOutputPage(HardwareNode hwNode, string strContId, HardwareConfiguration hwConfig, IControllerData cData, Action<IOInfos> getIoVarInfo, bool bFourChannels)
            : base(hwNode, strContId, hwConfig, cData, getIoVarInfo)
        {
            var status = CreateDigitalStatusItem(PD_INPUTS, PD_OUTPUTS);
            int channels = bFourChannels ? 4 : 8;
            for (int i = 1; i <= channels; i++)
                AddChannel(status, i, true, true);
            Complete();
        }
    }
}
