/*
 * Supplies symbol tables, either the current set or one per project configuration, plus a shared
 * SyncObject and a SymbolsUpdated event.
 */
using System;
using Solnolia.Common.Symbols;
using Solnolia.Common.Workspace;

namespace Solnolia.Common.Services.Interfaces
{
    public interface ISymbolService
    {
        ISymbols CurrentSymbols { get; }

        object SyncObject { get; }

        ISymbols ProjectSymbols(ProjectConfig projectConfig);
        event EventHandler SymbolsUpdated;
    }
}
