namespace Solnolia.Common.Hardware

{
    /// <summary>
    /// Base for everything in the configuration tree that has a name.
    /// </summary>
    public interface IJetModule
    {
        /// <summary>
        /// Name, type and family describe the module.
        /// </summary>
        string Name { get; }

        string ModuleType { get; }

        string ModuleFamily { get; }

        /// <summary>
        /// The device ID. It is persisted in the configuration hardware file and may change.
        /// </summary>
        int Uid { get; }
    }
}
