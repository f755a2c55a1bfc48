/*
 * Starts a program with one argument string through Process.Start; the returned Process may be
 * null when no new process is started.
 */
using System.Diagnostics;
using Solnolia.Common.Wrapper.Interfaces;

namespace Solnolia.Common.Wrapper.Implementation
{
    public class SystemProcessWrapper : ISystemProcessWrapper
    {
        public Process Start(string appName, string args)
        {
            return Process.Start(appName, args);
        }
    }
}
