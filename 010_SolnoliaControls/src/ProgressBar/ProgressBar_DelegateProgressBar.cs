/*
 * Declares a progress callback that takes a percentage, a status text and a finished flag.
 */
namespace Solnolia.Controls.ProgressBar
{
	public delegate void SetProgress(int percent, string message, bool finished);
}
