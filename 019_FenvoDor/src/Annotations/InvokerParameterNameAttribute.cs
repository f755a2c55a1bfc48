/*
 * Declares a parameter-only marker attribute that carries no data.
 */
using System;

namespace FenvoDor.Annotations
{
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InvokerParameterNameAttribute : Attribute
    {
    }
}
