/*
 * Shows generated API text, a persistence string and real code on three tabs of a topmost window.
 * Callers fill each tab through its setter, which splits the string on '\n' so each line of the
 * string becomes one text box line.
 */
using Solnolia.Motion.Programming.WizardXXL.Interfaces;
using System;
using System.Windows.Forms;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
	//*==================================================================================     
	//* @brief Form used to show generated API code, persistent string and real code.
	//*
	//****/

	public partial class PreviewForm : Form
	{
		#region Constructors (1) 

		public PreviewForm()
		{
			InitializeComponent();
		}
		#endregion Constructors 

		#region Methods (4) 

		// Public Methods (3) 

		public void SetMotionAPI(string apiCode)
		{
			// Only '\n' is split on, so "\r\n" input leaves a trailing '\r' on each line.
			txtMotionAPI.Lines = apiCode.Split('\n');
		}

		public void SetPersistenceString(string pString)
		{
			txtPersistenceString.Lines = pString.Split('\n');
		}

		public void SetRealCode(string realCode)
		{
			txtRealCode.Lines = realCode.Split('\n');
		}

		// Private Methods (1) 

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion Methods 
	}
}
