/*
 * Input, output or combined kind for IO items, with NULL as the last value, 3.
 */
namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.Model.MAK.IO
{
    public enum IOTypes
    {
        INPUT,
        OUTPUT,
        COMBINED,
        NULL
    }
}
