/*
 * COM logging contract: Init, then five write methods, one per level from error to debug, each
 * taking a source file, a line number and a message.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.Logging
{
	[Guid("9D18A531-58A8-460B-A746-1243AEFC9C85")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface ILogger
	{
		void Init();
		void WriteError(string file, int line, string msg);
		void WriteWarning(string file, int line, string msg);
		void WriteInfo(string file, int line, string msg);
		void WriteDetails(string file, int line, string msg);
		void WriteDebug(string file, int line, string msg);
	}
}
