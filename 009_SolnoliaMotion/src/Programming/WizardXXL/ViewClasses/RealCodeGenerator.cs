/*
 * Turns the wizard's parameter editors into controller code: a register write or read, or a bit
 * set or clear. Each piece is produced twice, once for the STX variant (stx true) and once for the
 * other variant. An optional command write to register 101 follows. Semaphore waits wrap the
 * result when the command's "rcsema" attribute asks for them. Identical variants are emitted once;
 * otherwise they are joined under #ifdef __STX / #else / #endif. Addresses are the base address
 * divided by 1000, printed as six digits, followed by a three-digit register number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
	public class RealCodeGenerator
	{

		public static string GetRealCode(UInt32 baseAddress, IMotionObject motionObject, MotionParameterPanel pnlMotionParameter)
		{
			// Integer division drops the low three digits. For example, a base of 12000 gives
			// offset 12, printed "000012", so register 100 becomes mem[000012100].
			UInt32 offset = baseAddress / 1000;

			ICommand command = pnlMotionParameter.GetCommand();
			// Loading parameters ignores the editors entirely and returns a fixed file-load
			// snippet.
			if (command.GetAttribute("psid", "").Equals("MotionLoadParameter"))
			{

				return LoadParameterToRealCode(offset);
			}

			string rcSortOrder = command.GetAttribute("rcorder", "");
			// The "rcorder" attribute controls the order in which parameters appear in the output.
			List<ParameterEditor> editorList = SortEditors(UIBuilder.GetParameterEditors(pnlMotionParameter), rcSortOrder);
			
			StringBuilder sbIRC = new StringBuilder();
			StringBuilder sbCRC = new StringBuilder();
			String code;

			foreach (ParameterEditor editor in editorList)
			{
				if (IgnoreParameter(motionObject, editor))
				{
					continue;
				}

				// Empty results are skipped so that neither variant gets blank lines.
				code = ToRealCode(offset, editor, false);
				if (code.Length > 0)
				{
					sbIRC.Append(code);
					sbIRC.Append("\n");
				}

				code = ToRealCode(offset, editor, true);
				if (code.Length > 0)
				{
					sbCRC.Append(code);
					sbCRC.Append("\n");
				}
			}

			// Whether a command write is added depends only on the "rccmd" attribute being
			// present; the generated text passed in is not consulted.
			if (CommandRequired(command, sbCRC.ToString()))
			{
				sbIRC.Append( GetCommandCode(offset, pnlMotionParameter, false));
				sbIRC.Append("\n");

				sbCRC.Append( GetCommandCode(offset, pnlMotionParameter, true));
				sbCRC.Append("\n");
			}

			String irc = sbIRC.ToString();
			String crc = sbCRC.ToString();

			// When neither variant has code, write and PTP commands still return an empty
			// conditional block, while every other command returns "".
			if (irc.Length == 0 && crc.Length == 0)
			{
				// NOTE: special case! Legacy write, read semaphores still needed to access the parameter file
				if (command.GetAttribute("psid", "").StartsWith("MotionWriteParameter") ||
					command.GetAttribute("psid", "").StartsWith("MotionMovePtp"))
				{
					StringBuilder sb = new StringBuilder();
					sb.Append("#ifdef __STX");					sb.Append("\n");
					sb.Append("#else");							sb.Append("\n");
					sb.Append("#endif"); 						sb.Append("\n");
					return sb.ToString();
				}

				return "";
			}

			// The attribute defaults to "false"; only "single" or "double" add waits, and any
			// other value leaves the code unwrapped.
			String sema = command.GetAttribute("rcsema", "false");

			// Add semaphores if necessary
			if (sema.Equals("single") || sema.Equals("double"))
			{
				bool single = sema.Equals("single");

				// An "rcif" value of exactly "true" selects the form that runs only when bit 11 is
				// clear.
				bool addIf = command.GetAttribute("rcif", "false").Equals("true");
				if (addIf)
				{
					irc = AddSemaphoreWithIf(offset, irc, false, single);
					crc = AddSemaphoreWithIf(offset, crc, true, single);
				}
				else
				{
					irc = AddSemaphore(offset, irc, false, single);
					crc = AddSemaphore(offset, crc, true, single);
				}
			}
			StringBuilder sb2 = new StringBuilder();

			// The STX text goes in the #ifdef branch and the other text in #else.
			if (irc.Equals(crc))
			{
				sb2.Append(irc);
			}
			else
			{
				sb2.Append("#ifdef __STX");				sb2.Append("\n");
				sb2.Append(crc);
				sb2.Append("#else");						sb2.Append("\n");
				sb2.Append(irc);
				sb2.Append("#endif"); 						sb2.Append("\n");
			}

			return sb2.ToString();
		}

		/// <summary>
		/// Hidden parameters are always skipped. For an axis that is both linear and normal, an
		/// enum item mapped to register 141 is skipped when its value is "1".
		/// </summary>
		static bool IgnoreParameter(IMotionObject motionObject, ParameterEditor editor)
		{
			bool ignore = false;

			if (!editor.Parameter.Visible)
			{
				return ignore = true;
			}

			if (motionObject is IAxis && editor is EnumParameterEditor)
			{
				IAxis axis = (IAxis)motionObject;
				IEnumItem item = ((EnumParameterEditor)editor).SelectedItem;

				string sregister = item.GetAttribute("register", "");
				if (sregister.Equals("141") && axis.IsLinear && axis.IsNormal)
				{
					ignore = item.Value.Equals("1");
				}
			}
			return ignore;
		}

		static bool CommandRequired(ICommand command, string realcode)
		{
			bool required = true;

			if (command.GetAttribute("rccmd") == null)
			{
				required = false;
			}

			return required;
		}

		static List<ParameterEditor> SortEditors(List<ParameterEditor> editorList, string rcSortOrder)
		{
			List<ParameterEditor> sortedList = new List<ParameterEditor>();

			// IDs are split on commas and spaces. For example, "3, 1" yields the editors with IDs
			// 3 and then 1, followed by all the others in their original order. A duplicate editor
			// ID makes Add throw; an ID with no editor throws KeyNotFoundException, and
			// non-numeric text throws FormatException.
			string[] idOrder = rcSortOrder.Split( new char[] {',',' '}, StringSplitOptions.RemoveEmptyEntries);

			if (idOrder.Length == 0)
			{
				sortedList.AddRange(editorList);
			}
			else
			{
				List<ParameterEditor> newlist = new List<ParameterEditor>();
				newlist.AddRange(editorList);

				Dictionary<int, ParameterEditor> editorMap = new Dictionary<int, ParameterEditor>();
				foreach (ParameterEditor editor in newlist)
				{
					editorMap.Add(editor.Parameter.ID, editor);
				}

				ParameterEditor editorFound;
				foreach(string id in idOrder)
				{
					editorFound = editorMap[int.Parse(id)];
					sortedList.Add(editorFound);
					newlist.Remove(editorFound);
				}

				sortedList.AddRange(newlist);    // all other parameters
			}

			return sortedList;
		}
		
		/*
		 * Code that adds a single semaphore.
		 * 
		 * single	waiting for one or two modifications of the result state
		 * stx		where the code runs (motion controller=true /  motion processor=false), Crio currently unsupported
		 */
		static string AddSemaphore(UInt32 offset, string code, bool stx, bool single)
		{
			// Both variants wait until bit 13 of register 100 is clear before the code, and wait
			// again after it when single is false. Only the STX variant brackets this with access
			// calls on address offset000. For example, offset 12 gives "when BitClear(
			// mem[000012100], 13) continue;".
			StringBuilder sb = new StringBuilder();
			if (stx)
			{
				sb.Append(string.Format("MotionGetAccess(0, {0:000000}000);", offset));
				sb.Append("\n");
				sb.Append(string.Format("when BitClear( mem[{0:000000}{1:000}], 13) continue;", offset, 100));
				sb.Append("\n");
				sb.Append(code);
				if (!single)
				{
					sb.Append(string.Format("when BitClear( mem[{0:000000}{1:000}], 13) continue;", offset, 100));
					sb.Append("\n");
				}
				sb.Append(string.Format("MotionReleaseAccess({0:000000}000);", offset));
				sb.Append("\n");
			}
			else
			{
				sb.Append(string.Format("when bit_clear( mem[{0:000000}{1:000}], 13) continue;", offset, 100));
				sb.Append("\n");
				sb.Append(code);
				if (!single)
				{
					sb.Append(string.Format("when bit_clear( mem[{0:000000}{1:000}], 13) continue;", offset, 100));
					sb.Append("\n");
				}
			}
			return sb.ToString();
		}

		/*
		 * Code that adds a pair of two semaphores.
		 * 
		 * single	waiting for one or two modifications of the result state
		 * stx		where the code runs (motion controller=true /  motion processor=false), Crio currently unsupported
		 */
		static string AddSemaphoreWithIf(UInt32 offset, string code, bool stx, bool single)
		{
			// The whole block runs only while bit 11 of register 100 is clear. After the code, it
			// waits until both bits 11 and 13 (0x2800 = 0x2000 | 0x0800) are clear. The four-space
			// indent is prepended once, so only the first line of multi-line code is indented.
			StringBuilder sb = new StringBuilder();
			if (stx)
			{
				sb.Append(string.Format("MotionGetAccess(0, {0:000000}000);", offset));
				sb.Append("\n");
				sb.Append(string.Format("if BitClear( mem[{0:000000}{1:000}], 11) then", offset, 100));
				sb.Append("\n");
				sb.Append(string.Format("    when BitClear( mem[{0:000000}{1:000}], 13) continue;", offset, 100));
				sb.Append("\n");
				sb.Append("    "+code);
				if (!single)
				{
					sb.Append(string.Format("    when BitClear( mem[{0:000000}{1:000}], 13) continue;", offset, 100));
					sb.Append("\n");
				}
				sb.Append(string.Format("    when mem[{0:000000}{1:000}] wand 0x2800 = 0 continue;", offset, 100));
				sb.Append("\n");
				sb.Append("end_if;");
				sb.Append("\n");
				sb.Append(string.Format("MotionReleaseAccess({0:000000}000);", offset));
				sb.Append("\n");
			}
			else
			{
				sb.Append(string.Format("if bit_clear( mem[{0:000000}{1:000}], 11) then", offset, 100));
				sb.Append("\n");
				sb.Append(string.Format("    when bit_clear( mem[{0:000000}{1:000}], 13) continue;", offset, 100));
				sb.Append("\n");
				sb.Append("    " + code);
				if (!single)
				{
					sb.Append(string.Format("    when bit_clear( mem[{0:000000}{1:000}], 13) continue;", offset, 100));
					sb.Append("\n");
				}
				sb.Append(string.Format("    when mem[{0:000000}{1:000}] wand 0x2800 = 0 continue;", offset, 100));
				sb.Append("\n");
				sb.Append("end_if;");
				sb.Append("\n");
			}
			return sb.ToString();
		}

		// indirect accys the file: requires FunctionInterface & RcMacros.h to be included by client prog
		static string LoadParameterToRealCode(UInt32 offset)
		{
			// The offset is printed as six digits plus "000" after a minus sign; for example,
			// offset 12 gives '/Data_-000012000.da'. These lines end in "\r\n", unlike the '\n'
			// used elsewhere in this class.
			return string.Format(
				"#ifdef __STX\r\n" +
				"\t          FileDARead('/Data_-{0:000000}000.da');\r\n" +
				"\t          #else\r\n" +
				"\t          mem[__MotionTemp] := -{0:000000}000;\r\n" +
				"\t          systemfunction(92,__MotionTemp,__MotionTemp);\r\n" +
				"\t          #endif", offset);
		}

		static string ToRealCode(UInt32 offset, ParameterEditor editor, bool stx)
		{
			IParameter parameter = editor.Parameter;

			string value = editor.GetValue();
			
			if (value != null)
			{
				// An empty value, a value starting with "*", or the parameter's not-specified
				// value yields no code. A null value passes through to the checks below.
				if (value.Equals("") || value.StartsWith("*") || value.Equals(parameter.NotSpecifiedValue))
				{
					return "";
				}
			}

			if (editor is EnumParameterEditor)
			{
				if (value != null && value.Equals("-1"))
				{
					return "";
				}

				IEnumItem item = ((EnumParameterEditor)editor).SelectedItem;

				// An enum item with its own register decides the code itself. Without a bit, or
				// with a negative bit, it writes the value when the item has a "command" attribute
				// and otherwise emits a bare read. With a bit of 0 or more, it sets that bit.
				string sregister = item.GetAttribute("register", null);
				if (sregister != null)
				{
					int register = Int32.Parse(sregister);

					string sbit = item.GetAttribute("bit", null);
					if (sbit == null || Int32.Parse(sbit) < 0)
					{
						bool isFloat = item.GetAttribute("type", parameter.DataType).Equals("FLOAT");
						// Only STX code addresses float registers as fmem; the other variant
						// always uses mem.
						string xmem = (stx && isFloat) ? "fmem" : "mem";

						bool hasCommand = item.GetAttribute("command", null) != null;
						if (hasCommand)
						{
							return string.Format("{2}[{0:000000}{1:000}] := {3};",
								offset, register, xmem, value);
						}
						else
						{
							return string.Format("{2}[{0:000000}{1:000}];",
								offset, register, xmem);
						}
					}
					else
					{
						string bs_xxx = stx ? "BitSet" : "bit_set";
						return string.Format("{3}(mem[{0:000000}{1:000}], {2});",
							offset, register, sbit, bs_xxx);
					}
				}
			}

			// When the attribute is missing, the "--???--" placeholder appears in the generated
			// address.
			string sregister2 = parameter.GetAttribute("register", "--???--");

			string sbit2 = parameter.GetAttribute("bit", null);

			string command = parameter.GetAttribute("command", "");

			if (sbit2 != null && Int32.Parse(sbit2) >= 0)
			{
				bool binValue = value.Equals("1");	// used only o determine code

				// A value of "1" sets the bit and any other value clears it.
				if(binValue)
				{
					string bs_xxx = stx ? "BitSet" : "bit_set";
					return string.Format("{3}(mem[{0:000000}{1}], {2});",
						offset, sregister2, sbit2, bs_xxx);
				}
				else
				{
					string bs_xxx = stx ? "BitClear" : "bit_clear";
					return string.Format("{3}(mem[{0:000000}{1}], {2});",
						offset, sregister2, sbit2, bs_xxx);
				}
			}
			else
			{
				bool isFloat = parameter.DataType.Equals("FLOAT");
				String xmem = (stx && isFloat) ? "fmem" : "mem";

				// The register is inserted as the attribute text itself, because a string argument
				// ignores the ":3" format. A three-digit attribute such as "050" is therefore
				// needed to give mem[000012050] for offset 12.
				return string.Format("{3}[{0:000000}{1:3}] := {2};",
					offset, sregister2, value, xmem);
			}
		}

		static string GetCommandCode(UInt32 offset, MotionParameterPanel pnlMotionParameter, bool stx)
		{
			ICommand command = pnlMotionParameter.GetCommand();
			string rccmd = command.GetAttribute("rccmd", "--??--");
			string code = "---???---";

			// "pid:N" takes the "command" attribute of the command's parameter with ID N; the
			// selected enum item's own "command" attribute overrides it. If no parameter has that
			// ID, the "---???---" placeholder is written.
			if (rccmd.StartsWith("pid:"))
			{
				int pid = int.Parse(rccmd.Substring(4));

				// search for pid in command s parameters to get estates command code
				// note that the list of parameters is allways correct

				foreach (Parameter parameter in command.GetParameters())
				{
					if (parameter.ID == pid)
					{
						string editorID = UIBuilder.GetParameterEditorID(parameter);
						ParameterEditor editor = UIBuilder.FindByID(editorID, pnlMotionParameter);

						code = editor.Parameter.GetAttribute("command", code);

						if (editor is EnumParameterEditor)
						{
							// cntrl_parameter has a command as enum item attribute
							IEnumItem item = ((EnumParameterEditor)editor).SelectedItem;
				
							code = item.GetAttribute("command", code);
						}

						break;
					}
				}
			}
			else
			{
				// Any other value is written literally; for example, rccmd "7" at offset 12 gives
				// "mem[000012101] := 7;".
				code = rccmd;   // only one command for the complete command
			}

			return string.Format("mem[{0:000000}101] := {1};",
				offset, code);
		}
	}
}
