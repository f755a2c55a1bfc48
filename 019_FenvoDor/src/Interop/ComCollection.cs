/*
 * Stores a caller-supplied list as a read-only COM collection. The list is kept by reference, not
 * copied, so later changes to it show through Count, the indexer and enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Solnolia.Common;
using JSlib;

namespace FenvoDor.Interop;

[ComVisible( true )]
public class ComCollection<T> : IJSCollection where T : IComNamedItem
{
	public ComCollection( IList<T> items )
	{
		_items = items;
	}

	public int Count => _items.Count;

	public object this[object vtIndex] {
		get {
			string strIdx = vtIndex == null ? string.Empty : vtIndex.ToString();
			// All-digit keys are positions: "1" is the first item, while "0" or a number above
			// Count gives null. Any other key, including null treated as an empty string, is
			// compared exactly with item names, and the first match wins.
			if ( Regex.IsMatch( strIdx, @"^\d+$" ) ) {
				int idx = int.Parse( strIdx );
				var result = idx >= 1 && idx <= _items.Count;
				idx -= 1;

				return result ? _items[idx] : null;
			}
			else
				return _items.FirstOrDefault( i => Equals( i.Name, strIdx ) );
		}
	}

	public IEnumerator GetEnumerator()
	{
		return _items.GetEnumerator();
	}

	#region IJSCollection Members

	public object Application => throw new NotSupportedException();
	public object Parent => throw new NotSupportedException();

	#endregion IJSCollection Members

	private readonly IList<T> _items;
}
