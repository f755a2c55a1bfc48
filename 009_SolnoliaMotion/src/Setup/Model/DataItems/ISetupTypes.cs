using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    /// Value changed event handler. Handled changes are cyclic, controller status and remote access.
    /// </summary>
    /// <param name="src">The instance of type <see cref="IJetDataItemBase"/> that has been changed.</param>
    /// <param name="e">Event parameters.</param>
    public delegate void ValueChangedEventHandler(object src, ValueChangedEventArgs e);
}
