/*
 * Four scopes, and only the first has an explicit value; the rest follow as 1, 2 and 3.
 */
namespace VelneNex
{
    public enum SymbolScope
    {
        scUNIVERSE = 0,                 // 전체기능(Function) 대표기호
        scGLOBAL, scLOCAL, scTYPE
    }
}
