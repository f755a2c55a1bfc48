/*
 * Analog, digital or combined kind for IO items, with NULL as the last value, 3.
 */
namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.Model.MAK.IO
{
    public enum ADTypes
    {
        ANALOG,
        DIGITAL,
        COMBINED,
        NULL
    }
}
