/*
 * Presents one watch value for editing, either as text or as an enum drop-down. The constructor
 * fixes the content once: char-typed resolved watches use RawChar, others use Value with single
 * quotes removed, and enum watches also parse their numeric value. HeightEdit and HeightCbEnum
 * give 22 to whichever control fits the type and 0 to the other, so only one shows.
 */
using System;
using Solnolia.Common.VelneNex;
using Solnolia.Controls.WPF;
using System.Collections.Generic;
using Solnolia.Common;
using Solnolia.JetLiveView.Properties;
using Solnolia.JetLiveView.View;

namespace Solnolia.JetLiveView.ViewModel
{
    internal class ValueViewModel : ViewModelBase
    {

		public ObservableWatch _observableWatch;
		private string _content;
		private int _enumValue = 0;

        public ValueViewModel(ObservableWatch observableWatch)
        {
            _observableWatch = observableWatch;
	        if (observableWatch.Resolved && observableWatch.ResolvedVar.Type != null && observableWatch.ResolvedVar.Type.IsChar())
	        {
		        _content = observableWatch.RawChar;
	        } 
	        else if(observableWatch.Value != null)
			{
				_content = observableWatch.Value.Replace("'", "");
				if (IsEnum)
				{
					var enumVal = string.Empty;
					// Enum values carry the number in parentheses: "Red(2)" splits into "Red" and
					// "2)", giving 2; a failed parse leaves 0.
					string[] splitVal = _observableWatch.Value.Split('(');
					if (splitVal.Length > 1)
					{
						enumVal = splitVal[1].Replace(")", "");
						int tempIntVal;
						int.TryParse(enumVal, out tempIntVal);
						_enumValue = tempIntVal;
					}
					else
					{
						_enumValue = 0;
					}
				}
			}
			else
				_content = string.Empty;
		}

		public string Content
		{
			get {
				// For enums the getter reports _enumValue and ignores _content.
				return (IsEnum ? _enumValue.ToString() : _content);
			} 
			set { Set<string>(ref _content, value, "Content"); }
		}

		public int EnumValue
		{
			get { return _enumValue; }
			set { Set<int>(ref _enumValue, value, "EnumValue"); }
		}

		private bool IsEnum
		{
			get { return _observableWatch.Resolved && _observableWatch.ResolvedVar._pType != null &&
					   _observableWatch.ResolvedVar._pType.SymbolType == SymbolType.Enum; }
		}

		public int HeightEdit
		{
			get { return (IsEnum ? 0 : 22); }
		}

		public int HeightCbEnum
		{
			get { return (IsEnum ? 22 : 0); }
		}

		public List<DropDownEntry> EnumValueEntries
		{
			get
			{
				var dropDownList = new List<DropDownEntry>();
				if (IsEnum)
				{
					var sym = _observableWatch.ResolvedVar._pType.Link;
					var valueFound = false;
					// Walks the linked symbols up to Length times, stopping before a symbol whose
					// Next is itself; an _enumValue matching no symbol gets an Unknown entry
					// inserted first.
					for (var i = 0; i < _observableWatch.ResolvedVar._pType.Length; i++)
					{
						if (sym == sym.Next)
							break;
						dropDownList.Add(new DropDownEntry((int)sym.Value.IntValue, sym + String.Format(" ({0})", sym.Value.IntValue)));
						if (sym.Value.IntValue == _enumValue)
							valueFound = true;
						sym = sym.Next;
					}

					if (!valueFound)
						dropDownList.Insert(0,
							new DropDownEntry(_enumValue,
								Resources.Unknown + String.Format(" ({0})", _enumValue)));
				}
				return dropDownList;
			}
		}
	}
}
