/*
 * Holds one panel IO port for the editor: its fixed panel identity, a code-generation class name,
 * an assigned VariableModel and a display value. It also builds a cached cyclic-update item for
 * reading the port online. Changing ClassName clears the assigned variable, then calls the
 * variablePropertyChange callback and then the saveAssignment callback. Changing VariableModel
 * moves the AlreadyUsed flag from the old variable to the new one and calls saveAssignment when
 * the reference differs. getMAKJetUpdateItem turns the port's analog or digital kind and IO
 * direction into the symbol type and access mode of the update item.
 */
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.RemoteAccess.PropertyAccess;
using Solnolia.Common.Jet32.RemoteAccess.VariableAccess;
using Solnolia.Common.VelneNex;
using System;
using System.ComponentModel;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.Model.MAK.IO
{
    public class IOPortModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Callback run after a class name change, once the assigned variable has been cleared; may
        /// be null.
        /// </summary>
        private Action variablePropertyChange;
        /// <summary>
        /// Callback that receives this port whenever its class name or assigned variable changes;
        /// may be null.
        /// </summary>
        private Action<IOPortModel> saveAssignment;

        /// <summary>
        /// Raw value as last set; the Value getter may rewrite it for display.
        /// </summary>
        private string value;
        /// <summary>
        /// Class name held before the most recent change of ClassName; starts empty.
        /// </summary>
        public string OldClassName { get; private set; } = string.Empty;
        private string _ClassName;

        /// <summary>
        /// Variable that was assigned before the most recent VariableModel set, kept after the
        /// swap.
        /// </summary>
        public VariableModel _OldVariableModel;
        private VariableModel _VariableModel;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Create instance of IOPortModel
        /// </summary>
        /// <param name="jx3Name">IO Name from JX3 Panel</param>
        /// <param name="jx3Username">IO Username from JX3 Panel</param>
        /// <param name="jx3Channel">IO Channel from JX3 Panel</param>
        /// <param name="jx3IoNumber">IO Number of IO on JX3 Panel</param>
        /// <param name="className">Name for Code Generation from IOScreen</param>
        /// <param name="variableModel">Variablemodel which is assigned</param>
        /// <param name="ioType">Type of IO Input, Output, Combo</param>
        /// <param name="adType">The Variable Type</param>
        public IOPortModel(string jx3Name, string jx3Username, string jx3Channel, string jx3IoNumber, string className, VariableModel variableModel, IOTypes ioType, ADTypes adType, Action variablePropertyChange, Action<IOPortModel> saveAssignment)
        {
            JX3Name = jx3Name;
            JX3Username = jx3Username;
            JX3Channel = jx3Channel;
            JX3IONumber = jx3IoNumber;
            // ClassName is set before the variable and callbacks are stored, so the setter finds
            // no variable to clear and no callback to call. With a non-null className,
            // OldClassName becomes null because the previous _ClassName was null.
            ClassName = className;
            // Assigned to the field directly, bypassing the setter, so the variable's AlreadyUsed
            // flag is not changed here.
            _VariableModel = variableModel;
            IOType = ioType;
            ADType = adType;
            this.variablePropertyChange = variablePropertyChange;
            this.saveAssignment = saveAssignment;
        }

        /// <summary>
        /// Create a copy of the given ioPortModel
        /// </summary>
        /// <param name="ioPortModel">instance to copy</param>
        /// <param name="JX3IONumber">New IONumber for the new instance</param>
        public IOPortModel(IOPortModel ioPortModel, string JX3IONumber)
        {
            JX3Name = ioPortModel.JX3Name;
            JX3Username = ioPortModel.JX3Username;
            JX3Channel = ioPortModel.JX3Channel;
            this.JX3IONumber = JX3IONumber;
            ClassName = ioPortModel.ClassName;
            // The copy shares the same VariableModel instance with the source, and that instance's
            // AlreadyUsed flag is left as it is.
            _VariableModel = ioPortModel.VariableModel;
            IOType = ioPortModel.IOType;
            ADType = ioPortModel.ADType;
            this.variablePropertyChange = ioPortModel.variablePropertyChange;
            this.saveAssignment = ioPortModel.saveAssignment;
            // Copied through the Value getter, so a digital source holding "1" gives the copy a
            // stored "true".
            Value = ioPortModel.Value;
            // Restored last because setting ClassName above overwrote OldClassName.
            this.OldClassName = ioPortModel.OldClassName;
        }

        public void OnPropertyChanged(string propname)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propname));
            }
        }

        public string JX3Name { get; private set; }

        public string JX3Username { get; private set; }

        public string JX3Channel { get; private set; }

        public string JX3IONumber { get; private set; }

        /// <summary>
        /// Variable value for presentation
        /// </summary>
        public string Value
        {
            get
            {
                // For digital ports, "0" and "1" display as "false" and "true". Any other string,
                // and every analog value, is returned unchanged.
                if (ADType.Equals(ADTypes.DIGITAL))
                {
                    switch (value)
                    {
                        case "0":
                            return "false";
                        case "1":
                            return "true";
                    }
                }
                return value;
            }
            set
            {
                this.value = value;
                OnPropertyChanged("Value");
            }
        }

        /// <summary>
        /// Class Name of IO
        /// </summary>
        public string ClassName
        {
            get
            {
                return _ClassName;
            }
            set 
            {
                // Setting the same name again does nothing, so no callback fires.
                if (value != _ClassName)
                {
                    OldClassName = ClassName;
                    _ClassName = value;

                    // Clearing goes through the VariableModel setter. That setter releases the
                    // variable's AlreadyUsed flag and, because null differs from the old variable,
                    // also calls saveAssignment before the calls below.
                    if (this.VariableModel != null)
                    {
                        this.VariableModel = null;
                    }

                    if (this.variablePropertyChange != null)
                    {
                        this.variablePropertyChange();
                    }

                    if (value != OldClassName && this.saveAssignment != null)
                    {
                        this.saveAssignment(this);
                    }
                }
            }
        }

        /// <summary>
        /// VariableModel which is assigned to this IO
        /// </summary>
        public VariableModel VariableModel
        {
            get
            {
                return this._VariableModel;
            }
            set
            {
                // The old variable is released before the new one is flagged, so reassigning the
                // same instance leaves it still marked as used.
                _OldVariableModel = _VariableModel;
                if (_VariableModel != null)
                {
                    _OldVariableModel.AlreadyUsed = false;
                }
                _VariableModel = value;
                // A variable without a name is assigned but never marked as used.
                if (_VariableModel != null && _VariableModel.VariableName != null)
                {
                    _VariableModel.AlreadyUsed = true;
                }

                // saveAssignment fires only when the reference actually changes.
                if (value != _OldVariableModel)
                {
                    if (this.saveAssignment != null)
                    {
                        this.saveAssignment(this);
                    }
                }
            }
        }

        public IOTypes IOType { get; private set; }

        public ADTypes ADType { get; private set; }

        public string ValueType
        {
            get
            {
                // Digital ports map to "int", analog ones to "float".
                return ADType.Equals(ADTypes.DIGITAL) ? "int" : "float";
            }
        }

        /// <summary>
        /// Visible for Presentation
        /// </summary>
        public bool Visible { get; set; }

        public void OnClosing()
        {

        }

        MAKJetUpdateItem _MAKJetUpdateItem;
        /// <summary>
        /// Builds the update item on the first call and caches it. Later calls return that item and
        /// ignore their arguments, so the first adapter and handler stay in effect.
        /// </summary>
        public MAKJetUpdateItem getMAKJetUpdateItem(IJet32Adapter jet32Adapter, ValueChangedHandler ValueReadHandler)
        {
            if (_MAKJetUpdateItem != null)
            {
                return _MAKJetUpdateItem;
            }

            Variable var = new Variable();
            SymbolType sourceType;
            string varName = JX3IONumber;
            string varType = string.Empty;
            AccessMode accessMode = 0;
            if (this.ADType == ADTypes.ANALOG)
            {

                // Analog ports whose username contains "DMS" or "THI" are read as strings and
                // declared "float"; all other analog ports are 16-bit integers declared "int".
                sourceType = this.JX3Username.Contains("DMS") || this.JX3Username.Contains("THI") ? SymbolType.eSTRING : SymbolType.eINT16;
                switch (sourceType)
                {
                    case SymbolType.eINT16:
                        varType = "int";
                        break;
                    case SymbolType.eSTRING:
                        varType = "float"; //alle nummeriscen Werte durfen als float (r) deklariert werden.
                        break;
                    default:
                        break;
                }

                // Analog ports are always read-write, whatever their IOType.
                accessMode = AccessMode.eReadWrite; //Im Client immer lesen und Schreiben.
            }
            else //Digital Wert
            {
                sourceType = SymbolType.eBOOLEAN;
                varType = "bool";
                switch (this.IOType)
                {
                    // An IO type of NULL leaves the access mode at 0.
                    case IOTypes.NULL:
                        break;
                    case IOTypes.INPUT:
                        accessMode = AccessMode.eReadOnly;
                        break;
                    case IOTypes.OUTPUT:
                        accessMode = AccessMode.eWrite;
                        break;
                    case IOTypes.COMBINED:
                        // Combined IOs are read and written.
                        accessMode = AccessMode.eReadWrite; //im Client lesen und Schreiben.
                        break;
                    // Any IOTypes value not listed stops the build with an exception.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            // The IO number serves as the variable name and, parsed with Int32.Parse, as the
            // station address. A non-numeric number therefore throws a FormatException before any
            // item is cached.
            var.Init(SymbolClass.eStation, new Solnolia.Common.VelneNex.Type(sourceType, ""), Int32.Parse(this.JX3IONumber));
            var._enAccess = accessMode;

            this._MAKJetUpdateItem = new MAKJetUpdateItem(jet32Adapter, varType, var, varName, sourceType, ValueReadHandler);
            return _MAKJetUpdateItem;
        }
    }
}
