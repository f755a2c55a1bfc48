

namespace Solnolia.Motion.Logger
{
    /// <summary>
    /// Unsigned so that the sentinel 999999 fits; PrintVersion takes the implicit value 1.
    /// </summary>
    enum DevMgrLoggerMessageID: uint
    {
        None = 0,
        PrintVersion,

        Undefined = 999999U,
    }



    /// <summary>
    /// Important: must be aligned with the DmEventManager class
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// Ordinals count as the value, so members must not be reordered or inserted here.
        /// </summary>
        Event,
        Error,
        ErrorCANopen,
        ErrorProperty
    }

    public enum UpdateState
    {
        // The parameter value has not been set.
        Undefined = 0,

        // The parameter value has been accepted without modifications.
        AcceptedUnmodified,

        // The parameter value has been accepted with modifications.
        AcceptedModified,

        // The parameter value has been accepted using the parameter wildcards.
        // A valid value will be displayed after the next call of READ_PARAM.
        AcceptedWildcard,

        // The parameter value has been rejected, because the value was out of the valid range.
        RejectedOutOfRange,

        // The parameter value has been rejected, because wildcard has been used.
        RejectedWildcard
    };
}
