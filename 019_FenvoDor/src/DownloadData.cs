/*
 * Holds a cyclic time and a multicast number in a COM-visible class with no class interface, so
 * COM clients reach it only through IDownloadData.
 */
using System;
using System.Runtime.InteropServices;
using FenvoDor.Interfaces;

namespace FenvoDor
{
	[Guid("527D9966-7147-43e6-AAAF-73B86F506F2D")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
    public class DownloadData : IDownloadData
	{
		public DownloadData()
		{
		}

        #region Implementation of IDownloadData

        public int CyclicTime { set; get; }
	    public int MulticastNumber { set; get; }

	    #endregion
	}
}
