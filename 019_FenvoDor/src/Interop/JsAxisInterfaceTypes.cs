namespace FenvoDor.Interop
{
	/// <summary>
	/// Types of interface a drive can have
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
    public enum JsAxisInterfaceTypes
	{ 
		/// <summary>
		/// Numeric values are visible to COM clients, so they must not be renumbered.
		/// </summary>
		jsAxisInterfaceEthernet  = 0,
		jsAxisInterfaceSystembus = 1,
	}
}
