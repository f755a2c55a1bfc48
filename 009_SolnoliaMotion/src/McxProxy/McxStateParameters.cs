namespace Solnolia.Motion.McxProxy
{
    // The busy parameters of the MCX objects that McxCommunication reads with AxisFunction.ReadGetState
    // (the read-status function), one per object class, and the values of that parameter.

    public enum SetupParameter
    {
        BusyFunction = 1,
    }

    public enum AxisState
    {
        Busy = 1,
    }

    public enum TechnoState
    {
        Busy = 1,
    }

    public enum GeoState
    {
        Busy = 1,
    }

    public enum BusyVal
    {
        NOT_BUSY = 0,
        BUSY = 1,
    }
}
