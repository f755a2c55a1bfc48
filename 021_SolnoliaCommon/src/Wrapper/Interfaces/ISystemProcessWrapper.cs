/*
 * Abstracts starting a process from an application name and an argument string.
 */
using System.Diagnostics;

namespace Solnolia.Common.Wrapper.Interfaces
{
    public interface ISystemProcessWrapper
    {
        Process Start(string appName, string args);
    }
}
