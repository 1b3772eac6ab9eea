/*
 * Lists the serial ports a controller can be reached on, written from its caller Config.GetCOMPorts
 * (SmartKey_UI's COM_Port_Uti has a registry-only version). SerialPort.GetPortNames reads the SERIALCOMM
 * registry key on Windows and lists the serial devices (/dev/ttyS*, ttyUSB*, ttyACM*) on Linux.
 */
using System.Collections;
using System.IO.Ports;
using System.Linq;

namespace ComPortUtility
{
    public class COM_Port_Utility
    {
        public struct VCP_info
        {
            public string VCP_name;
            public int port_number;
        }

        /// <summary>Fills ports with at most max VCP_info (name and trailing number) and returns their count.</summary>
        public int Get_Available_VCP(int max, out ArrayList ports)
        {
            ports = new ArrayList();
            foreach (string name in SerialPort.GetPortNames().OrderBy(n => n).Take(max))
            {
                string digits = new string(name.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
                ports.Add(new VCP_info { VCP_name = name, port_number = digits == "" ? 0 : int.Parse(digits) });
            }
            return ports.Count;
        }
    }
}
