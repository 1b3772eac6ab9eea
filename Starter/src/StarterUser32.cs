/*
 * Declares user32.dll functions that show, raise and focus a window given its handle, along with
 * two ShowWindow command values.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Starter
{
	public sealed class StarterUser32
	{
		
		
		//constants
		public static int SW_SHOW = 5;
		public static int SW_SHOWMAXIMIZED = 3;
		
		private const string USER32_LIB = "user32.dll";
		
		/// <summary>
		/// With SetLastError set, a false return can be followed by Marshal.GetLastWin32Error to
		/// read the Win32 error code.
		/// </summary>
		[DllImport(USER32_LIB, EntryPoint="ShowWindow", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		[SuppressUnmanagedCodeSecurity]
		public static extern Boolean ShowWindow(IntPtr windowHandle, int cmdShow);
		
		[DllImport(USER32_LIB, EntryPoint="BringWindowToTop", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		[SuppressUnmanagedCodeSecurity]
		public static extern Boolean BringWindowToTop(IntPtr windowHandle);
		
		[DllImport(USER32_LIB, EntryPoint="SetForegroundWindow", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		[SuppressUnmanagedCodeSecurity]
		public static extern Boolean SetForegroundWindow(IntPtr windowHandle);
		
	}
}
