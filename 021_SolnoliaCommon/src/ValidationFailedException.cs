/*
 * Reports a failed validation and carries a ValidationFailedSeverity with the message, so handlers
 * can branch on severity. Severity is set only through the constructors.
 */
using System;

namespace Solnolia.Common
{
    public class ValidationFailedException : Exception
    {
        public ValidationFailedException(ValidationFailedSeverity severity, string message) : base(message)
        {
            Severity = severity;
        }

        public ValidationFailedException(ValidationFailedSeverity severity, string message, Exception innerException) : base(message, innerException)
        {
            Severity = severity;
        }

        public ValidationFailedSeverity Severity { get; private set; }
    }
}
