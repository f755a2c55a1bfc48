using System.ComponentModel;

namespace Solnolia.Motion.Interfaces
{
    /// <summary>
    /// Base contract for every config object; change notification lets bound views follow edits.
    /// </summary>
    public interface IMcxObjectConfig : INotifyPropertyChanged
    {
        //This is the only thing we can rely on, so every config object must have this information
        int ObjectID { get; }

        string Name { get; }
    }
}
