/*
 * Holds the settings of an OPC UA server and client configuration (server name, port, rate limits
 * and login credentials) together with the symbol and function lists, and persists them as XML.
 * Each scalar setter raises PropertyChanged only when the value actually changes. ServerName falls
 * back to DefaultServerName while no explicit name is set, and in that state DefaultServerName's
 * setter also notifies ServerName. SaveToXml writes only published symbols and functions and
 * stores the password through Protect. LoadFromXml reverses this with Unprotect and appends loaded
 * items to the existing lists.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Xml;
using System.Diagnostics;
using System.Text;
using Solnolia.Common;
using Solnolia.Controls.WPF;

namespace FenvoDor
{
    public class OPCUAServerData : INotifyPropertyChanged
    {
        private string _applicationName;
        private string _defaultServerName;
        /// <summary>
        /// Null means no explicit name is set; ServerName then returns DefaultServerName.
        /// </summary>
        private string _serverName;
        private int _portNumber;
        private int _minRefreshRate;
        private int _minTransmissionRate;
        private bool _anonymousLogin;
        private string _userName;
        private string _userPassword;

        /// <summary>
        /// Public bounds for the two rate settings; nothing in this class applies them, and the
        /// setters accept any int.
        /// </summary>
        public static readonly ValueRange MinRefreshRateRange = new(100, 100000);
        public static readonly ValueRange MinTransmissionRateRange = new(50, 3600000);

        public event PropertyChangedEventHandler PropertyChanged;

        public OPCUAServerData()
        {
            _applicationName = "ProgramName";
            _defaultServerName = string.Empty;
            // Starting at null makes ServerName follow DefaultServerName until a name is set.
            _serverName = null;
            // These defaults match the values that ResetToDefaults restores; the two rates start
            // at the lower bounds of their ranges, 100 and 50.
            _portNumber = 48020;
            _minRefreshRate = 100;
            _minTransmissionRate = 50;
            _anonymousLogin = false;
            _userName = string.Empty;
            _userPassword = string.Empty;
            IsInUseServer = false;
            IsInUseClient = false;

            Symbols = new ObservableImmutableList<OPCUASymbol>();
            Functions = new ObservableImmutableList<OPCUAFunction>();
        }

        public OPCUAServerData(OPCUAServerData sourceData)
        {
            _applicationName = sourceData.ApplicationName;
            _defaultServerName = sourceData.DefaultServerName;
            // Copies through the getter, so the copy's field gets the resolved name. If the
            // source's default is "Srv" and it has no explicit name, the copy stores "Srv" as an
            // explicit name, and later default changes no longer reach it.
            _serverName = sourceData.ServerName;
            _portNumber = sourceData.PortNumber;
            _minRefreshRate = sourceData.MinRefreshRate;
            _minTransmissionRate = sourceData.MinTransmissionRate;
            _anonymousLogin = sourceData.AnonymousLogin;
            _userName = sourceData.UserName;
            _userPassword = sourceData.UserPassword;
            IsInUseServer = sourceData.IsInUseServer;
            IsInUseClient = sourceData.IsInUseClient;

            // Symbols and functions are cloned item by item into new lists, so edits to the copy's
            // items leave the source's items unchanged.
            Symbols = new ObservableImmutableList<OPCUASymbol>();
            foreach (var symbol in sourceData.Symbols)
            {
                Symbols.Add(new OPCUASymbol(symbol));
            }

            Functions = new ObservableImmutableList<OPCUAFunction>();
            foreach (var function in sourceData.Functions)
            {
                Functions.Add(new OPCUAFunction(function));
            }
        }
        /// <summary>
        /// Assigns through the properties so that listeners are notified. ServerName receives the
        /// default's current value as an explicit name, so it stops following later default
        /// changes. Credentials, lists and ApplicationName are untouched.
        /// </summary>
        public void ResetToDefaults()
        {
            ServerName = DefaultServerName;
            PortNumber = 48020;
            MinRefreshRate = 100;
            MinTransmissionRate = 50;
            AnonymousLogin = false;
        }

        public string ApplicationName
        {
            get => _applicationName;
            set
            {
                // Static Equals handles null on either side, so assigning null over null raises
                // nothing.
                if (!Equals(_applicationName, value))
                {
                    _applicationName = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ApplicationName)));
                }
            }
        }

        public string DefaultServerName
        {
            get => _defaultServerName;
            set
            {
                if (!Equals(_defaultServerName, value))
                {
                    _defaultServerName = value;
                    // Both notifications sit inside the subscriber check; with no handlers,
                    // nothing is raised.
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(nameof(DefaultServerName)));

                        if (_serverName == null)
                        { // Notify ServerName if using the default name.
                            PropertyChanged(this, new PropertyChangedEventArgs(nameof(ServerName)));
                        }
                    }
                }
            }
        }

        public string ServerName
        {
            // Example: with the field null and DefaultServerName "Main", this returns "Main";
            // after assigning "Line2", it returns "Line2". Assigning null makes it follow the
            // default again.
            get => _serverName ?? DefaultServerName;
            set
            {
                // Compares against the raw field, not the resolved value. Explicitly assigning the
                // current default name therefore still raises a change and fixes the name.
                if (!Equals(_serverName, value))
                {
                    _serverName = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ServerName)));
                }
            }
        }

        public int PortNumber
        {
            get => _portNumber;
            set
            {
                // There is no range check; 0 or a negative port is stored as given.
                if (!Equals(_portNumber, value))
                {
                    _portNumber = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PortNumber)));
                }
            }
        }

        /// <summary>
        /// The fastest allowed refresh rate for the OPC UA client.
        /// Note: JX3-11995, don't want our clients forcing the runtime to have unreasonably fast cycle times.
        /// </summary>
        public int MinRefreshRate
        {
            get => _minRefreshRate;
            set
            {
                if (!Equals(_minRefreshRate, value))
                {
                    // Not clamped to MinRefreshRateRange; a value from a caller or from XML is
                    // stored as is.
                    _minRefreshRate = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MinRefreshRate)));
                }
            }
        }

        /// <summary>
        /// The smallest allowed transmission rate for the OPC UA client.
        /// Note: JX3-11995, don't want our clients forcing the runtime to have unreasonably fast cycle times.
        /// </summary>
        public int MinTransmissionRate
        {
            get => _minTransmissionRate;
            set
            {
                if (!Equals(_minTransmissionRate, value))
                {
                    // Not clamped to MinTransmissionRateRange either.
                    _minTransmissionRate = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MinTransmissionRate)));
                }
            }
        }

        public bool AnonymousLogin
        {
            get => _anonymousLogin;
            set
            {
                if (!Equals(_anonymousLogin, value))
                {
                    _anonymousLogin = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AnonymousLogin)));
                }
            }
        }

        public string UserName
        {
            get => _userName;
            set
            {
                if (!Equals(_userName, value))
                {
                    _userName = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UserName)));
                }
            }
        }

        public string UserPassword
        {
            get => _userPassword;
            set
            {
                if (!Equals(_userPassword, value))
                {
                    // Held as plain text in memory; Protect is applied only when saving.
                    _userPassword = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UserPassword)));
                }
            }
        }

        /// <summary>
        /// Neither in-use flag raises PropertyChanged or is written to XML; in this class only the
        /// constructors set them.
        /// </summary>
        public bool IsInUseServer { get; set; }

        public bool IsInUseClient { get; set; }

        /// <summary>
        /// The private setter means the list object is replaced only in the constructors, so
        /// holders of the list keep the live instance.
        /// </summary>
        public ObservableImmutableList<OPCUASymbol> Symbols { get; private set; }

        public ObservableImmutableList<OPCUAFunction> Functions { get; private set; }

        public static string Protect(string str)
        {
            // Returns null or an empty string unchanged; otherwise it returns the ASCII bytes as
            // Base64, so "abc" becomes "YWJj". Non-ASCII characters become '?' before encoding, so
            // they do not come back from Unprotect.
            return string.IsNullOrEmpty(str) 
                ? str 
                : Convert.ToBase64String(Encoding.ASCII.GetBytes(str)); // For lack of a better or more secure option.
        }

        public static string Unprotect(string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;

            // Text that is not valid Base64 makes FromBase64String throw FormatException. The
            // exception is traced and an empty string is returned, so a bad stored password loads
            // as empty instead of stopping the whole load.
            try
            {
                return Encoding.ASCII.GetString(Convert.FromBase64String(str));
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes children into an element the caller has opened. ApplicationName,
        /// DefaultServerName and the in-use flags are not written. ServerName is written through
        /// its getter, so a name that follows the default is saved as the resolved default and
        /// reloads as an explicit name.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteStartElement("ServerName");
            xmlTextWriter.WriteValue(ServerName);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("PortNumber");
            xmlTextWriter.WriteValue(PortNumber);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("MinRefreshRate");
            xmlTextWriter.WriteValue(MinRefreshRate);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("MinTransmissionRate");
            xmlTextWriter.WriteValue(MinTransmissionRate);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("AnonymousLogin");
            xmlTextWriter.WriteValue(AnonymousLogin);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("UserName");
            xmlTextWriter.WriteValue(UserName);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("UserPassword");
            xmlTextWriter.WriteValue(Protect(UserPassword));
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("Symbols");
            // Unpublished symbols are not saved at all, so they are gone after a reload.
            foreach (var symbol in Symbols)
            {
                if (symbol.Publish) // We publish our servers and prevent unwanted symbols from being persisted
                {
                    xmlTextWriter.WriteStartElement("Symbol");
                    symbol.SaveToXml(xmlTextWriter, unknownNodesHandler);
                    xmlTextWriter.WriteEndElement();
                }
            }
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("Functions");
            foreach (var function in Functions)
            {
                if (function.Publish) // Same thing for functions
                {
                    xmlTextWriter.WriteStartElement("Function");
                    function.SaveToXml(xmlTextWriter, unknownNodesHandler);
                    xmlTextWriter.WriteEndElement();
                }
            }
            xmlTextWriter.WriteEndElement();

            // Writes back the elements that LoadFromXml passed to the handler, which keeps content
            // this class does not recognise.
            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        /// <summary>
        /// Each recognised element is applied through its setter, which raises PropertyChanged.
        /// Elements that are absent leave their properties at their current values.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "ServerName":
                        {
                            // An empty element sets an empty string rather than null, so
                            // ServerName stops following the default.
                            ServerName = node.InnerText;
                            break;
                        }
                    case "PortNumber":
                        // Numbers that do not parse are ignored; for example, "48k" leaves
                        // PortNumber at 48020 on a new object.
                        if (int.TryParse(node.InnerText, out var portNumber))
                            PortNumber = portNumber;
                        break;

                    case "MinRefreshRate":
                        if (int.TryParse(node.InnerText, out var refreshRate))
                            MinRefreshRate = refreshRate;
                        break;

                    case "MinTransmissionRate":
                        if (int.TryParse(node.InnerText, out var transmissionRate))
                            MinTransmissionRate = transmissionRate;
                        break;

                    case "AnonymousLogin":
                        if (bool.TryParse(node.InnerText, out var anonLogin))
                            AnonymousLogin = anonLogin;
                        break;

                    case "UserName":
                        UserName = node.InnerText;
                        break;

                    case "UserPassword":
                        // Unprotect turns invalid Base64 into an empty password rather than
                        // throwing.
                        UserPassword = Unprotect(node.InnerText);
                        break;

                    case "Symbols":
                        {
                            // Loaded symbols are added after any existing entries. Children not
                            // named Symbol are skipped without going to the unknown-node handler.
                            foreach (XmlNode symbolNode in node.ChildNodes)
                            {
                                if (symbolNode.Name == "Symbol")
                                {
                                    var symbol = new OPCUASymbol();
                                    symbol.LoadFromXml(symbolNode, unknownNodesHandler);
                                    Symbols.Add(symbol);
                                }
                            }
                            break;
                        }
                    case "Functions":
                        {
                            foreach (XmlNode functionNode in node.ChildNodes)
                            {
                                if (functionNode.Name == "Function")
                                {
                                    var function = new OPCUAFunction();
                                    function.LoadFromXml(functionNode, unknownNodesHandler);
                                    Functions.Add(function);
                                }
                            }
                            break;
                        }
                    default:
                        // Unrecognised top-level elements go to the handler so that SaveToXml can
                        // write them back.
                        unknownNodesHandler.AddNode(this, node);
                        break;
                }
            }
        }
    }
}
