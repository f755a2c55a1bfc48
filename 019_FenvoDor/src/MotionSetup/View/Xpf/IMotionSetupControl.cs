/*
 * Gives motion setup controls an OnClose hook, and defines TechnoAxisType with explicit values
 * that leave 1 and 2 unnamed and use -1 for NULL.
 */
namespace FenvoDor.MotionSetup.View.Xpf
{
    interface IMotionSetupControl
    {
        void OnClose();
    }


    public enum TechnoAxisType
    {
        NULL = -1,
        LEAD = 0,
        CAMDISK = 3, // cam disk                            
        GEARBOX = 4         
    }


}
