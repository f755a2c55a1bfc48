/*
 * Delegate type for a predicate that accepts or rejects a LoggerMessage.
 */
using Solnolia.Common.LoggerClient;

namespace Solnolia.Motion.Setup.ViewModel.McxGlobal
{
    public delegate bool Filter(LoggerMessage loggerMessage);
}
