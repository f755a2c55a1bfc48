namespace Solnolia.Common.Hardware
{
    public enum SystemBus 
    {
        // Do not alter enumerations!
        // Conversion to underlying type
        None, 
        /// <summary>
        /// Members are converted to the underlying integer, so order and position must stay fixed;
        /// None is 0.
        /// </summary>
        JX2, 
        JX3_UltiWire, 
        JX3_Ethernet,
        JX4, 
    }
}
