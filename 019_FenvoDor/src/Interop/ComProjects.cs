/*
 * Looks up COM project wrappers by name. Each wrapper is created at most once and then cached in a
 * dictionary keyed by that name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;



using JSlib;

using FenvoDor.ViewClasses;
using FenvoDor.Interfaces;
using Solnolia.Common.Hardware;
using Solnolia.Common.Workspace;

namespace FenvoDor.Interop {
    [ComVisible(true)]
    public class ComProjects
    {
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly Dictionary<string, ComProject> _projects = new Dictionary<string, ComProject>();
        public ComProjects(HardwareManagerMDIClient hwmdiClient)
        {
            this._hwmdiClient = hwmdiClient;
        }
        public ComProject Item(string name)
        {
            // The name list is fetched again on every call. A name that is no longer listed
            // therefore returns null, even if a wrapper for it is still cached.
            var names = _hwmdiClient.HWMClient.GetProjectNames(); 
            if(names.Contains(name))
            {
                if (!_projects.ContainsKey(name))
                {
                    _projects.Add(name, new ComProject(_hwmdiClient, name));
                }
                return _projects[name];
            }
            return null;
        }
    }
}
