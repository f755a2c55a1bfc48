/*
 * Parameterless exception type that carries no data beyond the base Exception.
 */
using System;

namespace FenvoDor
{
    public class Jx3ComXxxNoConversionException : Exception
    {
        public Jx3ComXxxNoConversionException() { }
    }
}
