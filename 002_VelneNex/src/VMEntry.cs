/*
 * A virtual-method entry: a method name held through the Ident base plus a numeric ID, and GetSize
 * counts every entry as 3.
 */
namespace VelneNex
{
    public class VMEntry : Ident
    {
        private int _nID;

        public VMEntry(string strMethod, int nID) : base(strMethod)
        {
            _nID = nID;
        }

        public VMEntry(VMEntry other) : base(other)
        {
            _nID = other._nID;
        }

        public int GetID()
        {
            return _nID;
        }

        public void SetID(int nID)
        {
            _nID = nID;
        }

        public int GetSize()
        {
            return (3);
        }
    }
}
