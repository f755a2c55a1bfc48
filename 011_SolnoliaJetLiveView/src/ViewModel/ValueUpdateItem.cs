/*
 * Connects one watched variable to a remote access object and relays incoming online values to the
 * view's callbacks. The constructor picks property access for property variables and variable
 * access otherwise, passing the connection, the resolver, the symbol type mapped from the UI type
 * string and the indirect, timer, access and task options; ID and Bit come from the resolved
 * variable. Items sort by ordinal comparison of ID.
 */
using System;
using Solnolia.Common.Jet32;
using Solnolia.Common.VelneNex;
using Solnolia.JetLiveView.Model;
using Variable = Solnolia.Common.VelneNex.Variable;

namespace Solnolia.JetLiveView.ViewModel
{
	public class ValueUpdateItem : IJetUpdateItem
	{
		public string ID { get; }
		public IJet32RemoteAccess RemoteAccess { get; }
		public string DataType { get; }

        private int Bit { get; }
        private ValueChangedHandler _valueChangedHandler { get; set; }
        private AddressChangedHandler _addressChangedHandler { get; set; }

        public ValueUpdateItem(Variable resolvedVariable, string varName, string type, ValueChangedHandler valueChangedHandler, AddressChangedHandler addressChangedHandler, ILiveViewModel model, bool indirect = false, bool timer = false, AccessMode forcedAccess = AccessMode.Read | AccessMode.Write, bool forcedTask = false)
		{
            if (resolvedVariable != null)
            {
                if (!resolvedVariable.IsProperty)
				{
					RemoteAccess = new Solnolia.Common.Jet32.RemoteAccess.VariableAccess.Jet32RemoteAccessVariable(model.Connection, resolvedVariable, varName, model.Resolver as Variables, UiTypes.UiTypeToSymbolType(type), indirect, timer, forcedAccess, forcedTask);
				}
				else
					RemoteAccess = new Solnolia.Common.Jet32.RemoteAccess.PropertyAccess.Jet32RemoteAccessProperty(model.Connection, resolvedVariable);
            	ID = resolvedVariable.GetAccessInfo();
            	Bit = resolvedVariable._nBit;
			}
            else
			{
				// Without a resolved variable RemoteAccess and ID stay null and only DataType and
				// the handlers are set.
				Bit = 0;
			}

			DataType = type;
			_valueChangedHandler = valueChangedHandler;
			_addressChangedHandler = addressChangedHandler;
        }

	    public void UpdateOnlineValue<T>(T value)
	    {
		    if (value == null)
			    return;

		    _valueChangedHandler?.Invoke(this, (dynamic)value, value.GetType().ToString());

		    // For a variable whose address is dynamic, the new SPDOAddress is reported through an
		    // asynchronous BeginInvoke with no callback.
		    if (RemoteAccess is Common.Jet32.RemoteAccess.VariableAccess.Jet32RemoteAccessVariable varRemote && varRemote.IsAddressDynamic)
				_addressChangedHandler?.BeginInvoke(this, varRemote.SPDOAddress, null, 0);
	    }

	    public int CompareTo(IJetUpdateItem other)
		{
			return String.CompareOrdinal(ID, other.ID);
        }
	}
}
