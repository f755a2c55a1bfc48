/*
 * Produces overview views. CreateDevice and CreateModule both return the same view type, so a
 * single view type serves both device and module overviews.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Generic.View
{
    using Solnolia.Common.Hardware.EtherCAT.Generic.Services;
    using Solnolia.Common.Hardware.EtherCAT.Generic.Services.Factories;
    using Solnolia.Common.Hardware.EtherCAT.Generic.ViewModel;
    using Solnolia.Common.Hardware.EtherCAT.Generic.ViewModel.Factories;

    public interface IGenericEtherCATOverviewViewFactory
    {
        IGenericEtherCATDeviceOverviewView CreateDevice();

        IGenericEtherCATDeviceOverviewView CreateModule();
    }
}
