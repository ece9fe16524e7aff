/*
 * COM contract for sessions against a server address: it opens and closes a session, changes or
 * resets a password, checks whether the server answers and reports a saved-profile result.
 * OpenSession and IsServerAvailable also take a proxy server, user and password.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace nasservices
{
	/// <summary>
	/// IAuthenticationSvc Interface.
	/// </summary>
	[ComVisible(true)]
	[Guid("4D626794-B8CD-46fa-81C7-21BA52ACA130")]
	public interface IAuthenticationSvc
	{
		ISessionInfo OpenSession(
			string NASAddress,
			string application,
			string logon,
			string password,
			string licenseType,
			bool bIsInitialLogin,
			string sProxyServer,
			string sProxyUsername,
			string sProxyUserPassword);
		/// <summary>
		/// Closes the current session.
		/// </summary>	
		void CloseSession();
		bool ChangePassword2(
			string sNASAddress,
			string sUserName,
			string sCurrentPassword,
			string sNewPassword);
		bool ResetPassword(
			string NASAddress,
			string sUserName);
		/// <summary>
		/// LastError has a setter as well, so a caller can reset it between calls.
		/// </summary>
		string LastError
		{
			get;
			set;
		}
		/// <summary> 
		/// Returns the NAS server versions string.
		/// </summary>
		string NASServerVersion
		{
			get;
		}
		ISessionInfo SessionInfo
		{
			get;
		}
		bool NotifyProfileSaved(int nSaveResult);

		bool IsServerAvailable(string NASAddress, string sProxyServer, string sProxyUsername, string sProxyUserPassword);
	}
}
