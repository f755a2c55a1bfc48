using System.Drawing;
using System.Windows.Forms;

namespace Solnolia.Controls.Setup
{
    /// <summary>Page shown in place of the setup pages when the module cannot be set up; Text is the reason.</summary>
    public class SetupErrorPage : SetupPage
    {
        private readonly Label _label = new Label { Dock = DockStyle.Fill, Padding = new Padding(20), ForeColor = Color.DarkRed };

        public SetupErrorPage()
        {
            Controls.Add(_label);
        }

        public override string Text
        {
            get => _label.Text;
            set => _label.Text = value;
        }
    }
}
