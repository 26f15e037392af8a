// STAND-IN: not the Windows WLAN service, the EAP host or the adapter's vendor driver. This is the
// state that their stand-ins (Wlanapi.Stub.cs, Eaphost.Stub.cs) work from: what the radio sees (read
// from the data file), the profiles, the connection, the radios and the notifications.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

internal static unsafe class WlanStub
{
    internal class Network
    {
        public string Ssid, Auth, Cipher, Key;
        public byte[] Bssid;
        public int Quality, Peers;
        public uint Freq;
        public double[] Rates;
        public bool Adhoc;
    }

    internal class Profile
    {
        public string Name, Xml, Ssid, Auth, Cipher, Key;
        public bool Adhoc;
        public uint Flags;
    }

    internal class Adapter
    {
        public Guid Guid;
        public string Desc;
        public _DOT11_PHY_TYPE[] Phys;
        public bool Ihv, HwRadio;
        public bool[] SwRadio;
        public _WLAN_POWER_SETTING Power;
        public List<Profile> Profiles = new List<Profile>();
        public Network Connected;
        public Profile ConnectedProfile;
        public Dictionary<int, int> DebugLevels = new Dictionary<int, int>();

        public bool RadioOn { get { return HwRadio && Array.IndexOf(SwRadio, true) >= 0; } }

        // The networks that the adapter sees: none with its radio off.
        public Network[] InRange { get { return RadioOn ? Networks.ToArray() : new Network[0]; } }

        public _WLAN_INTERFACE_STATE State
        {
            get { return Connected != null ? _WLAN_INTERFACE_STATE.wlan_interface_state_connected : _WLAN_INTERFACE_STATE.wlan_interface_state_disconnected; }
        }
    }

    internal class Eap
    {
        public string Name;
        public byte Type;
        public uint Author;
    }

    internal class Client
    {
        public uint Source;
        public WLAN_NOTIFICATION_CALLBACK Callback;
        public IntPtr Context;
    }

    private class Note
    {
        public _WLAN_NOTIFICATION_ACM Code;
        public Guid Guid;
        public IntPtr Data;
        public int Size;
    }

    internal const string ProfileNs = "http://www.microsoft.com/networking/WLAN/profile/v1";
    internal const string EapHostConfigNs = "http://www.microsoft.com/provisioning/EapHostConfig";
    internal const string EapCommonNs = "http://www.microsoft.com/provisioning/EapCommon";
    internal const string EapDefaultConfig = "<Config xmlns=\"" + EapHostConfigNs + "\" />";

    // One lock around all of the state. Notifications are queued per thread while it is held and
    // sent by Flush after it is released, before the causing call returns.
    internal static readonly object Lock = new object();
    internal static readonly Dictionary<IntPtr, Client> Clients = new Dictionary<IntPtr, Client>();
    internal static List<Adapter> Adapters;
    internal static List<Network> Networks;
    internal static List<Eap> Eaps;
    private static string loadedPath;
    private static int lastHandle;
    [ThreadStatic]
    private static List<Note> notes;

