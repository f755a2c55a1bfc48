/*
 * Binds the designer's four output rows (name box, trackbar, value box) to analog output items,
 * then prepares communication and refreshes the I/O display. CreateDataItems can only run after
 * InitializeComponent, because it passes on the text boxes and trackbars that InitializeComponent
 * creates.
 */
using System;
using Solnolia.Common.Hardware;
using FenvoDor.Interfaces;

namespace FenvoDor.ViewClasses.IO
{
    public partial class AO4AnalogOutputPage : InputOutputPageBase
    {
        public AO4AnalogOutputPage(HardwareNode hwNode, string strContId, HardwareConfiguration hwConfig, IControllerData cData, Action<IOInfos> getIoVarInfo)
            : base(hwNode, strContId, hwConfig, cData, getIoVarInfo)
        {
            InitializeComponent();
            CreateDataItems();
            PrepareCommunication();
            UpdateIos();
        }

        protected void CreateDataItems()
        {
            // Each row pairs output number n with its controls; the last argument runs from 2 to
            // 5, one higher than the output number.
            CreateAnalogOutputItem(1, textBoxAO1, trackBarAO1, textBoxOutputValue1, 2);
            CreateAnalogOutputItem(2, textBoxAO2, trackBarAO2, textBoxOutputValue2, 3);
            CreateAnalogOutputItem(3, textBoxAO3, trackBarAO3, textBoxOutputValue3, 4);
            CreateAnalogOutputItem(4, textBoxAO4, trackBarAO4, textBoxOutputValue4, 5);
        }
    }
}
