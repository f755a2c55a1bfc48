/*
 * Builds the input panel for a command. Parameters are grouped by their Group name in the order
 * each group first appears, and each group becomes a GroupBox of vertically stacked editors. Each
 * editor comes from an XML UIControl description, from a class name found by reflection, or from a
 * standard control chosen by parameter type. Each editor is named "Editor." plus its UniqueID, so
 * FindByID can locate it later. GetParameters walks the control tree to collect every editor's
 * value, keyed by parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Xml.XPath;
using System.Reflection;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
	class UIBuilder
	{
		private static readonly string PREFIX_EDITOR = "Editor.";

		internal static string GetParameterEditorID(IParameter parameter)
		{
			return PREFIX_EDITOR + parameter.UniqueID;
		}

		/// <summary>
		/// Searches depth first, checking the parent before its children, and returns the first
		/// match or null.
		/// </summary>
		internal static ParameterEditor FindByID(string id, Control parent)
		{
			if( parent.Name.Equals(id) && parent is ParameterEditor)	return parent as ParameterEditor;

			foreach( Control c in parent.Controls )	{
				ParameterEditor result = FindByID(id, c);
				if( result != null )	return result;
			}
			return null;
		}

		/// <summary>
		/// Collects in pre-order and includes the control itself when it is an editor.
		/// </summary>
		internal static List<ParameterEditor> GetParameterEditors(Control control)
		{
			List<ParameterEditor> parameterEditorList = new List<ParameterEditor>();

			if( control is ParameterEditor )	{
				parameterEditorList.Add((ParameterEditor)control);
			}

			foreach( Control c in control.Controls ) {
				List<ParameterEditor> editorList = GetParameterEditors(c);
				parameterEditorList.AddRange(editorList);
			}

			return parameterEditorList;
		}

		/// <summary>
		/// Two editors for the same parameter would make FillInData throw on the second Add.
		/// </summary>
		internal static Dictionary<IParameter, string> GetParameters(Control control)
		{
			Dictionary<IParameter, string>	result = new Dictionary<IParameter, string>();
			List<ParameterEditor> editorList = GetParameterEditors(control);
			foreach(ParameterEditor e in editorList) {
				e.FillInData(result);
			}
			return result;
		}


		internal static Control CreateControl(ICommand command)
		{
			Panel panel = new System.Windows.Forms.Panel();
			panel.Width = 10;
			panel.Anchor = (System.Windows.Forms.AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

			// Each group sits 8 pixels below the one before. For example, groups 100 and 60 high
			// get tops of 2 and 110, and the panel height is 178+2 = 180.
			int top = 2;

			List<ParameterGroup>	groupList = BuildParameterGroups(command.GetParameters()).ToList();
			// With no parameters, a label that names the command is shown instead of groups.
			if( !groupList.Any() )	{
				Label label = new System.Windows.Forms.Label {
					Text = string.Format("Der Befehl '{0}' hat keine Parameter.", command.Name),
					Left = 0, Top = 20, Width = 400, Height = 20
				};
				panel.Controls.Add(label);
				top += label.Height + 8;
				panel.Width = label.Width;
			} else	{
				foreach( ParameterGroup group in groupList )	{
					Control control = CreateControl(group);
					control.Left = 0;
					control.Top = top;

					panel.Controls.Add(control);
					top += control.Height + 8;
					panel.Width = Math.Max(panel.Width, control.Width);
				}
			}
			panel.Height = top + 2;

			// A tooltip is set on each child as well, because a ToolTip applies only to the
			// control it is set on.
			ToolTip toolTip = new ToolTip {
				AutoPopDelay = 2000,
				InitialDelay = 1000,
				ReshowDelay = 500,
				ShowAlways = true
			};
			List<ParameterEditor> editorList = GetParameterEditors(panel);
			foreach( ParameterEditor editor in editorList ) {
				toolTip.SetToolTip(editor, editor.GetTooltip());
				foreach( Control c in editor.Controls )
				{
					toolTip.SetToolTip(c, editor.GetTooltip());
				}
			}

			return panel;
		}

		internal static Control CreateControl(ParameterGroup group)
		{
			GroupBox groupBox = new System.Windows.Forms.GroupBox {
				Text = group.Name
			};

			// Editors start 20 pixels down, below the group caption, and the box is 20 pixels
			// wider than the widest editor.
			int top = 20;
			int width = 0;

			foreach( IParameter p in group.Parameters )	{
				ParameterEditor editor = CreateEditor(p);
				editor.Left = 10;
				editor.Top = top;

				groupBox.Controls.Add(editor);
				top += editor.Height + 8;
				width = Math.Max(width, editor.Width);
			}
			groupBox.Width = width + 20;
			groupBox.Height = top + 8;
			return groupBox;
		}

		internal class ParameterGroup
		{
			private readonly string name;
			private readonly List<IParameter> parameterList;

			public ParameterGroup(string name)
			{
				this.name = name;
				parameterList = new List<IParameter>();
			}

			public string Name
			{
				get { return name; }
			}

			public void Add(IParameter parameter)
			{
				parameterList.Add(parameter);
			}

			public List<IParameter> Parameters
			{
				get { return parameterList; }
			}
		}

		/// <summary>
		/// The XML description takes precedence over the class name, and the standard control is
		/// used only when neither is present.
		/// </summary>
		internal static ParameterEditor CreateEditor(IParameter p)
		{
			ParameterEditor pe = null;
			if( p.UIControlXmlNode != null )	{
				pe = CreateControlFromXml(p.UIControlXmlNode, p);
			} else
			if( p.UIControlClass != null )	{
				pe = CreateControlByClassName(p.UIControlClass, p);
			} else {
				pe = CreateStandardControl(p);
			}
			// SetHidden only recolors the editor, so it stays on the panel.
			if( !p.Visible ) { pe.SetHidden = true; }
			// Adds 8 pixels of padding on top of the 8-pixel gap that CreateControl leaves between
			// editors.
			pe.Height += 8;
			pe.Name = GetParameterEditorID(p);
			return pe;
		}

		internal static ParameterEditor CreateStandardControl(IParameter parameter)
		{
			ParameterEditor editor = null;

			if (parameter is EnumParameter)
			{
				EnumParameter enumParameter = parameter as EnumParameter;
				if( ShowCompact(enumParameter) )	{
					editor = new ParameterComboBox(enumParameter);
				} else	{
					editor = new ParameterRadioButtons(enumParameter);
				}
			} else	{
				editor = new ParameterTextBox(parameter);
			}
			return editor;
		}

		private static bool ShowCompact(EnumParameter enumParameter)
		{
			// The placeholder counts as a value when the parameter is not required. For example, 3
			// values plus the placeholder make 4, which is more than 3, so the default is
			// "compact". An explicit "ui" attribute overrides the default.
			int valueCount = enumParameter.EnumValues.Count + (enumParameter.IsRequired ? 0 : 1);
			string ui = enumParameter.GetAttribute("ui", (valueCount) > 3 ? "compact" : "explicit");
			return ui.Equals("compact");
		}

		/// <summary>
		/// Scans every loaded assembly for an exact full-name match and builds it with a single
		/// constructor argument. It returns null when no type matches or when the instance is not a
		/// ParameterEditor.
		/// </summary>
		internal static ParameterEditor CreateControlByClassName(string classname, IParameter parameter)
		{
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				foreach (Type type in asm.GetTypes())
				{
					if (type.FullName == classname)
					{

						if(parameter is IEnumParameter)
						{
							IEnumParameter p = (IEnumParameter)parameter;
							return Activator.CreateInstance(type, p) as ParameterEditor;
						}

						return Activator.CreateInstance(type, parameter) as ParameterEditor;
					}
				}
			}
			return null;
		}

		internal static ParameterEditor CreateControlFromXml(XPathNavigator controlXml, IParameter p)
		{
			// The path searches from the given node, so the UIControl element belonging to this
			// parameter is used.
			controlXml = controlXml.SelectSingleNode("descendant-or-self::UIControl");
			string classname = controlXml.GetAttribute("class", "");

			var guiControl = CreateControlByClassName(classname, p);

			// Each child element names a property of the editor. Int and float properties are
			// parsed with invariant culture, and all other properties get the raw text, so
			// <Width>250</Width> sets Width to 250.
			if( controlXml.MoveToFirstChild() )	{
				do	{
					string attributeName = controlXml.Name;
					string attributeValue = controlXml.Value;

					object value = attributeValue;
					var propertyInfo = guiControl.GetType().GetProperty(attributeName);
					if( propertyInfo.PropertyType.Equals(typeof(int)) )	{
						value = int.Parse(attributeValue, CultureInfo.InvariantCulture);
					}	else if( propertyInfo.PropertyType.Equals(typeof(float)) )	{
						value = float.Parse(attributeValue, CultureInfo.InvariantCulture);
					}

					propertyInfo.SetValue(guiControl, value, null);

				} while (controlXml.MoveToNext());
			}
			return guiControl as ParameterEditor;
		}

		/// <summary>
		/// The dictionary finds each group by name, while the list keeps the groups in first-seen
		/// order. A null parameter list yields no groups.
		/// </summary>
		internal static IEnumerable<ParameterGroup> BuildParameterGroups(IEnumerable<IParameter> parameterList)
		{
			var dict = new Dictionary<string, ParameterGroup>();
			var groupList = new List<ParameterGroup>();

			if( parameterList != null ) {
				foreach (IParameter p in parameterList)	{
					var groupName = p.Group;
					if( !dict.ContainsKey(groupName) )	{
						var group = new ParameterGroup(groupName);
						dict.Add(groupName, group);
						groupList.Add(group);
					}
					dict[groupName].Add(p);
				}
			}

			return groupList;
		}



	}
}
