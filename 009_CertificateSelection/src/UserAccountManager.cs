using System;

namespace CertificateSelection
{
	/// <summary>
	/// Stand-in for the Windows log-on (LogonUser and impersonation) behind "Change user": this
	/// machine has no Windows log-on, so the only account it can act as is the process's own.
	/// A log-on as that account is taken; any other account is refused.
	/// </summary>
	public class UserAccountManager
	{
		/// <summary>The account in use, or null for the process's own.</summary>
		private string currentUser;

		/// <summary>Logs on as the user and acts as that account.</summary>
		public void LogOn(string user, string password)
		{
			if (string.IsNullOrEmpty(user))
				throw new ArgumentException("A user name is required.");
			string name = user.Substring(user.LastIndexOf('\\') + 1);
			if (!string.Equals(name, Environment.UserName, StringComparison.OrdinalIgnoreCase))
				throw new UnauthorizedAccessException("Logging on as " + user + " needs a Windows log-on, which this machine does not have.");
			currentUser = name;
		}

		/// <summary>Returns to the process's own account.</summary>
		public void LogOff()
		{
			currentUser = null;
		}
	}
}
