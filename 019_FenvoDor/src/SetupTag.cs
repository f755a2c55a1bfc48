/*
 * Plain holder that ties a table row and a mode string to a SetupGroup.
 */
using Solnolia.Common.Hardware;

namespace FenvoDor;

public class SetupTag
{
    public int TableRow
    {
        get;
        set;
    }

    public string Mode
    {
        get;
        set;
    }

    public SetupGroup SetupGroup
    {
        get;
        set;
    }
}
