using System.Collections.Generic;
using System.Runtime.InteropServices;
using FenvoDor.Interfaces;

namespace FenvoDor
{
    /// <summary>
    /// Class containing a List of IOInfos.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
     Guid("391EB5EF-2546-414F-BA3A-8AFDAF14E20D")]
    [ComVisible(true)]
    public class IOInfos : IIOInfo
    {
        #region Properties

        /// <summary>
        /// List of IOInfos.
        /// </summary>
        public List<IOInfo> IoInfos { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for the IOInfos class.
        /// </summary>
        public IOInfos()
        {
            // Created here so Clear and AddIOInfo can use the list without a null check. Setting
            // IoInfos to null through its public setter makes both throw.
            IoInfos = new List<IOInfo>();
        }

        /// <summary>
        /// Clears the list of IOInfos.
        /// </summary>
        public void Clear()
        {
            IoInfos.Clear();
        }

        /// <summary>
        /// Adds a new IOInfo to the list.
        /// </summary>
        public void AddIOInfo(bool isInput, string strSymbolName, string strComment, int ioAddress)
        {
            // Appends without checking for duplicates, so the same symbol name can appear more
            // than once.
            IoInfos.Add(new IOInfo(isInput, strSymbolName, strComment, ioAddress));
        }

        #endregion
    }
}
