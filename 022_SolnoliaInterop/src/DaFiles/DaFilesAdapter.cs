using System.Runtime.InteropServices;
using System.Xml;
using Solnolia.Common.DaFile;

namespace Solnolia.Interop.DaFiles
{
    /// <summary>
    /// Register data dump (DA) files: names each dumped register after the current symbols.
    /// </summary>
    [ComVisible(true)]
    [Guid("23698D44-B4A9-4A67-BAD8-0FB4B3DA874D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DaFilesAdapter : IDaFilesAdapter
    {
        /// <summary>
        /// Reads the dump, sets each entry's name from the register symbols and writes it back.
        /// </summary>
        public bool ResolveRegisters(string strDaFilePath)
        {
            var model = new DaModel();
            if (!model.Read(strDaFilePath))
                return false;
            model.ResolveRegisterSymbols();
            return model.Write(strDaFilePath);
        }

        public string EncodeXmlName(string strSource) => XmlConvert.EncodeName(strSource);

        public string DecodeXmlName(string strSource) => XmlConvert.DecodeName(strSource);
    }
}
