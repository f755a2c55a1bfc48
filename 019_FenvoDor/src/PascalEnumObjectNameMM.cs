namespace FenvoDor
{
    /// <summary>
    /// Object type names of the motion modules; ToString() gives the name stored as AxisType.
    /// </summary>
    public enum PascalEnumObjectNameMM
    {
        JMD203
    }
}
