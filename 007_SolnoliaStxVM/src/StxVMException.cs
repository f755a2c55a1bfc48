/*
 * Exception carrying a FailureReason. MutexStxVM throws it when another instance holds the mutex
 * or when access to the mutex is denied.
 */
using System;

namespace Solnolia.StxVM
{
    /// <summary>
    /// STX-VM Exception
    /// </summary>
    public class StxVMException : ApplicationException
    {
        private readonly FailureReason _reason;

        public enum FailureReason
        {
            /// <summary>
            /// Numbering starts at 1, so a zero value names no reason.
            /// </summary>
            MoreThanOneInstance = 1,
            UnauthorizedAccess
        };

        public StxVMException(FailureReason reason)
        {
           _reason = reason;
        }

        public FailureReason Reason
        {
            get { return _reason; }
        }
    }
}
