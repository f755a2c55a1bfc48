/*
 * Creates a 15x15 copy of the warning icon once, on first use of the class, and shares it through
 * IconWarning.
 */
using System.Drawing;
using Solnolia.Common;

namespace Solnolia.Controls.Setup
{
    public class SetupResources
    {
        public static readonly Image IconWarning;

        static SetupResources()
        {
            IconWarning = ImageUtilities.ResizeImage(
                Solnolia.Controls.Properties.Resources.WarningIcon.ToBitmap(), new Size(15, 15));
        }
    }
}
