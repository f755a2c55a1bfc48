/*
 * Change callback carrying the sender plus a value and a type, both as strings.
 */
namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.Model.MAK.IO
{
    public delegate void ValueChangedHandler(object sender, string value, string type);
}
