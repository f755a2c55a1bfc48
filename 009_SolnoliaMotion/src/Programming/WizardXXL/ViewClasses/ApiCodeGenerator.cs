/*
 * Builds the text of API calls for the command selected in a motion parameter panel by filling
 * string.Format templates. Argument {0} is the motion object's name, and argument N is the value
 * of the parameter with ID N. Commands of type MCCommand take a separate path that formats one
 * line per MC function. Values beginning with "*" become empty arguments, and a missing template
 * yields a "???" marker line instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;
using System.Text.RegularExpressions;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
	public class ApiCodeGenerator
	{
		public static string CreateApiCode(IMotionObject motionObject, MotionParameterPanel pnlMotionParameter)
		{
			ICommand command = pnlMotionParameter.GetCommand();
			if (command is MCCommand)
			{
				return CreateApiCodeMC(motionObject, pnlMotionParameter);
			}

			//--------------------------
			// create parameter list

			Dictionary<IParameter, string> dict = pnlMotionParameter.GetParameters();

			// Slot 0 holds the name and each parameter goes to the slot matching its ID, so IDs
			// must lie in 1..Count. For example, two parameters need IDs 1 and 2; an ID of 3
			// throws.
			object[] parameters = new object[1 + dict.Count];
			parameters[0] = MotionWizardPanel.GetName(motionObject);

			foreach (Parameter param in dict.Keys)
			{
				int id = param.ID;
				string value = dict[param];

				if (value == null)
				{
					Trace.TraceError("Unexpected 'null' value in parameter " + param.Name);
					value = "*** NULL ***";
				}

				if (param.DataType.Equals("ENUM"))
				{
					string editorID = UIBuilder.GetParameterEditorID(param);
					EnumParameterEditor editor = UIBuilder.FindByID(editorID, pnlMotionParameter) as EnumParameterEditor;

					// The panel text of an enum is replaced by the selected item's apival
					// attribute, or kept when the item has none. An apival of "-1" means no value
					// and leaves the argument empty.
					value = editor.SelectedItem.GetAttribute("apival", value);

					if (value.Equals("-1"))
					{
						value = "";
					}
				}

				parameters[id] = value.StartsWith("*") ? "" : value;
			}

			//-------------------------
			// create code

			String api = "";

			command = pnlMotionParameter.GetCommand();

			if (IsMotionReadCommand(command))
			{
				// Read commands take their template from the first editor's selected enum item
				// rather than from the command.
				EnumParameterEditor enumEditor = UIBuilder.GetParameterEditors(pnlMotionParameter)[0] as EnumParameterEditor;

				string readCode = enumEditor.SelectedItem.ApiCode;

				api += string.Format(readCode, parameters);
				api += "\n";
			}
			else
			{
				IEnumerable<string> apiCodes = command.GetApiCommands();

				if (apiCodes.Any())
				{
					foreach (string apiCode in apiCodes)
					{
						string code = string.Format(apiCode, parameters);
						api += code;
						api += "\n";
					}
				}
				else
				{
					api += "??? API code generation failed for wizard command ??? \n";
				}
			}
			return api;
		}

		/// <summary>
		/// True when a placeholder follows an opening parenthesis with only optional whitespace
		/// between, as in "Move( {1}" but not "Move(x, {1}".
		/// </summary>
		static bool HasParameters(string apiCodeTemplate)
		{
			Regex regexParam = new Regex("\\(\\s*\\{\\d+\\}");
			return regexParam.IsMatch(apiCodeTemplate, 0);
		}

		static bool IsMotionReadCommand(ICommand command)
		{
			string psid = command.GetAttribute("psid", "");
			return psid.StartsWith("MotionRead");
		}

		static String CreateApiCodeMC(IMotionObject motionObject, MotionParameterPanel panel)
		{
			Dictionary<IParameter, string> dict = panel.GetParameters();
			// dict always lists all parameters, even those without input

			String api = "";

			MCCommand mccommand = panel.GetCommand() as MCCommand;

			foreach (MCFunction mcFunction in mccommand.MCFunctions)
			{
				object[] parameters = new object[1 + mcFunction.GetParameters().Count()];
				parameters[0] = MotionWizardPanel.GetDisplayName(motionObject);

				// Arguments are filled by position within the function: a function with two
				// parameters gets a three-slot array, and slots 1 and 2 are read through
				// GetParameter.
				for (int idx = 1; idx < parameters.Length; idx++)
				{
					IParameter param = mcFunction.GetParameter(idx);

					// A parameter absent from the panel's dictionary gets "*", which the next line
					// turns into an empty argument.
					string value = dict.ContainsKey(param) ? dict[param] : "*";

					parameters[idx] = value.StartsWith("*") ? "" : value;
				}

				string apiCode = mcFunction.GetApiCommands().FirstOrDefault();

				if (apiCode == null)
				{
					api += "??? API code generation failed for wizard command ??? \n";
					continue;
				}

				api += string.Format(apiCode, parameters);
				api += "\n";
			}
			return api;
		}
	}
}
