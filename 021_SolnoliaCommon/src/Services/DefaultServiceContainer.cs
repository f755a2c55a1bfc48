/*
 * Wraps a ServiceContainer and registers each service type only once: a later AddService for a
 * type that already resolves is ignored, so the first instance stays. Only the plain
 * type-and-instance AddService works; the promote and callback overloads throw
 * NotSupportedException. Lookup and removal pass straight through.
 */
using System;
using System.ComponentModel.Design;

namespace Solnolia.Common.Services
{
   public class DefaultServiceContainer : IServiceContainer
   {
      private readonly IServiceContainer _serviceContainer;

      public DefaultServiceContainer()
      {
         _serviceContainer = new ServiceContainer();
      }

      public object GetService(Type serviceType)
      {
         return _serviceContainer.GetService(serviceType);
      }

      public void AddService(Type serviceType, object serviceInstance)
      {
         if (IsServiceMissing(serviceType))
            _serviceContainer.AddService(serviceType, serviceInstance);
      }

      public void AddService(Type serviceType, object serviceInstance, bool promote)
      {
         throw new NotSupportedException();
      }

      public void AddService(Type serviceType, ServiceCreatorCallback callback)
      {
         throw new NotSupportedException();
      }

      public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote)
      {
         throw new NotSupportedException();
      }

      public void RemoveService(Type serviceType)
      {
         _serviceContainer.RemoveService(serviceType);
      }

      public void RemoveService(Type serviceType, bool promote)
      {
         _serviceContainer.RemoveService(serviceType, promote);
      }

      /// <summary>
      /// True only when the inner container exists and returns null for the type, which is what
      /// lets AddService skip duplicates.
      /// </summary>
      private bool IsServiceMissing(Type serviceType)
      {
         return _serviceContainer != null &&
                _serviceContainer.GetService(serviceType) == null;
      }
   }
}
