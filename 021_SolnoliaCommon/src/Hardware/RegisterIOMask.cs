/*
 * Turns a mask string into digit fields of an I/O address, then uses them to build and split
 * addresses. The constructor scans the mask once and records, for each field letter, where it
 * first occurs and how often. FillIOMask and ReplaceAddress write zero-padded decimal numbers into
 * those fields, and DivideAddress reads them back out. Mask characters that are not field letters
 * pass through unchanged. Positions and lengths do not change after construction, so every method
 * works on the same layout.
 */
using JetBrains.Annotations;
using System.Globalization;

namespace Solnolia.Common.Hardware
{
    [PublicAPI]
    public class RegisterIOMask
    {
        /// <summary>
        /// A field starts at the first index of its letter and is as many characters wide as that
        /// letter occurs, so the letters of one field are expected to stand together. For the mask
        /// "bbmmzz", the bus node number sits at 0 with length 2, the module number at 2 with
        /// length 2 and the IO number at 4 with length 2. Every other field keeps position -1 and
        /// length 0.
        /// </summary>
        internal RegisterIOMask(string mask)
        {
            Mask = mask;

            // With a null mask the scan is skipped, so every position and length keeps its default
            // of zero instead of -1.
            if (mask == null)
                return;

            // -1 marks a field whose letter does not appear, and the fill, replace and divide
            // methods test for it with "> -1". Lengths need no reset, because they start at zero
            // and are only counted up.
            BusNodeNumberPos = -1;
            EtherCatNodeNumberPos = -1;
            IONumberPos = -1;
            ModuleNumberPos = -1;
            BusCarrierNumberPos = -1;
            BusCarrierModuleNumberPos = -1;
            SlotBaseAddressPos = -1;

            // Each character of the mask is visited once, from left to right, so the first
            // occurrence of a letter is the one that fixes a field's position.
            for (int i = 0; i < Mask.Length; ++i)
            {
                char mc = Mask[i];

                // Letters are case-sensitive: 'S' and 's' mark different fields. Any other
                // character, such as a separator, belongs to no field and is left as it is.
                switch (mc)
                {
                    case 'b':
                        // Only the first occurrence sets the position; every occurrence, the first
                        // included, adds one to the length.
                        if (BusNodeNumberPos == -1)
                            BusNodeNumberPos = i;
                        ++BusNodeNumberLength;
                        break;
                    case 'e':
                        if (EtherCatNodeNumberPos == -1)
                            EtherCatNodeNumberPos = i;
                        ++EtherCatNodeNumberLength;
                        break;
                    case 'm':
                        if (ModuleNumberPos == -1)
                            ModuleNumberPos = i;
                        ++ModuleNumberLength;
                        break;
                    case 'z':
                        if (IONumberPos == -1)
                            IONumberPos = i;
                        ++IONumberLength;
                        break;
                    case 'S':
                        if (BusCarrierNumberPos == -1)
                            BusCarrierNumberPos = i;
                        ++BusCarrierNumberLength;
                        break;
                    case 'J':
                        if (BusCarrierModuleNumberPos == -1)
                            BusCarrierModuleNumberPos = i;
                        ++BusCarrierModuleNumberLength;
                        break;
                    case 's':
                        if (SlotBaseAddressPos == -1)
                            SlotBaseAddressPos = i;
                        ++SlotBaseAddressLength;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The raw mask, which FillIOMask uses as its template.
        /// </summary>
        public string Mask { get; }
        /// <summary>
        /// Each field is described by a start index into the mask, -1 when it is absent, and its
        /// width in characters, which is also the number of decimal digits it holds.
        /// </summary>
        public int BusNodeNumberPos { get; }
        public int BusNodeNumberLength { get; }
        public int EtherCatNodeNumberPos { get; }
        public int EtherCatNodeNumberLength { get; }
        public int ModuleNumberPos { get; }
        public int ModuleNumberLength { get; }
        public int IONumberPos { get; }
        public int IONumberLength { get; }
        public int BusCarrierNumberPos { get; }
        public int BusCarrierNumberLength { get; }
        public int BusCarrierModuleNumberPos { get; }
        public int BusCarrierModuleNumberLength { get; }
        public int SlotBaseAddressPos { get; }
        public int SlotBaseAddressLength { get; }

        /// <summary>
        /// The shorter forms the Hardware Manager (019) calls: without the EtherCAT node number, and
        /// with bus node, module and IO number only. A field left out is passed on as -1.
        /// </summary>
        public string FillIOMask(int nBusNodeNumber, int nModuleNumber, int nIONumber, int nBusCarrierNumber, int nBusCarrierModuleNumber, int nSlotBaseAddressNumber)
            => FillIOMask(nBusNodeNumber, -1, nModuleNumber, nIONumber, nBusCarrierNumber, nBusCarrierModuleNumber, nSlotBaseAddressNumber);

        /// <summary>
        /// This form passes -1 for the EtherCAT node, bus carrier, bus carrier module and slot base
        /// address numbers. It only yields a filled address when the mask has none of 'e', 'S', 'J'
        /// or 's'; otherwise the error path returns the IO number alone.
        /// </summary>
        public string FillIOMask(int nBusNodeNumber, int nModuleNumber, int nIONumber)
            => FillIOMask(nBusNodeNumber, -1, nModuleNumber, nIONumber, -1, -1, -1);

        /// <summary>
        /// Splits an address like the full form but drops the EtherCAT node number. Fields that are
        /// absent from the mask come back as -1.
        /// </summary>
        public void DivideAddress(string strAddress, out int nBusNodeNumber, out int nModuleNumber, out int nIONumber, out int nBusCarrierNumber, out int nBusCarrierModuleNumber, out int nSlotBaseAddressNumber)
            => DivideAddress(strAddress, out nBusNodeNumber, out _, out nModuleNumber, out nIONumber, out nBusCarrierNumber, out nBusCarrierModuleNumber, out nSlotBaseAddressNumber);

        /// <summary>
        /// Only the bus node, module and IO numbers are returned; the other parsed values are
        /// discarded.
        /// </summary>
        public void DivideAddress(string strAddress, out int nBusNodeNumber, out int nModuleNumber, out int nIONumber)
            => DivideAddress(strAddress, out nBusNodeNumber, out _, out nModuleNumber, out nIONumber, out _, out _, out _);

        /// <summary>
        /// Fill the address with the given values
        /// </summary>
        /// <param name="nBusNodeNumber">From 0 up to 2^BusNodeNumberLength-1</param>
        /// <param name="nEtherCatNodeNumber">From 0 up to 2^EtherCatNodeNumberLength-1</param>
        /// <param name="nModuleNumber">From 0 up to 2^ModuleNumberLength-1</param>
        /// <param name="nIONumber">From 0 up to 2^nIONumberLength-1</param>
        /// <param name="nBusCarrierNumber">From 0 up to 2^nBusCarrierNumberLength-1</param>
        /// <param name="nBusCarrierModuleNumber">From 0 up to 2^nBusCarrierModuleNumberLength-1</param>
        /// <param name="nSlotBaseAddressNumber">From 0 up to 2^nSlotBaseAddressNumberLength-1</param>
        public string FillIOMask(int nBusNodeNumber, int nEtherCatNodeNumber, int nModuleNumber, int nIONumber, int nBusCarrierNumber, int nBusCarrierModuleNumber, int nSlotBaseAddressNumber)
        {
            // Set when a field present in the mask gets a negative value, or a value with more
            // digits than the field holds. The remaining fields are still processed, but their
            // result is then discarded.
            bool bNumberError = false;
            // Starting from the mask means its non-field characters appear unchanged in the
            // result.
            string strNewAddr = Mask;

            // A field is filled only if the mask contains it. A value given for an absent field is
            // ignored, whatever it is.
            if (BusNodeNumberPos > -1)
            {
                if (nBusNodeNumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    // The D format pads with leading zeros to the field width, so 7 in a field of
                    // width 3 becomes "007". A value that needs more digits, such as 1234, comes
                    // out longer and is rejected, so a field of n letters holds 0 up to 10^n - 1.
                    string strBusNodeNumber = string.Format("{0:D"+BusNodeNumberLength.ToString()+"}", nBusNodeNumber);
                    if(strBusNodeNumber.Length > BusNodeNumberLength) { bNumberError = true; }
                    else
                    {
                        // Removing and inserting the same number of characters keeps the address
                        // length constant, so the stored positions of the later fields stay valid.
                        strNewAddr = strNewAddr.Remove(BusNodeNumberPos, BusNodeNumberLength);
                        strNewAddr = strNewAddr.Insert(BusNodeNumberPos, strBusNodeNumber);
                    }
                }
            }

            // Each remaining field repeats the same check, pad and splice steps with its own
            // position and width, and fields are written independently of one another.
            if (EtherCatNodeNumberPos > -1)
            {
                if (nEtherCatNodeNumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strEtherCatNodeNumber = string.Format("{0:D"+EtherCatNodeNumberLength.ToString()+"}", nEtherCatNodeNumber);
                    if(strEtherCatNodeNumber.Length > EtherCatNodeNumberLength) { bNumberError = true; }
                    else
                    {
                        strNewAddr = strNewAddr.Remove(EtherCatNodeNumberPos, EtherCatNodeNumberLength);
                        strNewAddr = strNewAddr.Insert(EtherCatNodeNumberPos, strEtherCatNodeNumber);
                    }
                }
            }

            if (ModuleNumberPos > -1)
            {
                if (nModuleNumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strModuleNumber = string.Format("{0:D"+ModuleNumberLength.ToString()+"}", nModuleNumber);
                    if(strModuleNumber.Length > ModuleNumberLength) { bNumberError = true; }
                    else
                    {
                        strNewAddr = strNewAddr.Remove(ModuleNumberPos, ModuleNumberLength);
                        strNewAddr = strNewAddr.Insert(ModuleNumberPos, strModuleNumber);
                    }
                }
            }

            if (IONumberPos > -1)
            {
                if (nIONumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strIONumber = string.Format("{0:D"+IONumberLength.ToString()+"}", nIONumber);
                    if(strIONumber.Length > IONumberLength) { bNumberError = true; }
                    else
                    {
                        strNewAddr = strNewAddr.Remove(IONumberPos, IONumberLength);
                        strNewAddr = strNewAddr.Insert(IONumberPos, strIONumber);
                    }
                }
            }

            if (BusCarrierNumberPos > -1)
            {
                if (nBusCarrierNumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strBusCarrierNumber = string.Format("{0:D" + BusCarrierNumberLength.ToString() + "}", nBusCarrierNumber);
                    if (strBusCarrierNumber.Length > BusCarrierNumberLength) { bNumberError = true; }
                    else
                    {
                        strNewAddr = strNewAddr.Remove(BusCarrierNumberPos, BusCarrierNumberLength);
                        strNewAddr = strNewAddr.Insert(BusCarrierNumberPos, strBusCarrierNumber);
                    }
                }
            }

            if (BusCarrierModuleNumberPos > -1)
            {
                if (nBusCarrierModuleNumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strBusCarrierModuleNumber = string.Format("{0:D" + BusCarrierModuleNumberLength.ToString() + "}", nBusCarrierModuleNumber);
                    if (strBusCarrierModuleNumber.Length > BusCarrierModuleNumberLength) { bNumberError = true; }
                    else
                    {
                        strNewAddr = strNewAddr.Remove(BusCarrierModuleNumberPos, BusCarrierModuleNumberLength);
                        strNewAddr = strNewAddr.Insert(BusCarrierModuleNumberPos, strBusCarrierModuleNumber);
                    }
                }
            }

            if (SlotBaseAddressPos > -1)
            {
                if (nSlotBaseAddressNumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strSlotBaseAddressNumber = string.Format("{0:D" + SlotBaseAddressLength.ToString() + "}", nSlotBaseAddressNumber);
                    if (strSlotBaseAddressNumber.Length > SlotBaseAddressLength) { bNumberError = true; }
                    else
                    {
                        strNewAddr = strNewAddr.Remove(SlotBaseAddressPos, SlotBaseAddressLength);
                        strNewAddr = strNewAddr.Insert(SlotBaseAddressPos, strSlotBaseAddressNumber);
                    }
                }
            }

            // On any error the result is just the IO number as an invariant-culture string, with
            // no mask characters. For the mask "bbmmzz", FillIOMask(3, 12, 5) gives "031205",
            // while FillIOMask(3, 123, 5) gives "5" because 123 does not fit in two digits.
            if (bNumberError)
            { return nIONumber.ToString(CultureInfo.InvariantCulture); }
            return strNewAddr;
        }

        /// <summary>
        /// Replaces the node numbers of an address with the given values
        /// </summary>
        /// <param name="strAddress">The given address</param>
        /// <param name="nBusNodeNumber">From 0 up to 2^BusNodeNumberLength-1</param>
        /// <param name="nEtherCatNodeNumber">From 0 up to 2^EtherCatNodeNumberLength-1</param>
        /// <param name="nModuleNumber">From 0 up to 2^ModuleNumberLength-1</param>
        /// <param name="nIONumber">From 0 up to 2^nIONumberLength-1</param>
        /// <param name="nBusCarrierNumber">From 0 up to 2^nBusCarrierNumberLength-1</param>
        /// <param name="nBusCarrierModuleNumber">From 0 up to 2^nBusCarrierModuleNumberLength-1</param>
        /// <param name="nSlotBaseAddressNumber">From 0 up to 2^nSlotBaseAddressNumberLength-1</param>
        public string ReplaceAddress(string strAddress, int nBusNodeNumber, int nEtherCatNodeNumber, int nModuleNumber, int nIONumber, int nBusCarrierNumber, int nBusCarrierModuleNumber, int nSlotBaseAddressNumber)
        {
            // Works the same way as FillIOMask, except that the digits are spliced into the given
            // address instead of the mask. Characters outside the fields therefore come from
            // strAddress.
            bool bNumberError = false;
            // strAddress must reach at least to the end of every field present in the mask,
            // because String.Remove throws ArgumentOutOfRangeException otherwise.
            string strNewAddr = strAddress;

            if (BusNodeNumberPos > -1)
            {
                if (nBusNodeNumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strBusNodeNumber = string.Format("{0:D"+BusNodeNumberLength.ToString()+"}", nBusNodeNumber);
                    if(strBusNodeNumber.Length > BusNodeNumberLength) { bNumberError = true; }
                    else
                    {
                        // Only fields present in the mask are overwritten. For the mask "bbmmzz",
                        // ReplaceAddress("031205", 4, -1, 12, 5, -1, -1, -1) gives "041205".
                        strNewAddr = strNewAddr.Remove(BusNodeNumberPos, BusNodeNumberLength);
                        strNewAddr = strNewAddr.Insert(BusNodeNumberPos, strBusNodeNumber);
                    }
                }
            }

            if (EtherCatNodeNumberPos > -1)
            {
                if (nEtherCatNodeNumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strEtherCatNodeNumber = string.Format("{0:D"+EtherCatNodeNumberLength.ToString()+"}", nEtherCatNodeNumber);
                    if(strEtherCatNodeNumber.Length > EtherCatNodeNumberLength) { bNumberError = true; }
                    else
                    {
                        strNewAddr = strNewAddr.Remove(EtherCatNodeNumberPos, EtherCatNodeNumberLength);
                        strNewAddr = strNewAddr.Insert(EtherCatNodeNumberPos, strEtherCatNodeNumber);
                    }
                }
            }

            if (ModuleNumberPos > -1)
            {
                if (nModuleNumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strModuleNumber = string.Format("{0:D"+ModuleNumberLength.ToString()+"}", nModuleNumber);
                    if(strModuleNumber.Length > ModuleNumberLength) { bNumberError = true; }
                    else
                    {
                        strNewAddr = strNewAddr.Remove(ModuleNumberPos, ModuleNumberLength);
                        strNewAddr = strNewAddr.Insert(ModuleNumberPos, strModuleNumber);
                    }
                }
            }

            if (IONumberPos > -1)
            {
                if (nIONumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strIONumber = string.Format("{0:D"+IONumberLength.ToString()+"}", nIONumber);
                    if(strIONumber.Length > IONumberLength) { bNumberError = true; }
                    else
                    {
                        strNewAddr = strNewAddr.Remove(IONumberPos, IONumberLength);
                        strNewAddr = strNewAddr.Insert(IONumberPos, strIONumber);
                    }
                }
            }

            if (BusCarrierNumberPos > -1)
            {
                if (nBusCarrierNumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strBusCarrierNumber = string.Format("{0:D" + BusCarrierNumberLength.ToString() + "}", nBusCarrierNumber);
                    if (strBusCarrierNumber.Length > BusCarrierNumberLength) { bNumberError = true; }
                    else
                    {
                        strNewAddr = strNewAddr.Remove(BusCarrierNumberPos, BusCarrierNumberLength);
                        strNewAddr = strNewAddr.Insert(BusCarrierNumberPos, strBusCarrierNumber);
                    }
                }
            }

            if (BusCarrierModuleNumberPos > -1)
            {
                if (nBusCarrierModuleNumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strBusCarrierModuleNumber = string.Format("{0:D" + BusCarrierModuleNumberLength.ToString() + "}", nBusCarrierModuleNumber);
                    if (strBusCarrierModuleNumber.Length > BusCarrierModuleNumberLength) { bNumberError = true; }
                    else
                    {
                        strNewAddr = strNewAddr.Remove(BusCarrierModuleNumberPos, BusCarrierModuleNumberLength);
                        strNewAddr = strNewAddr.Insert(BusCarrierModuleNumberPos, strBusCarrierModuleNumber);
                    }
                }
            }

            if (SlotBaseAddressPos > -1)
            {
                if (nSlotBaseAddressNumber < 0)
                {
                    bNumberError = true;
                }
                else
                {
                    string strSlotBaseAddressNumber = string.Format("{0:D" + SlotBaseAddressLength.ToString() + "}", nSlotBaseAddressNumber);
                    if (strSlotBaseAddressNumber.Length > SlotBaseAddressLength) { bNumberError = true; }
                    else
                    {
                        strNewAddr = strNewAddr.Remove(SlotBaseAddressPos, SlotBaseAddressLength);
                        strNewAddr = strNewAddr.Insert(SlotBaseAddressPos, strSlotBaseAddressNumber);
                    }
                }
            }

            // Errors are reported the same way as in FillIOMask: the IO number alone, as an
            // invariant-culture string.
            if (bNumberError)
            { return nIONumber.ToString(CultureInfo.InvariantCulture); }
            return strNewAddr;
        }

        /// <summary>
        /// Splits the given address in its number parts
        /// </summary>
        /// <param name="strAddress">The given address</param>
        /// <param name="nBusNodeNumber">From 0 up to 2^BusNodeNumberLength-1</param>
        /// <param name="nEtherCatNodeNumber">From 0 up to 2^EtherCatNodeNumberLength-1</param>
        /// <param name="nModuleNumber">From 0 up to 2^ModuleNumberLength-1</param>
        /// <param name="nIONumber">From 0 up to 2^nIONumberLength-1</param>
        /// <param name="nBusCarrierNumber">From 0 up to 2^nBusCarrierNumberLength-1</param>
        /// <param name="nBusCarrierModuleNumber">From 0 up to 2^nBusCarrierModuleNumberLength-1</param>
        /// <param name="nSlotBaseAddressNumber">From 0 up to 2^nSlotBaseAddressNumberLength-1</param>
        public void DivideAddress(string strAddress, out int nBusNodeNumber, out int nEtherCatNodeNumber, out int nModuleNumber, out int nIONumber, out int nBusCarrierNumber, out int nBusCarrierModuleNumber, out int nSlotBaseAddressNumber)
        {
            string strAddr = strAddress;

            // Every number starts at -1, so a field missing from the mask, or cut off because the
            // address is too short, reads as -1.
            nBusNodeNumber = -1;
            nEtherCatNodeNumber = -1;
            nModuleNumber = -1;
            nIONumber = -1;
            nBusCarrierNumber = -1;
            nBusCarrierModuleNumber = -1;
            nSlotBaseAddressNumber = -1;

            // The length check guards Substring. For the mask "bbmmzz" and the address "0312", the
            // IO field would need six characters, so nIONumber stays -1 while bus node 3 and
            // module 12 are read.
            if (BusNodeNumberPos > -1 && BusNodeNumberPos + BusNodeNumberLength <= strAddr.Length)
            {
                // int.TryParse sets the value to 0 when the text is not a number, so such a field
                // yields 0 rather than -1.
                int.TryParse(strAddr.Substring(BusNodeNumberPos, BusNodeNumberLength), out nBusNodeNumber);
            }

            // The other fields are read the same way, each one checked and parsed without regard
            // to the rest.
            if (EtherCatNodeNumberPos > -1 && EtherCatNodeNumberPos + EtherCatNodeNumberLength <= strAddr.Length)
            {
                int.TryParse(strAddr.Substring(EtherCatNodeNumberPos, EtherCatNodeNumberLength), out nEtherCatNodeNumber);
            }
            if (ModuleNumberPos > -1 && ModuleNumberPos + ModuleNumberLength <= strAddr.Length)
            {
                int.TryParse(strAddr.Substring(ModuleNumberPos, ModuleNumberLength), out nModuleNumber);
            }
            if (IONumberPos > -1 && IONumberPos + IONumberLength <= strAddr.Length)
            {
                int.TryParse(strAddr.Substring(IONumberPos, IONumberLength), out nIONumber);
            }

            if (BusCarrierNumberPos > -1 && BusCarrierNumberPos + BusCarrierNumberLength <= strAddr.Length)
            {
                int.TryParse(strAddr.Substring(BusCarrierNumberPos, BusCarrierNumberLength), out nBusCarrierNumber);
            }
            if (BusCarrierModuleNumberPos > -1 && BusCarrierModuleNumberPos + BusCarrierModuleNumberLength <= strAddr.Length)
            {
                int.TryParse(strAddr.Substring(BusCarrierModuleNumberPos, BusCarrierModuleNumberLength), out nBusCarrierModuleNumber);
            }
            if (SlotBaseAddressPos > -1 && SlotBaseAddressPos + SlotBaseAddressLength <= strAddr.Length)
            {
                int.TryParse(strAddr.Substring(SlotBaseAddressPos, SlotBaseAddressLength), out nSlotBaseAddressNumber);
            }
        }
    }
}
