/*
 * Describes one machine or module template and reports changes through a static event shared by
 * every instance, so one subscriber hears changes from any model and tells them apart only by the
 * sender. Only the parameterized constructor watches SubModules. OnClosing closes each child first
 * and then stops watching.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models
{
    [Serializable]
    class BaseModel
    {
        public static event EventHandler ModifiedEvent;
        
        public bool IsSelected { get; set; }
        public int ModuleID { get; set; }
        public bool IsNew { get; set; } = true;
        public string Name { get; set; }

        public string Key
        {
            get { return Name; }
        }
        public string InstanceDataType { get; set; }
        public string Type { get; set; }
        public string ClassName { get; set; }
        public string ClassPath { get; set; }
        public string Library { get; set; }
        public string CodePath { get; set; }
        public string PicturePath { get; set; }
        public Point Position { get; set; }
        public ObservableCollection<PropertyModel> Parameters { get; set; } = new ObservableCollection<PropertyModel>();
        public ObservableCollection<string> RequiredSubModuleTypes { get; set; } = new ObservableCollection<string>();
        public ObservableCollection<ModuleModel> SubModules { get; set; } = new ObservableCollection<ModuleModel>();

        public string UID;

        /// <summary>
        /// Sub-modules of an instance built this way are not watched, so adding or removing them
        /// raises no ModifiedEvent.
        /// </summary>
        public BaseModel()
        {

        }

        public BaseModel(bool IsNew, int ModuleID, string Name, string Type, string InstanceDataType, string ClassName, string ClassPath, string Library, string UID)
        {
            this.IsNew = IsNew;
            this.ModuleID = ModuleID;
            this.Name = Name;
            this.Type = Type;
            this.InstanceDataType = InstanceDataType;
            this.ClassName = ClassName;
            this.ClassPath = ClassPath;
            this.Library = Library;
            // The picture follows the runtime type, so a MachineModel gets the machine image and
            // every other subclass gets the module image.
            if (this is MachineModel)
            {
                PicturePath = "pack://application:,,,/FenvoDor;component/ViewClasses/WPF/ModularApplicationKit/Editor/View/MAK/Resources/MachineImage.png";
            }
            else
            {
                PicturePath = "pack://application:,,,/FenvoDor;component/ViewClasses/WPF/ModularApplicationKit/Editor/View/MAK/Resources/ModuleImage.png";
            }
            this.UID = UID;

            // The handler is bound to the collection that exists now, so if a new collection is
            // later assigned to SubModules, that new collection is not watched.
            SubModules.CollectionChanged += SetModified;
        }

        public void OnClosing()
        {
            // Recurses through the whole sub-module tree before this handler is detached.
            foreach (ModuleModel module in SubModules)
            {
                module.OnClosing();
            }

            SubModules.CollectionChanged -= SetModified;
        }

        private void SetModified(object obj, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            SetModified();
        }

        public void SetModified()
        {
            ModifiedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
