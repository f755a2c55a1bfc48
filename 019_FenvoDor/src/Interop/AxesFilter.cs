/*
 * COM-visible int enum with explicit values 0 to 2. It has no [Flags] attribute, so 3 has no named
 * member.
 */
using System.Runtime.InteropServices;

namespace FenvoDor.Interop
{
	[ComVisible(true)]
	public enum AxesFilter : int
	{
		WS_AXES_FILTER_NONE				= 0,
		WS_AXES_FILTER_COMMAND_EXISTS	= 1,
		WS_AXES_FILTER_IGNORE_MCGLOBAL	= 2,
	}
}
