using System;

namespace FenvoDor
{
	/// <summary>
	/// empty component for user canceled progress dialog
	/// </summary>
	public class ProgressDialogCancelException : Exception	
	{
		/// <summary>
		/// this exception can be thrown by the progressDialog
		/// </summary>
		public ProgressDialogCancelException(){}
	}
}
