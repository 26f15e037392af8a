using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DCAppUI;
using Microsoft.Win32;
using Pritebex.DCWlan;
using Xunit;

// The wlanapi stand-in's world is process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // The adapter layer (DCWlanVInterface, DCAdaptersManager) against the wlanapi stand-in: each
    // test writes its own data file and opens an adapter on it.
    public class AdapterLayerTests
    {
        // Only one manager can register per process: the main window's (see AppUi).
        static DCAdaptersManager Manager { get { return AppUi.Main.Manager; } }

        /// <summary>
        /// Adapter1 gives its GUID in braces while the second-adapter lines below use a bare GUID,
        /// so both forms must be read; its phys list yields three radios in order, and ihv=yes
        /// turns on the vendor requests.
        /// </summary>
        const string Guid1 = "6b29fc40-ca47-1067-b31d-00dd010662da";
        const string Guid2 = "7c3a0d51-db58-2178-c42e-11ee121773eb";
        const string Adapter1 = "adapter | {" + Guid1 + "} | desc=Vendor Wireless A | phys=hrdsss,erp,ofdm | ihv=yes";
        /// <summary>
        /// freq is in kHz: 2437000 kHz is 2437 MHz, channel (2437 - 2407) / 5 = 6, and the 1, 2 and
        /// 11 Mbit/s rates mixed with OFDM rates are expected to read as 802.11g; key is what a
        /// profile's key must match for a connection to succeed.
        /// </summary>
        const string HomeNet = "network | HomeNet | bssid=00-1a-2b-3c-4d-5e | quality=90 | freq=2437000 | rates=1,2,11,6,12,24,54 | auth=WPA2PSK | cipher=AES | type=infrastructure | key=secret123";
        const string CorpNet = "network | CorpNet | bssid=00-1a-2b-3c-4d-60 | quality=50 | freq=5180000 | rates=6,12,24,54 | auth=WPA2 | cipher=AES | type=infrastructure | key=";
        /// <summary>
        /// An ad hoc network whose peers=2 is what the vendor peer-count request reports once it is
        /// connected; its open auth keeps the OKC EAP answer at 0.
        /// </summary>
        const string Peers = "network | Peers | bssid=02-00-00-00-00-01 | quality=30 | freq=2412000 | rates=1,2,11 | auth=open | cipher=none | type=adhoc | key= | peers=2";
        /// <summary>
        /// Each eap line holds a method name, an EAP type and an author ID, which EAPtyp returns in
        /// file order.
        /// </summary>
        const string Peap = "eap | Microsoft: Protected EAP (PEAP) | type=25 | author=0";
        const string Ttls = "eap | EAP-TTLS | type=21 | author=311";

        // Also AppTests' worlds.
        internal static DCWlanVInterface Open(params string[] lines)
        {
            // The file is deleted as soon as the interface exists, so the data must be read while
            // the constructor opens its handle; interfaces built later in the same test still see
            // the same adapters.
            string path = Path.Combine(Path.GetTempPath(), "wlan-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(path, lines);
            Environment.SetEnvironmentVariable("WLANAPI_STUB_DATA", path);
            DCWlanVInterface api = new DCWlanVInterface();
            File.Delete(path);
            return api;
        }

        static DCProfile Profile(string ssid, DCAuthMethod auth, DCEncryptionMethod encryption, string key)
        {
            // profileName and ssid are the same string, and the key goes into WPA2PSK whatever the
            // auth or encryption, WEP included.
            DCProfile p = new DCProfile();
            p.profileName = ssid;
            p.ssid = ssid;
            p.authentication = auth;
            p.encryption = encryption;
            p.WPA2PSK = key;
            return p;
        }

        static List<DCEventArgs> Events(DCWlanVInterface api)
        {
            List<DCEventArgs> events = new List<DCEventArgs>();
            // The handler is never removed, so the list keeps collecting for as long as the
            // interface lives.
            api.ProcessEvent += (s, e) => events.Add(e);
            return events;
        }

        static int Code(Action action)
        {
            // Fails the test unless the action throws a DCException, and yields that exception's
            // numeric error code.
            return Assert.Throws<DCException>(action).GetErrorCode();
        }

        [Fact]
        public void ManagerListsTheAdapters()
        {
            // Every adapter line appears, in file order, as a client adapter without a virtual
            // interface.
            Open(Adapter1, "adapter | " + Guid2 + " | desc=Vendor Wireless B | phys=ofdm | ihv=no");
            DCAdapter[] adapters = Manager.m_adapters;
            Assert.Equal(new[] { "Vendor Wireless A", "Vendor Wireless B" }, adapters.Select(a => a.name));
            Assert.Equal(new Guid(Guid2), adapters[1].guid);
            Assert.All(adapters, a => Assert.True(a.supportDC && !a.vInterface && a.type == DCMode.DC_Client));
        }

        [Fact]
        public void AdapterOpensByDefaultDescriptionOrGuid()
        {
            // The parameterless constructor takes the first adapter line; an adapter missing from
            // the file, whether looked up by description or by GUID, throws 1168.
            DCWlanVInterface first = Open(Adapter1, "adapter | " + Guid2 + " | desc=Vendor Wireless B | phys=ofdm | ihv=no");
            Assert.Equal(new Guid(Guid1), first.dcAdapterGuid);
            Assert.Equal("Vendor Wireless A", first.dcAdapterName);
            Assert.Equal(new Guid(Guid2), new DCWlanVInterface("Vendor Wireless B").dcAdapterGuid);
            Assert.Equal("Vendor Wireless B", new DCWlanVInterface(new Guid(Guid2)).dcAdapterName);
            Assert.Equal(1168, Code(() => new DCWlanVInterface("No Such Adapter")));
            Assert.Equal(1168, Code(() => new DCWlanVInterface(Guid.NewGuid())));
        }

        [Fact]
        public void ProfilesGoToTheAdapterThatSavesThem()
        {
            DCWlanVInterface first = Open(Adapter1, "adapter | " + Guid2 + " | desc=Vendor Wireless B | phys=ofdm | ihv=no");
            DCWlanVInterface second = new DCWlanVInterface(new Guid(Guid2));
            second.CreateProfile(Profile("Made", DCAuthMethod.DC_Auth_Open, DCEncryptionMethod.DC_Encrypt_None, null));
            Assert.Equal(0u, second.SaveProfile(Profile("Saved", DCAuthMethod.DC_Auth_Open, DCEncryptionMethod.DC_Encrypt_None, null), ""));
            foreach (string name in new[] { "Made", "Saved" })
            {
                Assert.Equal(name, second.GetProfile(name).ssid);
                Assert.Equal(1168, Code(() => first.GetProfile(name)));
            }
        }

        [Fact]
        public void ScanListsTheNetworksAndSkipsWithTheSoftwareRadioOff()
        {
            DCWlanVInterface api = Open(Adapter1, HomeNet, Peers);
            List<DCEventArgs> events = Events(api);
            api.ScanNetwork();
            Assert.Equal(DCEventType.DC_Event_Scan_Complete, events.Single().type);

            DCNetwork[] networks = api.GetNetworkList();
            DCNetwork home = networks.Single(n => n.ssid.ssidStr == "HomeNet");
            Assert.Equal(new byte[] { 0x00, 0x1a, 0x2b, 0x3c, 0x4d, 0x5e }, home.bssid);
            Assert.Equal(DCSignalStrength.DC_Signal_Excellant, ((DCSignal)home.signal).strength);
            // The BSS list carries rates doubled, in 500 kbit/s units (11 becomes 22), so the
            // layer has to halve them and keep their order.
            Assert.Equal(new double[] { 1, 2, 11, 6, 12, 24, 54 }, home.rates_mbps);
            Assert.Equal(DCWirelessBand.DC_DOT11G, home.band);
            Assert.Equal(6u, home.channel);
            Assert.Equal(DCAuthMethod.DC_Auth_WPA2PSK, home.authentication);
            Assert.Equal(DCEncryptionMethod.DC_Encrypt_AES, home.encryption);
            Assert.True(home.wpa);
            DCNetwork peers = networks.Single(n => n.ssid.ssidStr == "Peers");
            Assert.Equal(DCAuthMethod.DC_Auth_Open, peers.authentication);
            Assert.Equal(DCEncryptionMethod.DC_Encrypt_None, peers.encryption);
            Assert.False(peers.wpa);

            // Only phy 0 of the three is switched off, and the next scan must then raise no event
            // at all.
            api.SetSoftwareRadioState(0, DCRadioState.DC_Radio_Off);
            events.Clear();
            api.ScanNetwork();
            Assert.Empty(events);
        }

        [Fact]
        public void ProfilesAreCreatedImportedRenamedMovedAndDeleted()
        {
            DCWlanVInterface api = Open(Adapter1, HomeNet);
            api.CreateProfile(Profile("HomeNet", DCAuthMethod.DC_Auth_WPA2PSK, DCEncryptionMethod.DC_Encrypt_AES, "secret123"));
            // A second CreateProfile under an existing name fails with 183 even with other
            // settings, so it never overwrites.
            Assert.Equal(183, Code(() => api.CreateProfile(Profile("HomeNet", DCAuthMethod.DC_Auth_Open, DCEncryptionMethod.DC_Encrypt_None, null))));

            DCProfile home = api.GetProfile("HomeNet");
            Assert.Equal("HomeNet", home.ssid);
            Assert.Equal(DCAuthMethod.DC_Auth_WPA2PSK, home.authentication);
            Assert.Equal("secret123", home.WPA2PSK);

            // The Regex replaces only its first match, the profile's own name, so the imported
            // copy is named Copy while its SSID stays HomeNet, as checked below.
            string copy = new Regex("<name>HomeNet</name>").Replace(api.ExportProfile("HomeNet"), "<name>Copy</name>", 1);
            api.ImportProfile(copy, false);
            // Importing without overwrite fails with 183 once Copy exists; with overwrite it
            // replaces the profile.
            Assert.Equal(183, Code(() => api.ImportProfile(copy, false)));
            api.ImportProfile(copy, true);
            Assert.Equal("HomeNet", api.GetProfile("Copy").ssid);

            api.SetProfilePosition("Copy", 0);
            // With two profiles, position 5 is past the end and gives 87, while position 0 moves
            // Copy to the front.
            Assert.Equal(87, Code(() => api.SetProfilePosition("Copy", 5)));
            // EditProfile only checks that the profile exists, so it succeeds here and gives 1168
            // after the delete.
            api.EditProfile("Copy", IntPtr.Zero);
            api.RenameProfile("Copy", "Other");
            Assert.Equal("Other", api.GetProfile("Other").profileName);
            api.DeleteProfile("Other");
            Assert.Equal(1168, Code(() => api.GetProfile("Other")));
            Assert.Equal(1168, Code(() => api.EditProfile("Other", IntPtr.Zero)));
        }

        [Fact]
        public void ConnectAndDisconnectRaiseEventsToTheAdapterAndTheManager()
        {
            DCWlanVInterface api = Open(Adapter1, HomeNet);
            api.CreateProfile(Profile("HomeNet", DCAuthMethod.DC_Auth_WPA2PSK, DCEncryptionMethod.DC_Encrypt_AES, "secret123"));
            List<DCEventArgs> events = Events(api);
            List<DCEventArgs> broadcast = new List<DCEventArgs>();
            DCEventHandler handler = (s, e) => broadcast.Add(e);
            Manager.BroadcastEvent += handler;
            try
            {
                Assert.Equal("", api.GetCurrentActiveProfile());
                api.ScanNetwork();
                api.ApplyProfile("HomeNet");
                Assert.Equal(DCConnectionStatus.DC_Connected, api.connectionStatus);
                Assert.Equal("HomeNet", api.currentSSID);
                // The BSSID comes back as lowercase hex bytes joined by dashes; band and channel
                // come from the connected network's rates and its 2437000 kHz frequency.
                Assert.Equal("00-1a-2b-3c-4d-5e", api.currentBSSID);
                Assert.Equal(DCWirelessBand.DC_DOT11G, api.currentBand);
                Assert.Equal(6u, api.currentChannel);
                Assert.Equal("HomeNet", api.GetCurrentActiveProfile());
                api.Disconnect();
                Assert.Equal(DCConnectionStatus.DC_Disconnected, api.connectionStatus);
            }
            finally
            {
                // The manager is shared with the main window and later tests, so the handler is
                // removed even when an assertion fails; otherwise it would keep collecting their
                // events.
                Manager.BroadcastEvent -= handler;
            }
            DCEventType[] connection = { DCEventType.DC_Event_Connection_Start, DCEventType.DC_Event_Connection_Complete, DCEventType.DC_Event_Disconnected };
            // The interface sees the scan event plus the three connection events, while the
            // manager broadcasts only the connection events, each described by the profile name.
            Assert.Equal(new[] { DCEventType.DC_Event_Scan_Complete }.Concat(connection).ToArray(), events.Select(e => e.type).ToArray());
            Assert.Equal(connection, broadcast.Select(e => e.type).ToArray());
            Assert.All(broadcast, e => Assert.Equal("HomeNet", e.description));
        }

        [Fact]
        public void AThrowingEventHandlerLeavesTheAdaptersToOtherThreads()
        {
            DCWlanVInterface api = Open(Adapter1, HomeNet);
            DCEventHandler throwing = (s, e) => { throw new InvalidOperationException(); };
            api.ProcessEvent += throwing;
            // The handler's exception must come out of ScanNetwork, because the scan notification
            // is raised within the call.
            Assert.Throws<InvalidOperationException>(() => api.ScanNetwork());
            api.ProcessEvent -= throwing;
            // The new interface is built on another thread because a C# lock still held by this
            // thread would not block this thread again; if anything stayed locked, Wait returns
            // false after 5 seconds.
            Assert.True(Task.Run(() => new DCWlanVInterface()).Wait(5000));
        }

        // The main window's manager gives way for the test; its window follows the new one.
        [Fact]
        public void ManagerOnAFormRegistersOnceTheFormerIsDisposed()
        {
            formMain main = AppUi.Main;
            DCWlanVInterface api = Open(Adapter1, HomeNet);
            // A second manager can't register while the window's manager is alive, so the old one
            // is disposed before the new one is built.
            Assert.Throws<DCException>(() => new DCAdaptersManager(new Container()));
            DCEventHandler status = (DCEventHandler)Delegate.CreateDelegate(typeof(DCEventHandler), main, "Manager_BroadcastEvent");
            main.Manager.Dispose();
            // From here on the window holds the new manager, so the Manager property that other
            // tests use returns this one.
            main.Manager = new DCAdaptersManager(new Container());
            main.Manager.BroadcastEvent += status;
            List<DCEventArgs> broadcast = new List<DCEventArgs>();
            main.Manager.BroadcastEvent += (s, e) => broadcast.Add(e);
            api.CreateProfile(Profile("HomeNet", DCAuthMethod.DC_Auth_WPA2PSK, DCEncryptionMethod.DC_Encrypt_AES, "secret123"));
            api.ApplyProfile("HomeNet");
            // The interface was opened before this manager existed, yet its connection events
            // still reach it; no scan is made, so only Start and Complete are broadcast.
            Assert.Equal(new[] { DCEventType.DC_Event_Connection_Start, DCEventType.DC_Event_Connection_Complete }, broadcast.Select(e => e.type).ToArray());
        }

        [Fact]
        public void WrongKeyFailsWithTheReason()
        {
            DCWlanVInterface api = Open(Adapter1, HomeNet);
            // wrongkey1 differs from HomeNet's key=secret123 in the data file, so the connection
            // must fail.
            api.CreateProfile(Profile("HomeNet", DCAuthMethod.DC_Auth_WPA2PSK, DCEncryptionMethod.DC_Encrypt_AES, "wrongkey1"));
            List<DCEventArgs> events = Events(api);
            api.ApplyProfile("HomeNet");
            Assert.Equal(DCConnectionStatus.DC_Disconnected, api.connectionStatus);
            DCEventArgs failure = events.Single(e => e.type == DCEventType.DC_Event_Connection_Attempt_Fail);
            // The failure description is the profile name, a colon and the reason code as eight
            // hex digits.
            Assert.Equal("HomeNet: Reason 0x00038006", failure.description);
        }

        [Fact]
        public void RadiosAndPowerAreReadAndSwitched()
        {
            // With hwradio=off added, the hardware radio reads off while every software radio
            // still reads on.
            DCWlanVInterface api = Open(Adapter1.Replace("ihv=yes", "ihv=yes | hwradio=off"));
            // The phys hrdsss, erp and ofdm map in order to 802.11b, g and a.
            Assert.Equal(new[] { DCWirelessBand.DC_DOT11B, DCWirelessBand.DC_DOT11G, DCWirelessBand.DC_DOT11A }, api.radios.Select(r => r.type).ToArray());
            Assert.All(api.radios, r => Assert.Equal(DCRadioState.DC_Radio_On, r.state));
            Assert.Equal(DCRadioState.DC_Radio_Off, api.radioHardware);
            api.SetSoftwareRadioState(1, DCRadioState.DC_Radio_Off);
            Assert.Equal(DCRadioState.DC_Radio_Off, api.radios[1].state);
            Assert.Equal(87, Code(() => api.SetSoftwareRadioState(7, DCRadioState.DC_Radio_Off)));

            Assert.Equal(DCPowerSetting.DC_Power_Saving_None, api.power);
            api.power = DCPowerSetting.DC_Power_Saving_High;
            Assert.Equal(DCPowerSetting.DC_Power_Saving_High, api.power);
        }

        [Fact]
        public void EapMethodsConfigurationAndUserData()
        {
            DCWlanVInterface api = Open(Adapter1, CorpNet, Peap, Ttls);
            // EAPtyp flattens the eap lines into name, type and author triples.
            Assert.Equal(new[] { "Microsoft: Protected EAP (PEAP)", "25", "0", "EAP-TTLS", "21", "311" }, api.EAPtyp());

            DCProfile corp = Profile("CorpNet", DCAuthMethod.DC_Auth_WPA2, DCEncryptionMethod.DC_Encrypt_AES, null);
            corp.eap = DCEapType.DC_Peap;
            Assert.Equal(0u, api.SaveProfile(corp, ""));
            // Setting corp.eap to PEAP makes the saved profile carry EAP type 25.
            Assert.Contains(">25</Type>", api.getEAPConfigXML("CorpNet"));
            string peap = api.EAPConfigUI("CorpNet", "Microsoft: Protected EAP (PEAP)", IntPtr.Zero);
            Assert.Contains("Config", peap);
            // EAPConfigUItemp turns the PEAP configuration into a TTLS one, with type 21 and
            // author 311 from the Ttls line.
            string ttls = api.EAPConfigUItemp(peap, "EAP-TTLS", IntPtr.Zero);
            Assert.Contains(">21</Type>", ttls);
            Assert.Contains(">311</AuthorId>", ttls);

            Assert.Equal(0u, api.saveeapuserdata("CorpNet", "alice", "p<w>"));
            Assert.Equal("alice", api.getEapUserName("CorpNet"));
            // The password's angle brackets must come back as text, not as markup.
            Assert.Equal("p<w>", api.getEapUserPassword("CorpNet"));
            // Saving empty strings clears both the user name and the password.
            Assert.Equal(0u, api.saveeapuserdata("CorpNet", "", ""));
            Assert.Equal("", api.getEapUserName("CorpNet"));
            Assert.Equal("", api.getEapUserPassword("CorpNet"));
        }

        [Fact]
        public void VendorRequestsNeedTheExtension()
        {
            DCWlanVInterface api = Open(Adapter1, Peers);
            DCProfile peers = Profile("Peers", DCAuthMethod.DC_Auth_Open, DCEncryptionMethod.DC_Encrypt_None, null);
            peers.networkType = DCNetworkType.DC_AdHoc;
            api.CreateProfile(peers);
            // softAPSupport is true only when the vendor extension answers, which needs ihv=yes.
            Assert.True(api.softAPSupport);
            api.StartWPSPushButtonMode();
            Assert.Equal(87, Code(() => api.StartWPSPinMode("123")));
            Assert.Equal(0u, api.SetDebugLevel(1, 3));
            // No peers before connecting; after the ad hoc profile is applied, the count is the
            // data line's peers=2, and connect status 1 is the interface state
            // wlan_interface_state_connected.
            Assert.Equal(0u, api.igxAdhocPeerCount());
            api.ApplyProfile("Peers");
            Assert.Equal(2u, api.igxAdhocPeerCount());
            Assert.Equal(1u, api.honGetConnectStatus());
            // Open auth is not 802.1X, so the OKC EAP state is 0.
            Assert.Equal(0u, api.igxOKCEapAuthState());

            api = Open(Adapter1.Replace("ihv=yes", "ihv=no"));
            Assert.False(api.softAPSupport);
            Assert.Equal("Operation mode not supported.", Assert.Throws<DCException>(() => api.StartWPSPushButtonMode()).Message);
            Assert.Equal("Operation mode not supported.", Assert.Throws<DCException>(() => api.StartWPSPinMode("12345670")).Message);
            Assert.Equal(50u, api.SetDebugLevel(1, 3));
            Assert.Equal(0u, api.honGetConnectStatus());
        }

        [Fact]
        public void ChannelAndBandComeFromFrequencyAndRates()
        {
            DCWlanVInterface api = Open(Adapter1,
                "network | B1 | bssid=00-00-00-00-00-01 | quality=50 | freq=2412000 | rates=1,2,11 | auth=open | cipher=none",
                "network | G14 | bssid=00-00-00-00-00-02 | quality=50 | freq=2484000 | rates=6,54 | auth=open | cipher=none",
                "network | N6 | bssid=00-00-00-00-00-03 | quality=50 | freq=2437000 | rates=6,54,130 | auth=open | cipher=none",
                "network | A36 | bssid=00-00-00-00-00-04 | quality=50 | freq=5180000 | rates=6,54 | auth=open | cipher=none",
                "network | N149 | bssid=00-00-00-00-00-05 | quality=50 | freq=5745000 | rates=6,54,300 | auth=open | cipher=none");
            DCNetwork[] networks = api.GetNetworkList();
            // Channels follow the frequency in MHz: (2412 - 2407) / 5 = 1, 2484 MHz is channel 14,
            // (5180 - 5000) / 5 = 36 and (5745 - 5000) / 5 = 149. The band follows the rates: only
            // 1, 2 and 11 give B, OFDM rates give G at 2.4 GHz and A at 5 GHz, and a rate above 54
            // (130 or 300) gives N.
            Assert.Equal(new[] { "B1 DC_DOT11B 1", "G14 DC_DOT11G 14", "N6 DC_DOT11N 6", "A36 DC_DOT11A 36", "N149 DC_DOT11N 149" },
                networks.Select(n => n.ssid.ssidStr + " " + n.band + " " + n.channel));
            // dot11n is set only for the networks reported as DC_DOT11N.
            Assert.Equal(new[] { "N6", "N149" }, networks.Where(n => n.dot11n).Select(n => n.ssid.ssidStr));
        }

        [Fact]
        public void SaveProfileWritesTheKeyOfWepAndWpa2Personal()
        {
            DCWlanVInterface api = Open(Adapter1);
            DCProfile wep = Profile("WepNet", DCAuthMethod.DC_Auth_Open, DCEncryptionMethod.DC_Encrypt_WEP104, "abcde");
            // keyIndex must survive the save and read back as 2.
            wep.keyIndex = "2";
            DCProfile psk = Profile("PskNet", DCAuthMethod.DC_Auth_WPA2PSK, DCEncryptionMethod.DC_Encrypt_AES, "secret123");
            DCProfile open = Profile("OpenNet", DCAuthMethod.DC_Auth_Open, DCEncryptionMethod.DC_Encrypt_None, "dfhsg");
            foreach (DCProfile p in new[] { wep, psk, open })
                Assert.Equal(0u, api.SaveProfile(p, ""));

            DCProfile wepBack = api.GetProfile("WepNet");
            Assert.Equal(new object[] { DCEncryptionMethod.DC_Encrypt_WEP104, "abcde", "2" }, new object[] { wepBack.encryption, wepBack.WPA2PSK, wepBack.keyIndex });
            Assert.Contains("<keyType>networkKey</keyType>", api.ExportProfile("WepNet"));
            // The WEP key is also written to the current user's registry, in a key named after the
            // profile.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Pritebex\DCWlan\Profiles\WepNet"))
                Assert.Equal("abcde", key.GetValue("WepKey"));
            Assert.Equal("secret123", api.GetProfile("PskNet").WPA2PSK);
            Assert.Contains("<keyType>passPhrase</keyType>", api.ExportProfile("PskNet"));
            // The passphrase is stored unprotected, as plain text in the profile XML.
            Assert.Contains("<protected>false</protected>", api.ExportProfile("PskNet"));
            // An open profile saves no key, even though the helper filled WPA2PSK.
            Assert.DoesNotContain("sharedKey", api.ExportProfile("OpenNet"));
        }

        [Fact]
        public void ProfileInfoReadsBackTheFullerFields()
        {
            DCWlanVInterface api = Open(Adapter1, CorpNet, Peap);
            DCProfile corp = Profile("CorpNet", DCAuthMethod.DC_Auth_WPA2, DCEncryptionMethod.DC_Encrypt_AES, null);
            corp.authMode = "user";
            corp.fastRoaming.PMKCacheMode = true;
            corp.fastRoaming.PMKCacheTTL = "720";
            corp.fastRoaming.PMKCacheSize = "1";
            corp.fastRoaming.preAuthThrottle = "3";
            corp.singleSignOn.type = "preLogon";
            corp.singleSignOn.maxDelay = "10";
            corp.FIPSMode = true;
            corp.autoSwitch = true;
            corp.athConnEnabled = true;
            corp.athConnParamsCCKM = true;
            corp.userType = DCProfileUserType.DC_CurrentUser;
            corp.saveEapUserCred = true;
            // The PEAP configuration from EAPConfigUI is passed to SaveProfile; corp.eap is never
            // set here, so DC_Peap must come from the EAP type in that XML.
            string eap = api.EAPConfigUI("CorpNet", "Microsoft: Protected EAP (PEAP)", IntPtr.Zero);
            Assert.Equal(0u, api.SaveProfile(corp, eap));

            DCProfile info = api.GetProfileInfo("CorpNet");
            // preAuthMode is never set and reads back false; every other value echoes what was set
            // above, or the PEAP type 25 and author 0.
            Assert.Equal(new object[] { 25, 0, "user", true, "720", "1", false, "3", "preLogon", "10", true, true, true, true, DCProfileUserType.DC_CurrentUser, true },
                new object[] { info.eapType, info.eapAuthorId, info.authMode, info.fastRoaming.PMKCacheMode, info.fastRoaming.PMKCacheTTL,
                    info.fastRoaming.PMKCacheSize, info.fastRoaming.preAuthMode, info.fastRoaming.preAuthThrottle, info.singleSignOn.type,
                    info.singleSignOn.maxDelay, info.FIPSMode, info.autoSwitch, info.athConnEnabled, info.athConnParamsCCKM, info.userType,
                    info.saveEapUserCred });
            Assert.Equal(DCEapType.DC_Peap, info.eap);
        }
    }
}
