/*
 * Converts between Windows account names and string SIDs through advapi32. GetSid resolves a name
 * to a SID and formats it as a string. GetName parses a string SID and looks up its domain and
 * account name. Both methods call the lookup function twice, first to learn buffer sizes and then
 * to fill buffers of those sizes, and report any failure as an Exception carrying the Win32 error
 * message.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.ComponentModel;


namespace DocumentRouterSettings
{
	public class SidLookup
	{
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool LookupAccountSid(
			[In(), MarshalAs(UnmanagedType.LPTStr)]string systemName,
			IntPtr sid,
			[MarshalAs(UnmanagedType.LPTStr), Out()]StringBuilder name,
			ref int cbName,
			StringBuilder referencedDomainName,
			ref int cbReferencedDomainName,
			out int use
			);

		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern bool LookupAccountName(
			[In(), MarshalAs(UnmanagedType.LPTStr)]
			string systemName,
			[In(), MarshalAs(UnmanagedType.LPTStr)]
			string accountName,
			IntPtr sid,
			ref int cbSid,
			StringBuilder referencedDomainName,
			ref int cbReferencedDomainName,
			out int use
			);

		// The string is allocated with LocalAlloc, so GetSid copies it and releases it with LocalFree.
		[DllImport("advapi32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		internal static extern bool ConvertSidToStringSid(
			IntPtr sid,
			out IntPtr pStringSid
			);

		[DllImport("kernel32.dll")]
		private static extern IntPtr LocalFree(IntPtr hMem);

		[DllImport("advapi32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		internal static extern bool ConvertStringSidToSid(
			[In, MarshalAs(UnmanagedType.LPTStr)] string pStringSid,
			ref IntPtr sid
			);

		/// <summary>
		/// Resolves the name on the local system, because systemName is null, and returns the SID
		/// in its string form.
		/// </summary>
		public static string GetSid(string name)
		{
			IntPtr sid = System.IntPtr.Zero; 
			int cbSid = 0;
			int cbDomain = 0;
			int use;
			StringBuilder domain = new StringBuilder();
			int err = 0;
			string s = "";

			// This call has a null SID buffer and zero sizes, so it only reports the sizes needed;
			// any last error other than 122 ends the method.
			LookupAccountName(null, name, sid, ref cbSid, domain, ref cbDomain, out use);
			err = Marshal.GetLastWin32Error();
			if(err != 122)
			{
				throw (new Exception(new Win32Exception(err).Message));
			}

			domain = new StringBuilder(cbDomain);			
			// The unmanaged SID buffer is freed on every path below, including the two failure
			// paths.
			sid = Marshal.AllocHGlobal(cbSid);
			bool bResult = LookupAccountName(null, name, sid, ref cbSid, domain, ref cbDomain, out use);
			if(!bResult)
			{
				err = Marshal.GetLastWin32Error();
				Marshal.FreeHGlobal(sid);
				throw (new Exception(new Win32Exception(err).Message));
			}

			IntPtr ptrString;
			bResult = ConvertSidToStringSid(sid, out ptrString);
			if(!bResult)
			{
				err = Marshal.GetLastWin32Error();
				Marshal.FreeHGlobal(sid);
				throw (new Exception(new Win32Exception(err).Message));
			}
			
			Marshal.FreeHGlobal(sid);
			s = Marshal.PtrToStringAuto(ptrString);
			LocalFree(ptrString);
			return s;		
		}

		/// <summary>
		/// Returns "domain\name"; for domain "HOST" and account "svc", the result is "HOST\svc".
		/// </summary>
		public static string GetName(string sid)
		{
			IntPtr ptrSid = System.IntPtr.Zero; 
			int cbName = 0;
			int cbDomain = 0;
			int use;
			StringBuilder domain = new StringBuilder();
			int err = 0;
			StringBuilder name = new StringBuilder();

			bool bResult = ConvertStringSidToSid(sid, ref ptrSid);
			if(!bResult)
			{
				err = Marshal.GetLastWin32Error();
				Marshal.FreeHGlobal(ptrSid);
				throw (new Exception(new Win32Exception(err).Message));
			}
		
			// Call with 0 size to obtain the required buffer size.
			bool bSuccess = LookupAccountSid(null, ptrSid, name, ref cbName, domain, ref cbDomain, out use) ;

			// After the probe, cbName holds the account name length in characters.
			domain = new StringBuilder(cbDomain);
			// Both builders now have the capacities the probe reported, so the second call can
			// fill them.
			name = new StringBuilder(cbName);
			bSuccess = LookupAccountSid(null, ptrSid, name, ref cbName, domain, ref cbDomain, out use) ;
			if (!bSuccess)
			{
				err = Marshal.GetLastWin32Error();
				Marshal.FreeHGlobal(ptrSid);
				throw (new Exception(new Win32Exception(err).Message));
			}
			Marshal.FreeHGlobal(ptrSid);
			return domain.ToString()+ @"\" + name.ToString();
		}
	}
}
