namespace Solnolia.JetLiveView.Model;

/// <summary>
/// Small checks on double values.
/// </summary>
public static class DoubleExtensions
{
    public static bool IsNaN(this double value)
    {
        return double.IsNaN(value);
    }
}
