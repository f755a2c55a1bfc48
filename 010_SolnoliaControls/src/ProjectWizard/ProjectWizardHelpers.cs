using System.Collections.Generic;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Controls.ProjectWizard
{
    /// <summary>
    /// The project wizard calls two JetCommon helpers in extension form; these forward to them
    /// (IDHelper.IsIdentifier, XmlUtilities.PeekMultipleXml).
    /// </summary>
    internal static class ProjectWizardHelpers
    {
        internal static bool IsIdentifier(this string name, out int invalidCharPos, bool complexIdentifier = false)
        {
            return IDHelper.IsIdentifier(name, out invalidCharPos, complexIdentifier);
        }

        internal static List<string> PeekMultipleXml(this XmlDocument document, string xPath, string elementCompare, string withValue, string elementInterest)
        {
            return XmlUtilities.PeekMultipleXml(document, xPath, elementCompare, withValue, elementInterest);
        }
    }

    /// <summary>An empty WPF control; creating one makes WPF ready on the host's thread before the wizard opens.</summary>
    public class DummyUserControl : System.Windows.Controls.UserControl
    {
    }
}
