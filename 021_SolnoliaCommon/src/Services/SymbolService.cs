/*
 * Exposes symbols per project configuration by delegating storage to a ProjectSymbols instance;
 * the current symbols and their lock object come from the static Symbols.CurrentSymbols instead.
 */
using Solnolia.Common.Symbols;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using System;

namespace Solnolia.Common.Services
{
   public class SymbolService : ISymbolService
   {
      ProjectSymbols _projectSymbols = new ProjectSymbols();
      public event EventHandler SymbolsUpdated;

      public void SymbolsChanged(ProjectConfig projectConfig, string symbolPath)
      {
         // Passing the event hands over its current handler list, so handlers added after this
         // call are not part of that delegate.
         _projectSymbols.SymbolsChanged(projectConfig, symbolPath, SymbolsUpdated);
      }

      public void RemoveSymbols(ProjectConfig projectConfig)
      {
         _projectSymbols.RemoveSymbols(projectConfig);
      }

      public ISymbols CurrentSymbols
      {
         get
         {
            return Symbols.CurrentSymbols.Symbols;
         }
      }

      public object SyncObject
      { 
         get
         { 
            return Symbols.CurrentSymbols.SyncObject;
         }
      }

      public ISymbols ProjectSymbols(ProjectConfig projectConfig)
      {
         return _projectSymbols.Symbols(projectConfig, SymbolsUpdated);
      }
   }
}
