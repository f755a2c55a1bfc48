/*
 * Backs a WPF editor for a publisher/subscriber link between a controller and a bus module. Its
 * eight endpoints sit in two PubSubCommunication entries, which form two telegrams. UpdateValues
 * loads the pair for the bus node into backing fields without notifications: register ranges, IDs,
 * cycle time, multicast group and struct/array flags. When no pair is found, it marks the view
 * incompatible and listens for collection changes so it can retry. Property setters validate
 * input, push the value to the affected endpoints, raise PropertyChanged and run the
 * project-modified command. Register ranges split at TelegramSize: entry 0 holds the first 64
 * registers of each direction and entry 1 holds the rest.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.LibraryManager;
using Solnolia.Controls.WPF;

namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    /// <summary>
    /// ViewModel for JC COM XXX module.
    /// </summary>
    public class Jx3ComXxxViewModel : INotifyPropertyChanged
    {
        #region member variables
        /// <summary>
        /// Source of all communications. UpdateValues queries it for this node's pair, and
        /// IsPublisherIdUniqueInWorkspace enumerates all of it to count publisher IDs across the
        /// workspace.
        /// </summary>
        private readonly PubSubCommunications _pubSubCommunications;
        /// <summary>
        /// Filled by FindPubSubCommunications in UpdateValues. Almost every member indexes [0] and
        /// [1] directly, so they rely on the list holding the two entries that UpdateValues checks
        /// for. Entry 0 carries the first TelegramSize registers of each direction and entry 1
        /// carries the remainder.
        /// </summary>
        private readonly List<PubSubCommunication> _listComPsc = new List<PubSubCommunication>();
        private readonly string _strBusNodeId;
        private readonly HardwareTree _hwTree;
        private readonly IHardwareConfiguration _hwConfig;
        private readonly XmlHardwareData _xmlComXxxModuleData;
        private readonly Jx3ComSettings _jx3ComSettings;
        /// <summary>
        /// Lower bound for the cycle time in milliseconds. The constructor raises a passed 0 to 1,
        /// so the CycleTime setter never writes a zero cycle to the endpoints.
        /// </summary>
        private readonly int _nCycleTimeMinValue;
        /// <summary>
        /// Executed after each change that alters endpoint data, so the surrounding project is
        /// flagged as modified.
        /// </summary>
        private readonly ActionCommand _setProjectModifiedCommand;
        /// <summary>
        /// Register offset at which the second telegram begins. A range starting at register S puts
        /// S..S+63 in entry 0 and S+64 onwards in entry 1.
        /// </summary>
        private const int TelegramSize = 64;
        #endregion

        #region properties

        private int _cycleTime;
        /// <summary>
        /// Shown in milliseconds, while the endpoints store microseconds. Negative input is kept in
        /// the field, notified and flags the project as modified, but it is not written to any
        /// endpoint.
        /// </summary>
        public int CycleTime
        {
            get { return _cycleTime; }
            set
            {
                // Equality is checked against the stored milliseconds, so entering the value that
                // was last corrected to does nothing.
                if (_cycleTime != value)
                {
                    _cycleTime = value;

                    if (_cycleTime >= 0)
                    {
                        // adjust value to minimum settings
                        int cycleTimeInUs = Math.Max(_nCycleTimeMinValue, _cycleTime) * 1000;
                        // Example: with a minimum of 2 ms and input 1, cycleTimeInUs is
                        // Math.Max(2, 1) * 1000 = 2000. All eight endpoints, publishers and
                        // subscribers of both entries, receive 2000, and the field is corrected to
                        // 2 just below.
                        _listComPsc[0].CtrlNodePub.CycleTime = cycleTimeInUs;
                        _listComPsc[1].CtrlNodePub.CycleTime = cycleTimeInUs;
                        _listComPsc[0].CtrlNodeSub.CycleTime = cycleTimeInUs;
                        _listComPsc[1].CtrlNodeSub.CycleTime = cycleTimeInUs;
                        _listComPsc[0].BusNodePub.CycleTime = cycleTimeInUs;
                        _listComPsc[1].BusNodePub.CycleTime = cycleTimeInUs;
                        _listComPsc[0].BusNodeSub.CycleTime = cycleTimeInUs;
                        _listComPsc[1].BusNodeSub.CycleTime = cycleTimeInUs;

                        // show correct value in ms
                        _cycleTime = cycleTimeInUs / 1000;
                    }

                    // Raised after the correction, so a value clamped up to the minimum is shown
                    // back to the user instead of the typed one.
                    this.OnPropertyChanged(nameof(CycleTime));
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        private int _nMulticastGroup;
        /// <summary>
        /// One multicast group shared by all eight endpoints. Negative values are stored and
        /// notified but not pushed to the endpoints. UpdateValues relies on this setter to bring
        /// endpoints with differing groups back in step.
        /// </summary>
        public int MulticastGroup
        {
            get { return _nMulticastGroup; }
            set
            {
                if (_nMulticastGroup != value)
                {
                    _nMulticastGroup = value;

                    if (_nMulticastGroup >= 0)
                    {
                        _listComPsc[0].BusNodePub.MulticastGroup = _nMulticastGroup;
                        _listComPsc[1].BusNodePub.MulticastGroup = _nMulticastGroup;
                        _listComPsc[0].CtrlNodeSub.MulticastGroup = _nMulticastGroup;
                        _listComPsc[1].CtrlNodeSub.MulticastGroup = _nMulticastGroup;
                        _listComPsc[0].CtrlNodePub.MulticastGroup = _nMulticastGroup;
                        _listComPsc[1].CtrlNodePub.MulticastGroup = _nMulticastGroup;
                        _listComPsc[0].BusNodeSub.MulticastGroup = _nMulticastGroup;
                        _listComPsc[1].BusNodeSub.MulticastGroup = _nMulticastGroup;
                    }

                    this.OnPropertyChanged(nameof(MulticastGroup));
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        private int _jcStartRegister1;
        /// <summary>
        /// First controller register of the controller-to-module direction. A change moves both
        /// controller publisher telegrams, to start and start+64. It also re-anchors the module
        /// subscriber telegrams at Jx3ComStartRegister1 and Jx3ComStartRegister1+64.
        /// </summary>
        public int JcStartRegister1
        {
            get { return _jcStartRegister1; }
            set
            {
                // A value is accepted only if it is non-negative and its range, using the current
                // count, does not overlap the other direction. On rejection the field is reloaded
                // from the first controller publisher's stored start, with no PropertyChanged
                // raised.
                if (value >= 0 && !ValuesAreOverlapping(value, _jcNoOfRegisters1, _jcStartRegister2, _jcNoOfRegisters2))
                {
                    if (_jcStartRegister1 != value)
                    {
                        _jcStartRegister1 = value;
                        this.OnPropertyChanged(nameof(JcStartRegister1));
                        // The end is start+count-1, or 0 when the count is 0; for example, start
                        // 100 with 10 registers ends at 109. It is assigned through the property
                        // so the bound end field is notified.
                        JcEndRegister1 = _jcNoOfRegisters1 == 0 ? 0 : _jcStartRegister1 + _jcNoOfRegisters1 - 1;
                        _listComPsc[0].CtrlNodePub.SetStartRegister(_jcStartRegister1);
                        _listComPsc[1].CtrlNodePub.SetStartRegister(_jcStartRegister1 + TelegramSize);
                        // The module subscriber telegrams keep their anchor at the module start
                        // field; only the controller side follows the new start value.
                        _listComPsc[0].BusNodeSub.SetStartRegister(_jx3ComStartRegister1);
                        _listComPsc[1].BusNodeSub.SetStartRegister(_jx3ComStartRegister1 + TelegramSize);
                        _setProjectModifiedCommand.Execute(null);
                    }
                }
                else
                {
                    // revert back to previous value
                    _jcStartRegister1 = _listComPsc[0].CtrlNodePub.GetStartRegister();
                }
            }
        }

        /// <summary>
        /// Tooltip text built from a resource format string and the publisher register limit, which
        /// is the same limit JcNoOfRegisters1 clamps to.
        /// </summary>
        public string TooltipReg1 => string.Format(Properties.Resources.PubSubMaximumNoOfRegisters, _jx3ComSettings.MaxPubRegisters);

        private int _jcNoOfRegisters1;
        public int JcNoOfRegisters1
        {
            get { return _jcNoOfRegisters1; }
            set
            {
                // The overlap check uses the requested count before clamping. A negative or
                // overlapping count is dropped silently, with no notification and no revert.
                if (value >= 0 && !ValuesAreOverlapping(_jcStartRegister1, value, _jcStartRegister2, _jcNoOfRegisters2))
                {
                    // set actual limit to either
                    // a) maximum limit used for quantity control OR
                    // b) the amount to telegrams defined in configuration
                    value = Math.Min(value, _jx3ComSettings.MaxPubRegisters);
                    // Example: with MaxPubRegisters 100, a request of 150 becomes 100 before it is
                    // compared with the current count. Entering another over-limit value while
                    // already at 100 therefore does nothing.
                    if (_jcNoOfRegisters1 != value)
                    {
                        int nOldCount = _jcNoOfRegisters1;
                        _jcNoOfRegisters1 = value;
                        // Variables are added or trimmed before notifying, so listeners see
                        // endpoints that already match the new count. The old count tells
                        // UpdatePublisherVariables which indices to add or remove.
                        UpdatePublisherVariables(nOldCount, _jcNoOfRegisters1);
                        this.OnPropertyChanged(nameof(JcNoOfRegisters1));
                        JcEndRegister1 = _jcNoOfRegisters1 == 0 ? 0 : _jcStartRegister1 + _jcNoOfRegisters1 - 1;
                        // All three end fields use the same count. For example, count 5 with
                        // module start 200 and FBA start 1 gives ends 204 and 5; a count of 0 sets
                        // them all to 0.
                        Jx3ComEndRegister1 = _jcNoOfRegisters1 == 0 ? 0 : _jx3ComStartRegister1 + _jcNoOfRegisters1 - 1;
                        FBAEndIndex1 = _jcNoOfRegisters1 == 0 ? 0 : _fbaStartIndex1 + _jcNoOfRegisters1 - 1;
                    }
                }
            }
        }

        private int _jcEndRegister1;
        public int JcEndRegister1
        {
            get { return _jcEndRegister1; }
            set
            {
                if (_jcEndRegister1 != value)
                {
                    _jcEndRegister1 = value;
                    this.OnPropertyChanged(nameof(JcEndRegister1));
                }
            }
        }

        private int _jcStartRegister2;
        /// <summary>
        /// Controller register where the module-to-controller data lands. It is validated against
        /// the first range in the same way as JcStartRegister1. A change moves the controller
        /// subscriber telegrams to start and start+64 and re-anchors the module publisher telegrams
        /// at Jx3ComStartRegister2 and +64. A rejected value reloads the field from the first
        /// controller subscriber.
        /// </summary>
        public int JcStartRegister2
        {
            get { return _jcStartRegister2; }
            set
            {
                if (value >= 0 && !ValuesAreOverlapping(_jcStartRegister1, _jcNoOfRegisters1, value, _jcNoOfRegisters2))
                {
                    if (_jcStartRegister2 != value)
                    {
                        _jcStartRegister2 = value;
                        this.OnPropertyChanged(nameof(JcStartRegister2));
                        JcEndRegister2 = _jcNoOfRegisters2 == 0 ? 0 : _jcStartRegister2 + _jcNoOfRegisters2 - 1;
                        _listComPsc[0].CtrlNodeSub.SetStartRegister(_jcStartRegister2);
                        _listComPsc[1].CtrlNodeSub.SetStartRegister(_jcStartRegister2 + TelegramSize);
                        _listComPsc[0].BusNodePub.SetStartRegister(_jx3ComStartRegister2);
                        _listComPsc[1].BusNodePub.SetStartRegister(_jx3ComStartRegister2 + TelegramSize);
                        _setProjectModifiedCommand.Execute(null);
                    }
                }
                else
                {
                    // revert back to previous value
                    _jcStartRegister2 = _listComPsc[0].CtrlNodeSub.GetStartRegister();
                }
            }
        }

        /// <summary>
        /// Computed on each read, because the limit is MaxSubRegisters plus the current number of
        /// disabled status variables in the first controller subscriber. OnEditCtrlSubscriber
        /// raises its change after the dialog may have altered that number.
        /// </summary>
        public string TooltipReg2
        {
            get
            {
                int nDisableCnt = _listComPsc[0].CtrlNodeSub.GetDisabledStatusVariablesCount();
                return string.Format(Properties.Resources.PubSubMaximumNoOfRegisters, _jx3ComSettings.MaxSubRegisters + nDisableCnt);
            }
        }

        private int _jcNoOfRegisters2;
        public int JcNoOfRegisters2
        {
            get { return _jcNoOfRegisters2; }
            set
            {
                if (value >= 0 && !ValuesAreOverlapping(_jcStartRegister1, _jcNoOfRegisters1, _jcStartRegister2, value))
                {
                    // Example: MaxSubRegisters 100 with 3 disabled status variables lets the count
                    // reach 103, and a request of 120 is clamped to 103.
                    int nDisableCnt = _listComPsc[0].CtrlNodeSub.GetDisabledStatusVariablesCount();
                    value = Math.Min(value, _jx3ComSettings.MaxSubRegisters + nDisableCnt);
                    if (_jcNoOfRegisters2 != value)
                    {
                        int nOldCount = _jcNoOfRegisters2;
                        _jcNoOfRegisters2 = value;
                        UpdateSubscriberVariables(nOldCount, _jcNoOfRegisters2);
                        this.OnPropertyChanged(nameof(JcNoOfRegisters2));
                        // Uses the same limit as the clamp above. The brush serves as an in-view
                        // marker, which UpdateValues and OnEditCtrlSubscriber also set when the
                        // stored count is measured against a limit that may have changed.
                        JcNoOfRegisters2Background = _jcNoOfRegisters2 > _jx3ComSettings.MaxSubRegisters + nDisableCnt ? Brushes.PaleVioletRed : Brushes.White;
                        JcEndRegister2 = _jcNoOfRegisters2 == 0 ? 0 : _jcStartRegister2 + _jcNoOfRegisters2 - 1;
                        Jx3ComEndRegister2 = _jcNoOfRegisters2 == 0 ? 0 : _jx3ComStartRegister2 + _jcNoOfRegisters2 - 1;
                        FBAEndIndex2 = _jcNoOfRegisters2 == 0 ? 0 : _fbaStartIndex2 + _jcNoOfRegisters2 - 1;
                    }
                }
            }
        }

        private Brush _jcNoOfRegisters2Background;
        public Brush JcNoOfRegisters2Background
        {
            get { return _jcNoOfRegisters2Background; }
            set
            {
                // Compares with Equals on the current brush, so this setter expects a brush to be
                // stored already; UpdateValues stores one when it finds the pair.
                if (!_jcNoOfRegisters2Background.Equals(value))
                {
                    _jcNoOfRegisters2Background = value;
                    this.OnPropertyChanged(nameof(JcNoOfRegisters2Background));
                }
            }
        }

        private int _jcEndRegister2;
        public int JcEndRegister2
        {
            get { return _jcEndRegister2; }
            set
            {
                if (_jcEndRegister2 != value)
                {
                    _jcEndRegister2 = value;
                    this.OnPropertyChanged(nameof(JcEndRegister2));
                }
            }
        }

        private string _jcRegisterFirst1;
        /// <summary>
        /// Display of the first controller publisher's ID. Only text that parses as a positive int
        /// is stored. Null, empty, non-numeric, zero or negative input returns early without
        /// notification, so "12" is kept while "0" or "x1" leaves the old value. Only this field
        /// changes; endpoint IDs are not written here.
        /// </summary>
        public string JcRegisterFirst1
        {
            get { return _jcRegisterFirst1; }
            set
            {
                if (_jcRegisterFirst1 != value)
                {
                    // no letters allowed, only AlphaDigits
                    int dummy;
                    bool isParsable = int.TryParse(value, out dummy);
                    if (string.IsNullOrEmpty(value) || !isParsable || dummy <= 0)
                        return;

                    _jcRegisterFirst1 = value;
                    this.OnPropertyChanged(nameof(JcRegisterFirst1));
                }
            }
        }

        private string _jcRegisterSecond1;
        public string JcRegisterSecond1
        {
            get { return _jcRegisterSecond1; }
            set
            {
                if (_jcRegisterSecond1 != value)
                {
                    // no letters allowed, only AlphaDigits
                    int dummy;
                    bool isParsable = int.TryParse(value, out dummy);
                    if (string.IsNullOrEmpty(value) || !isParsable || dummy <= 0)
                        return;

                    _jcRegisterSecond1 = value;
                    this.OnPropertyChanged(nameof(JcRegisterSecond1));
                }
            }
        }

        /// <summary>
        /// Unlike the first direction's controller ID fields, the two controller subscriber ID
        /// setters store any differing string, including empty or non-numeric text.
        /// </summary>
        private string _jcRegisterFirst2;
        public string JcRegisterFirst2
        {
            get { return _jcRegisterFirst2; }
            set
            {
                if (_jcRegisterFirst2 != value)
                {
                    _jcRegisterFirst2 = value;
                    this.OnPropertyChanged(nameof(JcRegisterFirst2));
                }
            }
        }

        private string _jcRegisterSecond2;
        public string JcRegisterSecond2
        {
            get { return _jcRegisterSecond2; }
            set
            {
                if (_jcRegisterSecond2 != value)
                {
                    _jcRegisterSecond2 = value;
                    this.OnPropertyChanged(nameof(JcRegisterSecond2));
                }
            }
        }

        private int _jx3ComStartRegister1;
        /// <summary>
        /// Module register where the controller-to-module data arrives, loaded from the module
        /// data's SubStartRegisterModule. Changing it here only notifies. JcStartRegister1 reads
        /// the field when it re-anchors the module subscriber telegrams.
        /// </summary>
        public int Jx3ComStartRegister1
        {
            get { return _jx3ComStartRegister1; }
            set
            {
                if (_jx3ComStartRegister1 != value)
                {
                    _jx3ComStartRegister1 = value;
                    this.OnPropertyChanged(nameof(Jx3ComStartRegister1));
                }
            }
        }

        private int _jx3ComEndRegister1;
        public int Jx3ComEndRegister1
        {
            get { return _jx3ComEndRegister1; }
            set
            {
                if (_jx3ComEndRegister1 != value)
                {
                    _jx3ComEndRegister1 = value;
                    this.OnPropertyChanged(nameof(Jx3ComEndRegister1));
                }
            }
        }

        private int _jx3ComStartRegister2;
        /// <summary>
        /// Module register from which the module-to-controller data is published, loaded from
        /// PubStartRegisterModule. JcStartRegister2 reads it when it re-anchors the module
        /// publisher telegrams.
        /// </summary>
        public int Jx3ComStartRegister2
        {
            get { return _jx3ComStartRegister2; }
            set
            {
                if (_jx3ComStartRegister2 != value)
                {
                    _jx3ComStartRegister2 = value;
                    this.OnPropertyChanged(nameof(Jx3ComStartRegister2));
                }
            }
        }

        private int _jx3ComEndRegister2;
        public int Jx3ComEndRegister2
        {
            get { return _jx3ComEndRegister2; }
            set
            {
                if (_jx3ComEndRegister2 != value)
                {
                    _jx3ComEndRegister2 = value;
                    this.OnPropertyChanged(nameof(Jx3ComEndRegister2));
                }
            }
        }

        private string _jx3ComRegisterFirst1;
        /// <summary>
        /// Display of the module subscriber IDs for the first direction. These are stored without
        /// the positive-integer check that applies to the module publisher IDs.
        /// </summary>
        public string Jx3ComRegisterFirst1
        {
            get { return _jx3ComRegisterFirst1; }
            set
            {
                if (_jx3ComRegisterFirst1 != value)
                {
                    _jx3ComRegisterFirst1 = value;
                    this.OnPropertyChanged(nameof(Jx3ComRegisterFirst1));
                }
            }
        }

        private string _jx3ComRegisterSecond1;
        public string Jx3ComRegisterSecond1
        {
            get { return _jx3ComRegisterSecond1; }
            set
            {
                if (_jx3ComRegisterSecond1 != value)
                {
                    _jx3ComRegisterSecond1 = value;
                    this.OnPropertyChanged(nameof(Jx3ComRegisterSecond1));
                }
            }
        }

        private string _jx3ComRegisterFirst2;
        /// <summary>
        /// The module publisher ID fields use the same positive-integer check as the first
        /// direction's controller ID fields, so invalid text keeps the previous ID.
        /// </summary>
        public string Jx3ComRegisterFirst2
        {
            get { return _jx3ComRegisterFirst2; }
            set
            {
                if (_jx3ComRegisterFirst2 != value)
                {
                    // no letters allowed, only AlphaDigits
                    int dummy;
                    bool isParsable = int.TryParse(value, out dummy);
                    if (string.IsNullOrEmpty(value) || !isParsable || dummy <= 0)
                        return;

                    _jx3ComRegisterFirst2 = value;
                    this.OnPropertyChanged(nameof(Jx3ComRegisterFirst2));
                }
            }
        }

        private string _jx3ComRegisterSecond2;
        public string Jx3ComRegisterSecond2
        {
            get { return _jx3ComRegisterSecond2; }
            set
            {
                if (_jx3ComRegisterSecond2 != value)
                {
                    // no letters allowed, only AlphaDigits
                    int dummy;
                    bool isParsable = int.TryParse(value, out dummy);
                    if (string.IsNullOrEmpty(value) || !isParsable || dummy <= 0)
                        return;

                    _jx3ComRegisterSecond2 = value;
                    this.OnPropertyChanged(nameof(Jx3ComRegisterSecond2));
                }
            }
        }

        private int _fbaStartIndex1;
        /// <summary>
        /// Start index loaded from the settings' StartIndexPub. The matching end index is derived
        /// from it and the register count by UpdateValues and JcNoOfRegisters1.
        /// </summary>
        public int FBAStartIndex1
        {
            get { return _fbaStartIndex1; }
            set
            {
                if (_fbaStartIndex1 != value)
                {
                    _fbaStartIndex1 = value;
                    this.OnPropertyChanged(nameof(FBAStartIndex1));
                }
            }
        }

        private int _fbaEndIndex1;
        public int FBAEndIndex1
        {
            get { return _fbaEndIndex1; }
            set
            {
                if (_fbaEndIndex1 != value)
                {
                    _fbaEndIndex1 = value;
                    this.OnPropertyChanged(nameof(FBAEndIndex1));
                }
            }
        }

        private int _fbaStartIndex2;
        public int FBAStartIndex2
        {
            get { return _fbaStartIndex2; }
            set
            {
                if (_fbaStartIndex2 != value)
                {
                    _fbaStartIndex2 = value;
                    this.OnPropertyChanged(nameof(FBAStartIndex2));
                }
            }
        }

        private int _fbaEndIndex2;
        public int FBAEndIndex2
        {
            get { return _fbaEndIndex2; }
            set
            {
                if (_fbaEndIndex2 != value)
                {
                    _fbaEndIndex2 = value;
                    this.OnPropertyChanged(nameof(FBAEndIndex2));
                }
            }
        }

        private bool _bShowNetworkIDs;
        public bool ShowNetworkIDs
        {
            get { return _bShowNetworkIDs; }
            set
            {
                if (_bShowNetworkIDs != value)
                {
                    _bShowNetworkIDs = value;
                    this.OnPropertyChanged(nameof(ShowNetworkIDs));
                }
            }
        }

        /// <summary>
        /// visibility controlled by special options
        /// </summary>
        private readonly bool _bShowStructArray;
        /// <summary>
        /// Read once in the constructor from the special options. There is no setter, so the
        /// struct/array controls keep this visibility for the lifetime of the view model.
        /// </summary>
        public bool ShowStructArray => _bShowStructArray;

        private bool _bUseStruct1;
        /// <summary>
        /// The struct and array flags of the controller-to-module direction apply to the controller
        /// publishers and module subscribers of both telegrams. Setting struct to true clears
        /// UseArray1 through its setter. That setter receives false and skips its own clearing
        /// branch, so the recursion stops after one step and each setter runs the project-modified
        /// command once.
        /// </summary>
        public bool UseStruct1
        {
            get { return _bUseStruct1; }
            set
            {
                if (_bUseStruct1 != value)
                {
                    _bUseStruct1 = value;
                    this.OnPropertyChanged(nameof(UseStruct1));
                    _listComPsc[0].CtrlNodePub.UseStruct = value;
                    _listComPsc[1].CtrlNodePub.UseStruct = value;
                    _listComPsc[0].BusNodeSub.UseStruct = value;
                    _listComPsc[1].BusNodeSub.UseStruct = value;
                    if (_bUseStruct1)
                    {
                        UseArray1 = false;
                    }
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        private bool _bUseArray1;
        /// <summary>
        /// Mirror of UseStruct1: enabling the array clears the struct flag, so after a user change
        /// at most one of the two is true.
        /// </summary>
        public bool UseArray1
        {
            get { return _bUseArray1; }
            set
            {
                if (_bUseArray1 != value)
                {
                    _bUseArray1 = value;
                    this.OnPropertyChanged(nameof(UseArray1));
                    _listComPsc[0].CtrlNodePub.UseArray = value;
                    _listComPsc[1].CtrlNodePub.UseArray = value;
                    _listComPsc[0].BusNodeSub.UseArray = value;
                    _listComPsc[1].BusNodeSub.UseArray = value;
                    if (_bUseArray1)
                    {
                        UseStruct1 = false;
                    }
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        private bool _bUseStruct2;
        /// <summary>
        /// The same exclusive pair for the module-to-controller direction, applied to the module
        /// publishers and controller subscribers of both telegrams.
        /// </summary>
        public bool UseStruct2
        {
            get { return _bUseStruct2; }
            set
            {
                if (_bUseStruct2 != value)
                {
                    _bUseStruct2 = value;
                    this.OnPropertyChanged(nameof(UseStruct2));
                    _listComPsc[0].BusNodePub.UseStruct = value;
                    _listComPsc[1].BusNodePub.UseStruct = value;
                    _listComPsc[0].CtrlNodeSub.UseStruct = value;
                    _listComPsc[1].CtrlNodeSub.UseStruct = value;
                    if (_bUseStruct2)
                    {
                        UseArray2 = false;
                    }
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        private bool _bUseArray2;
        public bool UseArray2
        {
            get { return _bUseArray2; }
            set
            {
                if (_bUseArray2 != value)
                {
                    _bUseArray2 = value;
                    this.OnPropertyChanged(nameof(UseArray2));
                    _listComPsc[0].BusNodePub.UseArray = value;
                    _listComPsc[1].BusNodePub.UseArray = value;
                    _listComPsc[0].CtrlNodeSub.UseArray = value;
                    _listComPsc[1].CtrlNodeSub.UseArray = value;
                    if (_bUseArray2)
                    {
                        UseStruct2 = false;
                    }
                    _setProjectModifiedCommand.Execute(null);
                }
            }
        }

        private Brush _deviceNameForeground;
        public Brush DeviceNameForeground
        {
            get { return _deviceNameForeground; }
            set
            {
                if (!_deviceNameForeground.Equals(value))
                {
                    _deviceNameForeground = value;
                    this.OnPropertyChanged(nameof(DeviceNameForeground));
                }
            }
        }

        private string _deviceName;
        /// <summary>
        /// Filled from the settings by ApplyJx3ComSettings, and also used in the module subscriber
        /// dialog title. UpdateValues replaces it with the incompatibility message when no pair is
        /// found. PscOnCollectionChanged reapplies the settings once a pair appears.
        /// </summary>
        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                if (_deviceName != value)
                {
                    _deviceName = value;
                    this.OnPropertyChanged(nameof(DeviceName));
                }
            }
        }

        private string _moduleName;
        public string ModuleName
        {
            get { return _moduleName; }
            set
            {
                if (_moduleName != value)
                {
                    _moduleName = value;
                    this.OnPropertyChanged(nameof(ModuleName));
                }
            }
        }

        private string _labelTitleSub;
        public string LabelTitleSub
        {
            get { return _labelTitleSub; }
            set
            {
                if (_labelTitleSub != value)
                {
                    _labelTitleSub = value;
                    this.OnPropertyChanged(nameof(LabelTitleSub));
                }
            }
        }

        private string _labelStartItem;
        public string LabelStartItem
        {
            get { return _labelStartItem; }
            set
            {
                if (_labelStartItem != value)
                {
                    _labelStartItem = value;
                    this.OnPropertyChanged(nameof(LabelStartItem));
                }
            }
        }

        private string _labelItemCount;
        public string LabelItemCount
        {
            get { return _labelItemCount; }
            set
            {
                if (_labelItemCount != value)
                {
                    _labelItemCount = value;
                    this.OnPropertyChanged(nameof(LabelItemCount));
                }
            }
        }

        private string _labelEndItem;
        public string LabelEndItem
        {
            get { return _labelEndItem; }
            set
            {
                if (_labelEndItem != value)
                {
                    _labelEndItem = value;
                    this.OnPropertyChanged(nameof(LabelEndItem));
                }
            }
        }

        private string _labelTitlePub;
        public string LabelTitlePub
        {
            get { return _labelTitlePub; }
            set
            {
                if (_labelTitlePub != value)
                {
                    _labelTitlePub = value;
                    this.OnPropertyChanged(nameof(LabelTitlePub));
                }
            }
        }

        private Brush _backgroundColor;
        /// <summary>
        /// Uses the static Object.Equals, which also copes with a null current brush.
        /// </summary>
        public Brush BackgroundColor
        {
            get { return _backgroundColor; }
            set
            {
                if (!Equals(_backgroundColor, value))
                {
                    _backgroundColor = value;
                    this.OnPropertyChanged(nameof(BackgroundColor));
                }
            }
        }

        private bool _pubSubCompatible;
        /// <summary>
        /// True only after UpdateValues has found exactly two communications.
        /// PscOnCollectionChanged checks it to decide whether to retry the load.
        /// </summary>
        public bool PubSubCompatible
        {
            get { return _pubSubCompatible; }
            set
            {
                if (_pubSubCompatible != value)
                {
                    _pubSubCompatible = value;
                    this.OnPropertyChanged(nameof(PubSubCompatible));
                }
            }
        }

        private Brush _jcIdUniqueFirst1;
        /// <summary>
        /// Text brush for an ID display: the window text brush when the ID belongs to exactly one
        /// publisher in the workspace, blue otherwise. IsPublisherIdUniqueInWorkspace decides this
        /// during UpdateValues.
        /// </summary>
        public Brush JcIdUniqueFirst1
        {
            get { return _jcIdUniqueFirst1; }
            set
            {
                if (!_jcIdUniqueFirst1.Equals(value))
                {
                    _jcIdUniqueFirst1 = value;
                    this.OnPropertyChanged(nameof(JcIdUniqueFirst1));
                }
            }
        }

        private Brush _jcIdUniqueSecond1;
        public Brush JcIdUniqueSecond1
        {
            get { return _jcIdUniqueSecond1; }
            set
            {
                if (!_jcIdUniqueSecond1.Equals(value))
                {
                    _jcIdUniqueSecond1 = value;
                    this.OnPropertyChanged(nameof(JcIdUniqueSecond1));
                }
            }
        }

        private Brush _jcIdUniqueFirst2;
        public Brush JcIdUniqueFirst2
        {
            get { return _jcIdUniqueFirst2; }
            set
            {
                if (!_jcIdUniqueFirst2.Equals(value))
                {
                    _jcIdUniqueFirst2 = value;
                    this.OnPropertyChanged(nameof(JcIdUniqueFirst2));
                }
            }
        }

        private Brush _jcIdUniqueSecond2;
        public Brush JcIdUniqueSecond2
        {
            get { return _jcIdUniqueSecond2; }
            set
            {
                if (!_jcIdUniqueSecond2.Equals(value))
                {
                    _jcIdUniqueSecond2 = value;
                    this.OnPropertyChanged(nameof(JcIdUniqueSecond2));
                }
            }
        }

        private Brush _jx3ComIdUniqueFirst1;
        public Brush Jx3ComIdUniqueFirst1
        {
            get { return _jx3ComIdUniqueFirst1; }
            set
            {
                if (!_jx3ComIdUniqueFirst1.Equals(value))
                {
                    _jx3ComIdUniqueFirst1 = value;
                    this.OnPropertyChanged(nameof(Jx3ComIdUniqueFirst1));
                }
            }
        }

        private Brush _jx3ComIdUniqueSecond1;
        public Brush Jx3ComIdUniqueSecond1
        {
            get { return _jx3ComIdUniqueSecond1; }
            set
            {
                if (!_jx3ComIdUniqueSecond1.Equals(value))
                {
                    _jx3ComIdUniqueSecond1 = value;
                    this.OnPropertyChanged(nameof(Jx3ComIdUniqueSecond1));
                }
            }
        }

        private Brush _jx3ComIdUniqueFirst2;
        public Brush Jx3ComIdUniqueFirst2
        {
            get { return _jx3ComIdUniqueFirst2; }
            set
            {
                if (!_jx3ComIdUniqueFirst2.Equals(value))
                {
                    _jx3ComIdUniqueFirst2 = value;
                    this.OnPropertyChanged(nameof(Jx3ComIdUniqueFirst2));
                }
            }
        }

        private Brush _jx3ComIdUniqueSecond2;
        public Brush Jx3ComIdUniqueSecond2
        {
            get { return _jx3ComIdUniqueSecond2; }
            set
            {
                if (!_jx3ComIdUniqueSecond2.Equals(value))
                {
                    _jx3ComIdUniqueSecond2 = value;
                    this.OnPropertyChanged(nameof(Jx3ComIdUniqueSecond2));
                }
            }
        }

        /// <summary>
        /// Converts the settings background, given as separate A, R, G and B components, into a WPF
        /// Color for the arrow graphic.
        /// </summary>
        public System.Windows.Media.Color ArrowBackground => System.Windows.Media.Color.FromArgb(_jx3ComSettings.BackgroundColor.A, _jx3ComSettings.BackgroundColor.R, _jx3ComSettings.BackgroundColor.G, _jx3ComSettings.BackgroundColor.B);

        /// <summary>
        /// Darker shade: each colour channel is scaled by 0.8 and truncated to a byte, and alpha is
        /// unchanged. For example, R 200 becomes 160 and R 255 becomes 204.
        /// </summary>
        public System.Windows.Media.Color ArrowBackgroundDarker => System.Windows.Media.Color.FromArgb(_jx3ComSettings.BackgroundColor.A, (byte)(_jx3ComSettings.BackgroundColor.R * 0.8f), (byte)(_jx3ComSettings.BackgroundColor.G * 0.8f), (byte)(_jx3ComSettings.BackgroundColor.B * 0.8f));

        private readonly System.Windows.Media.ImageSource _editDocumentImage;
        public System.Windows.Media.ImageSource EditDocument => _editDocumentImage;

        /// <summary>
        /// Native handle of the main window, wrapped as the owner of the modal subscriber dialogs.
        /// </summary>
        private readonly IntPtr _hwndMainFrame;

        /// <summary>
        /// Set once the CollectionChanged handler is attached, so repeated incompatible loads do
        /// not subscribe it again.
        /// </summary>
        private bool _bCollectionChangeEventSet;
        /// <summary>
        /// Passed through to Jx3PublisherSubscriberViewModel when either subscriber dialog opens.
        /// </summary>
        private readonly bool _bUseRegFloat;

        #endregion


        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public Jx3ComXxxViewModel(PubSubCommunications pubSubCommunications, HardwareTree hwTree, IHardwareConfiguration hwConfig, string strBusNodeId, XmlHardwareData xmlComXxxModuleData, Jx3ComSettings jx3ComSettings, int nCycleTimeMinValue, ActionCommand setProjectModifiedCommand, IntPtr hwndMainFrame, bool bUseRegFloat)
        {
            // Dependencies are stored before anything reads them. ApplyJx3ComSettings then fills
            // the labels and colours, and UpdateValues runs last because it may overwrite the
            // device name taken from the settings.
            _pubSubCommunications = pubSubCommunications;
            _strBusNodeId = strBusNodeId;
            _hwTree = hwTree;
            _hwConfig = hwConfig;
            _setProjectModifiedCommand = setProjectModifiedCommand;
            _hwndMainFrame = hwndMainFrame;
            _xmlComXxxModuleData = xmlComXxxModuleData;
            _jx3ComSettings = jx3ComSettings;
            _nCycleTimeMinValue = nCycleTimeMinValue;
            if (_nCycleTimeMinValue == 0) // avoid minimum cycle time 0
                _nCycleTimeMinValue = 1;

            // The resource icon is converted to a GDI bitmap handle and then into a WPF
            // BitmapSource, so the view can bind it as an ImageSource.
            var img = Properties.Resources.EditDocumentIcon.ToBitmap();
            IntPtr imgPtr = img.GetHbitmap();
            _editDocumentImage = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(imgPtr, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());

            _bShowStructArray = SpecialOptions.Eval.IsStructArrayVisibleJX3COM;
            _bUseRegFloat = bUseRegFloat;
            ApplyJx3ComSettings(_jx3ComSettings);
            UpdateValues();
        }

        /// <summary>
        /// Writes the backing fields directly, without notifications. A caller that runs it after
        /// construction raises a change for all properties itself, as PscOnCollectionChanged does.
        /// </summary>
        private void ApplyJx3ComSettings(Jx3ComSettings jx3ComSettings)
        {
            _deviceName = jx3ComSettings.DeviceName;
            _moduleName = jx3ComSettings.ModuleName;
            _labelTitleSub = jx3ComSettings.LabelTitleSub;
            _labelTitlePub = jx3ComSettings.LabelTitlePub;
            _labelStartItem = jx3ComSettings.LabelStartItem;
            _labelItemCount = jx3ComSettings.LabelItemCount;
            _labelEndItem = jx3ComSettings.LabelEndItem;
            System.Windows.Media.Color wpfColor = System.Windows.Media.Color.FromArgb(
                jx3ComSettings.BackgroundColor.A,
                jx3ComSettings.BackgroundColor.R,
                jx3ComSettings.BackgroundColor.G,
                jx3ComSettings.BackgroundColor.B);
            _backgroundColor = new SolidColorBrush(wpfColor);
        }

        /// <summary>
        /// Loads endpoint state into the backing fields. Exactly two communications are required,
        /// because entries 0 and 1 are the two telegrams: counts add both entries and start
        /// registers come from entry 0. Fields are written directly, so no PropertyChanged is
        /// raised apart from the multicast re-sync below.
        /// </summary>
        public void UpdateValues()
        {
            // The pair for this bus node is looked up by project name, configuration name and node
            // ID and written into the reused list.
            _pubSubCommunications.FindPubSubCommunications(_hwTree.ProjectName, _hwConfig.Name, _strBusNodeId, _listComPsc);
            if (_listComPsc.Count == 2)
            {
                _jcStartRegister1 = _listComPsc[0].CtrlNodePub.GetStartRegister();
                // Example: 64 variables in the first telegram and 10 in the second give 74
                // registers; with start 100, the end register is 173.
                _jcNoOfRegisters1 = _listComPsc[0].CtrlNodePub.GetVariablesCount() + _listComPsc[1].CtrlNodePub.GetVariablesCount();
                _jcEndRegister1 = _jcNoOfRegisters1 == 0 ? 0 : _jcStartRegister1 + _jcNoOfRegisters1 - 1;
                // The module-side start registers come from the module's XML data, not from the
                // endpoints. The FBA start indices come from the settings.
                _jx3ComStartRegister1 = _xmlComXxxModuleData.SubStartRegisterModule;
                _jx3ComEndRegister1 = _jcNoOfRegisters1 == 0 ? 0 : _jx3ComStartRegister1 + _jcNoOfRegisters1 - 1;
                _fbaStartIndex1 = _jx3ComSettings.StartIndexPub;
                _fbaEndIndex1 = _jcNoOfRegisters1 == 0 ? 0 : _fbaStartIndex1 + _jcNoOfRegisters1 - 1;
                _jcStartRegister2 = _listComPsc[0].CtrlNodeSub.GetStartRegister();
                _jcNoOfRegisters2 = _listComPsc[0].CtrlNodeSub.GetVariablesCount() + _listComPsc[1].CtrlNodeSub.GetVariablesCount();
                _jcEndRegister2 = _jcNoOfRegisters2 == 0 ? 0 : _jcStartRegister2 + _jcNoOfRegisters2 - 1;

                // compare limit value with value in control ==> simulate tooltip on background in XAML)
                int nDisableCnt = _listComPsc[0].CtrlNodeSub.GetDisabledStatusVariablesCount();
                // Same limit formula as JcNoOfRegisters2. The load does not clamp, so a stored
                // count above the limit is possible and is marked with a pale red background.
                _jcNoOfRegisters2Background = _jcNoOfRegisters2 > _jx3ComSettings.MaxSubRegisters + nDisableCnt ? Brushes.PaleVioletRed : Brushes.White;

                _jx3ComStartRegister2 = _xmlComXxxModuleData.PubStartRegisterModule;
                _jx3ComEndRegister2 = _jcNoOfRegisters2 == 0 ? 0 : _jx3ComStartRegister2 + _jcNoOfRegisters2 - 1;
                _fbaStartIndex2 = _jx3ComSettings.StartIndexSub;
                _fbaEndIndex2 = _jcNoOfRegisters2 == 0 ? 0 : _fbaStartIndex2 + _jcNoOfRegisters2 - 1;

                _jcRegisterFirst1 = _listComPsc[0].CtrlNodePub.ID;
                _jcRegisterSecond1 = _listComPsc[1].CtrlNodePub.ID;
                _jcRegisterFirst2 = _listComPsc[0].CtrlNodeSub.ID;
                _jcRegisterSecond2 = _listComPsc[1].CtrlNodeSub.ID;
                _jx3ComRegisterFirst1 = _listComPsc[0].BusNodeSub.ID;
                _jx3ComRegisterSecond1 = _listComPsc[1].BusNodeSub.ID;
                _jx3ComRegisterFirst2 = _listComPsc[0].BusNodePub.ID;
                _jx3ComRegisterSecond2 = _listComPsc[1].BusNodePub.ID;
                // Struct and array flags are read from one representative endpoint per direction;
                // the setters keep all four endpoints of a direction in step.
                _bUseStruct1 = _listComPsc[0].CtrlNodePub.UseStruct;
                _bUseArray1 = _listComPsc[0].CtrlNodePub.UseArray;
                _bUseStruct2 = _listComPsc[0].BusNodePub.UseStruct;
                _bUseArray2 = _listComPsc[0].BusNodePub.UseArray;

                // The largest cycle across the eight endpoints is taken in microseconds and then
                // divided by 1000 with integer division. For example, endpoints at 2000 and 4500
                // give 4 ms.
                _cycleTime = 1; //show at least cycle time 1.
                _cycleTime = Math.Max(_cycleTime, _listComPsc[0].CtrlNodePub.CycleTime);
                _cycleTime = Math.Max(_cycleTime, _listComPsc[1].CtrlNodePub.CycleTime);
                _cycleTime = Math.Max(_cycleTime, _listComPsc[0].CtrlNodeSub.CycleTime);
                _cycleTime = Math.Max(_cycleTime, _listComPsc[1].CtrlNodeSub.CycleTime);
                _cycleTime = Math.Max(_cycleTime, _listComPsc[0].BusNodePub.CycleTime);
                _cycleTime = Math.Max(_cycleTime, _listComPsc[1].BusNodePub.CycleTime);
                _cycleTime = Math.Max(_cycleTime, _listComPsc[0].BusNodeSub.CycleTime);
                _cycleTime = Math.Max(_cycleTime, _listComPsc[1].BusNodeSub.CycleTime);
                _cycleTime = _cycleTime / 1000;

                // The group is read from the first controller publisher and compared with the
                // other seven endpoints.
                _nMulticastGroup = _listComPsc[0].CtrlNodePub.MulticastGroup;
                if (_nMulticastGroup != _listComPsc[1].CtrlNodePub.MulticastGroup ||
                    _nMulticastGroup != _listComPsc[0].CtrlNodeSub.MulticastGroup ||
                    _nMulticastGroup != _listComPsc[1].CtrlNodeSub.MulticastGroup ||
                    _nMulticastGroup != _listComPsc[0].BusNodePub.MulticastGroup ||
                    _nMulticastGroup != _listComPsc[1].BusNodePub.MulticastGroup ||
                    _nMulticastGroup != _listComPsc[0].BusNodeSub.MulticastGroup ||
                    _nMulticastGroup != _listComPsc[1].BusNodeSub.MulticastGroup)
                {
                    // Bumping the field makes it differ from the value assigned next. The
                    // MulticastGroup setter therefore passes its equality check, writes that group
                    // to all eight endpoints, notifies and flags the project modified. unchecked
                    // makes int.MaxValue wrap instead of throwing in a checked context.
                    _nMulticastGroup = unchecked(_nMulticastGroup + 1);
                    MulticastGroup = _listComPsc[0].CtrlNodePub.MulticastGroup; // updates all values to show equality to the user
                }

                _deviceNameForeground = Brushes.White;
                _pubSubCompatible = true;

                // Subscriber IDs are also compared against publisher IDs only; a subscriber whose
                // ID matches exactly one publisher is shown in the normal colour.
                _jcIdUniqueFirst1 = IsPublisherIdUniqueInWorkspace(_listComPsc[0].CtrlNodePub.ID) ? SystemColors.WindowTextBrush : Brushes.Blue;
                _jcIdUniqueSecond1 = IsPublisherIdUniqueInWorkspace(_listComPsc[1].CtrlNodePub.ID) ? SystemColors.WindowTextBrush : Brushes.Blue;
                _jcIdUniqueFirst2 = IsPublisherIdUniqueInWorkspace(_listComPsc[0].CtrlNodeSub.ID) ? SystemColors.WindowTextBrush : Brushes.Blue;
                _jcIdUniqueSecond2 = IsPublisherIdUniqueInWorkspace(_listComPsc[1].CtrlNodeSub.ID) ? SystemColors.WindowTextBrush : Brushes.Blue;
                _jx3ComIdUniqueFirst1 = IsPublisherIdUniqueInWorkspace(_listComPsc[0].BusNodeSub.ID) ? SystemColors.WindowTextBrush : Brushes.Blue;
                _jx3ComIdUniqueSecond1 = IsPublisherIdUniqueInWorkspace(_listComPsc[1].BusNodeSub.ID) ? SystemColors.WindowTextBrush : Brushes.Blue;
                _jx3ComIdUniqueFirst2 = IsPublisherIdUniqueInWorkspace(_listComPsc[0].BusNodePub.ID) ? SystemColors.WindowTextBrush : Brushes.Blue;
                _jx3ComIdUniqueSecond2 = IsPublisherIdUniqueInWorkspace(_listComPsc[1].BusNodePub.ID) ? SystemColors.WindowTextBrush : Brushes.Blue;
            }
            else
            {
                // Any count other than two: the view shows a red incompatibility message, resets
                // the ID colours and subscribes once to the collection so a later change can retry
                // the load.
                _deviceNameForeground = Brushes.Red;
                _deviceName = Properties.Resources.PubSubConfigNotCompatible;
                _pubSubCompatible = false;

                _jcIdUniqueFirst1 = SystemColors.WindowTextBrush;
                _jcIdUniqueSecond1 = SystemColors.WindowTextBrush;
                _jcIdUniqueFirst2 = SystemColors.WindowTextBrush;
                _jcIdUniqueSecond2 = SystemColors.WindowTextBrush;
                _jx3ComIdUniqueFirst1 = SystemColors.WindowTextBrush;
                _jx3ComIdUniqueSecond1 = SystemColors.WindowTextBrush;
                _jx3ComIdUniqueFirst2 = SystemColors.WindowTextBrush;
                _jx3ComIdUniqueSecond2 = SystemColors.WindowTextBrush;

                if (!_bCollectionChangeEventSet)
                {
                    var psc = _pubSubCommunications.GetPubSubCommunications();
                    // Subscription is skipped when no collection is returned, which leaves the
                    // flag false so a later UpdateValues call can try again.
                    if (psc != null)
                    {
                        psc.CollectionChanged += PscOnCollectionChanged;
                        _bCollectionChangeEventSet = true;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only while the view is incompatible. After a successful reload it reapplies the
        /// settings, restoring the device name that the incompatibility message replaced. It then
        /// raises PropertyChanged with an empty name, which WPF treats as all properties changed.
        /// The handler stays attached but does nothing once the view is compatible.
        /// </summary>
        private void PscOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (!_pubSubCompatible)
            {
                UpdateValues();
                if (_pubSubCompatible)
                {
                    ApplyJx3ComSettings(_jx3ComSettings);
                    OnPropertyChanged(string.Empty);
                }
            }
        }
        #endregion

        #region utilities

        /// <summary>
        /// Treats each range as start..start+count-1 and reports overlap unless one range ends
        /// before the other begins. Example: a publisher range at 0 with 10 registers ends at 9,
        /// below a subscriber start of 10, so there is no overlap; a subscriber start of 9 would
        /// overlap. A count of 0 makes a range end at start-1.
        /// </summary>
        private bool ValuesAreOverlapping(int nPublisherStartReg, int nPublisherRegCount, int nSubscriberStartReg, int nSubscriberRegCount)
        {
            if (nPublisherStartReg + nPublisherRegCount - 1 < nSubscriberStartReg)
                return false;
            if (nSubscriberStartReg + nSubscriberRegCount - 1 < nPublisherStartReg)
                return false;
            return true;
        }

        /// <summary>
        /// Keeps both sides of the controller-to-module direction in step. Each added index gets a
        /// controller publisher variable and a matching module subscriber variable, split between
        /// the two telegrams at TelegramSize. Shrinking trims both sides per telegram, and the
        /// project is then flagged modified.
        /// </summary>
        private void UpdatePublisherVariables(int oldCount, int newCount)
        {
            string strNewName = _xmlComXxxModuleData.PubRegisterNameController;

            string strBusNodeName = string.Empty;
            // When the controller publisher's name has the PubTo prefix, the rest of the name
            // supplies the bus node name. The template is then trimmed to start at its {0}
            // placeholder, so "X{0}_{1}" becomes "{0}_{1}". A template that already starts with
            // {0} or lacks it is left whole. Without the prefix, the bus node ID fills {0}.
            if (_listComPsc[0].CtrlNodePub.Name.StartsWith("PubTo"))
            {
                strBusNodeName = _listComPsc[0].CtrlNodePub.Name.Substring(5);
                int nIdx = strNewName.IndexOf("{0}");
                if (nIdx > 0)
                {
                    strNewName = "{0}" + strNewName.Substring(nIdx + 3);
                }
            }


            if (newCount > oldCount)
            {
                // add variables
                int nStartRegisterJx3Com = _xmlComXxxModuleData.SubStartRegisterModule;
                // Indices oldCount..newCount-1 are the new registers; growing from 60 to 70 yields
                // ten indices, 60 through 69.
                var rangeCnt = Enumerable.Range(oldCount, newCount - oldCount).ToList(); // change to length of adding new range
                // Names use {0} for the node name or ID and {1} for the one-based index. Addresses
                // are offsets from the controller start register, and each new variable is typed
                // regINT.
                Dictionary<int, PublisherVariable> pubVars = rangeCnt.ToDictionary(i => i, i => new PublisherVariable() { Name = !string.IsNullOrEmpty(strBusNodeName) ? string.Format(strNewName, strBusNodeName, i + 1): string.Format(strNewName, _strBusNodeId, i + 1),
                    Address = _jcStartRegister1 + i, DataType = "regINT" });
                // Example: with start 100, indices 60 to 69 have addresses 160 to 169. Addresses
                // 160 to 163 lie below 164 and go to telegram 0; the rest go to telegram 1, each
                // sorted by address.
                _listComPsc[0].CtrlNodePub.AddVariables((from p in pubVars.Values where p.Address < _jcStartRegister1 + TelegramSize orderby p.Address select p).ToList());
                _listComPsc[1].CtrlNodePub.AddVariables((from p in pubVars.Values where p.Address >= _jcStartRegister1 + TelegramSize orderby p.Address select p).ToList());


                List<SubscriberVariable> subVars =
                    (from i in rangeCnt
                     select new SubscriberVariable()
                     {
                         // Each module subscriber copies the ObjID, the data type and the
                         // "Sub_"-prefixed name of the publisher variable with the same index. Its
                         // address is offset from the module's subscriber start register.
                         ObjID = pubVars[i].ObjID,
                         Name = "Sub_" + pubVars[i].Name,
                         Active = true,
                         DataType = pubVars[i].DataType,
                         GenerateVariable = false,
                         Address = nStartRegisterJx3Com + i
                     }).ToList();
                // Split at the module start plus TelegramSize. This puts a subscriber in the same
                // telegram as its publisher, since both splits come down to index below 64.
                _listComPsc[0].BusNodeSub.AddVariables((from s in subVars where s.Address < nStartRegisterJx3Com + TelegramSize orderby s.Address select s).ToList());
                _listComPsc[1].BusNodeSub.AddVariables((from s in subVars where s.Address >= nStartRegisterJx3Com + TelegramSize orderby s.Address select s).ToList());
            }
            else if (newCount < oldCount)
            {
                // The index passed for each telegram is the number of variables that remain in it,
                // minus one. Shrinking to 70 gives 5 for telegram 1 (six entries past 64) and 63
                // for telegram 0. Shrinking to 10 gives -1 for telegram 1 and 9 for telegram 0.
                int nIndex = Math.Max(newCount - TelegramSize, 0) - 1;
                _listComPsc[1].CtrlNodePub.RemoveVariablesAfter(nIndex);
                _listComPsc[1].BusNodeSub.RemoveVariablesAfter(nIndex);

                nIndex = Math.Min(newCount, TelegramSize) - 1;
                _listComPsc[0].CtrlNodePub.RemoveVariablesAfter(nIndex);
                _listComPsc[0].BusNodeSub.RemoveVariablesAfter(nIndex);
            }

            _setProjectModifiedCommand.Execute(null);
        }

        /// <summary>
        /// Mirror for the module-to-controller direction. Module publisher variables are addressed
        /// from the module's publisher start, and controller subscriber variables are addressed
        /// from JcStartRegister2. The seven-character PubFrom prefix on the module publisher's name
        /// supplies the node name.
        /// </summary>
        private void UpdateSubscriberVariables(int oldCount, int newCount)
        {
            string strNewName = _xmlComXxxModuleData.PubRegisterNameModule;

            string strBusNodeName = string.Empty;
            if (_listComPsc[0].BusNodePub.Name.StartsWith("PubFrom"))
            {
                strBusNodeName = _listComPsc[0].BusNodePub.Name.Substring(7);
                int nIdx = strNewName.IndexOf("{0}");
                if (nIdx > 0)
                {
                    strNewName = "{0}" + strNewName.Substring(nIdx + 3);
                }
            }

            if (newCount > oldCount)
            {
                // add variables
                int nStartRegisterJx3Com = _xmlComXxxModuleData.PubStartRegisterModule;
                var rangeCnt = Enumerable.Range(oldCount, newCount - oldCount).ToList();
                Dictionary<int, PublisherVariable> pubVars = rangeCnt.ToDictionary(i => i, i => new PublisherVariable() { 
                    Name = !string.IsNullOrEmpty(strBusNodeName) ? string.Format(strNewName, strBusNodeName, i + 1) : string.Format(strNewName, _strBusNodeId, i + 1),
                    Address = nStartRegisterJx3Com + i, DataType = "regINT" });
                _listComPsc[0].BusNodePub.AddVariables((from p in pubVars.Values where p.Address < nStartRegisterJx3Com + TelegramSize orderby p.Address select p).ToList());
                _listComPsc[1].BusNodePub.AddVariables((from p in pubVars.Values where p.Address >= nStartRegisterJx3Com + TelegramSize orderby p.Address select p).ToList());

                List<SubscriberVariable> subVars =
                    (from i in rangeCnt
                     select new SubscriberVariable()
                     {
                         // Controller subscribers take their address from JcStartRegister2, so the
                         // TelegramSize split below is measured from that start.
                         ObjID = pubVars[i].ObjID,
                         Name = "Sub_" + pubVars[i].Name,
                         Active = true,
                         DataType = pubVars[i].DataType,
                         GenerateVariable = false,
                         Address = _jcStartRegister2 + i
                     }).ToList();
                _listComPsc[0].CtrlNodeSub.AddVariables((from s in subVars where s.Address < _jcStartRegister2 + TelegramSize orderby s.Address select s).ToList());
                _listComPsc[1].CtrlNodeSub.AddVariables((from s in subVars where s.Address >= _jcStartRegister2 + TelegramSize orderby s.Address select s).ToList());
            }
            else if (newCount < oldCount)
            {
                // Same per-telegram trim as the publisher direction: for example, shrinking to 70
                // keeps indices up to 5 in telegram 1 and up to 63 in telegram 0.
                int nIndex = Math.Max(newCount - TelegramSize, 0) - 1;
                _listComPsc[1].BusNodePub.RemoveVariablesAfter(nIndex);
                _listComPsc[1].CtrlNodeSub.RemoveVariablesAfter(nIndex);

                nIndex = Math.Min(newCount, TelegramSize) - 1;
                _listComPsc[0].BusNodePub.RemoveVariablesAfter(nIndex);
                _listComPsc[0].CtrlNodeSub.RemoveVariablesAfter(nIndex);
            }

            _setProjectModifiedCommand.Execute(null);
        }

        /// <summary>
        /// Collects the controller and module publishers of all communications into a set, so a
        /// publisher referenced by several communications is counted once under its type's
        /// equality. It then counts how many carry the given ID. Exactly one match gives true; zero
        /// or several give false, which UpdateValues shows in blue.
        /// </summary>
        private bool IsPublisherIdUniqueInWorkspace(string pubId)
        {
            HashSet<Publisher> psc = new HashSet<Publisher>();
            // Enumerates the whole communications collection, so IDs in every communication are
            // considered, not just this node's pair.
            foreach (PubSubCommunication comPsc in _pubSubCommunications)
            {
                if (!psc.Contains(comPsc.CtrlNodePub))
                {
                    psc.Add(comPsc.CtrlNodePub);
                }
                if (!psc.Contains(comPsc.BusNodePub))
                {
                    psc.Add(comPsc.BusNodePub);
                }
            }

            var usages = from p in psc where Equals(p.ID, pubId) select p;
            if (usages.Count() == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens a modal dialog for the module subscriber over both telegrams. It indexes entries 0
        /// and 1, so it expects a compatible pair. The title is the device name followed by "
        /// Subscriber".
        /// </summary>
        public void OnEditComXxxSubscriber()
        {
            var comPsc0 = _listComPsc[0];
            var comPsc1 = _listComPsc[1];
            // The dialog's view model receives the same two communication entries, the module
            // data, the project-modified command and the float flag this view model holds.
            var vm = new Jx3PublisherSubscriberViewModel(comPsc0, comPsc1, false, false, _xmlComXxxModuleData, () => false, _setProjectModifiedCommand, _bUseRegFloat);
            var view = new Jx3SubscriberParameterView()
            {
                DataContext = vm,
                WindowTitleSetter = DeviceName + " Subscriber"
            };
            var windowWrapper = new WindowWrapper(_hwndMainFrame);

            // The base size is scaled by the applied DPI factor and truncated to ints for the
            // drawing size; a factor of 1.5 gives 1950 by 780.
            System.Windows.Size sizeWpf = new System.Windows.Size(1300, 520); // for WPF Windows: SIZE IN DPI
            var scaler = RegistryHelper.GetAppliedDpiFactor();
            sizeWpf.Width *= scaler;
            sizeWpf.Height *= scaler;

            view.ShowDialog(windowWrapper, new System.Drawing.Size((int)sizeWpf.Width, (int)sizeWpf.Height));
        }

        public void OnEditCtrlSubscriber()
        {
            var comPsc0 = _listComPsc[0];
            var comPsc1 = _listComPsc[1];
            // Differs from OnEditComXxxSubscriber in the fourth constructor argument, the title,
            // and the register-limit refresh after the dialog closes.
            var vm = new Jx3PublisherSubscriberViewModel(comPsc0, comPsc1, false, true, _xmlComXxxModuleData, () => false, _setProjectModifiedCommand, _bUseRegFloat);
            var view = new Jx3SubscriberParameterView()
            {
                DataContext = vm,
                WindowTitleSetter = "Controller Subscriber"
            };
            var windowWrapper = new WindowWrapper(_hwndMainFrame);

            System.Windows.Size sizeWpf = new System.Windows.Size(1300, 520); // for WPF Windows: SIZE IN DPI
            var scaler = RegistryHelper.GetAppliedDpiFactor();
            sizeWpf.Width *= scaler;
            sizeWpf.Height *= scaler;

            view.ShowDialog(windowWrapper, new System.Drawing.Size((int)sizeWpf.Width, (int)sizeWpf.Height));

            // simulate a ToolTip to mark value violations:
            int nDisableCnt = _listComPsc[0].CtrlNodeSub.GetDisabledStatusVariablesCount();
            // The dialog can change how many status variables are disabled, which moves the limit,
            // so the marker and TooltipReg2 are recomputed after it closes.
            JcNoOfRegisters2Background = _jcNoOfRegisters2 > _jx3ComSettings.MaxSubRegisters + nDisableCnt ? Brushes.PaleVioletRed : Brushes.White;
            OnPropertyChanged(nameof(TooltipReg2));
        }

        /// <summary>
        /// Reads the IDs back from all eight endpoints through the property setters, so changed IDs
        /// are notified. For setters with the numeric check, an ID that is empty, non-numeric or
        /// not positive keeps the previous display.
        /// </summary>
        public void RefreshPubSubNameID()
        {
            JcRegisterFirst1 = _listComPsc[0].CtrlNodePub.ID;
            JcRegisterSecond1 = _listComPsc[1].CtrlNodePub.ID;
            JcRegisterFirst2 = _listComPsc[0].CtrlNodeSub.ID;
            JcRegisterSecond2 = _listComPsc[1].CtrlNodeSub.ID;
            Jx3ComRegisterFirst1 = _listComPsc[0].BusNodeSub.ID;
            Jx3ComRegisterSecond1 = _listComPsc[1].BusNodeSub.ID;
            Jx3ComRegisterFirst2 = _listComPsc[0].BusNodePub.ID;
            Jx3ComRegisterSecond2 = _listComPsc[1].BusNodePub.ID;
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Keyboard

        /// <summary>
        /// Moves keyboard focus from the focused element to the next one in tab order. Any
        /// exception is swallowed, so the call never fails for its caller.
        /// </summary>
        public void LeaveCurrentControl()
        {
            try
            {
                // Focus moves only when the focused element is a UIElement; for any other element,
                // the cast gives null and nothing happens.
                var control = Keyboard.FocusedElement as UIElement;
                control?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            catch (Exception)
            {
                // ignored
            }
        }

        #endregion
    }
}
