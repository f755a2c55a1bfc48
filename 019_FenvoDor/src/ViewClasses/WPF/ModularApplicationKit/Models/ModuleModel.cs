using System;
using System.Collections.Generic;
using System.Windows;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models
{
    /// <summary>
    /// Serializable, so every field type it holds, including those in BaseModel, must also be
    /// serializable.
    /// </summary>
    [Serializable]
    class ModuleModel : BaseModel
    {
        #region Variables
        /// <summary>
        /// The points where the connection line should enter and exit the icon.
        /// </summary>
        public IList<Point> ConnectorPoints { get; set; } = new List<Point>();

        /// <summary>
        /// Status if module is connected to platform.
        /// </summary>
        public bool IsConnected { get; set; }
        
        /// <summary>
        /// status if module is client of main machine
        /// </summary>
        public bool IsSubModule { get; set; }

        /// <summary>
        /// The project dependent variant of the module.
        /// </summary>
        public string ModuleVariant { get; set; }

        /// <summary>
        /// Status of STXP generation for module.
        /// </summary>
	    public bool GenerateSTXP { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Normal constructor.
        /// </summary>
        public ModuleModel() { }

        /// <summary>
        /// Deep copy constructor.
        /// </summary>
        /// <param name="moduleModel">the module to copy.</param>
        public ModuleModel(ModuleModel moduleModel)
        {
            IsNew = moduleModel.IsNew;
            ModuleID = moduleModel.ModuleID;
            Name = moduleModel.Name;
            ClassName = moduleModel.ClassName;
            ClassPath = moduleModel.ClassPath;
            Library = moduleModel.Library;
            Position = moduleModel.Position;
            // Each parameter is cloned through the PropertyModel copy constructor, so edits to the
            // copy do not reach the source.
            foreach (PropertyModel parameter in moduleModel.Parameters)
            {
                Parameters.Add(new PropertyModel(parameter));
            }
            IsConnected = moduleModel.IsConnected;
            IsSubModule = moduleModel.IsSubModule;
            ModuleVariant = moduleModel.ModuleVariant;
            Type = moduleModel.Type;
            InstanceDataType = moduleModel.InstanceDataType;
            RequiredSubModuleTypes = moduleModel.RequiredSubModuleTypes;
            GenerateSTXP = moduleModel.GenerateSTXP;
            // A new list of the same points. Point is a value type, so moving a point in the copy
            // leaves the source unchanged.
            ConnectorPoints = new List<Point>(moduleModel.ConnectorPoints);
            PicturePath = moduleModel.PicturePath;
            // UID is taken over too, so the copy carries the same identity as its source.
            UID = moduleModel.UID;
        }

        /// <summary>
        /// Creates a new module model.
        /// </summary>
        /// <param name="IsNew">Marks if the module is new created.</param>
        /// <param name="ModuleID">The module id.</param>
        /// <param name="Name">The name of the module in the model file.</param>
        /// <param name="Type">A description of the type of this module.</param>
        /// <param name="InstanceDataType">The name from the type.</param>
        /// <param name="ClassName">The name of the class in the macro.</param>
        /// <param name="ClassPath">The path to the macro (jxb) containing the class definition.</param>
        /// <param name="Library">The library containing the class definition.</param>
        /// <param name="ModuleVariant">The project dependent variant of the module.</param>
        /// <param name="UID">UID for unique identification.</param>
        public ModuleModel(bool IsNew,
                            int ModuleID,
                            string Name,
                            string Type,
                            string InstanceDataType,
                            string ClassName,
                            string ClassPath,
                            string Library,
                            string ModuleVariant,
                            string UID)
            : base(IsNew,
                    ModuleID,
                    Name,
                    Type,
                    InstanceDataType,
                    ClassName,
                    ClassPath,
                    Library,
                    UID)
        {
            // Everything except ModuleVariant goes to the base. ConnectorPoints starts empty, and
            // IsConnected, IsSubModule and GenerateSTXP start false.
            this.ModuleVariant = ModuleVariant;
        }
        #endregion
    }
}
