/*
 * Model types for the watch list: Watches is a list of Watch entries compared by content, Columns
 * holds default grid column widths, and HierarchyData carries a row's hierarchy settings. Two
 * Watches are equal when they hold equal elements in the same order, and the == and != operators
 * route through that Equals. HierarchyData starts from neutral defaults or copies all five values
 * from another IHierarchyData.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Solnolia.Common;

namespace Solnolia.JetLiveView.Model
{
	public class Watches : List<Watch>, IWatches
	{
		private readonly int _id;

		public Watches()
		{
			// _id starts at zero in every new instance, so after this increment it is always 1 and
			// GetHashCode returns 1 for every Watches, which keeps equal lists hashing alike.
			_id++;
		}

		public Watches(Watches watches)
		{
			foreach (var watch in watches)
			{
				Add(watch);
			}
			_id++;
		}

		public override bool Equals(object w)
		{
			var watches = w as Watches;
			// The object casts bypass the overloaded ==, which calls Equals and would recurse back
			// here.
			if ((object)watches == null || (watches.Count != Count)) return false;
			for (var i = 0; i < Count; i++)
			{
				if (!watches[i].Equals(this[i])) return false;
			}
			return true;
		}

		// override object.GetHashCode
		public override int GetHashCode()
		{
			return _id;
		}

		public static bool operator ==(Watches w1, Watches w2)
		{
			if ((object)w1 == null) return (object)w2 == null;
			return (w1.Equals(w2));
		}
		public static bool operator !=(Watches w1, Watches w2)
		{
			return !(w1 == w2);
		}
	}

	public class Columns
	{
		public Columns()
		{
			ColumnWidthHeader = 42;
			// Favorite and Type get 10 less width when the application language is German.
			ColumnWidthFavorite = (ApplicationInfo.IsLanguageGerman() ? 60 : 70);
			ColumnWidthName = 350;
			ColumnWidthType = (ApplicationInfo.IsLanguageGerman()? 70 : 80);
			ColumnWidthRegNumber = 120;
			ColumnWidthContent = 100;
			ColumnWidthForceType = 70;
			ColumnWidthComment = 500;
		}
		public int ColumnWidthHeader { get; set; }
		public int ColumnWidthFavorite { get; set; }
		public int ColumnWidthName { get; set; }
		public int ColumnWidthRegNumber { get; set; }
		public int ColumnWidthContent { get; set; }
		public int ColumnWidthType { get; set; }
		public int ColumnWidthForceType { get; set; }
		public int ColumnWidthComment { get; set; }
	}

	class HierarchyData : IHierarchyData
	{
		public HierarchyData()
		{
			HierarchyState = HierarchyState.none;
			HierarchyDepth = 0;
			LastChild = false;
			ConsiderHierarchy = 0;
			ParentId = 0;
		}

		public HierarchyData(IHierarchyData hierarchyData)
		{
            HierarchyState = hierarchyData.HierarchyState;
			HierarchyDepth = hierarchyData.HierarchyDepth;
			LastChild = hierarchyData.LastChild;
			ConsiderHierarchy = hierarchyData.ConsiderHierarchy;
			ParentId = hierarchyData.ParentId;
		}

		public HierarchyState HierarchyState { get; set; }
		public int HierarchyDepth { get; set; }
		public bool LastChild { get; set; }
		public int ConsiderHierarchy { get; set; }
		public int ParentId { get; set; }
	}
}
