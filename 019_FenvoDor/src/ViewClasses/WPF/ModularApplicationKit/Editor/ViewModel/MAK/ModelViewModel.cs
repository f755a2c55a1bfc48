/*
 * Exposes a BaseModel's name, picture path and type for binding. Changes are written straight
 * through to the model, and PropertyChanged is raised for name and picture path.
 */
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.ViewModel.MAK
{
    class ModelViewModel : DiagramContentItemViewModel
    {
        public BaseModel Model { get; set; }
        
        public ModelViewModel()
        {

        }

        /// <summary>
        /// Model must be assigned before Name, PicturePath or Type is read or written, since the
        /// constructor does not set it.
        /// </summary>
        public string Name
        {
            get
            {
                return Model.Name;
            }
            set
            {
                Model.Name = value;
                OnPropertyChanged("Name");
            }
        }

        public string PicturePath
        {
            get
            {
                return Model.PicturePath;
            }
            set
            {
                Model.PicturePath = value;
                OnPropertyChanged("PicturePath");
            }
        }

        public string Type { get { return Model.Type; } }
    }
}
