namespace Solnolia.Motion.Setup.View.Xpf.DataTemplates.ManualOperation
{
    /// <summary>
    /// The kind of manual motion. Unkown is spelled this way, and references use that spelling.
    /// </summary>
    enum ManualOperationTypeEnum
    {
        /// <summary>
        /// Etwas Unbekanntes
        /// </summary>
        Unkown,

        /// <summary>
        /// Kinematics lineare Bewegung mit Vektor
        /// </summary>
        Linear,

        /// <summary>
        /// Kinematics punkt-zu-punkt-Bewegung
        /// </summary>
        Ptp,
    }
}
