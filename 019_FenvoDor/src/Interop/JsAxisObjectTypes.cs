/*
 * COM-visible axis object kinds; Tech is fixed at 0 and Geo follows as 1.
 */
using System.Runtime.InteropServices;

namespace FenvoDor.Interop
{
    [ComVisible(true)]
    public enum JsAxisObjectTypes
    {
        jsAxisObjectTypeTech = 0,
        jsAxisObjectTypeGeo,
    }
}
