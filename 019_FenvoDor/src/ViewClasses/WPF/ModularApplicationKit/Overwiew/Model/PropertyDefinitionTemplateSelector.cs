/*
 * Shows CollectionTemplate for a PropertyModel with a non-empty Value and PropertyTemplate
 * otherwise; a template that was never set yields null.
 */
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models;
using System.Windows;
using System.Windows.Controls;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.Model
{
    public class PropertyDefinitionTemplateSelector : DataTemplateSelector
    {
        public DataTemplate PropertyTemplate { get; set; }
        public DataTemplate CollectionTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The direct cast throws InvalidCastException for an item of any other type.
            PropertyModel propertyModel = (PropertyModel)item;
            if (!string.IsNullOrEmpty(propertyModel.Value))
                return CollectionTemplate;
            return PropertyTemplate;

        }
    }
}
