namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model
{
    /// <summary>An SDO object of a JX4 module with its subentries.</summary>
    public interface ISdoEntity : ISdoEntityBase<ISdoSubItem>
    {
    }

    /// <summary>A PDO object of a JX4 module with its subentries.</summary>
    public interface IPdoEntity : ISdoEntityBase<IPdoSubItem>
    {
    }

    /// <summary>One subentry of a PDO object (an SDO subentry mapped into the PDO).</summary>
    public interface IPdoSubItem : ISdoSubItem
    {
    }
}
