/*
 * Keeps one shared boxed object for each bool value, so converting a bool to object reuses these
 * instead of boxing again.
 */
namespace Solnolia.Controls.Intellisense.CompletionWindow
{
    internal static class Boxes
    {
        public static readonly object True = true;
        public static readonly object False = false;

        public static object Box(bool value)
        {
            if (!value)
            {
                return False;
            }
            return True;
        }
    }
}
