/*
 * Treats a CheckBoxState as two independent parts and lets callers test or replace either one.
 * Subtracting 1 from the enum value gives 0 to 11, whose quotient by 4 is the check kind (0
 * unchecked, 1 checked, 2 mixed) and whose remainder is the look (0 normal, 1 hot, 2 pressed, 3
 * disabled). The Set methods decode with GetDurty, change one part through SetModulo or
 * SetQuotient, and re-encode with Restore.
 */
using System.Windows.Forms.VisualStyles;

namespace FenvoDor
{
////////////////////////////////////////////////////////////////////////////////
	public static class CheckBoxStateExtension 
	{

	public static bool IsExactUnchecked(this CheckBoxState state)
	{
		// Unchecked states are 1 to 4, so every value from UncheckedNormal to UncheckedDisabled
		// passes.
		return (state > 0) && (state < CheckBoxState.CheckedNormal);
	}

	public static bool IsExactChecked(this CheckBoxState state)
	{
		return (state > CheckBoxState.UncheckedDisabled) && (state < CheckBoxState.MixedNormal);
	}

	public static bool IsExactMixed(this CheckBoxState state)
	{
		return (state > CheckBoxState.CheckedDisabled) && (state <= CheckBoxState.MixedDisabled);
	}

	public static bool IsDisabled(this CheckBoxState state)
	{
		// Uses the raw enum value, not the shifted one: disabled states 4, 8 and 12 all leave
		// remainder 0, like CheckedDisabled's 8.
		return ((int)state % 4) == (int)CheckBoxState.CheckedDisabled % 4;
	}
	public static bool IsNormal(this CheckBoxState state)
	{
		return ((int)state % 4) == (int)CheckBoxState.CheckedNormal % 4;
	}
	public static bool IsHot(this CheckBoxState state)
	{
		return ((int)state % 4) == (int)CheckBoxState.CheckedHot % 4;
	}
	public static bool IsPressed(this CheckBoxState state)
	{
		return ((int)state % 4) == (int)CheckBoxState.CheckedPressed % 4;
	}


	public static CheckBoxState SetDisabled(this CheckBoxState state, bool value)
	{
		return SetModulo(state, value, GetDurty(CheckBoxState.CheckedDisabled) % 4, GetDurty(CheckBoxState.CheckedNormal) % 4);
	}
	
		public static CheckBoxState SetNormal(this CheckBoxState state, bool value)
		{
			return SetModulo(state, value, GetDurty(CheckBoxState.CheckedNormal) % 4, GetDurty(CheckBoxState.CheckedNormal) % 4);
		}
		public static CheckBoxState SetHot(this CheckBoxState state, bool value)
		{
			return SetModulo(state, value, GetDurty(CheckBoxState.CheckedHot) % 4, GetDurty(CheckBoxState.CheckedNormal) % 4);
		}
		public static CheckBoxState SetPressed(this CheckBoxState state, bool value)
		{
			return SetModulo(state, value, GetDurty(CheckBoxState.CheckedPressed) % 4, GetDurty(CheckBoxState.CheckedNormal) % 4);
		}
	
		public static CheckBoxState SetUnchecked(this CheckBoxState state, bool value)
		{
			return SetQuotient(state, value, 0, 1);
		}
		public static CheckBoxState SetChecked(this CheckBoxState state, bool value)
		{
			return SetQuotient(state, value, 1, 0);
		}
		public static CheckBoxState SetMixed(this CheckBoxState state, bool value)
		{
			return SetQuotient(state, value, 2, 0);
		}

		public static CheckBoxState SetModulo(this CheckBoxState state, bool value,int trueModulo, int falseModulo)
		{
			int durty = GetDurty(state);
		
			int q = durty / 4;
			int m = durty % 4;

			// Returns the state unchanged when it already matches the request; otherwise, e.g.
			// SetDisabled(CheckedDisabled, false): shifted 7 gives q 1, m 3, and Restore(1, 0)
			// yields 5, CheckedNormal.
			if (m == trueModulo && value) return state;
			if (m != trueModulo && !value) return state;

			return Restore(q, value ? trueModulo : falseModulo);
		}
		public static CheckBoxState SetQuotient(this CheckBoxState state, bool value, int trueQuotient, int falseQuotient)
		{
			int durty = GetDurty(state);
		
			int q = durty / 4;
			int m = durty % 4;

			if (q == trueQuotient && value) return state;
			if (q != trueQuotient && !value) return state;

			// Keeps the look; e.g. SetChecked(UncheckedHot, true): shifted 1 gives q 0, m 1, and
			// Restore(1, 1) returns 6, CheckedHot.
			return Restore( value ? trueQuotient:falseQuotient,m);
		}

		private static int GetDurty(CheckBoxState value)
		{
			return ((int)value) - 1;
		}
		private static CheckBoxState Restore(int quotient, int mod)
		{
			// Inverse of GetDurty, turning quotient and remainder back into the 1-based enum
			// value.
			return (CheckBoxState)(4*quotient + mod + 1);
		}

	}
////////////////////////////////////////////////////////////////////////////////
}
