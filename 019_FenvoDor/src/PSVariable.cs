/*
 * PSVariable holds one named, addressed variable record: data type, value, mask, active flag,
 * hardware routing and error-substitution settings. It notifies subscribers when a property
 * changes. The data property setters, except RowIndex, Format and ObjID, store the new value and
 * pass the property name plus the current RowIndex to the registered ChangedVariableDelegate
 * handlers, so a listener can find the affected row. LoadFromXml fills the record from the child
 * elements of an XML node and hands unrecognized children to an UnknownNodesHandler; SaveToXml
 * writes the known fields back and then has that handler re-emit them. CompareTo orders instances
 * by Address.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Timers;
using System.Xml.Serialization;

namespace FenvoDor
{
    [Serializable]
    public class PSVariable : IComparable<PSVariable>
    {
        /// <summary>
        /// arrHints always holds two items: index 0 is the property name as a string, and index 1
        /// is the int RowIndex at the moment of the change.
        /// </summary>
        public delegate void ChangedVariableDelegate(PSVariable psVar, object[] arrHints);
        /// <summary>
        /// The event is private, so subscribers can only attach or detach through
        /// AddChangedVariableDelegate and RemoveChangedVariableDelegate.
        /// </summary>
        private event ChangedVariableDelegate _EvChanged;

        private string _strName;
        private string _strDataType;
        private int _nAddress;
        private int _nValue;
        private string _strMask;
        private bool _bActive;
        private string _strDirectToHw;
        private int _nRowIndex;
        private string _strFormat;
        private int _nObjID;
        private bool _bGenerateVariable;

        /// <summary>
        /// SaveToXml omits these three error-substitution fields while they hold their defaults
        /// (0.0, 0, false). A record without them therefore round-trips unchanged.
        /// </summary>
        private double _nValueOnError;
        private uint _nValueOnErrorMask;
        private bool _bSetValueOnError;

        /// <summary>
        /// RowIndex and ObjID start at -1 rather than 0, and SaveToXml writes ObjID as it stands,
        /// so a record whose ObjID was never set saves -1.
        /// </summary>
        public PSVariable()
        {
            _nRowIndex = -1;
            _nObjID = -1;
            _bGenerateVariable = false;
            _bSetValueOnError = false;
        }

        /// <summary>
        /// Subscribers are not copied. The new object has no handlers while these setters run, so
        /// none of them raises an observable event.
        /// </summary>
        public PSVariable(PSVariable sourceVar)
        {
            RowIndex = sourceVar.RowIndex;
            ObjID = sourceVar.ObjID;
            Name = sourceVar.Name;
            DataType = sourceVar.DataType;
            Address = sourceVar.Address;
            Value = sourceVar.Value;
            Mask = sourceVar.Mask;
            Active = sourceVar.Active;
            DirectToHW = sourceVar.DirectToHW;
            GenerateVariable = sourceVar.GenerateVariable;
            ValueOnError = sourceVar.ValueOnError;
            ValueOnErrorMask = sourceVar.ValueOnErrorMask;
            SetValueOnError = sourceVar.SetValueOnError;
        }

        public void AddChangedVariableDelegate(ChangedVariableDelegate changedMethod)
        {
            this._EvChanged += changedMethod;
        }

        public void RemoveChangedVariableDelegate(ChangedVariableDelegate changedMethod)
        {
            this._EvChanged -= changedMethod;
        }

        private void RaiseEvent(object[] arrHints, bool bSynchronous)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot leave a null delegate to invoke. Handlers run on the caller's thread
            // before the setter returns.
            ChangedVariableDelegate handler = _EvChanged;
            if (handler != null)
            {
                handler(this, arrHints);
            }
        }

        /// <summary>
        /// Replaces a two-character segment before the last underscore with the module number as
        /// two digits. For example, with "Temp_03_Val" and nModuleNr 7, strNameTmp is "Temp_03",
        /// strPrefix is "Val", and the result is "Temp_07_Val". The new name is only returned; the
        /// caller must pass it to ChangeName to store it. Names without that pattern come back
        /// unchanged.
        /// </summary>
        public string AdjustName(int nModuleNr)
        {
            string strName = _strName;
            int VarIndex = strName.LastIndexOf('_');
            // An underscore at position 0 does not count, so a name like "_X" is returned as is.
            if (VarIndex > 0)
            {
                string strNameTmp = strName.Substring(0, VarIndex);
                string strPrefix = strName.Substring(VarIndex + 1);

                VarIndex = strNameTmp.LastIndexOf('_');
                // The segment must be exactly two characters long (underscore at Length - 3), and
                // the part before it must be at least two characters. "A_03" fails the VarIndex >
                // 1 test because its underscore sits at index 1.
                if ((VarIndex > 1) && (VarIndex == strNameTmp.Length - 3))
                {
                    // Format "D2" pads to at least two digits, so module 5 becomes "05", while
                    // module 123 stays "123" and makes the segment longer.
                    strName = strNameTmp.Substring(0, VarIndex) + "_" + String.Format("{0:D2}", nModuleNr) + '_' + strPrefix;
                }
            }
            return strName;
        }

        public void ChangeName(string strName)
        {
            Name = strName;
        }

        public void ChangeAddress(int nAddress)
        {
            Address = nAddress;
        }

        /// <summary>
        /// Child elements are matched by name. Numeric and boolean fields use TryParse, and on a
        /// parse failure the field keeps its previous value. An element that appears twice is
        /// applied twice, so the last one wins. The setters raise change events during loading for
        /// any subscribers already attached.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                case "Name":
                    Name = node.InnerText;
                    break;
                case "DataType":
                    DataType = node.InnerText;
                    break;
                case "Address":
                    {
                        int nVal;
                        if (int.TryParse(node.InnerText, out nVal))
                        {
                            Address = nVal;
                        }
                    }
                    break;
                case "Value":
                    {
                        int nVal;
                        if (int.TryParse(node.InnerText, out nVal))
                        {
                            Value = nVal;
                        }
                    }
                    break;
                case "Mask":
                    Mask = node.InnerText;
                    break;
                case "Active":
                    {
                        bool bVal;
                        if (bool.TryParse(node.InnerText, out bVal))
                        {
                            Active = bVal;
                        }
                    }
                    break;
                case "DirectToHW":
                    DirectToHW = node.InnerText;
                    break;

                case "GenerateVariable":
                    {
                        bool bVal;
                        if (bool.TryParse(node.InnerText, out bVal))
                        {
                            GenerateVariable = bVal;
                        }
                    }
                    break;

                case "Format":
                    Format = node.InnerText;
                    break;

                case "ObjID":
                    {
                        int nVal;
                        if (int.TryParse(node.InnerText, out nVal))
                        {
                            ObjID = nVal;
                        }
                    }
                    break;

                case "ValueOnError":
                    {
                        double lfVal;
                        // Invariant culture matches how XmlWriter.WriteValue writes doubles, so
                        // "1.5" reads the same under any locale. The int, uint and bool parses use
                        // their default culture handling.
                        if (double.TryParse(node.InnerText, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out lfVal))
                        {
                            ValueOnError = lfVal;
                        }
                    }
                    break;

                case "ValueOnErrorMask":
                    {
                        uint uVal;
                        if (uint.TryParse(node.InnerText, out uVal))
                        {
                            ValueOnErrorMask = uVal;
                        }
                    }
                    break;

                case "SetValueOnError":
                    {
                        bool bVal;
                        if (bool.TryParse(node.InnerText, out bVal))
                        {
                            SetValueOnError = bVal;
                        }
                    }
                    break;

                // Any child whose name matches none of the cases, such as a comment node, is kept
                // by the handler for this object so that SaveToXml can write it out again.
                default:
                    unknownNodesHandler.AddNode(this, node);
                    break;
                }
            }
        }

        /// <summary>
        /// The caller must already have opened the enclosing element. Address, Value, Active,
        /// GenerateVariable and ObjID are always written, while Mask, DirectToHW and Format are
        /// skipped when null or empty.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteElementString("Name", Name);
            xmlTextWriter.WriteElementString("DataType", DataType);
            xmlTextWriter.WriteStartElement("Address");
            xmlTextWriter.WriteValue(Address);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("Value");
            xmlTextWriter.WriteValue(Value);
            xmlTextWriter.WriteEndElement();
            if (!string.IsNullOrEmpty(Mask))
            {
                xmlTextWriter.WriteElementString("Mask", Mask);
            }
            xmlTextWriter.WriteStartElement("Active");
            xmlTextWriter.WriteValue(Active);
            xmlTextWriter.WriteEndElement();
            if (!string.IsNullOrEmpty(DirectToHW))
            {
                xmlTextWriter.WriteElementString("DirectToHW", DirectToHW);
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

            // The error fields are written only when they differ from their defaults. On load, a
            // missing element leaves the field at the value it already holds.
            if (ValueOnError != 0.0)
            {
                xmlTextWriter.WriteStartElement("ValueOnError");
                xmlTextWriter.WriteValue(ValueOnError);
                xmlTextWriter.WriteEndElement();
            }

            if (ValueOnErrorMask != 0)
            {
                xmlTextWriter.WriteStartElement("ValueOnErrorMask");
                xmlTextWriter.WriteValue(ValueOnErrorMask);
                xmlTextWriter.WriteEndElement();
            }

            if (SetValueOnError)
            {
                xmlTextWriter.WriteStartElement("SetValueOnError");
                xmlTextWriter.WriteValue(SetValueOnError);
                xmlTextWriter.WriteEndElement();
            }

            // Unknown nodes are appended after all known fields, so they come last whatever their
            // original position was.
            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        public string Name
        {
            get { return _strName; }

            set
            {
                // The string comparison is by value, so assigning an equal name raises no event.
                if (_strName != value)
                {
                    _strName = value;
                    RaiseEvent(new object[] { "Name", _nRowIndex }, false);
                }
            }
        }

        public string DataType
        {
            get { return _strDataType; }
            set
            {
                if (_strDataType != value)
                {
                    _strDataType = value;
                    RaiseEvent(new object[] { "DataType", _nRowIndex }, false);
                }
            }
        }

        public int Address
        {
            get { return _nAddress; }
            set
            {
                if (_nAddress != value)
                {
                    _nAddress = value;
                    RaiseEvent(new object[] { "Address", _nRowIndex }, false);
                }
            }
        }

        public int Value
        {
            get { return _nValue; }
            set
            {
                if (_nValue != value)
                {
                    _nValue = value;
                    RaiseEvent(new object[] { "Value", _nRowIndex }, false);
                }
            }
        }

        public string Mask
        {
            get { return _strMask; }
            set
            {
                if (_strMask != value)
                {
                    _strMask = value;
                    RaiseEvent(new object[] { "Mask", _nRowIndex }, false);
                }
            }
        }

        public bool Active
        {
            get { return _bActive; }
            set
            {
                if (_bActive != value)
                {
                    _bActive = value;
                    RaiseEvent(new object[] { "Active", _nRowIndex }, false);
                }
            }
        }

        public string DirectToHW
        {
            get { return _strDirectToHw; }
            set
            {
                if (_strDirectToHw != value)
                {
                    _strDirectToHw = value;
                    RaiseEvent(new object[] { "DirectToHW", _nRowIndex }, false);
                }
            }
        }
        /// <summary>
        /// Unlike Name or Address, this setter raises its event even when the value does not
        /// change. ValueOnError and ValueOnErrorMask behave the same way.
        /// </summary>
        public bool GenerateVariable
        {
            get { return _bGenerateVariable; }
            set
            {
                _bGenerateVariable = value;
                RaiseEvent(new object[] { "GenerateVariable", _nRowIndex }, false);
            }
        }

        public double ValueOnError
        {
            get { return _nValueOnError; }
            set
            {
                _nValueOnError = value;
                RaiseEvent(new object[] { "ValueOnError", _nRowIndex }, false);
            }
        }

        public uint ValueOnErrorMask
        {
            get { return _nValueOnErrorMask; }
            set
            {
                _nValueOnErrorMask = value;
                RaiseEvent(new object[] { "ValueOnErrorMask", _nRowIndex }, false);
            }
        }

        public bool SetValueOnError
        {
            get { return _bSetValueOnError; }
            set
            {
                if (_bSetValueOnError != value)
                {
                    _bSetValueOnError = value;
                    RaiseEvent(new object[] { "SetValueOnError", _nRowIndex }, false);
                }
            }
        }

        /// <summary>
        /// XmlIgnore excludes RowIndex from XmlSerializer, and SaveToXml does not write it either.
        /// Its setter raises no event, but the value it sets is sent as the second hint in every
        /// later change event.
        /// </summary>
        [XmlIgnore]
        public int RowIndex
        {
            get { return _nRowIndex; }
            set { _nRowIndex = value; }
        }

        /// <summary>
        /// The Format and ObjID setters only store the value and notify no subscribers.
        /// </summary>
        public string Format
        {
            get { return _strFormat; }
            set { _strFormat = value; }
        }

        public int ObjID
        {
            get { return _nObjID; }
            set { _nObjID = value; }
        }
        /// <summary>
        /// Only Address is compared, so two variables with the same address compare as 0 and sort
        /// in no guaranteed order. Passing null throws a NullReferenceException because
        /// other._nAddress is dereferenced.
        /// </summary>
        public int CompareTo(PSVariable other)
        {
            return _nAddress.CompareTo(other._nAddress);
        }
    }
}
