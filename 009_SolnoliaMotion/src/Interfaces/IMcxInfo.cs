/*
 * Pairs two System.Version values, one plain and one for the API.
 */
using System;

namespace Solnolia.Motion.Interfaces
{
    public interface IMcxInfo
    {
        Version Version { get; }

        Version ApiVersion { get; }
    }
}
