using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Alchemy
{
	public enum auLicense
	{
		Search,
		Build,
		IndexStation,
		MailStore
	};
	/// <summary>
	/// Alchemy API wrapper class.
	/// </summary>
	public class AlchemyServer
	{
		/// <summary>
		/// Null when the constructor failed to create the COM object; Connect, Disconnect and
		/// IsConnected check for this and report the version message instead of calling it.
		/// </summary>
		private AuServerApi.ApplicationClass pAuServer;
		/// <summary>
		/// Port given to the last Connect call, reused by Disconnect.
		/// </summary>
		private int m_lPort;
		private bool m_Connected;
		/// <summary>
		/// Last error message; each failure overwrites it and success never clears it.
		/// </summary>
		private string m_sError = "";

		/// <summary>
		/// Constructor
		/// </summary>
		public AlchemyServer()
		{
			try
			{
				pAuServer = new AuServerApi.ApplicationClass();
			}
			catch(Exception ex)
			{
				// On failure pAuServer stays null.
				SetError(ex.Message);
			}
		}

		~AlchemyServer()
		{
			try 
			{
				// Exceptions from Disconnect are swallowed so nothing escapes the finalizer.
				Disconnect();
				pAuServer = null;
			}
			catch{}
		}

		public string GetError()
		{
			return m_sError;
		}
		private bool SetError(string sError)
		{
			try
			{
				m_sError = sError;
				return true;
			}
			catch
			{
				return false;
			}
		}
		private bool SetError(string sError, bool bAddLastError)
		{
			try
			{
				m_sError = sError;
				// When asked, appends the last Win32 error text in brackets, as in "message [error
				// text]".
				if (bAddLastError)
					m_sError += " [" + GetLastErrorText() + "]";
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Turns the thread's last Win32 error code into text by wrapping it as a Win32 HRESULT
		/// (0x8007xxxx) and catching the exception that ThrowExceptionForHR raises for it.
		/// </summary>
		public string GetLastErrorText()
		{
			//http://support.microsoft.com/kb/827968
			int lError = Marshal.GetLastWin32Error();
			try
			{
				Marshal.ThrowExceptionForHR(unchecked((int)(0x80070000 | lError)));
			}
			catch(Exception ex)
			{
				string sTemp = ex.Message;
				// The newline is stripped before the carriage return, so a message ending in
				// "\r\n" loses both characters.
				if (sTemp.Length > 0 && sTemp[sTemp.Length-1] == '\n')
					sTemp = sTemp.Remove(sTemp.Length-1, 1);
				if (sTemp.Length > 0 && sTemp[sTemp.Length-1] == '\r')
					sTemp = sTemp.Remove(sTemp.Length-1, 1);
				return sTemp;
			}
			return null;
		}

		/// <summary>
		/// Connects to the AlchemyServer that is running at the address in sServer on the specified port.
		/// Returns true if successful.
		/// </summary>
		public bool Connect(string sServer, int lPort)
		{
			try 
			{
				m_lPort = lPort;
				if (pAuServer == null)
				{
					m_Connected = false;
					SetError("Unable to construct Alchemy application pointer (Alchemy Server version 7.4 is needed)", false);
					return false;
				}
				// Connects first on the given port, reads the port the server reports as its
				// service port, then connects again on that port.
				pAuServer.Connect(sServer, lPort, 0, 0);
				int port = pAuServer.ServicePort;
				pAuServer.Connect(sServer, port, 0, 0);
				// Set only after both connects succeed.
				m_Connected = true;
				return true;
			} 
			catch (Exception ex)
			{
				SetError(ex.Message);
				return false;
			}
		}
		/// <summary>
		/// Connects to the AlchemyServer that is running at the address in sServer on the default port (3234)
		/// Returns true if successful.
		/// </summary>
		public bool Connect(string sServer)
		{
			return Connect(sServer, 3234);
		}

		/// <summary>
		/// Disconnects from the AlchemyServer.
		/// </summary>
		public bool Disconnect()
		{
			try
			{
				if (pAuServer == null)
				{
					m_Connected = false;
					SetError("Unable to construct Alchemy application pointer (Alchemy Server version 7.4 is needed)", false);
					return false;
				}
				m_Connected = false;
				pAuServer.Connect("0.0.0.0", m_lPort, 0, 0);
				return true;
			}
			catch (Exception ex)
			{
				m_Connected = false;
				SetError(ex.Message, false);
				// Returns true even when the call throws, with the message kept for GetError.
				return true;
			}
		}
		public bool IsConnected()
		{
			try 
			{
				if (pAuServer == null)
				{
					m_Connected = false;
					SetError("Unable to construct Alchemy application pointer (Alchemy Server version 7.4 is needed)");
				}
				else
				{
					// The value itself is not used; only a throw here or a null object clears
					// m_Connected, and this method never sets it to true.
					bool status = pAuServer.CanConnect;
				}
			}
			catch
			{
				m_Connected = false;
				SetError("AlchemyServer not connected!");
			}
			return m_Connected;
		}

		public bool GetProductVersion(ref string sVersion)
		{
			// Always yields "Unknown" and returns true.
			sVersion = "Unknown";
			return true;
		}

		public bool GetDatabasePaths(ref string[] aPaths)
		{
			// Titles are collected by the overload and then dropped.
			string[] vTitles = new string[0];
			return GetDatabasePaths(ref aPaths, ref vTitles);
		}

		public bool GetDatabasePaths(ref string[] aPaths, ref string[] aTitles)
		{
			try 
			{
				// DatabaseList holds integer database ids, and the name and title are looked up
				// for each, so aPaths[i] and aTitles[i] describe the same database.
				Array aDatabases = (Array)pAuServer.DatabaseList;
				aPaths = new string[aDatabases.Length];
				aTitles = new string[aDatabases.Length];
				int nCount = 0;
				foreach (int nDatabase in aDatabases)
				{
					aPaths[nCount] = pAuServer.get_DatabaseName(nDatabase);
					aTitles[nCount] = pAuServer.get_DatabaseTitle(nDatabase);
					nCount++;
				}
				return true;
			}
			catch(Exception ex)
			{
				SetError(ex.Message);
				return false;
			}
		}

		public bool GetLicenseCount(AuServerApi.AuAlchemyProduct type, ref int nCountLeft)
		{
			try 
			{
				nCountLeft = pAuServer.get_LicenseCount(type, 0, 0);
				return true;
			}
			catch(Exception ex)
			{
				SetError(ex.Message);
				return false;
			}
		}

		public bool GetLicenseCounts(ref string sCountsLeft)
		{
			try 
			{
				sCountsLeft = "";
				// Builds one "Product = count" line, ending in "\n", per value of
				// AuAlchemyProduct; if a call throws partway, sCountsLeft keeps the lines already
				// built.
				foreach (AuServerApi.AuAlchemyProduct license in System.Enum.GetValues(typeof(AuServerApi.AuAlchemyProduct)))
				{
					int nLicenseCount = pAuServer.get_LicenseCount(license, 0, 0);
					sCountsLeft += license.ToString() + " = " + nLicenseCount.ToString() + "\n";
				}
				return true;
			}
			catch(Exception ex)
			{
				SetError(ex.Message);
				return false;
			}

		}

		public bool GetSecurityRoles(ref string[] aRoles)
		{
			try
			{
				// Copies the role names into a new string array; an empty server list gives an
				// empty array.
				Array aRoleList = (Array)pAuServer.Roles;
				aRoles = new string[aRoleList.Length];
				int nCount = 0;
				foreach (string s in aRoleList)
				{
					aRoles[nCount] = s;
					nCount++;
				}
				return true;
			}
			catch (Exception ex)
			{
				SetError(ex.Message);
				return false;
			}
		}

		public bool GetSecurityRoleUsers(string sRole, ref string[] aUsers)
		{
			try
			{
				Array aUserList = (Array)pAuServer.get_RoleUsers(sRole);
				aUsers = new string[aUserList.Length];
				int nCount = 0;
				foreach (string s in aUserList)
				{
					aUsers[nCount] = s;
					nCount++;
				}
				return true;
			}
			catch (Exception ex)
			{
				SetError(ex.Message);
				return false;
			}
		}

		public bool SetSecurityRoleUsers(string sRole, string[] aUsers)
		{
			try
			{
				// Read once before any change, so users added below are not seen by the delete
				// pass.
				Array aUserList = (Array)pAuServer.get_RoleUsers(sRole);
				// find users to add
				foreach (string foundUser in aUsers)
				{
					bool bExists = false;
					foreach (string existingUser in aUserList)
					{
						// Names match when they are equal after all colons are removed, so "a:b"
						// equals "ab"; for example, wanted {"ab","c"} against existing {"a:b","d"}
						// adds "c" and deletes "d".
						if (foundUser.Replace(":", "") == existingUser.Replace(":", ""))
						{
							bExists = true;
							break;
						}
					}
					if (!bExists)
					{
						pAuServer.AddRoleUser(sRole, foundUser);
					}
				}
				// find users to delete
				foreach (string existingUser in aUserList)
				{
					bool bDelete = true;
					foreach (string foundUser in aUsers)
					{
						// delete if not found
						if (foundUser.Replace(":", "") == existingUser.Replace(":", ""))
						{
							bDelete = false;
							break;
						}
					}
					// Deletes using the server's own spelling, colons included.
					if (bDelete)
						pAuServer.DeleteRoleUser(sRole, existingUser);
				}
				return true;
			}
			catch (Exception ex)
			{
				SetError(ex.Message);
				return false;
			}		
		}

		public bool GetSecurityRoleDBs(string sRole, ref string[] aDBs)
		{
			try
			{
				// The role's ACL entries are database ids, resolved to names as in
				// GetDatabasePaths.
				Array aDatabases = (Array)pAuServer.get_RoleDbAcls(sRole);
				aDBs = new string[aDatabases.Length];
				int nCount = 0;
				foreach (int nDatabase in aDatabases)
				{
					aDBs[nCount] = pAuServer.get_DatabaseName(nDatabase);
					nCount++;
				}
				return true;
			}
			catch(Exception ex)
			{
				SetError(ex.Message);
				return false;
			}
		}

		public AuServerApi.ApplicationClass GetAlchemyServerAppPtr()
		{
			// Gives callers the raw COM object, which is null if construction failed.
			return pAuServer;
		}
	}
}
