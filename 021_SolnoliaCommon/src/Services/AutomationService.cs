/*
 * Forwards requests to open a hardware setup page to a handler registered through
 * SetOpenHwSetupPageDelegate. The handler is static, so one registration serves every instance;
 * until one is set, OpenHwSetupPage does nothing.
 */
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;

namespace Solnolia.Common.Services
{
   public class AutomationService : IAutomationService
   {
      public delegate void OpenHwSetupPageDelegate(ProjectConfig projectConfig, string userName, string setupName);

      private static OpenHwSetupPageDelegate _openHwSetupPageDelegate;

      public static void SetOpenHwSetupPageDelegate(OpenHwSetupPageDelegate openHwSetupPageDelegate)
      {
         _openHwSetupPageDelegate = openHwSetupPageDelegate;
      }

      public void OpenHwSetupPage(ProjectConfig projectConfig, string userName, string setupName)
      {
         if (_openHwSetupPageDelegate != null)
         {
            _openHwSetupPageDelegate.Invoke(projectConfig, userName, setupName);
         }
      }
   }
}
