/*
 * Treats a mask string as an address template in which runs of b, m and z mark the bus node,
 * module and IO number fields. Setting Mask records each field's start and width. FillIOMask and
 * ReplaceAddress then write zero-padded numbers into those slots, and DivideAddress reads them
 * back out. Mask must be set first, because before that the template is null and every position is
 * 0 rather than -1.
 */
using System.Collections.Generic;

namespace FenvoDor
{
    public class RegisterIOMask
    {
        /// <summary>
        /// Builds an address from the mask alone, so any mask character outside the three fields,
        /// including a separator, is copied as is. Example with mask bb.mm.zzz (bus at 0 width 2,
        /// module at 3 width 2, IO at 6 width 3): FillIOMask(5, 12, 7) gives 05.12.007.
        /// </summary>
        public string FillIOMask(int nBusNodeNumber, int nModuleNumber, int nIONumber)
        {
            bool bError = false;
            string strFilledAddress = m_strMask;
            // A field is filled only if the mask has it; arguments for absent fields are ignored,
            // even when negative.
            if (BusNodeNumberPos > -1)
            {
                if (nBusNodeNumber < 0)
                {
                    bError = true;
                }
                else
                {
                    // The D format with the field width pads with leading zeros, so 5 in width 2
                    // becomes 05.
                    string strFormatBN = "{0:D" + BusNodeNumberLength + "}";
                    string strNewBusNodeNumber = string.Format(strFormatBN, nBusNodeNumber);
                    // A number wider than its field, such as 123 for width 2, is not truncated but
                    // flags an error.
                    if (strNewBusNodeNumber.Length > BusNodeNumberLength)
                    {
                        bError = true;
                    }
                    else
                    {
                        // Removing exactly the field width and inserting a string of that same
                        // width keeps the total length, so the positions of the fields handled
                        // next stay valid.
                        strFilledAddress = strFilledAddress.Remove(BusNodeNumberPos, BusNodeNumberLength);
                        strFilledAddress = strFilledAddress.Insert(BusNodeNumberPos, strNewBusNodeNumber);
                    }
                }
            }
            // The module field is handled exactly like the bus node field, with its own position
            // and width.
            if (ModuleNumberPos > -1)
            {
                if (nModuleNumber < 0)
                {
                    bError = true;
                }
                else
                {
                    string strFormatMN = "{0:D" + ModuleNumberLength + "}";
                    string strNewModuleNumber = string.Format(strFormatMN, nModuleNumber);
                    if (strNewModuleNumber.Length > ModuleNumberLength)
                    {
                        bError = true;
                    }
                    else
                    {
                        strFilledAddress = strFilledAddress.Remove(ModuleNumberPos, ModuleNumberLength);
                        strFilledAddress = strFilledAddress.Insert(ModuleNumberPos, strNewModuleNumber);
                    }
                }
            }
            if (IONumberPos > -1)
            {
                if (nIONumber < 0)
                {
                    bError = true;
                }
                else
                {
                    string strFormatIO = "{0:D" + IONumberLength + "}";
                    string strNewIONumber = string.Format(strFormatIO, nIONumber);
                    if (strNewIONumber.Length > IONumberLength)
                    {
                        bError = true;
                    }
                    else
                    {
                        strFilledAddress = strFilledAddress.Remove(IONumberPos, IONumberLength);
                        strFilledAddress = strFilledAddress.Insert(IONumberPos, strNewIONumber);
                    }
                }
            }
            // Checks continue after an error, but an error in any field discards the built address
            // and returns the bare IO number instead; with IO width 3, FillIOMask(5, 12, 1234)
            // returns 1234.
            if (!bError)
            {
                return strFilledAddress;
            }
            else
            {
                return nIONumber.ToString();
            }
        }

