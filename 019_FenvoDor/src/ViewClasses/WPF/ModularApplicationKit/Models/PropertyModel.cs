using System;
using System.ComponentModel;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models
{
    [Serializable]
    class PropertyModel
    {
        /// <summary>
        /// The constructors write this field directly, so constructing a model never raises
        /// PropertyChanged.
        /// </summary>
        private string value;

        /// <summary>
        /// Available model types.
        /// </summary>
        public enum PropertyModelType
        {
            PARAMETER,
            INFORMATION,
            LOCALIZATION
        }

        /// <summary>
        /// Status if property is readOnly.
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// The name of the parameter.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The default value of the parameter.
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// Text designation for extra value for variables (i.e. at %ix).
        /// </summary>
        public string ExtraValue { get; set; }

        /// <summary>
        /// The type of the parameter.
        /// </summary>
        public string Type { get; }

        /// <summary>
        /// The PropertyModelType for the parameter.
        /// </summary>
        public PropertyModelType ModelType { get; }

        /// <summary>
        /// Current value has been changed.
        /// </summary>
        public static event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Deep copy constructor.
        /// </summary>
        /// <param name="propertyModel">the model to copy.</param>
        public PropertyModel(PropertyModel propertyModel)
        {
            IsReadOnly = propertyModel.IsReadOnly;
            Name = propertyModel.Name;
            value = propertyModel.Value;
            DefaultValue = propertyModel.DefaultValue;
            ExtraValue = propertyModel.ExtraValue;
            Type = propertyModel.Type;
            ModelType = propertyModel.ModelType;
        }

        /// <summary>
        /// Creates a new model.
        /// </summary>
        /// <param name="key">The name of the model.</param>
        /// <param name="value">The value of the model.</param>
        /// <param name="modelType">The type of the model.</param>
        /// <param name="isReadOnly">The readOnly status.</param>
        public PropertyModel(string key, string value, PropertyModelType modelType, bool isReadOnly = false)
        {
   
            Name = key;
            this.value = value;
            ModelType = modelType;
            IsReadOnly = isReadOnly;
        }

        /// <summary>
        /// Creates a new model.
        /// </summary>
        /// <param name="key">The name of the model.</param>
        /// <param name="value">The value of the model.</param>
        /// <param name="type">The type of the model.</param>
        /// <param name="modelType">The type of the model.</param>
        /// <param name="isReadOnly">The readOnly status.</param>
        public PropertyModel(string key, string value, string type, PropertyModelType modelType, bool isReadOnly = true)
        {
            Name = key;
            this.value = value;
            Type = type;
            ModelType = modelType;
            IsReadOnly = isReadOnly;
        }

        /// <summary>
        /// Sets the model as modified, when current value has been changed.
        /// </summary>
        /// <param name="prop">The name of property.</param>
        public void OnModelValueChanged(string prop)
        {
            // The event is static, so every subscriber hears changes from all PropertyModel
            // instances. The sender tells which instance changed, and the argument is the model's
            // Name, not "Value".
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop));
        }

        /// <summary>
        /// The value of the parameter.
        /// </summary>
        public string Value {
            get {
                return value;
            }
            set
            {
                // Raises the event only on a real change. Strings compare by content, and null to
                // null counts as no change.
                if (this.value != value)
                {
                    this.value = value;
                    OnModelValueChanged(Name);
                }
            }
        }
    }
}
