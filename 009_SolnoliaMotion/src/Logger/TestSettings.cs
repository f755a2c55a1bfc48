namespace Solnolia.Motion.Logger
{
	/// <summary>
	/// Switches for testing and display style; all of them read as static fields at run time.
	/// </summary>
	class TestSettings
	{
		/// <summary>
		/// Set this true to simulate a variety of update states
		/// </summary>
		internal static bool TEST_EXTENDED_PARAM_INFO = false;

		/// <summary>
		/// Set this true to test extended formats of EXTENDED_DETAILS_JSON
		/// </summary>
		internal static bool EXTENDED_DETAILS_JSON = false;

		/// <summary>
		/// Set this true to display user command details in the Motion API function format
		/// </summary>
		internal static bool USERCMD_DETAILS_API_STYLE = true;
	}
}
