/*
 * Reads and writes one INI file through the Win32 private-profile functions. The constructor fixes
 * the file path. GetValueString, GetSections and GetKeys read into unmanaged UTF-16 buffers that
 * double in size until the result fits. SetValueString writes values, and DeleteKey and
 * DeleteSection pass nulls to it to remove entries. GetValueString and SetValueString store the
 * text of a caught failure in sError for GetError, while GetSections and GetKeys let exceptions
 * propagate to the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace System
{
	class Ini
	{
		/// <summary>
		/// Tells FormatMessage to look the error code up in the system message table.
		/// </summary>
		public const int FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;

		#region INI File stuff
		//use to read from INI File-PInvoke
		[DllImport("KERNEL32.DLL",EntryPoint="GetPrivateProfileStringW",
			 SetLastError=true,
			 CharSet=CharSet.Unicode, ExactSpelling=true,
			 CallingConvention=CallingConvention.StdCall)]
		private static extern int GetPrivateProfileString(
		 string sSection,
		 string  sKey,
		 string  sDefault,
		 IntPtr sValue, 
		 int nSize,
		 string  sFilename);

        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW",
             SetLastError = true,
             CharSet = CharSet.Unicode, ExactSpelling = true,
             CallingConvention = CallingConvention.StdCall)]
        private static extern int WritePrivateProfileString(
            string sSection,
            string sKey,
            string sValue,
            string sFilename);

        [DllImport("Kernel32.dll")]
        public static extern int FormatMessage(int flags, IntPtr source, int messageId, int languageId, StringBuilder buffer, int size, IntPtr arguments);

        /// <summary>
        /// The full path that every read and write in this class passes to the profile functions.
        /// </summary>
        string sFilename;
        string sError;
		#endregion



		private Ini()
		{
            sFilename = "";
            sError = "";
        }



        /// <summary>
        /// With null, the path is built from the executing assembly's CodeBase: its directory plus
        /// the executable's base name with an ".ini" extension. CodeBase is a file URI, so the
        /// leading "file:" text, with or without a following backslash, is stripped afterwards.
        /// </summary>
        public Ini(string sIniFilename)
        {
            sError = "";

            // If none, default to file of same name as exe, in same dir as the exe
            if (sIniFilename == null)
            {
                string sAssembly   = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
                sFilename          = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sAssembly), System.IO.Path.GetFileNameWithoutExtension(sAssembly) + ".ini");
                sFilename          = sFilename.Replace("file:\\", "").Replace("file:", "");
            }
            else
            {
                sFilename = sIniFilename;
            }
        }



        public string GetError()
        {
            return sError;
        }



        //read INI file
        public string GetValueString(string sSection, string  sKey,string  sDefault) 
		{
            // The size counts characters, not bytes; the allocation below multiplies by
            // sizeof(char).
            const int SIZE = 1024 * 2; // 2048
		    IntPtr ptrReturnValue = IntPtr.Zero;

            try
            {
                int nTestSize = 0;
                int nAllocateSize = SIZE;
		        //Allocate memory
		        do
		        {
			        //test the size, the string will be truncated at size-1
			        if (nTestSize == nAllocateSize - 1)
				        nAllocateSize *= 2;

			        //Re-allocate memory if needed
			        if (ptrReturnValue != IntPtr.Zero)
				        Marshal.FreeHGlobal(ptrReturnValue);
			        // nAllocateSize counts characters, as the Unicode API reads nSize.
			        ptrReturnValue=Marshal.AllocHGlobal(nAllocateSize * sizeof(char));

			        // The return value is the number of characters copied, not counting the
			        // terminator. A truncated value returns exactly nAllocateSize - 1, which makes
			        // the loop double the buffer and read again; for example, a return of 2047
			        // leads to a second pass with 4096 characters. A value exactly 2047 characters
			        // long also gets one extra pass.
			        nTestSize = GetPrivateProfileString(sSection,sKey,sDefault,ptrReturnValue,nAllocateSize,sFilename);
                }
		        while (nTestSize == nAllocateSize - 1);

                // The length comes from the API's count, so the string is read without scanning
                // for the terminator.
                return Marshal.PtrToStringUni(ptrReturnValue,nTestSize);
			}
			catch(Exception e)
			{
				// Any exception gives back the caller's default, and the message is kept for
				// GetError.
				sError = e.Message;
				return sDefault;
			}
			finally
			{
		        // The buffer is freed here on every exit path, including the return above.
		        if (ptrReturnValue != IntPtr.Zero)
                {
			        try
			        {
				        Marshal.FreeHGlobal(ptrReturnValue);
			        }
			        catch(Exception e)
			        {
				        sError = e.Message;
			        }
                }
			}
		}



        public bool SetValueString(string sSection, string sKey, string sValue)
        {
            try
            {
                // A null or empty section returns false without changing sError, so GetError may
                // still show an earlier message.
                if (String.IsNullOrEmpty(sSection))
                {
                    return false;
                }

                int nRes = WritePrivateProfileString(sSection, sKey, sValue, sFilename);

                // A zero return means the write failed; the system text for the last error is
                // stored and false is returned below.
                if (nRes == 0)
                {
                    int nError = Marshal.GetLastWin32Error();
                    try
                    {
                        StringBuilder sMessageBuffer = new StringBuilder(256);
                        // The system message is written into a 256-character buffer, and its line
                        // breaks are replaced by spaces so it fits on one line.
                        FormatMessage(Ini.FORMAT_MESSAGE_FROM_SYSTEM, System.IntPtr.Zero, nError, 0, sMessageBuffer, sMessageBuffer.Capacity, System.IntPtr.Zero);
                        sError = sMessageBuffer.ToString();
                        sError = sError.Replace("\r\n", " ").Trim();
                    }
                    catch(Exception e)
                    {
                        sError = e.Message;
                    }
                }
            

                return (nRes != 0);
            }
            catch (Exception e)
            {
                sError = e.Message;
                return false;
            }
        }



        public string[] GetSections()
        {
            const int SIZE = 1024 * 2; // 2048
            IntPtr ptrReturnValue = IntPtr.Zero;
            int nBufferSize = SIZE;

            try
            {
                int nTestSize = 0;

                //Allocate memory
                do
                {
                    //test the size, the string will be truncated at size-2
                    if (nTestSize == nBufferSize - 2)
                        nBufferSize *= 2;

                    //Re-allocate memory if needed
                    if (ptrReturnValue != IntPtr.Zero)
                        Marshal.FreeHGlobal(ptrReturnValue);
                    ptrReturnValue = Marshal.AllocHGlobal(nBufferSize * sizeof(char));

                    // A null section asks for all section names. Each name ends with a NUL and the
                    // list ends with one more. A truncated list returns nBufferSize - 2, which
                    // drives the doubling loop.
                    nTestSize = GetPrivateProfileString(null, null, "", ptrReturnValue, nBufferSize, sFilename);
                }
                while (nTestSize == nBufferSize - 2);

                if (nTestSize == 0)
                    return new string[0];

                // The count excludes the final NUL, so dropping one more character removes the
                // last name's terminator before splitting. Example: "A\0B\0\0" returns 4, the
                // first 3 characters "A\0B" are read, and the split gives {"A", "B"}.
                return Marshal.PtrToStringUni(ptrReturnValue, nTestSize - 1).Split(new char[] { (char)0 });
            }
            finally
            {
                if (ptrReturnValue != IntPtr.Zero)
                {
                    try
                    {
                        Marshal.FreeHGlobal(ptrReturnValue);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }


        public string[] GetKeys(string sSection)
        {
            const int SIZE = 1024 * 2; // 2048
            IntPtr ptrReturnValue = IntPtr.Zero;
            int nBufferSize = SIZE;

            try
            {
                int nTestSize = 0;

                //Allocate memory
                do
                {
                    //test the size, the list will be truncated at size-2
                    if (nTestSize == nBufferSize - 2)
                        nBufferSize *= 2;

                    //Re-allocate memory if needed
                    if (ptrReturnValue != IntPtr.Zero)
                        Marshal.FreeHGlobal(ptrReturnValue);
                    ptrReturnValue = Marshal.AllocHGlobal(nBufferSize * sizeof(char));

                    // A null key lists every key of the section in the same NUL-separated form; a
                    // missing section gives 0 and an empty array.
                    nTestSize = GetPrivateProfileString(sSection, null, "", ptrReturnValue, nBufferSize, sFilename);
                }
                while (nTestSize == nBufferSize - 2);

                if (nTestSize == 0)
                    return new string[0];

                return Marshal.PtrToStringUni(ptrReturnValue, nTestSize - 1).Split(new char[] { (char)0 });
            }
            finally
            {
                if (ptrReturnValue != IntPtr.Zero)
                {
                    try
                    {
                        Marshal.FreeHGlobal(ptrReturnValue);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        public bool DeleteKey(string sSection, string sKey)
        {
            // A null value makes WritePrivateProfileString delete the key.
            return SetValueString(sSection, sKey, null);
        }



        public bool DeleteSection(string sSection)
        {
            // A null key makes WritePrivateProfileString delete the whole section with all its
            // keys.
            return SetValueString(sSection, null, null);
        }
    }
}
