/*
 * Reads this machine's network identity from the first adapter that is up and is not loopback. It
 * gives that adapter's MAC address as colon-separated hex and its first IPv4 address. Both getters
 * return an empty string when no such adapter exists.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace MedicalInsurance.Common
{
    /// <summary>
    /// 本机网卡信息
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 第一块启用的非回环网卡，返回 MAC 地址（74:27:EA:52:AB:F7 格式）
        /// </summary>
        public string GetMAC()
        {
            NetworkInterface adapter = getFirstAdapter();
            if (adapter == null)
                return "";
            // Each byte becomes two upper-case hex digits joined by colons, so bytes 0x0A and 0xFF
            // give "0A:FF". An adapter with no physical address gives an empty string.
            return string.Join(":", System.Array.ConvertAll(adapter.GetPhysicalAddress().GetAddressBytes(), b => b.ToString("X2")));
        }

        /// <summary>
        /// 第一块启用的非回环网卡的 IPv4 地址
        /// </summary>
        public string GetIP()
        {
            NetworkInterface adapter = getFirstAdapter();
            if (adapter == null)
                return "";
            foreach (UnicastIPAddressInformation ip in adapter.GetIPProperties().UnicastAddresses)
            {
                // IPv6 addresses are skipped, and the first InterNetwork address in the list wins.
                if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                    return ip.Address.ToString();
            }
            return "";
        }

        private NetworkInterface getFirstAdapter()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Adapters are checked in the order the system lists them, so which adapter counts
                // as first depends on that order.
                if (adapter.OperationalStatus == OperationalStatus.Up && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    return adapter;
            }
            return null;
        }
    }
}
