using Solnolia.Common;
using FenvoDor.Properties;
using System;

namespace FenvoDor
{
	/// <summary>
	/// empty component for project data exception occurred
	/// </summary>
	public class ProjectDataException : Exception
	{
		private readonly string _strMessage;

		/// <summary>
		/// Exception data
		/// </summary>
		public ProjectDataException()
		{	
			// Message text comes from a resource format string with the application name filled
			// in.
			_strMessage = string.Format(Resources.IncompatibleProjectData, ApplicationInfo.ApplicationName);
		}

		/// <summary>
		/// Exception data
		/// </summary>
		/// <param name="strAdditionalMessage">additional message</param>
		public ProjectDataException(string strAdditionalMessage)
		{
			// The extra text is placed on a new line below the standard message.
			_strMessage = $"{string.Format(Resources.IncompatibleProjectData, ApplicationInfo.ApplicationName)}\n{strAdditionalMessage}";
		}

		/// <summary>
		/// gets the exception message
		/// </summary>
		public override string Message => _strMessage;
	}
}
