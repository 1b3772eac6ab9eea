/*
 * Reads string values from the registry for COM_Port_Utility. strRegError is null when the value
 * was found. A host without the value (any Linux host) answers for "\Device\VCPn" with the n-th USB
 * serial device (/dev/ttyUSB*, /dev/ttyACM*), named without its "/dev/tty" prefix (e.g. "USB0").
 */
using System;
using System.Collections;
using System.IO;
using Microsoft.Win32;

namespace RegistryClass
{
	public class clsRegistry
	{
		public string strRegError;

		public string GetStringValue(RegistryKey hKey, string strPath, string strValueName)
		{
			strRegError = null;
			try
			{
				using (RegistryKey key = hKey.OpenSubKey(strPath))
				{
					object value = key == null ? null : key.GetValue(strValueName);
					if (value != null)
						return value.ToString();
				}
			}
			catch (Exception e)
			{
				strRegError = e.Message;
				return null;
			}
			const string VCP = "\\Device\\VCP";
			ArrayList devices = new ArrayList();
			if (Directory.Exists("/dev"))
			{
				devices.AddRange(Directory.GetFiles("/dev", "ttyUSB*"));
				devices.AddRange(Directory.GetFiles("/dev", "ttyACM*"));
			}
			int n;
			if (strValueName.StartsWith(VCP) && int.TryParse(strValueName.Substring(VCP.Length), out n) && n < devices.Count)
				return ((string)devices[n]).Substring("/dev/tty".Length);
			strRegError = "Value not found: " + strPath + "\\" + strValueName;
			return null;
		}
	}
}
