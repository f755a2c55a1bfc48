/*
 * Builds a page for two analog inputs: the constructor creates the controls, binds each input's
 * text boxes, gauge and unit label into a data item, then prepares communication and updates the
 * shown values.
 */
using System;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses.IO
{
    /// <summary>
    /// Represents the page showing two analog inputs.
    /// </summary>
    public partial class THI2AnalogInputPage : InputOutputPageBase
    {
        public THI2AnalogInputPage(HardwareNode hwNode, string strContId, HardwareConfiguration hwConfig,
            FenvoDor.Interfaces.IControllerData cData,
            Action<IOInfos> getIoVarInfo, bool bTC) : base(hwNode, strContId, hwConfig, cData, getIoVarInfo)
        {
            InitializeComponent();

            // Must follow InitializeComponent, since the items take the created controls.
            CreateDataItems();

            PrepareCommunication();

            UpdateIos();
        }

        protected void CreateDataItems()
        {
            CreateTHIAnalogInputItem(1, textBoxAI1, gaugeControl1, textBoxValue1, 2, labelUnit1);
            CreateTHIAnalogInputItem(2, textBoxAI2, gaugeControl2, textBoxValue2, 3, labelUnit2);
        }
    }
}
