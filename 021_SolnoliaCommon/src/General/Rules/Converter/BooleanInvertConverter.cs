/*
 * Boolean converter giving its base false, then true, as its two values.
 */
namespace Solnolia.Common.General.Rules.Converter;

public sealed class BooleanInvertConverter : BooleanConverter<bool>
{
    public BooleanInvertConverter() : base(false, true)
    {
    }
}
