using System;
using System.Collections.ObjectModel;
using System.ComponentModel;


namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models
{
    [Serializable]
    class PropertiesModel
    {
        #region Variables

        /// <summary>
        /// Group of <see cref="PropertyModel"/>.
        /// </summary>
        public ObservableCollection<PropertyModel> PropertyModels { get; set; } = new ObservableCollection<PropertyModel>();

        /// <summary>
        /// Name of the <see cref="PropertiesModel"/>.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Status of expander.
        /// </summary>
        public bool IsExpanded { get; set; } 
        #endregion

        #region Constructors
        /// <summary>
        /// Deep copy constructor.
        /// </summary>
        /// <param name="propertiesModel">The propertiesModel to copy.</param>
        public PropertiesModel(PropertiesModel propertiesModel)
        {
            // IsExpanded is not taken over, so a copy always starts with it false.
            Name = propertiesModel.Name;
            foreach (PropertyModel propertyModel in propertiesModel.PropertyModels)
            {
                PropertyModels.Add(new PropertyModel(propertyModel));
            }
        }

        /// <summary>
        /// Creates a new properties model.
        /// </summary>
        /// <param name="name">The name of the properties.</param>
        /// <param name="properties"> The properties.</param>
        public PropertiesModel(string name, ObservableCollection<PropertyModel> properties)
        {
            Name = name;
            foreach (PropertyModel propertyModel in properties)
            {
                // Adds the caller's instances themselves, not copies, so later edits show up in
                // both collections.
                PropertyModels.Add(propertyModel);
            }

            // GetType() returns the runtime type, so properties of derived classes are scanned as
            // well. Any property whose Category is empty is set to the int 0, so its type must
            // accept that value.
            foreach (System.Reflection.PropertyInfo propertyInfo in GetType().GetProperties())
            {
                CategoryAttribute[] attributes = (CategoryAttribute[])propertyInfo.GetCustomAttributes(typeof(CategoryAttribute), false);
                foreach (CategoryAttribute categoryAttribute in attributes)
                {
                    if (categoryAttribute.Category == "")
                    {
                        propertyInfo.SetValue(this, 0, null);
                    }
                }
            }
        }
        #endregion
    }
}
