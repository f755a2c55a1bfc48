/*
 * Bundles a vendor ID, product code and revision number into one object whose values are fixed at
 * construction.
 */
namespace Solnolia.Common.Hardware
{
    public class EtherCATInfo
    {
        public EtherCATInfo(int vendorId, int productCode, int revisionNo)
        {
            VendorID = vendorId;
            ProductCode = productCode;
            RevisionNo = revisionNo;
        }

        /// <summary>
        /// Private setters leave the constructor as the only place these values get assigned.
        /// </summary>
        public int VendorID { get; private set; }
        public int ProductCode { get; private set; }
        public int RevisionNo { get; private set; }
    }

}