    /// <summary>
    /// Loads the data file (WLANAPI_STUB_DATA, else wlan-stub.txt beside the assembly) when nothing
    /// is loaded yet, or, when reload is set, when the file named differs from the one loaded: a
    /// new file is a new world. A missing file is a world with nothing in it.
    /// </summary>
    internal static void Load(bool reload)
    {
        string path = Environment.GetEnvironmentVariable("WLANAPI_STUB_DATA");
        if (string.IsNullOrEmpty(path))
            path = Path.Combine(Path.GetDirectoryName(typeof(WlanStub).Assembly.Location), "wlan-stub.txt");
        if (loadedPath != null && (!reload || path == loadedPath))
            return;
        loadedPath = path;
        Adapters = new List<Adapter>();
        Networks = new List<Network>();
        Eaps = new List<Eap>();
        foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
        {
            string[] fields = line.Split('|');
            string kind = fields[0].Trim();
            if (kind.Length == 0 || kind[0] == '#' || fields.Length < 2)
                continue;
            string name = fields[1].Trim();
            Dictionary<string, string> v = new Dictionary<string, string>();
            for (int i = 2; i < fields.Length; i++)
            {
                int eq = fields[i].IndexOf('=');
                if (eq > 0)
                    v[fields[i].Substring(0, eq).Trim()] = fields[i].Substring(eq + 1).Trim();
            }
            if (kind == "adapter")
            {
                Adapter a = new Adapter { Guid = new Guid(name), Desc = Get(v, "desc", ""), Ihv = Get(v, "ihv", "no") == "yes", HwRadio = Get(v, "hwradio", "on") == "on" };
                string[] phys = Get(v, "phys", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                a.Phys = Array.ConvertAll(phys, p => (_DOT11_PHY_TYPE)Enum.Parse(typeof(_DOT11_PHY_TYPE), "dot11_phy_type_" + p.Trim()));
                a.SwRadio = Array.ConvertAll(phys, p => true);
                Adapters.Add(a);
            }
            else if (kind == "network")
            {
                Networks.Add(new Network
                {
                    Ssid = name,
                    Bssid = Array.ConvertAll(Get(v, "bssid", "00-00-00-00-00-00").Split('-'), b => Convert.ToByte(b, 16)),
                    Quality = int.Parse(Get(v, "quality", "0")),
                    Freq = uint.Parse(Get(v, "freq", "2412000")),
                    Rates = Array.ConvertAll(Get(v, "rates", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries), r => double.Parse(r, CultureInfo.InvariantCulture)),
                    Auth = Get(v, "auth", "open"),
                    Cipher = Get(v, "cipher", "none"),
                    Adhoc = Get(v, "type", "infrastructure") == "adhoc",
                    Key = Get(v, "key", ""),
                    Peers = int.Parse(Get(v, "peers", "0"))
                });
            }
            else if (kind == "eap")
                Eaps.Add(new Eap { Name = name, Type = byte.Parse(Get(v, "type", "0")), Author = uint.Parse(Get(v, "author", "0")) });
        }
    }

    private static string Get(Dictionary<string, string> values, string key, string otherwise)
    {
        string value;
        return values.TryGetValue(key, out value) ? value : otherwise;
    }

    internal static IntPtr NewHandle()
    {
        IntPtr handle = new IntPtr(++lastHandle);
        Clients[handle] = new Client();
        return handle;
    }

    /// <summary>
    /// Checks the handle and finds the adapter: ERROR_INVALID_HANDLE, ERROR_NOT_FOUND or success.
    /// </summary>
    internal static uint Find(void* hClientHandle, Guid* pInterfaceGuid, out Adapter adapter)
    {
        adapter = null;
        if (!Clients.ContainsKey((IntPtr)hClientHandle))
            return WlanConst.ERROR_INVALID_HANDLE;
        Guid guid = *pInterfaceGuid;
        adapter = Adapters.Find(a => a.Guid == guid);
        return adapter == null ? WlanConst.ERROR_NOT_FOUND : WlanConst.ERROR_SUCCESS;
    }

    /// <summary>
    /// Find, then the adapter's profile of that name: ERROR_NOT_FOUND when it has none.
    /// </summary>
    internal static uint FindProfile(void* hClientHandle, Guid* pInterfaceGuid, char* name, out Adapter adapter, out Profile profile)
    {
        profile = null;
        uint error = Find(hClientHandle, pInterfaceGuid, out adapter);
        if (error == WlanConst.ERROR_SUCCESS && (profile = FindProfile(adapter, name)) == null)
            error = WlanConst.ERROR_NOT_FOUND;
        return error;
    }

    internal static Profile FindProfile(Adapter adapter, char* name)
    {
        string text = new string(name);
        return adapter.Profiles.Find(p => p.Name == text);
    }

    /// <summary>
    /// Reads a profile's XML (the WLAN profile schema v1); null when it is not well formed or has
    /// no name or SSID.
    /// </summary>
    internal static Profile ParseProfile(string xml)
    {
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.LoadXml(xml);
        }
        catch (XmlException)
        {
            return null;
        }
        XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
        ns.AddNamespace("p", ProfileNs);
        Func<string, string> text = path =>
        {
            XmlNode node = doc.SelectSingleNode("/p:WLANProfile/" + path, ns);
            return node == null ? null : node.InnerText.Trim();
        };
        Profile profile = new Profile
        {
            Xml = xml,
            Name = text("p:name"),
            Ssid = text("p:SSIDConfig/p:SSID/p:name"),
            Adhoc = text("p:connectionType") == "IBSS",
            Auth = text("p:MSM/p:security/p:authEncryption/p:authentication") ?? "open",
            Cipher = text("p:MSM/p:security/p:authEncryption/p:encryption") ?? "none",
            Key = text("p:MSM/p:security/p:sharedKey/p:keyMaterial") ?? ""
        };
        return string.IsNullOrEmpty(profile.Name) || string.IsNullOrEmpty(profile.Ssid) ? null : profile;
    }

