namespace Solnolia.Motion.Interfaces
{
    /// <summary>
    /// A member of a techno or geo group: the axis object it stands for.
    /// </summary>
    public interface IMcxGroupMemberConfig : IMcxObjectConfig
    {
    }
}
