using System.Drawing;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls.Colors;

namespace FenvoDor
{
    /// <summary>
    /// Settings of a JX3 Com-module (EIPA, PND, CPND).
    /// </summary>
    public class Jx3ComSettings
    {
        /// <summary>
        /// JX3-BN-ETH Settings.
        /// </summary>
        // ReSharper disable once UnusedMember.Local
        public static Jx3ComSettings Jx3BnEth = new Jx3ComSettings(
            BrandlabelDefines.JX3_BN_ETH_NAME,
            "Module",
            999,
            999,
            0,
            0,
            "Register (32-bit) ***",
            "Register (32-bit) ***",
            "Start Register ***",
            "Anzahl Register ***",
            "End Register ***",
            JetColors.ColorJx3BnEth);

        /// <summary>
        /// JX3-COM-EIPA / JX3-COM-EIPA-EIO Settings.
        /// </summary>
        public static Jx3ComSettings Jx3ComEipa = new Jx3ComSettings(
            BrandlabelDefines.JX3_COM_EIPA_NAME,
            Properties.Resources.EthernetIPAdapter,
            126,
            GetMaxNoPubReg(ControllerID.JX3_COM_EIPA, 126),
            0,
            0,
            string.Format(Properties.Resources.EthernetIPAdapterSettingsTitle, 100),
            string.Format(Properties.Resources.EthernetIPAdapterSettingsTitle, 101),
            Properties.Resources.EthernetIPAdapterSettingsStartIndex,
            Properties.Resources.EthernetIPAdapterSettingsIndexCount,
            Properties.Resources.EthernetIPAdapterSettingsEndIndex,
            JetColors.ColorJx3ComEipa);

        /// <summary>
        /// JX3-COM-PND / JX3-COM-PND-EIO Settings.
        /// </summary>
        public static Jx3ComSettings Jx3ComPnd = new Jx3ComSettings(
            BrandlabelDefines.JX3_COM_PND_NAME,
            Properties.Resources.ProfinetDevice,
            125,
            GetMaxNoPubReg(ControllerID.JX3_COM_PND, 125),
            1,
            126,
            Properties.Resources.ProfinetDeviceSettingsTitle,
            Properties.Resources.ProfinetDeviceSettingsTitle,
            Properties.Resources.ProfinetDeviceSettingsStartSlot,
            Properties.Resources.ProfinetDeviceSettingsSlotCount,
            Properties.Resources.ProfinetDeviceSettingsEndSlot,
            JetColors.ColorJx3ComPnd);

        /// <summary>
        /// Returns the maximum number of publish registers of a controller.
        /// </summary>
        /// <param name="ctrl">Controller ID.</param>
        /// <param name="userDataLimit">Size of the user data area in registers.</param>
        /// <returns>Maximum number of publish registers.</returns>
        public static int GetMaxNoPubReg(ControllerID ctrl, int userDataLimit)
        {
            // The static fields call this method from the type initializer. Any exception here
            // surfaces as TypeInitializationException, and the class stays unusable afterwards.
            var ctrlData = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID((int)ctrl, false);

            // Devices without status data keep the full limit, e.g. 126 for EIPA. The cast below
            // throws InvalidCastException for other data types, and a null lookup result throws
            // NullReferenceException.
            int maxPubReg = userDataLimit;

            // if device has status and command data, it has to be deducted from userDataLimit
            if (((XmlHardwareData)ctrlData).ContainsStatusData)
            {
                // The flag is true only for PND and EIPA. If the count were 8, EIPA would allow
                // 126 - 8 = 118. No lower bound is applied, so a count above the limit gives a
                // negative maximum.
                maxPubReg = userDataLimit - HardwareNode.GetPubStatusAndCommandDataCount(ControllerID.JX3_COM_PND == ctrl || ControllerID.JX3_COM_EIPA == ctrl);
            }

            return maxPubReg;
        }

        /// <summary>
        /// Creates the settings of a com module.
        /// </summary>
        /// <param name="deviceName">Name of the device.</param>
        /// <param name="moduleName">Name of the module.</param>
        /// <param name="maxPubRegisters">Number of publish registers.</param>
        /// <param name="maxSubRegisters">Number of subscribe registers.</param>
        /// <param name="startIndexPub">Value of the first publish register.</param>
        /// <param name="startIndexSub">Value of the first subscribe register.</param>
        /// <param name="labelTitlePub">Title label of the publish area.</param>
        /// <param name="labelTitleSub">Title label of the subscribe area.</param>
        /// <param name="labelStartItem">Label of the start item.</param>
        /// <param name="labelItemCount">Label of the item count.</param>
        /// <param name="labelEndItem">Label of the end item.</param>
        /// <param name="bgColor">Background color.</param>
        private Jx3ComSettings(string deviceName, string moduleName, int maxPubRegisters, int maxSubRegisters, int startIndexPub, int startIndexSub,
            string labelTitlePub, string labelTitleSub, string labelStartItem, string labelItemCount, string labelEndItem, Color bgColor)
        {
            // The constructor is private, so the static instances above are the only ones that
            // exist.
            DeviceName = deviceName;
            ModuleName = moduleName;

            // Stored as given. PND starts at 1 and 126 while EIPA starts at 0 for both, and
            // nothing checks that start plus count stays within any limit.
            MaxPubRegisters = maxPubRegisters;
            MaxSubRegisters = maxSubRegisters;
            StartIndexPub = startIndexPub;
            StartIndexSub = startIndexSub;

            LabelTitlePub = labelTitlePub;
            LabelTitleSub = labelTitleSub;
            LabelStartItem = labelStartItem;
            LabelItemCount = labelItemCount;
            LabelEndItem = labelEndItem;

            BackgroundColor = bgColor;
        }

        /// <summary>
        /// Name of the device.
        /// </summary>
        public string DeviceName { get; private set; }

        /// <summary>
        /// Also used to find the right icon for the controller.
        /// </summary>
        public string ModuleName { get; private set; }

        /// <summary>
        /// Number of publish registers.
        /// </summary>
        public int MaxPubRegisters { get; private set; }

        /// <summary>
        /// Number of subscribe registers.
        /// </summary>
        public int MaxSubRegisters { get; private set; }

        /// <summary>
        /// Value of the first publish register. JWINN needs 1, for EIPA it's 0.
        /// </summary>
        public int StartIndexPub { get; private set; }

        /// <summary>
        /// Value of the first subscribe register. JWINN needs 126, for EIPA it's 0.
        /// </summary>
        public int StartIndexSub { get; private set; }

        /// <summary>
        /// Title label of the publish area.
        /// </summary>
        public string LabelTitlePub { get; private set; }

        /// <summary>
        /// Title label of the subscribe area.
        /// </summary>
        public string LabelTitleSub { get; private set; }

        /// <summary>
        /// Label of the start item.
        /// </summary>
        public string LabelStartItem { get; private set; }

        /// <summary>
        /// Label of the item count.
        /// </summary>
        public string LabelItemCount { get; private set; }

        /// <summary>
        /// Label of the end item.
        /// </summary>
        public string LabelEndItem { get; private set; }

        /// <summary>
        /// Background color.
        /// </summary>
        public Color BackgroundColor { get; private set; }
    }
}
