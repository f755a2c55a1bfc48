namespace FenvoDor
{
    /// <summary>
    /// Plain ID and name pair; nothing here checks uniqueness.
    /// </summary>
    public class ControllerGroup
    {
        // ID of the ControllerGroup.
        public string ID { get; set; }
        // Name of the ControllerGroup.
        public string Name { get; set; }
    }
}
