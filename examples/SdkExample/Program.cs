/*
 * Command-line walk through the SDK. It prints the manager's adapters, opens an adapter interface,
 * scans and prints the networks found, imports the profile XML given as the only argument, and
 * connects with that profile by the name read from the XML. It then prints the status and
 * disconnects. The handlers for the manager's and the interface's events are attached first and
 * print each event's type and description.
 */
using System;
using System.IO;
using System.Xml;
using Pritebex.DCWlan;

namespace SdkExample
{
    // Lists the adapters, scans, imports the profile XML named on the command line, connects
    // with it, shows the connection and the events, and disconnects.
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: SdkExample <profile.xml>");
                // Exit codes: 2 for wrong usage, 1 when a DCException is caught, 0 when every step
                // ran.
                return 2;
            }
            try
            {
                DCAdaptersManager manager = new DCAdaptersManager();
                manager.BroadcastEvent += (s, e) => Console.WriteLine("  manager event: {0} {1}", e.type, e.description);
                foreach (DCAdapter adapter in manager.m_adapters)
                    Console.WriteLine("Adapter: {0} {1}", adapter.name, adapter.guid);

                DCWlanVInterface api = new DCWlanVInterface();
                api.ProcessEvent += (s, e) => Console.WriteLine("  adapter event: {0} {1}", e.type, e.description);
                Console.WriteLine("Opened: {0}", api.dcAdapterName);

                api.ScanNetwork();
                foreach (DCNetwork n in api.GetNetworkList())
                    Console.WriteLine("  {0,-16} {1} {2,-18} channel {3,-3} {4,-10} {5} {6}", n.ssid.ssidStr, BitConverter.ToString(n.bssid),
                        ((DCSignal)n.signal).strength, n.channel, n.band, n.authentication, n.encryption);

                string xml = File.ReadAllText(args[0]);
                api.ImportProfile(xml, true);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                // The profile is applied by name, so the name is read from the XML. This takes the
                // first element called name in document order, which in a WLAN profile is the
                // root's own name, ahead of the SSID's name under SSIDConfig.
                string name = doc.GetElementsByTagName("name")[0].InnerText;
                Console.WriteLine("Connecting with profile {0}", name);
                api.ApplyProfile(name);
                Console.WriteLine("Status: {0}", api.connectionStatus);
                // The SSID, BSSID, band and channel are printed only for a connected status.
                if (api.connectionStatus == DCConnectionStatus.DC_Connected)
                    Console.WriteLine("SSID {0}, BSSID {1}, band {2}, channel {3}", api.currentSSID, api.currentBSSID, api.currentBand, api.currentChannel);

                api.Disconnect();
                Console.WriteLine("Status: {0}", api.connectionStatus);
                return 0;
            }
            catch (DCException e)
            {
                Console.WriteLine("Error: {0}", e.Message);
                return 1;
            }
        }
    }
}
