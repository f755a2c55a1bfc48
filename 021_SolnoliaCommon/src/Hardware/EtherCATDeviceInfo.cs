/*
 * Holds identification data for an EtherCAT device: vendor, product code, revision, optional name,
 * description and picture, plus its sub-devices. Each sub-device parses its own product code and
 * revision from XML attribute text.
 */
using System.Drawing;
using System.IO;
using System.Xml;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using System.Collections.Generic;

namespace Solnolia.Common.Hardware
{
    public class SubDevice
    {
        public uint ProductCode { get; private set; }
        public uint RevisionNo { get; private set; }

        /// <summary>
        /// Both attributes are read as strings, empty when absent, and then converted by
        /// NumberUtilities.ParseUInt.
        /// </summary>
        public SubDevice(XmlNode xmlSubDeviceNode)
        {
            var productCode = XmlUtilities.GetValue(xmlSubDeviceNode, "@ProductCode", string.Empty);
            var revisionNo = XmlUtilities.GetValue(xmlSubDeviceNode, "@RevisionNo", string.Empty);

            ProductCode = NumberUtilities.ParseUInt(productCode);
            RevisionNo = NumberUtilities.ParseUInt(revisionNo);
        }
    }

    public class EtherCATDeviceInfo
    {
        public const int StationAddressOffset = 999;
        public const string DefaultPreviousPort = "B";

        /// <summary>
        /// Shorthand for a device with an empty name and description and no image.
        /// </summary>
        public EtherCATDeviceInfo(uint vendorId, uint productCode, uint revisionNo, List<SubDevice> subDevices)
            : this(vendorId, productCode, revisionNo, string.Empty, string.Empty, null, subDevices)
        {
        }

        public EtherCATDeviceInfo(uint vendorId, uint productCode, uint revisionNo, string name, string description, byte[] imageData, List<SubDevice> subDevices)
        {
            VendorID = vendorId;
            ProductCode = productCode;
            RevisionNo = revisionNo;
            Name = name;
            Description = description;
            // Null or empty image data leaves Image null, so consumers must handle a device
            // without a picture.
            if (imageData != null && imageData.Length > 0)
            {
                var stream = new MemoryStream(imageData);
                {
                    // The stream stays open for the lifetime of the image.
                    Image = Image.FromStream(stream);
                }
            }

            // The list is stored as passed, not copied, and nothing here rejects null.
            SubDevices = subDevices;
        }

        public uint VendorID { get; private set; }

        public uint ProductCode { get; private set; }

        public uint RevisionNo { get; private set; }

        public string Name { get; private set; }

        public string Description { get; private set; }

        public Image Image { get; private set; }

        /// <summary>
        /// Has no setter; it only exposes the list given to the constructor.
        /// </summary>
        public List<SubDevice> SubDevices { get; }
    }
}
