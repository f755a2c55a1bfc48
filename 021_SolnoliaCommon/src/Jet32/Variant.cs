/*
 * Mirrors a native VARIANT-style record (type tag, three reserved words, two 64-bit data words)
 * and converts it to a boxed managed value, reading only data01.
 */
using System;
using System.Runtime.InteropServices;

// ReSharper disable InconsistentNaming

namespace Solnolia.Common.Jet32
{
    using VARENUM = System.Runtime.InteropServices.VarEnum;
	/// <summary>
	/// Conversion functions for register variants (GENERIC) in the Jet32 interface
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct Variant
	{
		public ushort vt;
		public ushort wReserved1;
		public ushort wReserved2;
		public ushort wReserved3;
		public long data01;
		public long data02;

		public static object VariantToManagedType(Variant v, ref bool success)
		{
			switch ((VARENUM) v.vt)
			{
				// Integer tags cast data01 down without a range check, so for VT_UI1 a value of
				// 0x1FF yields 255.
				case VARENUM.VT_UI1:
					success = true;
					return (byte) v.data01;
				case VARENUM.VT_UI2:
					success = true;
					return (ushort) v.data01;
				case VARENUM.VT_UI4:
					success = true;
					return (uint) v.data01;
				case VARENUM.VT_UI8:
					success = true;
					return (ulong) v.data01;
				case VARENUM.VT_I1:
					success = true;
					return (sbyte) v.data01;
				case VARENUM.VT_I2:
					success = true;
					return (short) v.data01;
				case VARENUM.VT_I4:
					success = true;
					return (int) v.data01;
				case VARENUM.VT_I8:
					success = true;
					return v.data01;
				case VARENUM.VT_R4:
					success = true;
					// Floating types reinterpret the bytes of data01 in machine order rather than
					// converting its value; VT_R4 uses only the first four bytes.
					return BitConverter.ToSingle(BitConverter.GetBytes(v.data01),0);
				case VARENUM.VT_R8:
					success = true;
					return BitConverter.ToDouble(BitConverter.GetBytes(v.data01),0);
				case VARENUM.VT_BOOL:
					success = true;
					// Booleans come back as the strings "true" or "false", not as bool, and any
					// nonzero data counts as true.
					return (v.data01 == 0) ? "false" : "true";
				case VARENUM.VT_ERROR:
					success = false;
					return "Error";
				// Unrecognised tags return a boxed 0 with success set to false.
				default:
					success = false;
					return 0;
			}
		}
	}
}
