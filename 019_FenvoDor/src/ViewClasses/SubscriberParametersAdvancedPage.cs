/*
 * Edits the multicast group, mode and offset of one subscriber, taken from the pub/sub
 * communication object as its control-node or bus-node subscriber. The constructor fills the
 * controls from that subscriber and enables the offset box according to the parent node's XML
 * controller data, then wires the events. Any text or selection change only sets _bModified.
 * Losing focus on the offset box, a mode index change, or leaving the multicast group box with a
 * valid value writes all three values back and marks the project modified, but only while
 * _bModified is set. ForceTransferData writes without checking the flag, and LeaveCurrentControl
 * uses it for pending edits.
 */
namespace FenvoDor.ViewClasses
{
    using System;
    using System.Windows.Forms;
    using Solnolia.Common.Hardware;
    using FenvoDor.ViewClasses.WPF.PublisherSubscriber;

    /// <summary>
    /// Summary description for SubcriberParametersAdvancedPage.
    /// </summary>
    public partial class SubscriberParametersAdvancedPage : System.Windows.Forms.Form
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly HardwareNode _parentHwNode;
        private readonly string _strNodeKey;
        private bool _bModified;
        private readonly XmlHardwareData _xmlControllerData;
        private readonly int _nMulticastGroupMinValue;
        private readonly SubscriberParametersPage _paramPage;
        private readonly PubSubCommunication _psc;
        private readonly Subscriber _sub;
        private readonly bool _bIsCtrlNode;

        public SubscriberParametersAdvancedPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode parentHwNode, string strNodeKey, int nMulticastGroupMinValue, SubscriberParametersPage paramPage, PubSubCommunication psc, bool bIsCtrlNode)
        {
            InitializeComponent();

            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _psc = psc;
            _bIsCtrlNode = bIsCtrlNode;
            // The flag picks which of the two subscribers this page reads and writes; FillData
            // returns early if it is null.
            _sub = bIsCtrlNode ? psc.CtrlNodeSub : psc.BusNodeSub;
            _paramPage = paramPage;

            _parentHwNode = parentHwNode;
            _strNodeKey = strNodeKey;
            _bModified = false;
            _nMulticastGroupMinValue = nMulticastGroupMinValue;
            // The controller data is looked up by the parent node's ID and decides both the mode
            // list and whether the offset box is enabled.
            _xmlControllerData = hwmdiClient.HWMClient.GetXMLControllerDataFromID(parentHwNode.ID);
            // Item order matters: the selected index is stored directly as the subscriber's Mode,
            // so cyclic is index 0 and on-demand, when present, is index 1.
            this.comboBoxMode.Items.Add(FenvoDor.Properties.Resources.Cyclic);
            if (_xmlControllerData.ShowParameterOnDemand)
            {
                this.comboBoxMode.Items.Add(FenvoDor.Properties.Resources.OnDemand);
            }

            // FillData runs before the change handlers are attached, so filling the controls
            // neither sets _bModified nor triggers a write.
            FillData();
            ShowHideControls();

            // Changed events:
            this.textBoxMulticastGroup.TextChanged += new System.EventHandler(DataModified);
            this.comboBoxMode.SelectedValueChanged += new System.EventHandler(DataModified);
            this.textBoxOffset.TextChanged += new System.EventHandler(DataModified);

            // lost focus events:
            this.textBoxMulticastGroup.LostFocus += new System.EventHandler(CheckMulticastGroup);
            this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(TransferData);
            this.textBoxOffset.LostFocus += new System.EventHandler(TransferData);

            // got focus events:
            this.textBoxMulticastGroup.GotFocus += new System.EventHandler(FormGotFocus);
            this.comboBoxMode.GotFocus += new System.EventHandler(FormGotFocus);
            this.textBoxOffset.GotFocus += new System.EventHandler(FormGotFocus);
        }
        /// <summary>
        /// Every editable control on the page routes focus gain here, so the host's popup menu is
        /// closed whenever the user enters a field; both client references are checked first.
        /// </summary>
        private void FormGotFocus(object sender, EventArgs e)
        {
            if ((_hwmdiClient != null) && (_hwmdiClient.HWMClient != null))
            {
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
            }
        }

        public void FillData()
        {
            if (_sub == null)
            {
                return;
            }

            // Invariant culture keeps the number free of locale-specific formatting.
            this.textBoxMulticastGroup.Text = _sub.MulticastGroup.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // If the stored mode is 1 and the on-demand item was not added, this index would be out
            // of range for the combo box, so cyclic is shown instead.
            this.comboBoxMode.SelectedIndex = (_sub.Mode < this.comboBoxMode.Items.Count) ? _sub.Mode : 0;

            this.textBoxOffset.Text = System.Convert.ToString(_sub.Offset);
        }

        public void ShowHideControls()
        {
            // Show / hide controls depending on XML config:
            this.textBoxOffset.Enabled = _xmlControllerData.ShowParameterOffset;
        }

        private void DataModified(object sender, EventArgs e)
        {
            _bModified = true;
        }
        private void TransferData(object sender, EventArgs e)
        {
            // Without pending edits a focus change does nothing, so the project is not marked
            // modified by just tabbing through.
            if (!_bModified)
                return;

            // save changed data into DB:
            int nTmp;

            // Accepted range is the given minimum up to 254: with a minimum of 1, "254" is stored,
            // while "255", "0" or "abc" make Undo revert the box to its previous text.
            if (int.TryParse(textBoxMulticastGroup.Text, out nTmp) && (nTmp >= _nMulticastGroupMinValue) && (nTmp <= 254))
            {
                _sub.MulticastGroup = nTmp;
            }
            else
            {
                this.textBoxMulticastGroup.Undo();
            }

            // The mode is stored as the raw combo index; the offset below has no range check.
            _sub.Mode = comboBoxMode.SelectedIndex;

            if (int.TryParse(textBoxOffset.Text, out nTmp))
            {
                _sub.Offset = nTmp;
            }
            else
            {
                this.textBoxOffset.Undo();
            }

            // get required info from mdi view:
            string strProjName;
            string strProjDir;
            // Only the project name is used, as the key for SetProjectModified.
            _mdiView.GetProjectConfig(out strProjName, out strProjDir);

            // Project is modified flag:
            // (this also updates the tree Nodes in the HardwareManager and the ConfigMonitor
            _hwmdiClient.HWMClient.SetProjectModified(strProjName, true, true);

            // Clearing the flag means later focus losses skip the write until the user changes
            // something again.
            _bModified = false;
        }

        /// <summary>
        /// Same validation and write-back as TransferData, but runs regardless of _bModified.
        /// </summary>
        public void ForceTransferData()
        {
            // save changed data into DB:
            int nTmp;
            if (int.TryParse(textBoxMulticastGroup.Text, out nTmp) && (nTmp >= _nMulticastGroupMinValue) && (nTmp <= 254))
            {
                _sub.MulticastGroup = nTmp;
            }
            else
            {
                this.textBoxMulticastGroup.Undo();
            }
            _sub.Mode = this.comboBoxMode.SelectedIndex;
            if (int.TryParse(textBoxOffset.Text, out nTmp))
            {
                _sub.Offset = nTmp;
            }
            else
            {
                this.textBoxOffset.Undo();
            }

            // get required info from mdi view:
            string strProjName;
            string strProjDir;
            _mdiView.GetProjectConfig(out strProjName, out strProjDir);

            // Project is modified flag:
            // (this also updates the tree Nodes in the HardwareManager and the ConfigMonitor
            _hwmdiClient.HWMClient.SetProjectModified(strProjName, true, false);

            _bModified = false;
        }

        public void LeaveCurrentControl()
        {
            if (!_bModified)
                return;

            // Control has changed, but focus is still valid
            ForceTransferData();
            // After the forced write, the page waits on the client's async handle before returning
            // to the caller.
            _hwmdiClient.WaitForAsyncHandle();
        }
        /// <summary>
        /// Invalid or out-of-range input is reverted and the pending-edit flag cleared, so nothing
        /// is written; a valid value goes through TransferData, which checks it again and writes
        /// all three fields.
        /// </summary>
        private void CheckMulticastGroup(object sender, EventArgs e)
        {
            int nTmp;
            bool bValidNumber = int.TryParse(textBoxMulticastGroup.Text, out nTmp);
            if ((!bValidNumber) || (nTmp < _nMulticastGroupMinValue) || (nTmp > 254))
            {
                textBoxMulticastGroup.Undo();
                _bModified = false;
                return;
            }

            TransferData(sender, e);
        }
    }
}
