/*
 * Adapts the editor's IO ports to the library's cyclic-update interfaces. A MAKJetUpdateGroup
 * registers itself with the connection's cyclic update as soon as it is built and stays registered
 * until RemoveFromUpdateGroups is called. Each MAKJetUpdateItem wraps a resolved variable or
 * property in a remote-access object. It passes every value read to its ValueChangedHandler as
 * text plus the runtime type name.
 */
using System;
using System.Collections.Generic;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.Model.MAK.IO;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.RemoteAccess.PropertyAccess;
using Solnolia.Common.Jet32.RemoteAccess.VariableAccess;
using Solnolia.Common.VelneNex;


namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.Model.MAK.IO
{
    public class MAKJetUpdateGroup : IJetUpdateGroup
    {
        readonly IList<IJetUpdateItem> _items;
        readonly IJet32Connection _jet32Connection;
        public MAKJetUpdateGroup(IList<IJetUpdateItem> updateList, IJet32Connection jet32Connection, uint updateIntervalMs, string name = "MAK update group")
        {
            _jet32Connection = jet32Connection;
            _items = updateList;
            Name = name;
            UpdateIntervalMs = (int)updateIntervalMs;
            // Registration happens in the constructor, so the group is live once created; with a
            // null connection nothing is registered.
            _jet32Connection?.CyclicUpdate.AddGroup(this);
        }
        public string Name { get; }
        public bool Disabled { get; set; }
        public bool Optimize { get; set; }
        public int UpdateIntervalMs { get; set; }
        public uint UpdateDivider { get; set; }
        /// <summary>
        /// When no list was given, each read returns a new empty list, so items added to it are not
        /// kept.
        /// </summary>
        public ICollection<IJetUpdateItem> Items => _items ?? new List<IJetUpdateItem>();
        public void RemoveFromUpdateGroups()
        {
            _jet32Connection?.CyclicUpdate.RemoveGroup(this);
        }
    }

    public class MAKJetUpdateItem : IJetUpdateItem
    {
        public string ID { get; }
        public IJet32RemoteAccess RemoteAccess { get; }

        private ValueChangedHandler _valueChangedHandler { get; set; }

        public string DataType { get; }
        public MAKJetUpdateItem(IJet32Connection connection, string dataType, Variable resolvedVariable, string varName, SymbolType type, ValueChangedHandler valueChangedHandler, bool indirect = false, bool timer = false)
        {
            // With a null variable, RemoteAccess and ID stay null.
            if (resolvedVariable != null)
            {
                // Properties get property access. Everything else gets variable access using the
                // access mode stored on the variable.
                if (!resolvedVariable.IsProperty)
                    RemoteAccess = new Jet32RemoteAccessVariable(connection, resolvedVariable, varName, null, type, indirect, timer, resolvedVariable._enAccess, false);
                else
                {
                    RemoteAccess = new Jet32RemoteAccessProperty(connection, resolvedVariable);
                }
                ID = resolvedVariable.GetAccessInfo();
            }
            DataType = dataType;
            _valueChangedHandler = valueChangedHandler;
        }
        /// <summary>
        ///Uodate the Value of a Variable or Property
        /// </summary>
        ///<paramref name="value"/>
        public void UpdateOnlineValue<T>(T value)
        {
            // Null values are dropped. Others reach the handler as ToString text, e.g. true
            // arrives as "True" with type name "System.Boolean".
            if (value is null) return;
            _valueChangedHandler?.Invoke(this, value.ToString(), value.GetType().ToString());
        }
        public int CompareTo(IJetUpdateItem other)
        {
            // Items sort by ID using ordinal comparison; other must not be null.
            return string.Compare(ID, other.ID, StringComparison.Ordinal);
        }
    }
}
