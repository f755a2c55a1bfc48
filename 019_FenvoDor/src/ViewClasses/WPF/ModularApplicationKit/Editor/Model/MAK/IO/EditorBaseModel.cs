using System;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.Model.MAK.IO
{
    /// <summary>
    /// Generic base class for all the editor basemodels
    /// </summary>
    public class EditorBaseModel
    {
        public string Name { get; set; }

        public Uri PicturePath { get; protected set; }

        /// <summary>
        /// PicturePath stays null unless a derived class sets it.
        /// </summary>
        public EditorBaseModel(string name)
        {
            Name = name;
        }
    }
}
