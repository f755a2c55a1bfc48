/*
 * Creates the overview views for the PDO mapping page: CreateDevice returns a new device overview
 * view and CreateModule a new module overview view on each call.
 */
using Solnolia.Common.Hardware.EtherCAT.Generic.View;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.View.Factories
{
    public class GenericEtherCATOverviewViewFactory : IGenericEtherCATOverviewViewFactory
    {
        public IGenericEtherCATDeviceOverviewView CreateDevice()
        {
            return new GenericEtherCatDeviceOverviewView();
        }
        public IGenericEtherCATDeviceOverviewView CreateModule()
        {
            return new GenericEtherCatModuleOverviewView();
        }
    }
}
