/*
 * Parses the text of one wizard command. The WC:Hide block is cut out of the source string, given
 * a namespace declaration and loaded as XML, and the axis name and type, function name, visible
 * text, tooltip and Persistence element are taken from it. The Persistence element is kept both as
 * text and as a parsed document, which the parameter accessors query. When the XML names no axis
 * type and a hardware configuration is given, the type comes from the axis or axis group of the
 * same name. The axis type then drives the XSL and class prefixes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands
{
    public class WizardCommand
    {
        #region Fields

        private string _cmdName;
        private string _cmdVis;
        private string _cmdTooltip;
        private string _wcXml;
        private string _psXml;
        private string _axisName;
        private string _axisType;
        /// <summary>
        /// Parsed from _psXml at the end of init; Parameters and GetParameterValue read it.
        /// </summary>
        private XmlDocument _psXmlDoc;

        #endregion Fields

        #region Constructors

        public WizardCommand(string sourceCodeString)
            : this (sourceCodeString, null)
        {
        }

        public WizardCommand(string sourceCodeString, IHardwareConfiguration hwConfig)
        {
            init(sourceCodeString, hwConfig);
        }

        #endregion Constructors

        #region Properties

        public string CommandName
        {
            get { return _cmdName; }
        }

        public string VisCommand
        {
            get { return _cmdVis; }
        }

        public string Tooltip
        {
            get { return _cmdTooltip; }
        }

        public string WizardXml
        {
            get { return _wcXml; }
        }

        public string PersistenceXml
        {
            get { return _psXml; }
        }

        public string AxisName
        {
            get { return _axisName; }
        }

        public string AxisType
        {
            get { return _axisType; }
        }

        public string XslPrefix
        {
            get
            {
                // Exact names are tested before prefixes, and "MC-Virtual" before "MC-", because a
                // virtual type also starts with "MC-". For example, "MC-VirtualAxis" gives
                // "MC_VIRT_AX_", "MC-Axis" gives "MC_AX_", and an empty type gives "AX_".
                if (_axisType.Equals("MC-Global"))
                    return "MC_GLOBAL_";
                else if (_axisType.Equals("MC-Geo"))
                    return "MC_GEO_";
                else if (_axisType.Equals("MC-Tec"))
                    return "MC_TEC_";
                else if (_axisType.StartsWith("MC-Virtual"))
                    return "MC_VIRT_AX_";
                else if (_axisType.StartsWith("MC-"))
                    return "MC_AX_";
                else
                    return "AX_";
            }
        }

        public string ClassPrefix
        {
            get
            {
                // Uses the same order of tests as XslPrefix, so both prefixes come from matching
                // branches.
                if (_axisType.Equals("MC-Global"))
                    return "MC.Global";
                else if (_axisType.Equals("MC-Geo"))
                    return "MC.Geo";
                else if (_axisType.Equals("MC-Tec"))
                    return "MC.Techno";
                else if (_axisType.StartsWith("MC-Virtual"))
                    return "MC.VirtualAxis";
                else if (_axisType.StartsWith("MC-"))
                    return "MC.Axis";
                else
                    return "JM.Axis";
            }
        }

        #endregion Properties

        #region Methods

        public XmlDocument ToXmlDocument()
        {
            // Builds a new document from PersistenceXml on each call, so callers may change it
            // without affecting this command.
            var doc = new XmlDocument();
            doc.LoadXml(PersistenceXml);
            return doc;
        }

        public Dictionary<string, string> Parameters
        {
            get
            {
                // A new dictionary is built on every read, so callers such as the status and power
                // commands can add or overwrite keys without changing the command.
                var parameterDict = new Dictionary<string, string>();

                try
                {
                    var nodes = _psXmlDoc.SelectNodes("//Persistence/P");

                    if (nodes != null)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            var name = node.SelectSingleNode("./N").InnerText;
                            var value = node.SelectSingleNode("./V").InnerText;

                            // A repeated parameter name, or a P element without N or V, throws
                            // here. The catch only traces the message, so the returned dictionary
                            // holds the entries read before the failure.
                            parameterDict.Add(name, value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }

                return parameterDict;
            }
        }

        public string GetParameterValue(string parameterName)
        {
            try
            {
                // The name is pasted into the XPath as is. A missing parameter, or a name
                // containing an apostrophe that makes the expression invalid, ends in the catch
                // and yields an empty string.
                return _psXmlDoc.SelectSingleNode("//Persistence/P[N='" + parameterName + "']/V").InnerText;
            }
            catch
            {
                // dont't care
            }
            return "";
        }
        #endregion Methods

        #region Private Methods

        private void init(string pstring, IHardwareConfiguration hwConfig)
        {
            string xmlString = pstring;
            var hdnInit = xmlString.IndexOf("<WC:Hide>");
            // 9 is the length of "<WC:Hide>", so the opening tag is replaced by one that declares
            // the WC prefix, which LoadXml needs in order to accept the WC elements.
            xmlString = "<WC:Hide xmlns:WC='http://www.solnolia.de/jetsym'>" + xmlString.Substring(hdnInit + 9);
            var hdnEnd = xmlString.IndexOf("</WC:Hide>");
            // 10 is the length of "</WC:Hide>", so the closing tag is kept and anything after it
            // is dropped.
            xmlString = xmlString.Substring(0, hdnEnd + 10);

            var hiddenXml = new XmlDocument();
            hiddenXml.LoadXml(xmlString);

            var nsmanager = new XmlNamespaceManager(hiddenXml.NameTable);

            nsmanager.AddNamespace("WC", "http://www.solnolia.de/jetsym");

            _wcXml = xmlString;
            // Persistence nodes carry no prefix and are queried without the namespace manager;
            // getInnerText returns an empty string for any node not found.
            _axisName = getInnerText(hiddenXml, "//Persistence/P[N='AxisName']/V", null);
            _axisType = getInnerText(hiddenXml, "//Persistence/P[N='AxisType']/V", null);
            _cmdName = getInnerText(hiddenXml, "//WC:Func", nsmanager);
            _cmdVis = getInnerText(hiddenXml, "//WC:Vis", nsmanager);
            _cmdTooltip = getInnerText(hiddenXml, "//WC:Tooltip", nsmanager);

            _psXml = hiddenXml.SelectSingleNode("//Persistence").OuterXml;

            // Runs after _cmdTooltip is read. FormatTooltip keeps the rest of a tooltip that has no ')'.
            _cmdTooltip = FormatTooltip(_cmdTooltip);

            if (String.IsNullOrEmpty(_axisType) && (hwConfig != null))
            {
                // An axis type present in the XML is never replaced by the hardware configuration.
                _axisType = GetTypeFromHardwareConfig(_axisName, hwConfig);
            }

            _psXmlDoc = new XmlDocument();
            _psXmlDoc.LoadXml(_psXml);
        }

        private static string GetTypeFromHardwareConfig(string name, IHardwareConfiguration hwConfig)
        {
            if (hwConfig != null)
            {
                // Axes are searched before axis groups, so if both carry the name, the axis type
                // wins; no match in either gives an empty string.
                IAxis axis = hwConfig.GetAxisList().FirstOrDefault(ax => Equals(ax.Name, name));
                if (axis != null )
                    return axis.AxisType;

                IAxisGroup axisGroup = hwConfig.GetAxisGroupList().FirstOrDefault(g => Equals(g.Name, name));
                if (axisGroup != null )
                    return axisGroup.AxisGroupType;

            }
            return "";
        }


        private static string getInnerText(XmlDocument xmlDoc, string xpath, XmlNamespaceManager nsmanager)
        {
            XmlNode node = null;

            if (nsmanager == null)
            {
                node = xmlDoc.SelectSingleNode(xpath);
            }
            else
            {
                node = xmlDoc.SelectSingleNode(xpath, nsmanager);
            }

            if (node != null)
            {
                return node.InnerText;
            }

            return "";
        }

        /// <summary>
        /// Puts each argument on its own indented line. For example "Foo(\n\ta,\n\tb)" becomes
        /// "Foo(", "    a", "    b", ")". Text without '(' is kept whole as the body, and text
        /// without ')' keeps everything after '(' as the body.
        /// </summary>
        private string FormatTooltip(string text)
        {
            StringBuilder buf = new StringBuilder();

            text = text.Trim();
            int idx = text.IndexOf('(');
            buf.AppendLine(text.Substring(0, idx + 1));
            text = text.Substring(idx + 1);

            idx = text.IndexOf(')');
            if (idx >= 0)
                text = text.Substring(0, idx);
            // RemoveEmptyEntries drops only empty lines; a line holding just tabs or spaces
            // survives and becomes a line of four spaces.
            string[] names = text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string name in names)
            {
                buf.AppendLine("    " + name.Replace("\t", "").Trim());
            }
            // The closing parenthesis is always appended, and any text after the first ')' is
            // discarded.
            buf.AppendLine(")");
            return buf.ToString();
        }
        #endregion Private Methods
    }
}
