/*
 * Signature for writing a typed value to a parameter, reporting the outcome as a bool.
 */
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Setup.Model
{
    internal delegate bool WriteDelegate<T>(IJetDataItemInfo parameter, T value);
}
