using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace DocumentRouterSettings
{
    /// <summary>
    /// Wraps the advapi32 account lookups so callers can go between account names and SID strings,
    /// with errors raised as exceptions carrying the Win32 message.
    /// </summary>
    public class SidLookup
    {
        #region PInvoke declarations

        /// <summary>
        /// LookupAccountSid is called twice by GetName: first with empty buffers to learn the sizes
        /// in cbName and cbReferencedDomainName, then with buffers of those sizes.
        /// </summary>
        [DllImport(
            "advapi32.dll",
            CharSet = CharSet.Auto, 
            SetLastError = true)]
        private static extern bool LookupAccountSid(
            [In, MarshalAs(UnmanagedType.LPTStr)] string systemName,
            IntPtr sid,
            [Out, MarshalAs(UnmanagedType.LPTStr)] StringBuilder name,
            ref int cbName,
            StringBuilder referencedDomainName,
            ref int cbReferencedDomainName,
            out int use);

        [DllImport(
            "advapi32.dll", 
            CharSet = CharSet.Auto, 
            SetLastError = true)]
        public static extern bool LookupAccountName(
            [In, MarshalAs(UnmanagedType.LPTStr)] string systemName,
            [In, MarshalAs(UnmanagedType.LPTStr)] string accountName,
            IntPtr sid,
            ref int cbSid,
            StringBuilder referencedDomainName,
            ref int cbReferencedDomainName,
            out int use);


        /// <summary>
        /// The string written to pStringSid is allocated by the system with LocalAlloc, so GetSid
        /// copies it and releases it with LocalFree.
        /// </summary>
        [DllImport(
            "advapi32.dll", 
            CharSet = CharSet.Auto, 
            SetLastError = true)]
        internal static extern bool ConvertSidToStringSid(
            IntPtr sid,
            out IntPtr pStringSid);

        [DllImport("kernel32.dll")]
        private static extern IntPtr LocalFree(IntPtr hMem);

        /// <summary>
        /// On success the SID memory comes from the system allocator, and GetName releases it with
        /// Marshal.FreeHGlobal.
        /// </summary>
        [DllImport(
            "advapi32.dll",
            CharSet = CharSet.Auto,
            SetLastError = true)]
        internal static extern bool ConvertStringSidToSid(
            [In, MarshalAs(UnmanagedType.LPTStr)] string pStringSid,
            ref IntPtr sid);

        #endregion

       /// <summary>
       /// Resolves an account name on the local computer to its string SID. Any Win32 failure is
       /// rethrown as a plain Exception with the system message text.
       /// </summary>
       public static string GetSid(string name)
        {
            // Pass null to local computer or pass \\DomainControllerName to domain
            string systemName = null;

            // Pointer to SID returned into system
            IntPtr sid = System.IntPtr.Zero;

            // Size of SID buffer returned, passed and returned as byte array
            int cbSid = 0;

            // Size of domain name buffer, passed and returned as StringBuilder object
            int cbDomainName = 0;

            // Pointer to domain name buffer passed in to function
            StringBuilder tmpDomainName = new StringBuilder();

            // Where to store SID_NAME_USE enum returned
            int eUse;

            // Used to store the DWORD from Marshal.GetLastWin32Error
            int err = 0;

            // Stays empty if the conversion fails, but in that case an exception is thrown before
            // it is returned.
            string sidString = "";

            // Init (first) call, will always return ERROR_INSUFFICIENT_BUFFER when
            // cbSid, tmpDomainName are zero
            // - This will get cbSid, cbDomainName into the size of the buffers need
            LookupAccountName(systemName, name, sid, ref cbSid, tmpDomainName, ref cbDomainName, out eUse);

            // Store err value
            err = Marshal.GetLastWin32Error();

            // Check call error code, if not buffer to small (ERROR_INSUFFICIENT_BUFFER), bail out, else continue
            if (err != 122)
                throw (new Exception(new System.ComponentModel.Win32Exception(err).Message));

            // Init tmpDomainName to new buffer now we know size
            tmpDomainName = new StringBuilder(cbDomainName);
            
            // Alloc memory, default HGlobal
            sid = Marshal.AllocHGlobal(cbSid);

            // Set bool to result of API LookupAccountName call
            bool rtnBool = LookupAccountName(systemName, name, sid, ref cbSid, 
                                tmpDomainName, ref cbDomainName, out eUse);

            // Test rtnBool, if false throw execption else continue
            if (!rtnBool)
            {
                // Set err returned to last error
                err = Marshal.GetLastWin32Error();

                // Free memory ASAP
                Marshal.FreeHGlobal(sid);

                // Throw exception w/ API last error value
                throw (new Exception(new System.ComponentModel.Win32Exception(err).Message));
            }


            // Get SID into readable form
            IntPtr ptrSidString;
            rtnBool = ConvertSidToStringSid(sid, out ptrSidString);

            // Test rtnBool, if false continue else throw exception
            if (!rtnBool)
            {
                // Set err returned to last error
                err = Marshal.GetLastWin32Error();

                // Free memory ASAP
                Marshal.FreeHGlobal(sid);

                // Throw exception w/ API last error value
                throw (new Exception(new System.ComponentModel.Win32Exception(err).Message));
            }

            // Free memory
            Marshal.FreeHGlobal(sid);
            sidString = Marshal.PtrToStringAuto(ptrSidString);
            LocalFree(ptrSidString);

            // Return SID
            return sidString;
        }

        /// <summary>
        /// Resolves a string SID to "DOMAIN\name" on the local computer. Main uses it for the
        /// well-known service SIDs, so the names come out in the system's language.
        /// </summary>
        public static string GetName(string sid) 
        {
            // Pointer to SID
            IntPtr sidPtr = System.IntPtr.Zero;

            // Size of Name buffer, passed and returned as StringBuilder object
            int cbName = 0;
            // Both sizes start at zero so the first LookupAccountSid call only reports the buffer
            // lengths it needs.
            int cbDomainName = 0;

            // Where to store SID_NAME_USE enum returned
            int eUse;
            
            // Init Domain
            StringBuilder domainName = new StringBuilder(); 
            
            // Used to store the DWORD from Marshal.GetLastWin32Error
            int err = 0;

            // Init name 
            StringBuilder name = new StringBuilder(); 

            // Built as domainName + "\" + name after a successful lookup.
            string nameValue;

            // Try to convert sid string into pointer
            bool rtnBool = ConvertStringSidToSid(sid, ref sidPtr);

            // Test rtnBool, if false throw execption else continue
            if (!rtnBool) 
            {
                // Set err returned to last error
                err = Marshal.GetLastWin32Error();

                // Free memory ASAP
                Marshal.FreeHGlobal(sidPtr);

                // Throw exception w/ API last error value
                throw (new Exception(new System.ComponentModel.Win32Exception(err).Message));
            }

            // Get length needed for name and domain name
            rtnBool = LookupAccountSid(null,sidPtr,name,ref cbName,domainName,ref cbDomainName,out eUse);
            
            // Init buffer for Domain Name
            domainName = new StringBuilder(cbDomainName);

            // Init buffer for Name
            name = new StringBuilder(cbName);

            // Try to get name grom SID pointer
            rtnBool = LookupAccountSid(null,sidPtr,name,ref cbName,domainName,ref cbDomainName,out eUse);

            // Test rtnBool, if false throw execption else continue
            if (!rtnBool)
            {
                // Set err returned to last error
                err = Marshal.GetLastWin32Error();

                // Free memory ASAP
                Marshal.FreeHGlobal(sidPtr);

                // Throw exception w/ API last error value
                throw (new Exception(new System.ComponentModel.Win32Exception(err).Message));
            }
            
            // Free memory
            Marshal.FreeHGlobal(sidPtr);

            // For S-1-5-18 on an English system this gives "NT AUTHORITY\SYSTEM". The domain part
            // comes from the lookup, not from the machine name.
            nameValue = domainName + @"\" + name;
                     
            // Return value
            return nameValue;

        }
    }
}
