/*
 * Shows IO ports in a grid grouped by JX3Username, keeping column widths in SpecialOptions and
 * tracking which groups are expanded in a list supplied by the caller. The expand and collapse
 * handlers add and remove group values in that list, and when the items source changes, groups
 * whose values are in the list are expanded again. Dropped files that Files.IsJetSymFile accepts
 * are passed to the MDI client to open. OnClosing saves the widths and sets the list to null, so
 * the grid handlers must not run after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Xaml;
using DevExpress.Data.Filtering;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using Solnolia.Common;
using Solnolia.Common.Workspace.Files;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.View.MAK
{
	/// <summary>
	/// Interaction logic for IOEditorView.xaml
	/// </summary>
	public partial class IOEditorView : UserControl
	{
		#region Members

		/// <summary>
		/// This is the caller's own list object, so the caller sees every change made to it here.
		/// </summary>
		public List<string> ExpandedRowValues { get; private set; }
		/// <summary>
		/// SetFilterCriteria combines this with variableBinaryOperator to keep only rows whose
		/// ClassName and VariableModel are both non-empty.
		/// </summary>
		private DevExpress.Data.Filtering.BinaryOperator classBinaryOperator =
			new DevExpress.Data.Filtering.BinaryOperator("ClassName", string.Empty, BinaryOperatorType.NotEqual);

		private DevExpress.Data.Filtering.BinaryOperator variableBinaryOperator =
			new DevExpress.Data.Filtering.BinaryOperator("VariableModel", string.Empty, BinaryOperatorType.NotEqual);

		private HardwareManagerMDIClient _mdiClient;

		#endregion Members

		#region Constructors

		public
			IOEditorView(HardwareManagerMDIClient mdiClient,List<string> expandedRows)
		{
			this._mdiClient = mdiClient;
			ExpandedRowValues = expandedRows;
			this.InitializeComponent();
			ThemeManager.SetThemeName(this, Theme.Office2019White.Name);
			// Group headers show JX3Name followed by JX3Username instead of the grouped value
			// alone.
			grid.CustomGroupDisplayText += (o, args) =>
			{
				var ioPortModel = args.Row as Model.MAK.IO.IOPortModel;
				args.DisplayText = $"{ioPortModel.JX3Name} {ioPortModel.JX3Username}";
			};
			grid.GroupBy("JX3Username");

			foreach (var column in grid.Columns)
			{
				// NaN from GetOptionValue means no width is stored, so the width set in XAML is
				// kept.
				if (!double.IsNaN(SpecialOptions.ModularApplicationKit.GetOptionValue(column.FieldName)))
				{
					column.Width =
						(GridColumnWidth)SpecialOptions.ModularApplicationKit.GetOptionValue(column.FieldName);
				}
			}
		}

		public void OnClosing()
		{
			foreach (var column in grid.Columns)
			{
				if (!double.IsNaN(column.ActualWidth))
				{
					SpecialOptions.ModularApplicationKit.SetOptionValue(column.FieldName, column.ActualWidth);
				}
			}
			ExpandedRowValues = null;
		}

		private void onLoaded(object sender, RoutedEventArgs e)
		{
		}

		private void GridOnGroupRowExpanded(object sender, RowEventArgs e)
		{
			// The Contains check prevents duplicates, so a single Remove on collapse clears the
			// value.
			if (!ExpandedRowValues.Contains((string) grid.GetGroupRowValue(e.RowHandle)))
			{
				ExpandedRowValues.Add((string) grid.GetGroupRowValue(e.RowHandle));
			}
		}

		private void GridOnGroupRowCollapsed(object sender, RowEventArgs e)
		{
			ExpandedRowValues.Remove((string) grid.GetGroupRowValue(e.RowHandle));
		}

		public void SetFilterCriteria(bool isChecked)
		{
			// The filter is cleared first, so an unchecked box leaves the grid unfiltered.
			grid.FilterCriteria = null;
			if (isChecked)
			{
				grid.FilterCriteria = classBinaryOperator & variableBinaryOperator;
			}
		}

		#endregion Constructors

		#region Methods

		#endregion Methods

		private void Grid_OnPreviewDragOver(object sender, DragEventArgs e)
		{
			object data = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
			// Move is allowed as soon as one entry is a JetSym file; otherwise the effects are not
			// changed.
			if (data is object[] fileNames)
			{
				for (var i = 0; i < fileNames.Length; i++)
				{
					string fileName = fileNames[i] as string;
					if (fileName != null && Files.IsJetSymFile(fileName))
					{
						e.Effects = DragDropEffects.Move;
						e.Handled = true;
						return;
					}
				}
			}
		}

		private void Grid_OnPreviewDrop(object sender, DragEventArgs e)
		{
			object data = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
			if (data is object[] fileNames)
			{
				bool wasHandled = false;
				foreach (var t in fileNames)
				{
					string fileName = t as string;
					if (fileName == null) continue;

					if (Files.IsJetSymFile(fileName))
					{
						// Every JetSym file in the drop is opened, not only the first one.
						_mdiClient.TryOpenFile(fileName);
						wasHandled = true;
					}
				}
				if (wasHandled)
				{
					e.Handled = true;
				}
			}
		}

		private void Grid_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
		{
			var rowsToExpand = new List<int>();
			// Group row handles count down from -1, and the loop stops at the first invalid
			// handle; they are collected before any group is expanded.
			for (int i = -1; grid.IsValidRowHandle(i); i--)
			{
				if (ExpandedRowValues.Contains<object>(grid.GetGroupRowValue(i)))
					rowsToExpand.Add(i);
			}
			foreach (var rowHandle in rowsToExpand)
			{
				grid.ExpandGroupRow(rowHandle);
			}
		}
	}
}
