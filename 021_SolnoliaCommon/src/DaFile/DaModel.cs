/*
 * Holds Da entries loaded from and saved to an XML data dump, and can label them with register
 * symbol names. Read fills DaEntries and the project name from Project/Vars/Var nodes, and Write
 * emits that layout again. ResolveRegisterSymbols clears every Name and groups the entries into
 * runs of consecutive addresses. It then takes each register symbol from the symbol service and
 * appends it to the entry whose list position matches that register.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Services;
using Solnolia.Common.Symbols;

namespace Solnolia.Common.DaFile
{
    public class DaModel
    {
        public List<Da> DaEntries { get; private set; }
        /// <summary>
        /// Project name, set only by Read and written back by Write.
        /// </summary>
        private string _originalPath;

        public DaModel()
        {
            DaEntries = new List<Da>();
        }

        public bool Read(string daFilePath)
        {
            bool isSuccess = false;
            try
            {
                XmlNode root = XmlUtilities.LoadXmlWithoutComments(daFilePath).DocumentElement;
                // A document without a root element yields false and leaves the entries and
                // project name unchanged.
                if (root == null)
                    return false;

                // The name is stored before the entries are parsed. If parsing a Var throws, Read
                // returns false with the new name but the old DaEntries.
                _originalPath = XmlUtilities.GetAttribute(root, "Project", "Name");
                DaEntries = XmlUtilities.GetValues(root, "Project/Vars/Var", node => new Da(node)).ToList();

                isSuccess = true;
            }
            catch (Exception)
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// Writes the entries as Var elements under Project/Vars, where Read looks for them. It returns false on any exception; in
        /// that case the writer is not closed and the file may be left partial.
        /// </summary>
        public bool Write(string daFilePath)
        {
            bool isSuccess = false;
            try
            {
                // Addresses and values use the invariant culture, so the output does not depend on
                // the locale.
                XmlWriterSettings xmlWriterSettings = new XmlWriterSettings { Indent = true, IndentChars = "\t", Encoding = System.Text.Encoding.UTF8 };
                XmlWriter xmlWriter = XmlWriter.Create(daFilePath, xmlWriterSettings);

                xmlWriter.WriteStartElement("JetSymSTX-DataDump");
                xmlWriter.WriteAttributeString("Version", "2.0");
                xmlWriter.WriteStartElement("Project");
                xmlWriter.WriteAttributeString("Name", _originalPath);
                xmlWriter.WriteStartElement("Vars");

                foreach (Da da in DaEntries)
                {
                    xmlWriter.WriteStartElement("Var");
                    xmlWriter.WriteAttributeString("Name", da.Name);
                    xmlWriter.WriteAttributeString("Type", da.Type);
                    xmlWriter.WriteAttributeString("Addr", da.Address.ToString(CultureInfo.InvariantCulture));
                    if (da.Value != null)
                        xmlWriter.WriteAttributeString("Val", da.Value.ToString(CultureInfo.InvariantCulture));
                    xmlWriter.WriteEndElement();
                }

                xmlWriter.WriteEndElement(); // Vars
                xmlWriter.WriteEndElement(); // Project
                xmlWriter.WriteEndElement(); // JetSymSTX-DataDump
                xmlWriter.Close();

                isSuccess = true;
            }
            catch (Exception)
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        public void ResolveRegisterSymbols() 
        {
            // Entferne vorhandene Namen
            foreach (var daEntry in DaEntries.ToList())
            {
                daEntry.Name = string.Empty;
            }

            // Finde die Bereiche ohne Lücke
            var registerBlocks = DetectRegisterBlocks();
            // The symbol search starts at register 0 and runs until NextRegisterSymbol returns
            // false.
            int registerNumber = 0;
            Solnolia.Common.Symbols.SymbolFinder.RegisterSymbol registerSymbol;
            while (ServiceProvider.Get<Solnolia.Common.Services.Interfaces.ISymbolService>().CurrentSymbols.Find.NextRegisterSymbol(ref registerNumber, out registerSymbol))
            {
                uint totalIndexOffset = 0;
                foreach (var block in registerBlocks.ToList())
                {
                    if (registerSymbol.Register >= block.Start && registerSymbol.Register <= block.End)
                    {
                        // Blocks follow list order, and totalIndexOffset counts the entries in the
                        // blocks already passed. With addresses 100,101,102,200,201, register 201
                        // skips the first block, which makes the offset 3. It lands on 201-200+3 =
                        // 4, the last entry.
                        Da da = DaEntries[(int)(registerSymbol.Register - block.Start + totalIndexOffset)];
                        // Several symbols on one register are joined with "; ".
                        da.Name += !string.IsNullOrEmpty(da.Name) ? "; " + registerSymbol.Symbol : registerSymbol.Symbol;
                    }
                    // The offset grows for every block, matched or not, by the block's inclusive
                    // size End-Start+1.
                    totalIndexOffset += (block.End - block.Start + 1);
                }
            }
        }

        /// <summary>
        /// Splits DaEntries, in list order, into maximal runs where each address is one more than
        /// the previous. An empty list gives no blocks. Example: 5,6,8 gives [5,6] and [8,8].
        /// Unsorted or repeated addresses just start new blocks, so each block still covers
        /// consecutive list positions.
        /// </summary>
        private List<RegisterBlock> DetectRegisterBlocks()
        {
            List<RegisterBlock> registerBlocks = new List<RegisterBlock>();

            if (DaEntries.Any())
            {
                uint blockStart = DaEntries[0].Address;
                uint blockEnd = 0;
                // The first entry never closes a block, whatever the initial blockEnd of 0 would
                // suggest.
                bool first = true;

                foreach (Da da in DaEntries.ToList())
                {
                    uint nextRegister = blockEnd + 1;
                    if (da.Address != nextRegister && !first)
                    {
                        registerBlocks.Add(new RegisterBlock(blockStart, blockEnd));
                        blockStart = da.Address;
                    }
                    else
                    {
                        first = false;
                    }

                    blockEnd = da.Address;
                }

                // The last open run is closed after the loop.
                registerBlocks.Add(new RegisterBlock(blockStart, blockEnd));
            }

            return registerBlocks;
        }

        private class RegisterBlock
        {
            public uint Start { get; set; }
            public uint End { get; set; }

            public RegisterBlock(uint start, uint end)
            {
                Start = start;
                End = end;
            }
        }
    }
}
