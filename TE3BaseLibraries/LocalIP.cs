/*
 * Looks up the local host's IPv4 address through DNS and caches it as a string after the first
 * success.
 */
using System.Net;
using System.Net.Sockets;

namespace TE3BaseLibraries
{
    public static class LocalIP
    {
        static string IP = string.Empty;

        public static string getIP()
        {
            // If no IPv4 address is found, IP stays empty and the DNS lookup is repeated on every
            // call.
            if (IP == string.Empty)
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (var ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        // The loop does not break, so when there are several IPv4 addresses the
                        // last one listed is kept.
                        IP = ip.ToString();
                    }
                }
            }
            return IP;
        }
    }
}
