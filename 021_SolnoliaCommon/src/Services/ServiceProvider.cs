/*
 * Holds the process-wide service provider and resolves services by type. The Instance setter
 * rejects null. Get needs Instance to be set first and throws ServiceNotFoundException when no
 * service is registered for T.
 */
using System;

namespace Solnolia.Common.Services
{
   public static class ServiceProvider
   {
      public static IServiceProvider _instance;
      public static IServiceProvider Instance
      {
         get
         {
            return _instance;
         }

         set
         {
            if (value == null)
               throw new ArgumentNullException();

            _instance = value;
         }
      }

      public static T Get<T>()
      {
         object service = _instance.GetService(typeof(T));
         if (service == null)
         {
            throw new ServiceNotFoundException(typeof(T));
         }
         return (T) service;
      }
   }
}
