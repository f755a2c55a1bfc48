namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// IO page whose STX variable names and comments HardwareManagerMDIView refreshes after a build.
    /// </summary>
    public interface IUpdateIos
    {
        void UpdateIos();
    }
}
