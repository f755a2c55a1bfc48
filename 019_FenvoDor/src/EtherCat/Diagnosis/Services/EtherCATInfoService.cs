/*
 * Reads a text log out of controller registers through a Jet32 adapter and returns it as one
 * string. GetContent switches a history register into a read mode and lets GetHistoryRegister fill
 * the shared dictionary with integer words keyed from 0 upward. It then writes the standard mode
 * back. Each stored word is byte-reversed by swap, written as hex and decoded back into ASCII
 * bytes, and a separator line is appended. The dictionary is cleared at the start of every
 * GetContent call, so its contents always belong to the latest call.
 */
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services;
using Solnolia.Common.Jet32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FenvoDor.EtherCat.Diagnosis.Services
{
    public class EtherCATInfoService : IEtherCATInfoService
    {
        /// <summary>
        /// May be null; both GetContent and GetHistoryRegister check it and report failure instead
        /// of throwing.
        /// </summary>
        private IJet32Adapter Jet32Adapter { get; }

        // Jet32-Addresses and -Definitions
        private readonly uint ErrorRegister = 380029;
        /// <summary>
        /// Upper bound on words read; a read that finds no all-zero block succeeds only once the
        /// index passes this value.
        /// </summary>
        private readonly int NumberOfErrors = 59999;
        private readonly uint HISTORY_REG_NUMBER = 380001;
        /// <summary>
        /// Maximum number of words turned into text; word 3989, the last one used, decides whether
        /// the text is reported as complete.
        /// </summary>
        private readonly int ERRHISTORY_INFO_LEN = 3990;
        private readonly int HISTORY_MODE = 40;
        private readonly int HISTORY_STANDARD_MODE = 11;
        /// <summary>
        /// Words fetched per block read; block index i / 64 is written to the error register before
        /// each read.
        /// </summary>
        private readonly int BLOCK_SIZE = 64;
        /// <summary>
        /// Filled by GetHistoryRegister with contiguous keys 0, 1, 2 and so on, which GetContent
        /// relies on when it indexes by position.
        /// </summary>
        private Dictionary<uint, int> EthercatErrorsDict = new Dictionary<uint, int>();

        public EtherCATInfoService(IJet32Adapter jet32Adapter)
        {
            Jet32Adapter = jet32Adapter;
        }

        public string GetContent()
        {
            if (Jet32Adapter == null)
            {
                return "Invalid Jet32Adapter";
            }
            if (Jet32Adapter.ConnectionState != JetConnectionState.Connected)
            {
                return "Jet32Adapter not connected";
            }
            EthercatErrorsDict.Clear();
            bool resp = GetHistoryRegister(ref EthercatErrorsDict, HISTORY_MODE);
            // The standard mode is written back before the result is checked, so the register is
            // reset even when reading failed.
            Jet32Adapter.Register.WriteValue(HISTORY_REG_NUMBER, HISTORY_STANDARD_MODE);
            if (!resp)
            {
                return "Cannot read Info from EtherCat Device!";
            }
            // Caps the word count at 3990; for example, 128 read words give a size of 128, and
            // 5000 give 3990.
            int size = EthercatErrorsDict.Count < ERRHISTORY_INFO_LEN ? EthercatErrorsDict.Count : ERRHISTORY_INFO_LEN;
            StringBuilder builder = new StringBuilder();
            bool wasCompletlyRead = true;
            for (uint i = 0; i < size; ++i)
            {
                uint val = swap((uint)EthercatErrorsDict[i]);
                builder.Append(val.ToString("X8"));
                // The last word is checked only when the cap is reached, and a nonzero word 3989
                // means the text was cut off; with fewer words the flag stays true.
                if (i == ERRHISTORY_INFO_LEN - 1)
                {
                    wasCompletlyRead = val == 0;
                }
            }
            string hexstr = builder.ToString();
            // Each hex pair becomes one byte, so every word yields four bytes in low-to-high
            // order; for example, word 0x11223344 becomes "44332211" and then the bytes 0x44,
            // 0x33, 0x22, 0x11.
            byte[] buffer = Enumerable.Range(0, hexstr.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hexstr.Substring(x, 2), 16)).ToArray();
            // NUL padding is dropped and trailing space trimmed before the notice and separator
            // are added; then every line end becomes CRLF and leading whitespace is trimmed.
            return ((Encoding.ASCII.GetString(buffer).Replace("\0", "").TrimEnd() + (wasCompletlyRead ? "" : "\n... => Info not complete!"))
                + "\n------------------------------------------------------------------------------------------------------")
                .Replace("\n", "\r\n").TrimStart();
        }

        private bool GetHistoryRegister(ref Dictionary<uint, int> Registers, int Mode)
        {
            if (Jet32Adapter == null)
            {
                return false;
            }
            if (Jet32Adapter.ConnectionState != JetConnectionState.Connected)
            {
                return false;
            }
            try
            {
                // Selects the read mode; if the write throws, the read ends with false.
                Jet32Adapter.Register.WriteValue(HISTORY_REG_NUMBER, Mode);
            }
            catch (Exception)
            {
                return false;
            }

            int i;
            if (NumberOfErrors > 0)
            {
                // Read error log in blocks if the block read is allowed.
                if ((ErrorRegister - 29) % 100 == 0)
                {
                    for (i = 0; i < NumberOfErrors; i++)
                    {
                        // Because i jumps by 64 per pass (63 added below plus the loop's ++),
                        // index runs 0, 1, 2, and the keys i + j stay contiguous: 0..63, then
                        // 64..127.
                        int index = i / BLOCK_SIZE; // Block Index
                        Jet32Adapter.Register.WriteValue(ErrorRegister, index);
                        try
                        {
                            int[] tempVal = Jet32Adapter.Register.ReadValues<int>(
                                ErrorRegister + 1,
                                BLOCK_SIZE,
                                Jet32BlockMode.Never);

                            int sum = 0;
                            for (uint j = 0; j < BLOCK_SIZE; j++)
                            {
                                Registers[(uint)i + j] = tempVal[j];
                                sum += tempVal[j];
                            }
                            // When the last error is read the algorithm stop reading, since the other values are 0.
                            if (sum == 0)
                            {
                                // A block summing to zero ends the read as successful; its words
                                // are already stored.
                                return true;
                            }
                            else
                            {
                                i += BLOCK_SIZE - 1;
                            }
                        }
                        catch (Exception)
                        {
                            // A failed block read stops the loop, and the final check then reports
                            // false unless the index had already passed the limit.
                            break;
                        }
                    }
                }
                else
                {
                    // Word-by-word path: each index is written to the error register and the
                    // single register after it is read.
                    for (i = 0; i < NumberOfErrors; i += 1)
                    {
                        Jet32Adapter.Register.WriteValue(ErrorRegister, i);
                        try
                        {
                            int errorHistory = Jet32Adapter.Register.ReadValue<int>(ErrorRegister + 1);
                            Registers[(uint)i] = errorHistory;
                        }
                        catch (Exception)
                        {
                            break;
                        }
                    }
                }
                // True only when the loop ran to the limit; a break caused by an exception leaves
                // i below it.
                return i >= NumberOfErrors;
            }
            return false;
        }

        /// <summary>
        /// Reverses the four bytes by first swapping the 16-bit halves and then the bytes within
        /// each half, for example 0x11223344 → 0x33441122 → 0x44332211.
        /// </summary>
        static uint swap(uint val)
        {
            val = ((val << 16) & 0xFFFF0000) | ((val >> 16) & 0x0000FFFF);
            val = ((val & 0xFF00FF00) >> 8) | ((val & 0x00FF00FF) << 8);
            return val;
        }
    }
}
