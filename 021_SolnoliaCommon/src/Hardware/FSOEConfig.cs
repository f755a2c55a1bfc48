/*
 * Loads FSOETemplate copy-link settings from XML into a small object tree. FSOEConfig holds a
 * template with up to two CopyLink objects; each CopyLink has one AddEntry holding a list of Entry
 * records, each with a physical address, a bit size and source and destination bit offsets. Load
 * walks every CopyLink element, builds its entries and assigns the results in document order.
 */
using System.Collections.Generic;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
    public class FSOETemplate
    {
        public CopyLink CopyLink1 { get; set; }
        public CopyLink CopyLink2 { get; set; }
    }

    public class CopyLink
    {
        public AddEntry Add { get; set; }
    }

    public class AddEntry
    {
        public List<Entry> AddEntries { get; set; } = new List<Entry>();
    }

    public class Entry
    {
        public string PhysAddr { get; set; }
        public int BitSize { get; set; }
        public int SrcBitOffs { get; set; }
        public int DstBitOffs { get; set; }
    }

    public class FSOEConfig
    {
        public FSOETemplate Template { get; set; } = new FSOETemplate();

        public void Load(string strXmlConfig)
        {
            var xmlDoc = XmlUtilities.LoadXmlWithoutComments(strXmlConfig);
            var xmlRootNode = xmlDoc.DocumentElement;
            if (xmlRootNode == null)
            {
                return;
            }

            // The leading // finds CopyLink elements under any FSOETemplate element anywhere in
            // the document.
            var templateNodes = XmlUtilities.SelectNodes(xmlRootNode, "//FSOETemplate/CopyLink");
            foreach (var copyLinkNode in templateNodes)
            {
                var cl = new CopyLink();
                var addNode = XmlUtilities.SelectNodes(copyLinkNode, "Add");
                if (addNode != null)
                {
                    foreach (var add in addNode)
                    {
                        // Each Add element replaces cl.Add, so with several Add elements only the
                        // last one's entries are kept; a CopyLink with no Add leaves Add null.
                        cl.Add = new AddEntry();
                        var entryNodes = XmlUtilities.SelectNodes(add, "Entry");
                        if (entryNodes != null)
                        {
                            foreach (var entryNode in entryNodes)
                            {
                                var entry = new Entry();
                                entry.PhysAddr = XmlUtilities.GetAttribute(entryNode, "PhysAddr", string.Empty);
                                // The third argument is the fallback, so a value that is not found
                                // comes back as -1, just as an absent PhysAddr comes back as an
                                // empty string.
                                entry.BitSize = XmlUtilities.GetValue(entryNode, "BitSize", -1);
                                entry.SrcBitOffs = XmlUtilities.GetValue(entryNode, "SrcBitOffs", -1);
                                entry.DstBitOffs = XmlUtilities.GetValue(entryNode, "DstBitOffs", -1);
                                cl.Add.AddEntries.Add(entry);
                            }
                        }
                    }
                }

                // The first CopyLink fills CopyLink1 and each later one overwrites CopyLink2, so a
                // third replaces the second. Template is not reset, so a second Load call puts
                // everything into CopyLink2.
                if (Template.CopyLink1 == null)
                {
                    Template.CopyLink1 = cl;
                }
                else
                {
                    Template.CopyLink2 = cl;
                }
            }
        }
    }
}
