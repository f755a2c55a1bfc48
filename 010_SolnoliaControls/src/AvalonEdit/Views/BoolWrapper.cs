/*
 * Holds one bool that can be changed later, starting from the constructor's value.
 */
namespace Solnolia.Controls.AvalonEdit.Views;


public class BoolWrapper(bool value)
{
	public bool Value { get; set; } = value;
}
