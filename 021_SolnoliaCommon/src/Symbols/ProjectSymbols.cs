using System;
using System.Collections.Generic;
using System.IO;
using Solnolia.Common.Workspace;

namespace Solnolia.Common.Symbols
{
    /// <summary>
    /// The symbol tables of the projects' configurations, loaded from their symbol (.csy) files.
    /// </summary>
    public class ProjectSymbols
    {
        private readonly Dictionary<string, Symbols> _symbols = new Dictionary<string, Symbols>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _paths = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private static string Key(ProjectConfig projectConfig) => projectConfig.Project + "|" + projectConfig.Config;

        /// <summary>Remembers the symbol file of a configuration, drops the loaded table and tells the handlers.</summary>
        public void SymbolsChanged(ProjectConfig projectConfig, string symbolPath, EventHandler symbolsUpdated)
        {
            lock (_symbols)
            {
                _paths[Key(projectConfig)] = symbolPath;
                _symbols.Remove(Key(projectConfig));
            }
            symbolsUpdated?.Invoke(this, EventArgs.Empty);
        }

        public void RemoveSymbols(ProjectConfig projectConfig)
        {
            lock (_symbols)
            {
                _symbols.Remove(Key(projectConfig));
                _paths.Remove(Key(projectConfig));
            }
        }

        /// <summary>The table of a configuration, read on first use; empty when no symbol file is known.</summary>
        public ISymbols Symbols(ProjectConfig projectConfig, EventHandler symbolsUpdated)
        {
            lock (_symbols)
            {
                if (_symbols.TryGetValue(Key(projectConfig), out var symbols))
                    return symbols;
                symbols = new Symbols();
                if (_paths.TryGetValue(Key(projectConfig), out var path) && File.Exists(path))
                    symbols.Read(path);
                _symbols[Key(projectConfig)] = symbols;
                return symbols;
            }
        }
    }

    /// <summary>The symbol table of the current project.</summary>
    public static class CurrentSymbols
    {
        public static ISymbols Symbols { get; set; } = new Symbols();

        public static object SyncObject { get; } = new object();
    }
}
