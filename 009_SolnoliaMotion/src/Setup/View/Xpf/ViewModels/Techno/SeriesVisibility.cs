/*
 * Mutable visibility flag that starts false until set.
 */
namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno;

class SeriesVisibility : ISeriesVisibility
{
    public bool Visible { get; set; }
}
