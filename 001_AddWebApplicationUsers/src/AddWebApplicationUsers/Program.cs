/*
 * Information:
 * Various system SIDs
 * http://support.microsoft.com/kb/243330
 */

using System;
using System.Diagnostics;
using DocumentRouterSettings; // For SID management
using System.Reflection;

using Alchemy;



namespace AddWebApplicationUsers
{
    class Program
    {
        /// <summary>
        /// Returns the process exit code: 0 after the ini is written or the users are added, and 1
        /// for the usage text, any reported error or any exception caught below.
        /// </summary>
        static int Main(string[] args)
        {
            try
            {
                // Get commanline args
                string sAddRole = "";
                if (args.Length == 0)
                {
                    sAddRole = "Admin";
                }
                else
                {
                    // A given argument is upper-cased and trimmed, so " admin" becomes "ADMIN",
                    // and that form is what is later sent to the server. The default "Admin" keeps
                    // its mixed case.
                    sAddRole = args[0].ToUpper().Trim();

                    // The test runs on the upper-cased text, so "/help" and "/h" also match.
                    if (sAddRole == "/?" || sAddRole == "?" || sAddRole == "/HELP" || sAddRole == "/H" || sAddRole == "HELP")
                    {
                        ShowUsage();
                        return 1;
                    }
                }

                // Load settings from ini:
                Ini cIni = new Ini(null); // This will look for an ini-file with the same name as the program, in same dir
                // If the file or key is missing, the defaults are used. int.Parse throws on a port
                // that is not a number, and the outer catch turns that into exit code 1.
                string sServerIP = cIni.GetValueString("Settings", "ServerIP", "127.0.0.1");
                int nPort        = int.Parse(cIni.GetValueString("Settings", "Port", "3234"));
                
                if (sAddRole == "INI")
                {
                    if (!cIni.SetValueString("Settings", "ServerIP", sServerIP) || !cIni.SetValueString("Settings", "Port", nPort.ToString()))
                    {
                        Console.WriteLine("Error writing ini-file: " + cIni.GetError());
                        return 1;
                    }
                    Console.WriteLine("Settings written to ini-file");
                    return 0;
                }

                // Connect to AuAlchemy Server
                AlchemyServer pAlchemyServer = new AlchemyServer();
                if (!pAlchemyServer.Connect(sServerIP, nPort))
                {
                    Console.WriteLine("Error: Unable to connect to server " + sServerIP + ", port " + nPort + " [" + pAlchemyServer.GetError() + "]");
                    return 1;
                }


                // Get available roles
                string[] aRoles = null;
                // The role list is fetched so that an unknown role is reported before any
                // membership change is tried.
                if (!pAlchemyServer.GetSecurityRoles(ref aRoles))
                {
                    Console.WriteLine("Error getting roles from server: " + pAlchemyServer.GetError());
                    return 1;
                }

                // Make sure given role exists
                if (!StringExists(aRoles, sAddRole))
                {
                    // StringExists ignores case and surrounding spaces, so "ADMIN" matches a
                    // server role named "Admin".
                    Console.WriteLine("Error, role '" + sAddRole + "' does not exist in Alchemy Server.");
                    return 1;
                }


                
                // Account names may vary in different languages. Use SID for correctness.

                string[] aAddUsers = new string[4];
                // GetName resolves each well-known SID to "DOMAIN\name" in the machine's own
                // language. It throws on failure, and the outer catch reports that with exit code
                // 1.
                aAddUsers[0] = SidLookup.GetName("S-1-5-18"); // SYSTEM                
                aAddUsers[1] = SidLookup.GetName("S-1-5-19"); // LOCAL SERVICE
                aAddUsers[2] = SidLookup.GetName("S-1-5-20"); // NETWORK SERVICE
                // This account name is put together from the machine name, not resolved from a
                // SID.
                aAddUsers[3] = System.Environment.MachineName + @"\ASPNET"; // This \is\ a valid name as well :)

                // Add SYSTEM, LOCAL SERVICE, NETWORK SERVICE and ASPNET users to the given role
                if (!pAlchemyServer.AddSecurityRoleUsers(sAddRole, aAddUsers))
                {
                    // Names already in the role, ignoring case, are skipped, so running the tool
                    // again adds nothing new.
                    Console.WriteLine("Error adding users to role: " + pAlchemyServer.GetError());
                    return 1;
                }


                // Done
                Console.WriteLine("Users added to " + sAddRole + " role");
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message);
                return 1;
            }

            return 0;
        }



        static void ShowUsage()
        {
            // The product name, version, comments and file name shown are read from the
            // executable's version resource, so the output depends on its assembly attributes.
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            System.Diagnostics.FileVersionInfo file = System.Diagnostics.FileVersionInfo.GetVersionInfo(thisExe.Location);
            Console.WriteLine(file.ProductName + " v" + file.FileMajorPart.ToString() + "." + file.FileMinorPart.ToString());
            Console.WriteLine("\n" + file.Comments);
            Console.WriteLine("\nUsage: " + file.OriginalFilename + " [Role name]");
            Console.WriteLine("\n\tWhen no role name is given, 'Admin' will be used.");
        }


        /// <summary>
        /// A member test that ignores case and surrounding spaces. A null array or element throws
        /// inside the try, which prints a message and returns false.
        /// </summary>
        private static bool StringExists(string[] aStrings, string sSearch)
        {
            try
            {
                bool bExists = false;
                foreach (string s in aStrings)
                {
                    if (s.ToUpper().Trim() == sSearch.ToUpper().Trim())
                    {
                        bExists = true;
                        break;
                    }
                }

                return bExists;

            }
            catch (Exception e)
            {
                Console.WriteLine("Error in StringExists(): " + e.Message);
                return false;
            }
        }
    }
}
