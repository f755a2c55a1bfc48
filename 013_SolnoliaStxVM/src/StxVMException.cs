/*
 * An exception that MutexStxVM.Enter and MutexStxVM.Leave throw, carrying why the single-instance
 * guard failed.
 */
using System;

namespace Solnolia.StxVM
{
    public class StxVMException : ApplicationException
    {
        public enum FailureReason
        {
            MoreThanOneInstance = 1,
            UnauthorizedAccess = 2
        }
        readonly FailureReason _reason;

        public FailureReason Reason => _reason;

        public StxVMException(FailureReason reason)
        {
            _reason = reason;
        }
    }
}