    internal static void RenameProfile(Profile profile, string name)
    {
        XmlDocument doc = new XmlDocument();
        doc.PreserveWhitespace = true;
        doc.LoadXml(profile.Xml);
        XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
        ns.AddNamespace("p", ProfileNs);
        doc.SelectSingleNode("/p:WLANProfile/p:name", ns).InnerText = name;
        profile.Xml = doc.OuterXml;
        profile.Name = name;
    }

    /// <summary>
    /// Connects the adapter through the profile, sending the connection notifications.
    /// </summary>
    internal static void Connect(Adapter adapter, Profile profile)
    {
        // Windows WlanConnect returns before the connection is made and reports the outcome later.
        // Here the outcome is decided inside this call, and its notifications are queued for
        // Flush.
        Disconnect(adapter);
        NotifyConnection(adapter, _WLAN_NOTIFICATION_ACM.wlan_notification_acm_connection_start, profile, WlanConst.WLAN_REASON_CODE_SUCCESS);
        Network network = Array.Find(adapter.InRange, n => n.Ssid == profile.Ssid);
        uint reason = WlanConst.WLAN_REASON_CODE_SUCCESS;
        if (network == null)
            reason = WlanConst.WLAN_REASON_CODE_NETWORK_NOT_AVAILABLE;
        else if (!Same(network.Auth, profile.Auth) || !Same(network.Cipher, profile.Cipher) || network.Adhoc != profile.Adhoc)
            reason = WlanConst.WLAN_REASON_CODE_PROFILE_NOT_COMPATIBLE;
        else if (network.Key.Length > 0 && network.Key != profile.Key)
            reason = WlanConst.WLAN_REASON_CODE_SECURITY_FAILURE;
        if (reason == WlanConst.WLAN_REASON_CODE_SUCCESS)
        {
            adapter.Connected = network;
            adapter.ConnectedProfile = profile;
        }
        else
            NotifyConnection(adapter, _WLAN_NOTIFICATION_ACM.wlan_notification_acm_connection_attempt_fail, profile, reason);
        NotifyConnection(adapter, _WLAN_NOTIFICATION_ACM.wlan_notification_acm_connection_complete, profile, reason);
    }

    internal static void Disconnect(Adapter adapter)
    {
        if (adapter.Connected == null)
            return;
        Profile profile = adapter.ConnectedProfile;
        adapter.Connected = null;
        adapter.ConnectedProfile = null;
        NotifyConnection(adapter, _WLAN_NOTIFICATION_ACM.wlan_notification_acm_disconnected, profile, WlanConst.WLAN_REASON_CODE_SUCCESS);
    }

    private static bool Same(string a, string b)
    {
        return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }

    private static void NotifyConnection(Adapter adapter, _WLAN_NOTIFICATION_ACM code, Profile profile, uint reason)
    {
        int size = sizeof(_WLAN_CONNECTION_NOTIFICATION_DATA);
        _WLAN_CONNECTION_NOTIFICATION_DATA* data = (_WLAN_CONNECTION_NOTIFICATION_DATA*)Alloc(size);
        Copy(profile.Name, data->strProfileName, 256);
        data->wlanReasonCode = reason;
        Notify(adapter, code, data, size);
    }

    internal static void Notify(Adapter adapter, _WLAN_NOTIFICATION_ACM code, void* data, int size)
    {
        if (notes == null)
            notes = new List<Note>();
        notes.Add(new Note { Code = code, Guid = adapter.Guid, Data = (IntPtr)data, Size = size });
    }

