/*
 * Multi-binding converter for Visibility, giving the base Visible and Collapsed as its two values.
 */
using System.Windows;

namespace Solnolia.Common.General.Converters;
public class MultiBindingVisibilityConverter : MultiBindingConverter<Visibility>
{
    public MultiBindingVisibilityConverter() : base(Visibility.Visible, Visibility.Collapsed)
    {
    }
}
