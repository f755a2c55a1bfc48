/*
 * A JetModule that also carries an I/O module number, which can be changed after construction.
 */
namespace Solnolia.Common.Hardware
{
    public class JX3Module : JetModule, IJX3Module
    {
        public JX3Module(string name, string moduleType, string moduleFamily, int uid, int ioModuleNr)
            : base(name, moduleType, moduleFamily, uid)
        {
            IOModuleNr = ioModuleNr;
        }

        public int IOModuleNr { get; set; }
    }
}
