/*
 * Holds one named group of PDO items with its grid columns and update settings, and exposes the
 * items as Jet update items.
 */
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using FenvoDor.EtherCatJX4.Common.View;
using Solnolia.Common.Jet32;

namespace FenvoDor.EtherCatJX4.Common.ViewModel
{
    public class PdoEntityViewModel : IPdoEntityViewModel
    {
        public string Category { get; set; }
        public List<IGridControlColumn> Columns { get; set; }
        public List<IPdoItemViewModel> ViewModelItems { get; set; }
        public string Name { get; }
        public bool Disabled { get; set; }
        public bool Optimize { get; set; }
        public int UpdateIntervalMs { get; set; }
        public uint UpdateDivider { get; set; }
        /// <summary>
        /// Each read copies ViewModelItems into a new array, so changes to the result do not reach
        /// the list. Reading it before ViewModelItems is set throws.
        /// </summary>
        public ICollection<IJetUpdateItem> Items { get { return ViewModelItems.ToArray(); } }

        // Constructor
        public PdoEntityViewModel(string name)
        {
            Name = name;
        }
    }
}
