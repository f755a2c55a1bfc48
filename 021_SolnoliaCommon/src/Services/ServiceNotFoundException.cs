/*
 * Raised when a requested service is not registered. Besides the usual message, inner-exception
 * and serialization constructors, one constructor takes the missing type and puts its full name
 * into the message.
 */
using System;
using System.Runtime.Serialization;

namespace Solnolia.Common.Services
{
   [Serializable()]
   public class ServiceNotFoundException : Exception
   {
      public ServiceNotFoundException()
      {

      }

      public ServiceNotFoundException(Type serviceType)
        : base("Required service not found: " + serviceType.FullName)
      {

      }

      public ServiceNotFoundException(string message)
          : base(message)
      {

      }

      public ServiceNotFoundException(string message, System.Exception innerException)
          : base(message, innerException)
      {

      }

      protected ServiceNotFoundException(SerializationInfo info, StreamingContext context)
          : base(info, context)
      {

      }
   }
}
