/*
 * Wraps a COM Alchemy server application object (ApplicationClass) behind methods that return true
 * or false and keep the latest failure text in m_sError, which callers read through GetError after
 * a false result. The COM object is created once in the constructor; if that fails the field stays
 * null, and Connect and Disconnect then report that instead of calling it. Callers connect first,
 * then list roles, role users, databases, role database ACLs or license counts, or add, remove or
 * replace role members. The role-member methods read the role's current users once and compare
 * names case-insensitively before calling AddRoleUser or DeleteRoleUser. The finalizer disconnects
 * when the instance is collected.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using AuServerApi;




namespace Alchemy
{
    public class AlchemyServer
    {


        /// <summary>
        /// Every server call goes through this object; it is null when construction failed, and
        /// methods without a null check then fail with an exception that their catch turns into
        /// false.
        /// </summary>
        private ApplicationClass pAuServer;
        /// <summary>
        /// Stored by Connect so that Disconnect can reuse the same port.
        /// </summary>
        private int m_lPort;
        /// <summary>
        /// Becomes true only after both Connect calls succeed; Disconnect and a failed IsConnected
        /// probe clear it.
        /// </summary>
        private bool m_Connected;
        private string m_sError = "";


        public AlchemyServer()
        {
            try
            {
                // If the COM class cannot be created, the exception text is kept and Connect later
                // replaces it with its own message about the missing server.
                pAuServer = new ApplicationClass();
                return;
            }
            catch (Exception e)
            {
                SetError(e.Message);
                return;
            }
        }



        /// <summary>
        /// Runs on the finalizer thread, so any exception from Disconnect is swallowed rather than
        /// left unhandled there.
        /// </summary>
        ~AlchemyServer() // Destructor / Finalizer
        {
            try
            {
                Disconnect();
                pAuServer = null; // Release RCW so COM object can be finalized
            }
            catch
            {
                return;
            }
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



        /// <summary>
        /// With bAddLastError the text becomes "message [system text]", where the bracketed part
        /// comes from the thread's last Win32 error.
        /// </summary>
        private bool SetError(string sError, bool bAddLastError)
        {
            try
            {
                m_sError = sError;

                if (bAddLastError)
                {
                    m_sError = m_sError + " [" + GetLastErrorText() + "]";
                }

                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Turns the last Win32 error code into readable text by setting the Win32 facility bits
        /// (0x80070000 | code) and letting ThrowExceptionForHR build the matching .NET exception;
        /// its message is returned with a trailing "\n" and then "\r" removed. Example: code 5
        /// gives HRESULT 0x80070005, which throws UnauthorizedAccessException, and that message is
        /// returned.
        /// </summary>
        public string GetLastErrorText()
        {
            int nErrorCode = Marshal.GetLastWin32Error();

            try
            {
                Marshal.ThrowExceptionForHR((unchecked((int)0x80070000) | nErrorCode));
            }
            catch (Exception e)
            {
                string sErrorText = e.Message;

                if (sErrorText.Length > 0 && sErrorText[sErrorText.Length - 1] == '\n')
                {
                    sErrorText = sErrorText.Remove(sErrorText.Length - 1, 1);
                }

                if (sErrorText.Length > 0 && sErrorText[sErrorText.Length - 1] == '\r')
                {
                    sErrorText = sErrorText.Remove(sErrorText.Length - 1, 1);
                }

                return sErrorText;
            }

            // Reached only if ThrowExceptionForHR returns without throwing.
            return null;
        }



        /// <summary>
        /// Makes two connections: first to the given port, then, after reading the ServicePort
        /// property the server reports, again to that service port. Only the port passed in is
        /// stored in m_lPort, and m_Connected is set only after both calls succeed.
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

                pAuServer.Connect(sServer, lPort, 0, 0);
                int servicePort = pAuServer.ServicePort;
                pAuServer.Connect(sServer, servicePort, 0, 0);
                m_Connected = true;
                return true;
            }
            catch (Exception e)
            {
                SetError(e.Message);
                return false;
            }

        }



        /// <summary>
        /// Uses port 3234, the same default that Program falls back to when the ini file has no
        /// Port.
        /// </summary>
        public bool Connect(string sServer)
        {
            return Connect(sServer, 3234);
        }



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
            catch (Exception e)
            {
                m_Connected = false;
                SetError(e.Message, false);
                return true;
            }
        }



        /// <summary>
        /// Never sets the flag to true. Reading CanConnect only serves as a probe: if the object is
        /// null or the read throws, the flag is cleared; otherwise the value last set by Connect or
        /// Disconnect is returned.
        /// </summary>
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
                    bool b = pAuServer.CanConnect;
                }
            }
            catch
            {
                m_Connected = false;
                SetError("AlchemyServer not connected!");
            }

            return m_Connected;
        }



        /// <summary>
        /// Always returns true with the text "Unknown" and makes no server call.
        /// </summary>
        public bool GetProductVersion(ref string sVersion)
        {
            sVersion = "Unknown";
            return true; // Use TCP/IP Server Info API instead
        }



        /// <summary>
        /// Passes a throwaway titles array to the two-array overload, so only the paths reach the
        /// caller.
        /// </summary>
        public bool GetDatabasePaths(ref string[] aPaths)
        {
            string[] aTitles = new string[0];
            return GetDatabasePaths(ref aPaths, ref aTitles);
        }



        /// <summary>
        /// DatabaseList yields database numbers; each number is looked up for its name and its
        /// title, which fill two parallel arrays at the same index. An empty list gives two empty
        /// arrays. On failure the arrays may already be replaced, even though the method returns
        /// false.
        /// </summary>
        public bool GetDatabasePaths(ref string[] aPaths, ref string[] aTitles)
        {
            try
            {
                System.Array aDBs = (System.Array)pAuServer.DatabaseList;

                aPaths = new string[aDBs.Length];
                aTitles = new string[aDBs.Length];

                int i = 0;
                foreach (int number in aDBs)
                {
                    aPaths[i] = pAuServer.get_DatabaseName(number);
                    aTitles[i] = pAuServer.get_DatabaseTitle(number);
                    i++;
                }

                return true;
            }
            catch (Exception e)
            {
                SetError(e.Message);
                return false;
            }
        }



        public bool GetLicenseCount(AuAlchemyProduct type, ref int nCountLeft)
        {
            try
            {
                nCountLeft = pAuServer.get_LicenseCount(type, 0, 0);
                return true;
            }
            catch (Exception e)
            {
                SetError(e.Message);
                return false;
            }
        }



        /// <summary>
        /// Builds one line per AuAlchemyProduct value, in the form "&lt;value name&gt; =
        /// &lt;count&gt;\n". If one lookup throws, sCountsLeft keeps the lines built so far and the
        /// method returns false.
        /// </summary>
        public bool GetLicenseCounts(ref string sCountsLeft)
        {
            sCountsLeft = "";
            int nCountLeft;
            
            try
            {
                foreach (AuAlchemyProduct product in Enum.GetValues(typeof(AuAlchemyProduct)))
                {
                    nCountLeft = pAuServer.get_LicenseCount(product, 0, 0);
                    sCountsLeft += product + " = " + nCountLeft + "\n";
                }
                
                return true;
            }
            catch (Exception e)
            {
                SetError(e.Message);
                return false;
            }
        }



        public bool GetSecurityRoles(ref string[] aRoles)
        {
            try
            {
                // Roles is a COM array; it is copied into a new string array of the same length,
                // so an empty role list returns an empty array with true.
                System.Array roles = (System.Array)pAuServer.Roles;

                aRoles = new string[roles.Length];

                int i = 0;


                foreach (string sRole in roles)
                {
                    aRoles[i] = sRole;
                    i++;
                }
                return true;
            }
            catch (Exception e)
            {
                SetError(e.Message);
                return false;
            }
        }



        public bool GetSecurityRoleUsers(string sRole, ref string[] aUsers)
        {
            try
            {
                // get_RoleUsers returns the role's current members; a role the server rejects
                // surfaces as an exception and gives false.
                System.Array users = (System.Array)pAuServer.get_RoleUsers(sRole);

                aUsers = new string[users.Length];

                int i = 0;
                foreach (string sUser in users)
                {
                    aUsers[i] = sUser;
                    i++;
                }
                return true;
            }
            catch (Exception e)
            {
                SetError(e.Message);
                return false;
            }
        }



        // Adds users that are missing in the given role
        public bool AddSecurityRoleUsers(string sRole, string[] aUsers)
        {
            System.Array users;

            try
            {
                // Membership is read once before any change. Each requested name is compared with
                // ToLower against that snapshot and added only if absent, so rerunning with the
                // same names adds nothing.
                users = (System.Array)pAuServer.get_RoleUsers(sRole);

                foreach (string user in aUsers)
                {
                    bool exists = false;

                    foreach (string currentUser in users)
                    {
                        if (user.ToLower() == currentUser.ToLower())
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists)
                    {
                        pAuServer.AddRoleUser(sRole, user);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                SetError(e.Message);
                return false;
            }
        }



        // Removes users that are currently in the given role
        public bool DelSecurityRoleUsers(string sRole, string[] aUsers)
        {
            System.Array users;

            try
            {
                // A requested name is deleted only when it matches a current member ignoring case,
                // and the name is passed in the caller's spelling, not the server's.
                users = (System.Array)pAuServer.get_RoleUsers(sRole);

                foreach (string user in aUsers)
                {
                    bool exists = false;

                    foreach (string currentUser in users)
                    {
                        if (user.ToLower() == currentUser.ToLower())
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (exists)
                    {
                        pAuServer.DeleteRoleUser(sRole, user);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                SetError(e.Message);
                return false;
            }
        }




        // Sets role to consist of only the given users
        public bool SetSecurityRoleUsers(string sRole, string[] aUsers)
        {
            System.Array users;

            try
            {
                // Both loops compare against this snapshot taken before any additions, so only the
                // original members can be removed. Example: members {a, B} and aUsers {b, c} add
                // c, keep B because it matches b, and delete a.
                users = (System.Array)pAuServer.get_RoleUsers(sRole);
                // First add new users to the role if missing
                foreach (string user in aUsers)
                {
                    bool exists = false;

                    foreach (string currentUser in users)
                    {
                        if (user.ToLower() == currentUser.ToLower())
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists)
                    {
                        pAuServer.AddRoleUser(sRole, user);
                    }
                }


                // Then remove users that have access but should not, don't skip yourself!!
                foreach (string currentUser in users)
                {
                    bool exists = false;

                    foreach (string user in aUsers)
                    {
                        if (user.ToLower() == currentUser.ToLower())
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists)
                    {
                        pAuServer.DeleteRoleUser(sRole, currentUser);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                SetError(e.Message);
                return false;
            }
        }



        public bool GetSecurityRoleDBs(string sRole, ref string[] aDBs)
        {
            try
            {
                // The role's database ACL is a list of database numbers, which are turned into
                // database names in the same order.
                System.Array roleDBs = (System.Array)pAuServer.get_RoleDbAcls(sRole);

                aDBs = new string[roleDBs.Length];

                int i = 0;
                foreach (int number in roleDBs)
                {
                    aDBs[i] = pAuServer.get_DatabaseName(number);
                    i++;
                }
                return true;
            }
            catch (Exception e)
            {
                SetError(e.Message);
                return false;
            }
        }



        /// <summary>
        /// Exposes the raw COM object for calls this class does not wrap; it is null if
        /// construction failed.
        /// </summary>
        public ApplicationClass GetAlchemyServerAppPtr()
        {
            return pAuServer;
        }
    }
}
