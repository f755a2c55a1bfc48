/*
 * Builds the page for an analog module with four inputs: InitializeComponent lays out a name box,
 * gauge and value box per input, CreateDataItems binds each trio to an analog input item, then
 * PrepareCommunication and UpdateIos start the reading and fill the names.
 */
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Controls;
using FenvoDor.Interfaces;

namespace FenvoDor.ViewClasses.IO
{
    /// <summary>
    /// Page with the four analog inputs of an AI4 module (LEDPage "AnalogInput4"), built like the other pages of this
    /// folder on InputOutputPageBase: input n shows module register n + 1 (2..5), its status and limits come from
    /// AnalogInputItem's block 1000 + n * 100.
    /// </summary>
    public class AI4AnalogInputPage : InputOutputPageBase
    {
        private readonly TextBox[] _textBoxAI = new TextBox[4];
        private readonly GaugeControl[] _gaugeControl = new GaugeControl[4];
        private readonly TextBox[] _textBoxValue = new TextBox[4];

        public AI4AnalogInputPage(HardwareNode hwNode, string strContId, HardwareConfiguration hwConfig, IControllerData cData,
            System.Action<IOInfos> getIoVarInfo)
            : base(hwNode, strContId, hwConfig, cData, getIoVarInfo)
        {
            // Must run before CreateDataItems, which hands the array elements on; until this fills
            // them they are null.
            InitializeComponent();
            CreateDataItems();
            PrepareCommunication();
            UpdateIos();
        }

        protected void CreateDataItems()
        {
            for (int i = 0; i < 4; i++)
                CreateAnalogInputItem(i + 1, _textBoxAI[i], _gaugeControl[i], _textBoxValue[i], PD_INPUTS_LEGACY + i);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Controls.Add(new Label { Text = Properties.Resources.Inputs, Location = new Point(12, 9), AutoSize = true });
            for (int i = 0; i < 4; i++)
            {
                int y = 35 + i * 60;
                Controls.Add(new Label { Text = "AI" + (i + 1), Location = new Point(12, y + 3), AutoSize = true });
                _textBoxAI[i] = new TextBox { Name = "textBoxAI" + (i + 1), ReadOnly = true, Location = new Point(50, y), Width = 160 };
                _gaugeControl[i] = new GaugeControl { Name = "gaugeControl" + (i + 1), Location = new Point(220, y), Size = new Size(200, 40) };
                _textBoxValue[i] = new TextBox { Name = "textBoxValue" + (i + 1), ReadOnly = true, Location = new Point(430, y), Width = 80 };
                Controls.AddRange(new Control[] { _textBoxAI[i], _gaugeControl[i], _textBoxValue[i] });
            }
            ClientSize = new Size(530, 280);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
