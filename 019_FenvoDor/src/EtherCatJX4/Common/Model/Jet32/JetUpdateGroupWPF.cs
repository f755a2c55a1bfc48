/*
 * Holds a named group of Jet update items with its settings: a disabled flag, an optimize flag, an
 * interval in milliseconds and a divider. The settings are plain get/set state with no checks and
 * no change events. Callers fill the item list through WpfItems, and Items hands out a copy of it.
 * The factory at the end builds a group from a name alone and leaves every setting at its default.
 */
using System.Collections.Generic;

using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32;
using Solnolia.Common.Jet32;

namespace FenvoDor.EtherCatJX4.Common.Model.Jet32
{
    internal class JetUpdateGroupWPF : IJetUpdateGroup, IJetUpdateGroupWPF
    {
        private readonly string _name;
        private bool _disabled;
        private bool _optimize;
        private int _updateIntervalMs;
        private uint _updateDivider;
        private List<IJetUpdateItemWPF> _wpfItems = new List<IJetUpdateItemWPF>();

        public JetUpdateGroupWPF(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        public bool Disabled
        {
            get { return _disabled; }
            set { _disabled = value; }
        }

        public bool Optimize
        {
            get { return _optimize; }
            set { _optimize = value; }
        }

        public int UpdateIntervalMs
        {
            get { return _updateIntervalMs; }
            set { _updateIntervalMs = value; }
        }

        public uint UpdateDivider
        {
            get { return _updateDivider; }
            set { _updateDivider = value; }
        }

        public ICollection<IJetUpdateItem> Items
        {
            // Builds a new array on each call, so later changes to WpfItems don't show up in an
            // array that was already returned.
            get { return _wpfItems.ToArray(); }
        }

        public List<IJetUpdateItemWPF> WpfItems { get => _wpfItems; set => _wpfItems = value; }
    }

    internal class JetUpdateGroupWPFFactory : IJetUpdateGroupWPFFactory
    {
        public IJetUpdateGroupWPF Create(string name)
        {
            return new JetUpdateGroupWPF(name);
        }
    }
}
