/*
 * Declares four GeoMoveCommandOption values numbered 0 to 3, and an interface exposing a kinematic
 * type and McxGeoViewModel.GeoConfigDynamics parameters.
 */
using Solnolia.Motion.Data.Kinematic;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.ViewModel.McxGeo
{
    public enum GeoMoveCommandOption
    {
        Standard = 0,
        PositionA = 1,
        PositionB = 2,
        EndlessLoop = 3,
    }


    
    public interface IMcxGeoViewModel
    {
        IKinematicType KinematicType { get; }
        McxGeoViewModel.GeoConfigDynamics DynamicsParam { get; }
    }
}
