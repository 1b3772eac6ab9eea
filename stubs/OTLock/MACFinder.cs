// Stand-in for OTLock.Mac (the maker's licence-lock library), written from the project's callers alone (Starter SystemInfo:
// the network adapters listed in the diagnostic report). It lists the adapters that have a MAC address, through
// NetworkInterface; it takes no part in any licence check.
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace OTLock.Mac
{
    public class Adapter
    {
        public string DESCRIPTION;
    }

    public static class MACFinder
    {
        public static List<Adapter> GetAdapters()
        {
            List<Adapter> list = new List<Adapter>();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                if (ni.GetPhysicalAddress().GetAddressBytes().Length > 0)
                    list.Add(new Adapter { DESCRIPTION = ni.Description + " (" + ni.GetPhysicalAddress() + ")" });
            return list;
        }
    }
}
