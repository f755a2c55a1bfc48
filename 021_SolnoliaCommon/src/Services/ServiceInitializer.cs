/*
 * Builds the application's service container once: if ServiceProvider.Instance is still null, six
 * services are registered and the container is then published. A second call finds Instance set
 * and does nothing. Instance is assigned only after all registrations, so ServiceProvider.Get can
 * resolve each of the six afterwards.
 */
using Solnolia.Common.Options;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.Services
{
   public static class ServiceInitializer
   {
      public static void CreateServices()
      {
         if (ServiceProvider.Instance == null)
         {
            DefaultServiceContainer serviceContainter = new DefaultServiceContainer();

            serviceContainter.AddService(typeof(IConnectionService), new ConnectionService());
            serviceContainter.AddService(typeof(IProjectService), new ProjectService());
            serviceContainter.AddService(typeof(ISymbolService), new SymbolService());
            serviceContainter.AddService(typeof(IHardwareService), new HardwareService(ApplicationInfo.HardwareDir));
            serviceContainter.AddService(typeof(IOptionsService), new OptionsService(JetSymOptions.Options));
            serviceContainter.AddService(typeof(IAutomationService), new AutomationService());

            ServiceProvider.Instance = serviceContainter;
         }
      }
   }
}
