/*
 * Defines a subscriber variable that a view can bind to, and the base class it inherits its name,
 * data type, address and naming helper from. Each setter stores a value and raises PropertyChanged
 * only when the value differs, so repeated assignments stay silent. LoadFromXml reads child
 * elements by exact name into these properties, and SaveToXml writes them back in a fixed order.
 * Both hand elements they do not recognize to an UnknownNodesHandler, so those elements survive a
 * load and save cycle. The copy constructor builds a duplicate with a fresh ObjID, and AdjustName
 * swaps a two-character module segment in the name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;

namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    public class SubscriberVariable : VariableBase
    {
        /// <summary>
        /// These defaults are what LoadFromXml keeps for any element that is absent or fails to
        /// parse. SaveToXml relies on them when it leaves out a ValueOnError of 0.
        /// </summary>
        public SubscriberVariable()
            : base()
        {
            ObjID = -1;
            _bSetValueOnError = true;
            _dValueOnError = 0;
            _nValueOnErrorMask = ValueOnErrorMaskDefault;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so its defaults are not applied. Every
        /// listed value is copied from the source instead, and ObjID is reset to -1 so the copy
        /// reads like a new, unsaved object.
        /// </summary>
        public SubscriberVariable(SubscriberVariable srcSubVar)
        {
            // Each assignment passes through a setter and may raise PropertyChanged, but a new
            // object has no subscribers yet.
            Mask = srcSubVar.Mask;
            Active = srcSubVar.Active;
            DirectToHw = srcSubVar.DirectToHw;
            ValueOnError = srcSubVar.ValueOnError;
            ValueOnErrorMask = srcSubVar.ValueOnErrorMask;
            SetValueOnError = srcSubVar.SetValueOnError;
            ObjID = -1;
            Name = srcSubVar.Name;
            DataType = srcSubVar.DataType;
            Address = srcSubVar.Address;
            GenerateVariable = srcSubVar.GenerateVariable;
            RowIndex = srcSubVar.RowIndex;
            Format = srcSubVar.Format;
        }

        private string _strMask;

        public string Mask
        {
            get
            {
                return _strMask;
            }
            set
            {
                if (_strMask != value)
                {
                    _strMask = value;
                    OnPropertyChanged("Mask");
                }
            }
        }

        bool _bActive;

        public bool Active
        {
            get
            {
                return _bActive;
            }
            set
            {
                if (_bActive != value)
                {
                    _bActive = value;
                    OnPropertyChanged("Active");
                }
            }
        }

        private string _strDirectToHw;

        public string DirectToHw
        {
            get
            {
                return _strDirectToHw;
            }
            set
            {
                if (_strDirectToHw != value)
                {
                    _strDirectToHw = value;
                    OnPropertyChanged("DirectToHw");
                }
            }
        }

        private double _dValueOnError;
        public double ValueOnError
        {
            get
            {
                return _dValueOnError;
            }
            set
            {
                // Changes smaller than 0.000001 are ignored. For example, setting 1.0000005 while
                // the value is 1.0 keeps 1.0 and raises no notification.
                if (Math.Abs(_dValueOnError - value) > 0.000001)
                {
                    _dValueOnError = value;
                    OnPropertyChanged("ValueOnError");
                }
            }
        }

        private uint _nValueOnErrorMask;
        public uint ValueOnErrorMask
        {
            get
            {
                return _nValueOnErrorMask;
            }
            set
            {
                if (_nValueOnErrorMask != value)
                {
                    _nValueOnErrorMask = value;
                    OnPropertyChanged("ValueOnErrorMask");
                }
            }
        }

        private bool _bSetValueOnError;
        public bool SetValueOnError
        {
            get
            {
                return _bSetValueOnError;
            }
            set
            {
                if (_bSetValueOnError != value)
                {
                    _bSetValueOnError = value;
                    OnPropertyChanged("SetValueOnError");
                }
            }
        }

        /// <summary>
        /// All 32 bits set. This is a public mutable static, so reassigning it changes the mask
        /// that later new instances start with.
        /// </summary>
        public static uint ValueOnErrorMaskDefault = 0xffffffff;

        /// <summary>
        /// Child elements are matched case-sensitively by name and may appear in any order. A value
        /// that fails to parse leaves the property as it was.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "Name":
                        Name = childNode.InnerText;
                        break;

                    case "DataType":
                        DataType = childNode.InnerText;
                        break;

                    case "Address":
                        // Int32, Boolean and uint parsing use the current culture; only
                        // ValueOnError is parsed with the invariant culture.
                        int iAddress;
                        if (Int32.TryParse(childNode.InnerText, out iAddress))
                            Address = iAddress;
                        break;

                    case "Mask":
                        Mask = childNode.InnerText;
                        break;

                    case "Active":
                        bool bActive;
                        if (Boolean.TryParse(childNode.InnerText, out bActive))
                            Active = bActive;
                        break;

                    // The element is named "DirectToHW" with a capital W, unlike the property, and
                    // SaveToXml writes the same spelling.
                    case "DirectToHW":
                        DirectToHw = childNode.InnerText;
                        break;

                    case "GenerateVariable":
                        bool bGenVar;
                        if (Boolean.TryParse(childNode.InnerText, out bGenVar))
                            GenerateVariable = bGenVar;
                        break;

                    case "Format":
                        Format = childNode.InnerText;
                        break;

                    case "ObjID":
                        int iObjId;
                        if (Int32.TryParse(childNode.InnerText, out iObjId))
                            ObjID = iObjId;
                        break;

                    case "ValueOnError":
                        double dValueOnError;
                        // NumberStyles.Float with the invariant culture accepts forms such as
                        // "1.5" or "-2E-3" whatever the user's locale.
                        if (double.TryParse(childNode.InnerText, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dValueOnError))
                            ValueOnError = dValueOnError;
                        break;

                    case "ValueOnErrorMask":
                        uint nValueOnErrorMask;
                        if (uint.TryParse(childNode.InnerText, out nValueOnErrorMask))
                            ValueOnErrorMask = nValueOnErrorMask;
                        break;

                    case "SetValueOnError":
                        bool bSetValueOnError;
                        if (bool.TryParse(childNode.InnerText, out bSetValueOnError))
                            SetValueOnError = bSetValueOnError;
                        break;

                    // A stored Value element is read and dropped; it is not handed to the
                    // unknown-nodes handler, so it does not come back on save.
                    case "Value":
                        // ignore
                        break;

                    default:
                        // Keeps any element not listed above, together with this object, so that
                        // SaveToXml can write it out again.
                        unknownNodesHandler.AddNode(this, childNode);
                        break;
                }



            }
        }

        /// <summary>
        /// Empty strings and a ValueOnError of 0 are omitted. On reload the constructor defaults
        /// apply instead.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            // Name, DataType, Address, Active, GenerateVariable and ObjID are always written; the
            // string fields below are written only when they are non-empty.
            xmlTextWriter.WriteElementString("Name", Name);
            xmlTextWriter.WriteElementString("DataType", DataType);
            xmlTextWriter.WriteStartElement("Address");
            xmlTextWriter.WriteValue(Address);
            xmlTextWriter.WriteEndElement();

            if (!string.IsNullOrEmpty(Mask))
            {
                xmlTextWriter.WriteElementString("Mask", Mask);
            }
            
            xmlTextWriter.WriteStartElement("Active");
            xmlTextWriter.WriteValue(Active);
            xmlTextWriter.WriteEndElement();

            if (!string.IsNullOrEmpty(DirectToHw))
            {
                xmlTextWriter.WriteElementString("DirectToHW", DirectToHw);
            }

            xmlTextWriter.WriteStartElement("GenerateVariable");
            xmlTextWriter.WriteValue(GenerateVariable);
            xmlTextWriter.WriteEndElement();

            if (!string.IsNullOrEmpty(Format))
            {
                xmlTextWriter.WriteElementString("Format", Format);
            }

            xmlTextWriter.WriteStartElement("ObjID");
            xmlTextWriter.WriteValue(ObjID);
            xmlTextWriter.WriteEndElement();

            // Skipping 0 is lossless, because a reload starts from the constructor default of 0.
            if (ValueOnError != 0.0d)
            {
                xmlTextWriter.WriteStartElement("ValueOnError");
                xmlTextWriter.WriteValue(ValueOnError);
                xmlTextWriter.WriteEndElement();
            }

            // The mask is always written, as a mask of 0 would reload as the default 0xffffffff.
            xmlTextWriter.WriteStartElement("ValueOnErrorMask");
            // Cast to long so the full unsigned range is written; 0xffffffff becomes 4294967295,
            // which uint.TryParse reads back.
            xmlTextWriter.WriteValue((long)ValueOnErrorMask);
            xmlTextWriter.WriteEndElement();

            // The flag is always written, as a false flag would reload as the default true.
            xmlTextWriter.WriteStartElement("SetValueOnError");
            xmlTextWriter.WriteValue(SetValueOnError);
            xmlTextWriter.WriteEndElement();

            // Written last, after all known elements, so any retained unknown elements follow the
            // known ones in the output.
            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }
    }

    /// <summary>
    /// Holds the fields shared by variable rows. Each setter raises PropertyChanged only on a real
    /// change, apart from UseRegFloat, which raises none.
    /// </summary>
    public class VariableBase : INotifyPropertyChanged
    {
        private string _strName;
        public string Name
        {
            get
            {
                return _strName;
            }
            set
            {
                if (_strName != value)
                {
                    _strName = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        private string _strDataType;
        public string DataType
        {
            get
            {
                return _strDataType;
            }
            set
            {
                if (_strDataType != value)
                {
                    _strDataType = value;
                    OnPropertyChanged("DataType");
                }
            }

        }

        private int _nAddress;
        public int Address
        {
            get
            {
                return _nAddress;
            }
            set
            {
                if (_nAddress != value)
                {
                    _nAddress = value;
                    OnPropertyChanged("Address");
                }
            }
        }

        private bool _bGenerateVariable;
        public bool GenerateVariable
        {
            get
            {
                return _bGenerateVariable;
            }
            set
            {
                if (_bGenerateVariable != value)
                {
                    _bGenerateVariable = value;
                    OnPropertyChanged("GenerateVariable");
                }
            }
        }

        private bool _bUseRegFloat;

        public bool UseRegFloat
        {
            get
            {
                return _bUseRegFloat;
            }
            // This changes the static list shared by all instances. Setting false on any instance
            // removes "regFLOAT" from AvailableRegisterTypes everywhere, and setting true adds it
            // back at the end only if it is missing.
            set
            {
                _bUseRegFloat = value;
                // Removing an item that is absent does nothing, so repeated false assignments are
                // harmless.
                if (!_bUseRegFloat)
                    _listTypes.Remove("regFLOAT");
                else if (!_listTypes.Contains("regFLOAT"))
                    _listTypes.Add("regFLOAT");

            }
        }

        /// <summary>
        /// Starts as "regINT" then "regFLOAT". AvailableRegisterTypes hands out this same list
        /// instance rather than a copy.
        /// </summary>
        private static readonly List<string> _listTypes = new List<string> { "regINT", "regFLOAT" };
        public List<string> AvailableRegisterTypes
        {
            get
            {
                return _listTypes;
            }
        }

        /// <summary>
        /// ObjID is -1 for new and copied instances until LoadFromXml reads a stored value.
        /// </summary>
        public int ObjID { get; set; }
        public int RowIndex { get; set; }

        public string Format { get; set; }


        /// <summary>
        /// Replaces the segment between the last two underscores with the module number, but only
        /// when that segment is exactly two characters long and at least two characters come before
        /// it. Any other shape of name is returned unchanged.
        /// </summary>
        public string AdjustName(int nModuleNr)
        {
            string strFinalTagName = _strName;
            // A null name throws NullReferenceException here.
            int nSep = strFinalTagName.LastIndexOf('_');
            if (nSep > 0)
            {
                string strSub = strFinalTagName.Substring(0, nSep);
                string strMod = strFinalTagName.Substring(nSep + 1);

                nSep = strSub.LastIndexOf('_');

                // Example: "Temp_03_Val" with module 7 splits into "Temp_03" and "Val". The inner
                // underscore is at 4, which equals 7 - 3, so the result is "Temp_07_Val". "A_03_X"
                // fails the nSep > 1 test and stays as it is.
                if (nSep > 1 && nSep == strSub.Length - 3)
                {
                    // D2 pads to at least two digits but does not cut longer numbers, so module
                    // 123 yields "Temp_123_Val".
                    strFinalTagName = strSub.Substring(0, nSep) + "_" + string.Format("{0:D2}", nModuleNr) + "_" + strMod;
                }
            }
            return strFinalTagName;
        }


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is attached; otherwise it reports the given property name
        /// to every subscriber.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