    /// <summary>
    /// Sends this thread's queued notifications to every registered callback, on this thread, and
    /// frees their data. Called outside the lock.
    /// </summary>
    internal static void Flush()
    {
        List<Note> sending = notes;
        notes = null;
        if (sending == null)
            return;
        List<Client> clients;
        lock (Lock)
            clients = new List<Client>(Clients.Values);
        foreach (Note note in sending)
        {
            _WLAN_NOTIFICATION_DATA data = new _WLAN_NOTIFICATION_DATA { NotificationSource = WlanConst.WLAN_NOTIFICATION_SOURCE_ACM, NotificationCode = (uint)note.Code, InterfaceGuid = note.Guid, dwDataSize = (uint)note.Size, pData = (void*)note.Data };
            // This stub calls each callback synchronously on the thread that made the API call.
            // Windows calls WLAN notification callbacks on a separate thread.
            foreach (Client client in clients)
                if (client.Callback != null && (client.Source & WlanConst.WLAN_NOTIFICATION_SOURCE_ACM) != 0)
                    client.Callback(&data, (void*)client.Context);
            Marshal.FreeHGlobal(note.Data);
        }
    }

    // Buffers handed out: zeroed, one Marshal.AllocHGlobal block each, freed with FreeHGlobal.
    internal static void* Alloc(int size)
    {
        IntPtr block = Marshal.AllocHGlobal(size);
        Marshal.Copy(new byte[size], 0, block, size);
        return (void*)block;
    }

    internal static char* Str(string text)
    {
        char* s = (char*)Alloc((text.Length + 1) * 2);
        Copy(text, s, text.Length + 1);
        return s;
    }

    internal static void Copy(string text, char* to, int max)
    {
        int n = Math.Min(text.Length, max - 1);
        for (int i = 0; i < n; i++)
            to[i] = text[i];
        to[n] = '\0';
    }

    internal static void SetSsid(_DOT11_SSID* ssid, string name)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(name);
        ssid->uSSIDLength = (uint)Math.Min(bytes.Length, 32);
        for (int i = 0; i < ssid->uSSIDLength; i++)
            ssid->ucSSID[i] = bytes[i];
    }

    internal static _DOT11_PHY_TYPE Phy(Network network)
    {
        if (Array.Exists(network.Rates, r => r > 54))
            return _DOT11_PHY_TYPE.dot11_phy_type_ht;
        if (network.Freq > 5000000)
            return _DOT11_PHY_TYPE.dot11_phy_type_ofdm;
        return Array.Exists(network.Rates, r => r > 11) ? _DOT11_PHY_TYPE.dot11_phy_type_erp : _DOT11_PHY_TYPE.dot11_phy_type_hrdsss;
    }

    internal static uint Channel(Network network)
    {
        uint mhz = network.Freq / 1000;
        return mhz == 2484 ? 14 : mhz < 5000 ? (mhz - 2407) / 5 : (mhz - 5000) / 5;
    }

    internal static bool OneX(string auth)
    {
        return Same(auth, "WPA") || Same(auth, "WPA2");
    }

    internal static _DOT11_AUTH_ALGORITHM AuthAlgorithm(string auth)
    {
        switch (auth.ToLowerInvariant())
        {
            case "shared": return _DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_80211_SHARED_KEY;
            case "wpa": return _DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA;
            case "wpapsk": return _DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA_PSK;
            case "wpa2": return _DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_RSNA;
            case "wpa2psk": return _DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_RSNA_PSK;
            default: return _DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_80211_OPEN;
        }
    }

    internal static _DOT11_CIPHER_ALGORITHM CipherAlgorithm(string cipher)
    {
        switch (cipher.ToLowerInvariant())
        {
            case "wep": return _DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_WEP;
            case "tkip": return _DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_TKIP;
            case "aes": return _DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_CCMP;
            default: return _DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_NONE;
        }
    }

    // The EAP host's methods and configuration blobs.
    internal static bool EapInstalled(_EAP_METHOD_TYPE type)
    {
        lock (Lock)
        {
            Load(false);
            // Only methods with vendor id and vendor type 0 count as installed here. The Windows
            // EAP host also lists vendor-specific expanded methods.
            return Eaps.Exists(e => e.Type == type.eapType.type && e.Author == type.dwAuthorId && type.eapType.dwVendorId == 0 && type.eapType.dwVendorType == 0);
        }
    }

    internal static string EapConfig(uint size, byte* blob)
    {
        return size == 0 ? EapDefaultConfig : Encoding.UTF8.GetString(blob, (int)size);
    }

    internal static void EapBlob(string config, uint* pdwSize, byte** ppBlob)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(config);
        *ppBlob = (byte*)Alloc(bytes.Length);
        Marshal.Copy(bytes, 0, (IntPtr)(*ppBlob), bytes.Length);
        *pdwSize = (uint)bytes.Length;
    }
}
