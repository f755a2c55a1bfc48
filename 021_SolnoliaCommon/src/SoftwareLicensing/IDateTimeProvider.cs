/*
 * Internal contract supplying the current UTC time to the licensing code.
 */
using System;

namespace Solnolia.Common.SoftwareLicensing
{
    internal interface IDateTimeProvider
    {
        DateTime UtcNow { get; }
    }
}
