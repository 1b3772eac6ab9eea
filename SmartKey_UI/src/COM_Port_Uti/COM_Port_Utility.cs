/*
 * Lists the virtual COM ports recorded in the registry and returns each one as a port name paired
 * with its number.
 */
using System.Collections;
using Microsoft.Win32;

namespace COM_Port_Uti
{
	/// <summary>
	/// Reads the available virtual COM ports from the registry.
	/// </summary>
	public class COM_Port_Utility	
	{

		public COM_Port_Utility()
		{
		}

		public void Get_Available_VCP(int i_max_comp_port_test, out ArrayList VCP_ports)
		{

			RegistryClass.clsRegistry clsReg = new RegistryClass.clsRegistry();
			string ls_path;
			int li_n_ports_detected;

			li_n_ports_detected = 0;
			VCP_ports = new System.Collections.ArrayList();

			//open com port list in registry
			for (int ci=0;ci<= i_max_comp_port_test-1;ci++)
			{
				// Reads the value names \Device\VCP0 up to one below the limit under
				// HARDWARE\DeviceMap\SerialCOMM; a null strRegError is taken to mean the value was
				// found.
				ls_path= clsReg.GetStringValue(Microsoft.Win32.Registry.LocalMachine, "HARDWARE\\DeviceMap\\SerialCOMM", "\\Device\\VCP"+ci.ToString());
				if( clsReg.strRegError==null)
				{
					VCP_info struct1; 
					struct1 = new VCP_info();
					struct1.VCP_name = ls_path;
					string s_port_number;
					// The port number is everything after the first three characters, so COM7
					// gives 7.
					s_port_number = ls_path.Substring(3,ls_path.Length - 3);
					struct1.port_number = int.Parse(s_port_number);

					VCP_ports.Add(struct1);
					li_n_ports_detected++;
				}
			}
		}

		public struct VCP_info
		{
			public string VCP_name;
			public int port_number;
		}
	}
}
