/*
 * Holds the options object passed at construction and returns it unchanged through the Options
 * property.
 */
using Solnolia.Common.Options.Interfaces;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.Services
{
   class OptionsService : IOptionsService
   {
      private IOptions _options { get; }

      public OptionsService(IOptions options) 
      {
         _options = options;
      }

      public IOptions Options
      {
         get { return _options; }
      }
   }
}
