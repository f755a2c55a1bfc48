using System.ComponentModel;

namespace RASClient.Contracts.Enums
{
    /// <summary>
    /// Operating states; the numeric values are single bits 1, 2, 4 and 8, so casts to and from the
    /// wire state must keep these numbers.
    /// </summary>
    public enum StateOfEtherCat
    {
        [Description("Not Started")]
        [Browsable(true)]
        notStarted = 0,

        [Description("Init")]
        [Browsable(true)]
        init = 1,

        [Description("Pre-operational")]
        [Browsable(true)]
        preOperational = 2,

        [Description("Safe-operational")]
        [Browsable(true)]
        safeOperational = 4,

        [Description("Operational")]
        [Browsable(true)]
        operational = 8,

        /// <summary>
        /// Placeholder for an unknown state, hidden from browsable lists.
        /// </summary>
        [Description("Not available")]
        [Browsable(false)]
        notAvailable = 0xFF
    }
}
