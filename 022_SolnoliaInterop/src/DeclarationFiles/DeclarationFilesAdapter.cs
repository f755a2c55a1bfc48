using System.Runtime.InteropServices;
using Solnolia.Common.DeclarationFile;

namespace Solnolia.Interop.DeclarationFiles
{
    [ComVisible(true)]
    [Guid("DF68C36B-5BDB-4819-A024-D90E282CD25E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DeclarationFilesAdapter : IDeclarationFilesAdapter
    {
        /// <summary>
        /// Reads a declaration file (.stxd) and saves it as an STX program file (.stxp).
        /// </summary>
        public bool SaveStxdAsStxp(string pathStxd, string pathStxp)
        {
            var model = new DeclarationModel();
            return model.Read(pathStxd) && model.SaveAsStxp(pathStxp);
        }
    }
}
