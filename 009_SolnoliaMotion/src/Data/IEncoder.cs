using System.Xml.Serialization; 



namespace Solnolia.Motion.Data 
{ 
    /// <summary> 
    /// This interface represents an [encoder]. 
    /// </summary> 
    public interface IEncoder 
    { 
        /// <summary> 
        /// The unique ID of the [encoder]. 
        /// </summary> 
        int ID { get; } 

        /// <summary> 
        /// The name of the [encoder]. 
        /// </summary> 
        string Name { get; } 

        /// <summary> 
        /// The description of the [encoder]. 
        /// </summary> 
        string Description { get; } 

        /// <summary> 
        /// Indicates that it is possible to edit the [ResolutionUnit] for this encoder. 
        /// </summary> 
        bool IsResolutionEditable { get; } 

        /// <summary> 
        /// Indicates whether the [ResolutionUnit] is visible for this encoder. 
        /// </summary> 
        bool IsResolutionVisible { get; } 

        /// <summary> 
        /// The resolution unit. 
        /// </summary> 
        string ResolutionUnit { get; } 
    } 
} 
