/*
 * Gives a DevExpress tree its children over the Modules catalogue shape: a library entry yields
 * its group dictionary, and each group entry yields its variant models.
 */
using DevExpress.Xpf.Grid;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.Model
{
    class CustomChildrenSelector : IChildNodesSelector
    {
        public IEnumerable SelectChildren(object item)
        {
            if (item is KeyValuePair<string, Dictionary<string, ObservableCollection<ModuleModel>>> kvp)
            {
                return kvp.Value;
            }
            else if (item is KeyValuePair<string, ObservableCollection<ModuleModel>> kvp1)
            {
                return kvp1.Value;
            }
            else
            {
                // Any other item, such as a ModuleModel, gets null and so has no children.
                return null;
            }
        }
    }
}
