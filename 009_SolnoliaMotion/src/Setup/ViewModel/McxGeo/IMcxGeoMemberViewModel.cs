/*
 * Exposes a single read-only GeoMemberRole for a geo member.
 */
using Solnolia.Motion.Interfaces;

namespace Solnolia.Motion.Setup.ViewModel.McxGeo
{
    public interface IMcxGeoMemberViewModel
    {
        GeoMemberRole MemberRole { get; }
    }
}
