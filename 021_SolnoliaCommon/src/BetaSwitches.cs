/*
 * Reads optional switches from an XML file beside the executing assembly and returns them by
 * element name under the root element, falling back to defaults when the file is absent or a query
 * fails. The static constructor loads the document once. When RegistryHelper reports logging as
 * enabled, it also starts a fresh log file in the temp folder and routes Trace output into it.
 * IsEnabled, GetString and GetItems each run an XPath query, swallow any error and return false,
 * the given default, or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Solnolia.Common {
    /**
     * This class supports ?BetaSwitches? that can be set in a xml file 
     * which should be located in the same directory as this assembly. 
     * Doing so Solnolia can activate features for internal tests or even 
     * for beta partners. 
     */
    public class BetaSwitches {
        private static readonly String ConfigFileName = "BetaSwitches.xml";
        /// <summary>
        /// Null when no config file exists beside the assembly; each reader then returns its
        /// default.
        /// </summary>
        private static readonly XmlDocument xmlDoc;

        static BetaSwitches() {
            // initialize the xmlDoc from BetaSwitches.xml
            try {
                String fileName = Assembly.GetExecutingAssembly().Location;
                FileInfo fiExe = new FileInfo(fileName);
                FileInfo configFile = new FileInfo(Path.Combine(fiExe.DirectoryName, ConfigFileName));
                //
                if (configFile.Exists) {
                    xmlDoc = new XmlDocument();
                    xmlDoc.Load(configFile.FullName);
                }
            }
            catch {
                // ignore
            }

            // some additional settings
            try {
                // Only an exact, case-sensitive "yes" turns logging on.
                if (RegistryHelper.GetValue("Motion", "EnableLogging", "no").Equals("yes")) {
                    String logFileName = Path.Combine(Path.GetTempPath(), "JetSym.log");
                    // initialize the file
                    using (StreamWriter sw = new StreamWriter(logFileName, false)) {
                        sw.WriteLine("==================== JetSym Log File ====================");
                        sw.WriteLine(string.Format("JetSym:    {0}", "4.4.3.2740"));
                        sw.WriteLine(string.Format("Platform:  {0}", Environment.OSVersion.VersionString));
                        sw.WriteLine(string.Format("Date:      {0}", DateTime.Now));
                        sw.WriteLine("---------------------------------------------------------");
                    }
                    // configure the trace listener
                    EventTypeFilter eventTypeFilter = new EventTypeFilter(SourceLevels.Warning);
                    TextWriterTraceListener traceListener = new TextWriterTraceListener(logFileName);
                    traceListener.Filter = eventTypeFilter;
                    // Flushes after every write, so entries reach the file immediately.
                    Trace.AutoFlush = true;
                    Trace.Listeners.Add(traceListener);
                }
            }
            catch {
                // ignore
            }
        }

        public static bool IsEnabled(string name) {
            bool enabled = false;
            if (xmlDoc != null) {
                try {
                    XmlNode node = xmlDoc.SelectSingleNode("/JetSymBetaSwitches/" + name);
                    // The switch is on only when the element text is exactly "true"; any other
                    // text, a missing element or an invalid XPath gives false.
                    enabled = node != null && node.InnerText.Equals("true");
                } catch {
                    // ignore
                }
            }
            return enabled;
        }

        public static String GetString(string name) {
            return GetString(name, null);
        }

        /// <summary>The unit-test diagnostics switch of SpecialOptions, as 009's setup data models read it.</summary>
        public static bool UNIT_TEST_DIAGNOSTICS => SpecialOptions.UNIT_TEST_DIAGNOSTICS;

        public static String GetString(string name, String defaultValue) {
            String value = defaultValue;
            if (xmlDoc != null) {
                try {
                    // The name is appended to the root path as XPath, so it can also reach nested
                    // elements.
                    XmlNode node = xmlDoc.SelectSingleNode("/JetSymBetaSwitches/" + name);
                    if (node != null) {
                        value = node.InnerText;
                    }
                }
                catch {
                    // ignore
                }
            }
            return value;
        }

        public static List<String> GetItems(String xpath) {
            List<String> items = new List<String>();
            if (xmlDoc != null) {
                try {
                    XmlNodeList nodes = xmlDoc.SelectNodes("/JetSymBetaSwitches/" + xpath);
                    foreach (XmlNode node in nodes) {
                        // Collects the text of every matching element in document order, skipping
                        // elements whose text is empty.
                        if (!String.IsNullOrEmpty(node.InnerText)) {
                            items.Add(node.InnerText);
                        }
                    }
                }
                catch {
                    // ignore
                }
            }
            return items;
        }
    }
}