        /// <summary>
        /// Same substitution as FillIOMask but applied to an existing address, so characters
        /// outside the fields come from strAddress rather than the mask. With mask bb.mm.zzz,
        /// ReplaceAddress(01.02.003, 4, 2, 10) gives 04.02.010. The address must reach at least the
        /// end of each present field, or Remove throws ArgumentOutOfRangeException.
        /// </summary>
        public string ReplaceAddress(string strAddress, int nBusNodeNumber, int nModuleNumber, int nIONumber)
        {
            bool bError = false;
            string strNewAddress = strAddress;            
            if (BusNodeNumberPos > -1)
            {
                if (nBusNodeNumber < 0)
                {
                    bError = true;
                }
                else
                {
                    string strFormatBN = "{0:D" + BusNodeNumberLength + "}";
                    string strNewBusNodeNumber = string.Format(strFormatBN, nBusNodeNumber);
                    if (strNewBusNodeNumber.Length > BusNodeNumberLength)
                    {
                        bError = true;
                    }
                    else
                    {
                        strNewAddress = strNewAddress.Remove(BusNodeNumberPos, BusNodeNumberLength);
                        strNewAddress = strNewAddress.Insert(BusNodeNumberPos, strNewBusNodeNumber);
                    }
                }
            }
            if (ModuleNumberPos > -1)
            {
                if (nModuleNumber < 0)
                {
                    bError = true;
                }
                else
                {
                    string strFormatMN = "{0:D" + ModuleNumberLength + "}";
                    string strNewModuleNumber = string.Format(strFormatMN, nModuleNumber);
                    if (strNewModuleNumber.Length > ModuleNumberLength)
                    {
                        bError = true;
                    }
                    else
                    {
                        strNewAddress = strNewAddress.Remove(ModuleNumberPos, ModuleNumberLength);
                        strNewAddress = strNewAddress.Insert(ModuleNumberPos, strNewModuleNumber);
                    }
                }
            }
            if (IONumberPos > -1)
            {
                if (nIONumber < 0)
                {
                    bError = true;
                }
                else
                {
                    string strFormatIO = "{0:D" + IONumberLength + "}";
                    string strNewIONumber = string.Format(strFormatIO, nIONumber);
                    if (strNewIONumber.Length > IONumberLength)
                    {
                        bError = true;
                    }
                    else
                    {
                        strNewAddress = strNewAddress.Remove(IONumberPos, IONumberLength);
                        strNewAddress = strNewAddress.Insert(IONumberPos, strNewIONumber);
                    }
                }
            }
            // The error fallback matches FillIOMask: the plain IO number string.
            if (!bError)
            {
                return strNewAddress;
            }
            else
            {
                return nIONumber.ToString();
            }
        }

        /// <summary>
        /// Reverses the fill: each field present in the mask and lying fully inside strAddress is
        /// cut out and parsed, so 05.12.007 yields 5, 12 and 7. An out value stays -1 when its
        /// field is absent from the mask or runs past the end of the address. When the text is
        /// there but is not an integer, int.TryParse still writes 0, so ab.12.007 yields bus 0,
        /// module 12, IO 7.
        /// </summary>
        public void DivideAddress(string strAddress, out int nBusNodeNumber, out int nModuleNumber, out int nIONumber)
        {
            string strOldAddress = strAddress;

            nBusNodeNumber = -1;
            nModuleNumber = -1;
            nIONumber = -1;
            if ((BusNodeNumberPos > -1) && (BusNodeNumberPos + BusNodeNumberLength <= strOldAddress.Length))
            {
                string strOldBusNodeNumber = strOldAddress.Substring(BusNodeNumberPos, BusNodeNumberLength);
                int.TryParse(strOldBusNodeNumber, out nBusNodeNumber);
            }
            if ((ModuleNumberPos > -1) && (ModuleNumberPos + ModuleNumberLength <= strOldAddress.Length))
            {
                string strOldModuleNumber = strOldAddress.Substring(ModuleNumberPos, ModuleNumberLength);
                int.TryParse(strOldModuleNumber, out nModuleNumber);
            }
            if ((IONumberPos > -1) && (IONumberPos + IONumberLength <= strOldAddress.Length))
            {
                string strOldIONumber = strOldAddress.Substring(IONumberPos, IONumberLength);
                int.TryParse(strOldIONumber, out nIONumber);
            }
        }

        public string Mask
        {
            get { return m_strMask; }

            // Positions and lengths are reset here, so setting Mask again starts from scratch.
            // Null throws on the loop. Each field's position is its first letter, and
            // every occurrence counts toward its length, so a split run such as "b.b" gives
            // position 0 and length 2.
            set
            {
                m_strMask = value;
                BusNodeNumberPos = -1;
                IONumberPos = -1;
                ModuleNumberPos = -1;
                BusNodeNumberLength = 0;
                ModuleNumberLength = 0;
                IONumberLength = 0;
                for (int i = 0; i < m_strMask.Length; i++)
                {
                    switch (m_strMask[i])
                    {
                        case 'b':
                            if (BusNodeNumberPos == -1)
                            {
                                BusNodeNumberPos = i;
                            }
                            BusNodeNumberLength++;
                            break;

                        case 'm':
                            if (ModuleNumberPos == -1)
                            {
                                ModuleNumberPos = i;
                            }
                            ModuleNumberLength++;
                            break;

                        case 'z':
                            if (IONumberPos == -1)
                            {
                                IONumberPos = i;
                            }
                            IONumberLength++;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Each position is the index of the field's first letter, or -1 when the mask lacks that
        /// letter, in which case the length is 0.
        /// </summary>
        public int BusNodeNumberPos { get; private set; }
        public int BusNodeNumberLength { get; private set; }
        public int ModuleNumberPos { get; private set; }
        public int ModuleNumberLength { get; private set; }
        public int IONumberPos { get; private set; }
        public int IONumberLength { get; private set; }
        private string m_strMask;
    }
}
