/*
 * Factory that creates an update group object from a given name.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32;

namespace FenvoDor.EtherCatJX4.Common.Model.Jet32
{
    public interface IJetUpdateGroupWPFFactory
    {
        IJetUpdateGroupWPF Create(string name);
    }
}
