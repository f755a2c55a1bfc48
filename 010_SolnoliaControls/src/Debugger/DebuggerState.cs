namespace Solnolia.Debugger
{
    /// <summary>
    /// State of the host's debugger as IAvalonEditCallback.GetDebuggerState returns it; stepping is offered in Break (1).
    /// </summary>
    public enum DebuggerState
    {
        Break = 1
    }
}
