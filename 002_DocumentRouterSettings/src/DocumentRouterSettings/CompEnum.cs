using System;
using System.Runtime.InteropServices;

namespace DocumentRouterSettings
{
	/// <summary>
	/// The servers of one type that NetServerEnum lists in a domain, or in the primary domain when
	/// the domain is null. A failed enumeration leaves the list empty.
	/// </summary>
	public class CompEnum
	{
		public enum ServerType : uint
		{
			SV_TYPE_DOMAIN_CTRL = 0x00000008,
			SV_TYPE_NT = 0x00001000,
			SV_TYPE_DOMAIN_ENUM = 0x80000000
		}

		//API Struct for the servers, level 100
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
		public struct SERVER_INFO_100
		{
			public int PlatformId;
			public String Name;
		}

		[DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
		private static extern int NetServerEnum(
			[MarshalAs(UnmanagedType.LPWStr), In] string servername,
			int level,
			out IntPtr bufptr,
			int prefmaxlen,
			out int entriesread,
			out int totalentries,
			ServerType servertype,
			[MarshalAs(UnmanagedType.LPWStr), In] string domain,
			IntPtr resume_handle);

		[DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
		private static extern int NetApiBufferFree(IntPtr Buffer);

		private SERVER_INFO_100[] m_aServers = new SERVER_INFO_100[0];

		public CompEnum(ServerType type, string sDomain)
		{
			IntPtr buffer = IntPtr.Zero;
			int counter = 0, total = 0;
			// A preferred length of -1 asks for every entry in one buffer.
			NetServerEnum(null, 100, out buffer, -1, out counter, out total, type, sDomain, IntPtr.Zero);
			if (buffer == IntPtr.Zero)
				return;
			m_aServers = new SERVER_INFO_100[counter];
			for (int i = 0; i < counter; i++)
			{
				m_aServers[i] = (SERVER_INFO_100)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * Marshal.SizeOf(typeof(SERVER_INFO_100))), typeof(SERVER_INFO_100));
			}
			NetApiBufferFree(buffer);
		}

		public int Length
		{
			get { return m_aServers.Length; }
		}

		public SERVER_INFO_100 this[int index]
		{
			get { return m_aServers[index]; }
		}
	}
}
