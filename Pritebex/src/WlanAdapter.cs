/*
 * Wraps one wireless interface of the Windows WLAN service behind a client handle opened in the
 * constructor, covering state, radios, power, scans, connections, profiles, EAP settings and
 * vendor driver requests. The constructors do not throw: errors go to m_dwWlanError, which callers
 * read through GetWlanErrorCode. Most methods pass the handle and interface GUID to one WLAN or
 * EapHost call and return its uint code, 0 meaning success; the profile readers and the scan list
 * throw DCException instead. Connection, radio-state and PHY-type data live in unmanaged buffers
 * that are created on first use and freed by Dispose. GetRadioStates must run before
 * GetRadioNumber, and GetRadioTypes before GetRadioPhyType.
 */
using System;
using Pritebex;
using Pritebex.DCWlan;
using System.Xml.Serialization;
using System.Security;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Text;
using DCWlanProfile;

// Simple object repository for sharing data between calls
internal class WlanAdapter: IDisposable
{
    // Fields
    public Guid m_intfGuid;
    /// <summary>
    /// Description and GUID of the chosen interface; when OpenAdapter finds no match they stay null
    /// and Guid.Empty, and every later call still passes m_intfGuid as it stands.
    /// </summary>
    public string m_intfDesc;
    /// <summary>
    /// State at enumeration time; only GetState refreshes it.
    /// </summary>
    public _WLAN_INTERFACE_STATE m_state;
    /// <summary>
    /// Client handle passed to every WLAN call here; it is set only after WlanOpenHandle succeeded.
    /// </summary>
    public unsafe void* m_hWlanClient;
    public unsafe void* NdIShandle;
    public unsafe void* DeviceHandle;

    /// <summary>
    /// The three buffers are allocated with Marshal.AllocHGlobal on first use and reused by every
    /// later call, so a pointer handed out earlier shows the newest contents.
    /// </summary>
    private unsafe _WLAN_CONNECTION_ATTRIBUTES* m_connection;
    private uint m_dwWlanError;
    private unsafe _WLAN_RADIO_STATE* m_radios;
    private unsafe _DOT11_PHY_TYPE* m_radioTypes;

    public WlanAdapter()
    {
        OpenAdapter(null, Guid.Empty);
    }

    public WlanAdapter(string description)
    {
        OpenAdapter(description, Guid.Empty);
    }

    public WlanAdapter(Guid intfGuid)
    {
        OpenAdapter(null, intfGuid);
    }

    /// <summary>
    /// Opens a WLAN handle and takes the first adapter with the description or the GUID (the
    /// first one when neither is given); ERROR_NOT_FOUND in m_dwWlanError when none has them.
    /// </summary>
    private unsafe void OpenAdapter(string description, Guid intfGuid)
    {
        uint version;
        void* handle;
        _WLAN_INTERFACE_INFO_LIST* list;
        // Version 2.0 of the API is requested; the negotiated version written to version is not
        // kept.
        m_dwWlanError = Module1.WlanOpenHandle(WlanConst.WLAN_API_VERSION_2_0, null, &version, &handle);
        if (0 != m_dwWlanError)
            return;
        m_hWlanClient = handle;
        // If enumeration fails, the open handle is already stored and m_dwWlanError holds the
        // enumeration error.
        m_dwWlanError = Module1.WlanEnumInterfaces(handle, null, &list);
        if (0 != m_dwWlanError)
            return;
        // ERROR_NOT_FOUND stays in place unless the loop finds a match, where it is reset to 0.
        m_dwWlanError = WlanConst.ERROR_NOT_FOUND;
        _WLAN_INTERFACE_INFO* info = &list->InterfaceInfo;
        for (uint i = 0; i < list->dwNumberOfItems; ++i)
        {
            string desc = new string(info[i].strInterfaceDescription);
            // A null description or an empty GUID acts as a wildcard, and a given criterion must
            // match exactly; a description "X" with Guid.Empty takes the first interface described
            // as "X".
            if ((null == description || description == desc) && (Guid.Empty == intfGuid || intfGuid == info[i].InterfaceGuid))
            {
                m_intfGuid = info[i].InterfaceGuid;
                m_intfDesc = desc;
                m_state = info[i].isState;
                m_dwWlanError = 0;
                break;
            }
        }
        // The list is freed on both the found and not-found paths; the description string was
        // already copied out of it.
        Module1.WlanFreeMemory(list);
    }

    private unsafe void _Dispose()
    {
        // Each buffer is released through Module1.delete and its pointer cleared, so a second
        // Dispose frees nothing again.
        Module1.delete(m_connection);
        Module1.delete(m_radios);
        Module1.delete(m_radioTypes);
        m_connection = null;
        m_radios = null;
        m_radioTypes = null;
    }

    /// <summary>
    /// Module1.profileIntf is shared static state, so it is pointed at this interface on every call
    /// before the helper is initialised; SyncProfile gets 1 and EapXml here, where CreateNewProfile
    /// passes 0 and null.
    /// </summary>
    public uint SaveProfileInfo(DCProfile dcProfile, String EapXml)
    { 
        Module1.profileIntf = m_intfGuid;
        Module1.InitProfileHelper();            
        uint errorCode = Module1.SyncProfile(dcProfile, 1, EapXml);
        if (0 == errorCode)
        {
            // Only after SyncProfile succeeded, and only for WEP40 or WEP104, the WPA2PSK text is
            // also saved under the profile name; that call's code then replaces the 0.
            if (dcProfile.encryption == DCEncryptionMethod.DC_Encrypt_WEP104 ||
                dcProfile.encryption == DCEncryptionMethod.DC_Encrypt_WEP40)
            {
                errorCode = Module1.saveWepProfilePswdInReg(dcProfile.profileName, dcProfile.WPA2PSK);
            }
        }
        return errorCode;
    }
    
    public uint GetWlanErrorCode()
    {
        return this.m_dwWlanError;
    }

    public unsafe uint GetRadioNumber()
    {
        // Reads the PHY count at the head of m_radios, so GetRadioStates must have succeeded
        // first; before that m_radios is null.
        return (uint)(*(int*)m_radios);
    }
     
    #region State, connection, radios and power

    // Queries one value of the interface into the caller's buffer of the given size.
    private unsafe uint Query(_WLAN_INTF_OPCODE opcode, void* buffer, int size)
    {
        // At most size bytes are copied: a 12-byte answer into a 4-byte buffer copies 4 bytes, and
        // a shorter answer leaves the rest of the buffer as it was, so callers preset it; on an
        // error nothing is copied or freed.
        uint dataSize;
        void* data;
        // The GUID is copied to a local because a field of a class instance cannot have its
        // address taken without pinning.
        Guid intf = m_intfGuid;
        uint err = Module1.WlanQueryInterface(m_hWlanClient, &intf, opcode, null, &dataSize, &data, null);
        if (0 != err)
            return err;
        Buffer.MemoryCopy(data, buffer, size, Math.Min(size, (int)dataSize));
        Module1.WlanFreeMemory(data);
        return 0;
    }

    private unsafe uint SetInterface(_WLAN_INTF_OPCODE opcode, void* data, int size)
    {
        Guid intf = m_intfGuid;
        // Sends size bytes from data for the opcode and returns the service's code unchanged.
        return Module1.WlanSetInterface(m_hWlanClient, &intf, opcode, (uint)size, data, null);
    }

    public unsafe uint GetState()
    {
        _WLAN_INTERFACE_STATE state;
        uint err = Query(_WLAN_INTF_OPCODE.wlan_intf_opcode_interface_state, &state, sizeof(_WLAN_INTERFACE_STATE));
        // m_state changes only on success; on an error it keeps its earlier value.
        if (0 == err)
            m_state = state;
        return err;
    }

    // Refreshes m_connection; all zero (no profile, SSID or BSSID) when not connected.
    private unsafe _WLAN_CONNECTION_ATTRIBUTES* GetConnection()
    {
        // The buffer is zeroed before every query and the query's code is ignored, so a failed
        // query reads as empty attributes, not stale ones.
        if (null == m_connection)
            m_connection = (_WLAN_CONNECTION_ATTRIBUTES*)Marshal.AllocHGlobal(sizeof(_WLAN_CONNECTION_ATTRIBUTES));
        *m_connection = new _WLAN_CONNECTION_ATTRIBUTES();
        Query(_WLAN_INTF_OPCODE.wlan_intf_opcode_current_connection, m_connection, sizeof(_WLAN_CONNECTION_ATTRIBUTES));
        return m_connection;
    }

    private static unsafe string SsidString(_DOT11_SSID* ssid)
    {
        // Exactly uSSIDLength bytes are decoded as UTF-8: a length of 0 gives "", and invalid
        // bytes become replacement characters.
        return Encoding.UTF8.GetString(ssid->ucSSID, (int)ssid->uSSIDLength);
    }

    public unsafe string GetCurrentSsid()
    {
        // Each current-connection getter queries again, so reading the SSID and then the BSSID
        // makes two queries that can see different connections.
        return SsidString(&GetConnection()->wlanAssociationAttributes.dot11Ssid);
    }

    public unsafe byte[] GetCurrentBssid()
    {
        byte[] bssid = new byte[6];
        Marshal.Copy((IntPtr)GetConnection()->wlanAssociationAttributes.dot11Bssid, bssid, 0, 6);
        return bssid;
    }

    public unsafe _DOT11_PHY_TYPE GetCurrentPhyType()
    {
        return GetConnection()->wlanAssociationAttributes.dot11PhyType;
    }

    public unsafe string GetCurrentProfileName()
    {
        // Reads the profile name as a null-terminated string from the struct's fixed buffer.
        return new string(GetConnection()->strProfileName);
    }

    // 0 when not connected.
    public unsafe uint GetCurrentChannel()
    {
        // Preset to 0 because Query leaves the buffer untouched on any error.
        uint channel = 0;
        Query(_WLAN_INTF_OPCODE.wlan_intf_opcode_channel_number, &channel, sizeof(uint));
        return channel;
    }

    // Copies the radio state of every PHY into m_radios.
    public unsafe uint GetRadioStates()
    {
        if (null == m_radios)
            m_radios = (_WLAN_RADIO_STATE*)Marshal.AllocHGlobal(sizeof(_WLAN_RADIO_STATE));
        return Query(_WLAN_INTF_OPCODE.wlan_intf_opcode_radio_state, m_radios, sizeof(_WLAN_RADIO_STATE));
    }

    // Copies the PHY type of every radio into m_radioTypes.
    public unsafe uint GetRadioTypes()
    {
        // The capability block is copied PHY by PHY into a buffer sized for WLAN_MAX_PHY_INDEX
        // entries; entries past the reported count are not written.
        _WLAN_INTERFACE_CAPABILITY* capability;
        Guid intf = m_intfGuid;
        uint err = Module1.WlanGetInterfaceCapability(m_hWlanClient, &intf, null, &capability);
        if (0 != err)
            return err;
        if (null == m_radioTypes)
            m_radioTypes = (_DOT11_PHY_TYPE*)Marshal.AllocHGlobal((int)WlanConst.WLAN_MAX_PHY_INDEX * sizeof(_DOT11_PHY_TYPE));
        for (uint i = 0; i < capability->dwNumberOfSupportedPhys; ++i)
            m_radioTypes[i] = (_DOT11_PHY_TYPE)capability->dot11PhyTypes[i];
        Module1.WlanFreeMemory(capability);
        return 0;
    }

    public unsafe _DOT11_PHY_TYPE GetRadioPhyType(uint index)
    {
        // There is no range check: index must be below the PHY count that the last successful
        // GetRadioTypes read.
        return m_radioTypes[index];
    }

    // Reads the current state (unknown on error or for a PHY index that is not there).
    public unsafe _DOT11_RADIO_STATE GetSoftwareRadio(uint index)
    {
        // Radio states are queried again on every call; an index past dwNumberOfPhys returns
        // unknown instead of reading past the array.
        if (0 != GetRadioStates() || index >= m_radios->dwNumberOfPhys)
            return _DOT11_RADIO_STATE.dot11_radio_state_unknown;
        // PhyRadioState is the first array element, so taking its address and indexing reaches the
        // entry for that PHY.
        return (&m_radios->PhyRadioState)[index].dot11SoftwareRadioState;
    }

    // The adapter's hardware switch, as its first PHY reports it.
    public unsafe _DOT11_RADIO_STATE GetHardwareRadio()
    {
        // Uses PHY 0 only and returns unknown when the query fails or no PHY is listed.
        if (0 != GetRadioStates() || 0 == m_radios->dwNumberOfPhys)
            return _DOT11_RADIO_STATE.dot11_radio_state_unknown;
        return m_radios->PhyRadioState.dot11HardwareRadioState;
    }

    public unsafe uint EnableSoftRadio(uint index, bool on)
    {
        // The struct starts zeroed, so only the PHY index and the software state carry values; the
        // hardware state goes out as zero.
        _WLAN_PHY_RADIO_STATE state = new _WLAN_PHY_RADIO_STATE();
        state.dwPhyIndex = index;
        state.dot11SoftwareRadioState = on ? _DOT11_RADIO_STATE.dot11_radio_state_on : _DOT11_RADIO_STATE.dot11_radio_state_off;
        return SetInterface(_WLAN_INTF_OPCODE.wlan_intf_opcode_radio_state, &state, sizeof(_WLAN_PHY_RADIO_STATE));
    }

    public unsafe _WLAN_POWER_SETTING GetPowerSetting()
    {
        _WLAN_POWER_SETTING setting;
        if (0 != Query(_WLAN_INTF_OPCODE.wlan_intf_opcode_power_setting, &setting, sizeof(_WLAN_POWER_SETTING)))
            return _WLAN_POWER_SETTING.wlan_power_setting_invalid;
        return setting;
    }

    public unsafe uint SetPowerSetting(_WLAN_POWER_SETTING setting)
    {
        return SetInterface(_WLAN_INTF_OPCODE.wlan_intf_opcode_power_setting, &setting, sizeof(_WLAN_POWER_SETTING));
    }

    #endregion

    #region Scan, networks and connection

    public unsafe uint Scan()
    {
        Guid intf = m_intfGuid;
        // Only asks the service to scan; GetBSSScanList later reads whatever list the service
        // holds at that moment.
        return Module1.WlanScan(m_hWlanClient, &intf, null, null, null);
    }

    /// <summary>
    /// One DCNetwork per BSS in range, with the security of the available network of its SSID.
    /// </summary>
    public unsafe DCNetwork[] GetBSSScanList()
    {
        // Both lists come from the service; if the second request fails, the first list is freed
        // before the DCException is thrown.
        _WLAN_BSS_LIST* bssList;
        _WLAN_AVAILABLE_NETWORK_LIST* networks;
        Guid intf = m_intfGuid;
        uint err = Module1.WlanGetNetworkBssList(m_hWlanClient, &intf, null, _DOT11_BSS_TYPE.dot11_BSS_type_any, 0, null, &bssList);
        if (0 != err)
            throw new DCException(new StringWlanError(err));
        err = Module1.WlanGetAvailableNetworkList(m_hWlanClient, &intf, 0, null, &networks);
        if (0 != err)
        {
            Module1.WlanFreeMemory(bssList);
            throw new DCException(new StringWlanError(err));
        }

        // The array is sized from the BSS count, and bss walks the entries starting at
        // wlanBssEntries.
        DCNetwork[] list = new DCNetwork[bssList->dwNumberOfItems];
        _WLAN_BSS_ENTRY* bss = &bssList->wlanBssEntries;
        for (int i = 0; i < list.Length; i++, bss++)
        {
            DCNetwork network = new DCNetwork();
            network.ssid = new DCSsid(SsidString(&bss->dot11Ssid));
            network.bssid = new byte[6];
            Marshal.Copy((IntPtr)bss->dot11Bssid, network.bssid, 0, 6);
            // DCSignal is boxed into the ValueType field, so readers unbox it with a cast to
            // DCSignal.
            network.signal = new DCSignal(bss->uLinkQuality);
            // Rates come in units of 500 kbps; the top bit marks a basic rate.
            network.rates_mbps = new double[bss->wlanRateSet.uRateSetLength / sizeof(ushort)];
            for (int r = 0; r < network.rates_mbps.Length; r++)
                network.rates_mbps[r] = (bss->wlanRateSet.usRateSet[r] & 0x7fff) * 0.5;
            // The band is guessed from frequency and top rate: 2437000 kHz with 54 Mbps as the top
            // rate gives G, and ConvertGHztoCh(2437, G) then gives (2437 - 2407) / 5 = 6.
            network.band = FromFrequencyToBand(bss->ulChCenterFrequency, network.rates_mbps);
            // The centre frequency is in kHz; the channel conversion takes MHz.
            network.channel = ConvertGHztoCh(bss->ulChCenterFrequency / 1000, network.band);
            // Follows only from the guessed band, that is, from a top rate above 54 Mbps.
            network.dot11n = network.band == DCWirelessBand.DC_DOT11N;

            // Security comes from the first available network whose SSID text equals this BSS's; a
            // BSS with no match keeps the zero values of authentication and encryption, and
            // different networks sharing an SSID all take the first match.
            _WLAN_AVAILABLE_NETWORK* available = &networks->Network;
            for (uint n = 0; n < networks->dwNumberOfItems; ++n, ++available)
            {
                if (SsidString(&available->dot11Ssid) == network.ssid.ssidStr)
                {
                    network.authentication = ToDCAuth(available->dot11DefaultAuthAlgorithm);
                    // Relies on DCAuthMethod's numeric order: every value from DC_Auth_WPA through
                    // DC_Auth_WPA2PSK counts as WPA.
                    network.wpa = network.authentication >= DCAuthMethod.DC_Auth_WPA && network.authentication <= DCAuthMethod.DC_Auth_WPA2PSK;
                    network.encryption = ToDCEncryption(available->dot11DefaultCipherAlgorithm);
                    break;
                }
            }
            list[i] = network;
        }
        // Both lists are freed only after the loop, since bss and available point into them.
        Module1.WlanFreeMemory(networks);
        Module1.WlanFreeMemory(bssList);
        return list;
    }

    /// <summary>
    /// Each algorithm not listed in the switch maps to DC_Auth_Unknown.
    /// </summary>
    private static DCAuthMethod ToDCAuth(_DOT11_AUTH_ALGORITHM auth)
    {
        switch (auth)
        {
            case _DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_80211_OPEN:
                return DCAuthMethod.DC_Auth_Open;
            case _DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_80211_SHARED_KEY:
                return DCAuthMethod.DC_Auth_Share;
            case _DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA:
                return DCAuthMethod.DC_Auth_WPA;
            case _DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_WPA_PSK:
                return DCAuthMethod.DC_Auth_WPAPSK;
            case _DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_RSNA:
                return DCAuthMethod.DC_Auth_WPA2;
            case _DOT11_AUTH_ALGORITHM.DOT11_AUTH_ALGO_RSNA_PSK:
                return DCAuthMethod.DC_Auth_WPA2PSK;
            default:
                return DCAuthMethod.DC_Auth_Unknown;
        }
    }

    // WEP of unknown key length is WEP104, as the profile getter reads it.
    private static DCEncryptionMethod ToDCEncryption(_DOT11_CIPHER_ALGORITHM cipher)
    {
        switch (cipher)
        {
            case _DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_NONE:
                return DCEncryptionMethod.DC_Encrypt_None;
            case _DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_WEP40:
                return DCEncryptionMethod.DC_Encrypt_WEP40;
            case _DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_WEP104:
            case _DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_WEP:
                return DCEncryptionMethod.DC_Encrypt_WEP104;
            case _DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_TKIP:
                return DCEncryptionMethod.DC_Encrypt_Tkip;
            case _DOT11_CIPHER_ALGORITHM.DOT11_CIPHER_ALGO_CCMP:
                return DCEncryptionMethod.DC_Encrypt_AES;
            default:
                return DCEncryptionMethod.DC_Encrypt_Unknown;
        }
    }

    // The outcome comes by notification; the code tells only whether the request was taken.
    public unsafe uint ConnectProfile(string profileName)
    {
        // Connects by profile name with any BSS type; the name stays pinned only inside fixed,
        // which covers the whole WlanConnect call.
        _WLAN_CONNECTION_PARAMETERS parameters = new _WLAN_CONNECTION_PARAMETERS();
        Guid intf = m_intfGuid;
        fixed (char* name = profileName)
        {
            parameters.wlanConnectionMode = _WLAN_CONNECTION_MODE.wlan_connection_mode_profile;
            parameters.strProfile = name;
            parameters.dot11BssType = _DOT11_BSS_TYPE.dot11_BSS_type_any;
            return Module1.WlanConnect(m_hWlanClient, &intf, &parameters, null);
        }
    }

    public unsafe uint DisconnectNetwork()
    {
        Guid intf = m_intfGuid;
        return Module1.WlanDisconnect(m_hWlanClient, &intf, null);
    }

    #endregion

    #region Profiles

    private unsafe uint QueryProfileXml(string profileName, out string xml, out uint flags)
    {
        char* profileXml;
        uint access;
        Guid intf = m_intfGuid;
        xml = null;
        fixed (char* name = profileName)
        fixed (uint* pFlags = &flags)
        {
            // The returned access rights are discarded.
            uint err = Module1.WlanGetProfile(m_hWlanClient, &intf, name, null, &profileXml, pFlags, &access);
            if (0 != err)
                return err;
        }
        // The XML buffer belongs to the service, not to the pinned string, so it can be copied
        // after the fixed block and then freed; on failure xml stays null.
        xml = new string(profileXml);
        Module1.WlanFreeMemory(profileXml);
        return 0;
    }

    // The profile's XML as the service keeps it; a DCException when it cannot be read.
    private WLANProfile ReadProfile(string profileName, out uint flags)
    {
        return (WLANProfile)Module1.FromXml(typeof(WLANProfile), ExportProfile(profileName, out flags));
    }

    private string ExportProfile(string profileName, out uint flags)
    {
        string xml;
        uint err = QueryProfileXml(profileName, out xml, out flags);
        // A failed read becomes a DCException whose HResult holds the WLAN code.
        if (0 != err)
            throw new DCException(new StringWlanError(err));
        return xml;
    }

    public string ExportProfile(string profileName)
    {
        uint flags;
        return ExportProfile(profileName, out flags);
    }

    public DCProfile GetProfile(string profileName)
    {
        uint flags;
        // Builds the DCProfile through WLANProfile.Profile only; GetProfileInfo fills in the
        // fields taken from deeper XML sections.
        return ReadProfile(profileName, out flags).Profile;
    }

    /// <summary>
    /// The profile with the fields that the profile getter leaves out: EAP method, 802.1X
    /// settings, key protection, auto switch, the vendor IHV section and whom it is for.
    /// </summary>
    public DCProfile GetProfileInfo(string profileName)
    {
        uint flags;
        WLANProfile wp = ReadProfile(profileName, out flags);
        DCProfile profile = wp.Profile;
        WLANProfileMSMSecurity sec = wp.MSM.security;
        profile.eapType = sec.OneX.EAPConfig.EapHostConfig.EapMethod.Type;
        profile.eapAuthorId = (int)sec.OneX.EAPConfig.EapHostConfig.EapMethod.AuthorId;
        profile.authMode = sec.OneX.authMode;
        profile.saveEapUserCred = sec.OneX.cacheUserData;
        // Any value other than exactly "enabled", null included, reads as false; the TTL, size and
        // throttle strings are copied without parsing.
        profile.fastRoaming.PMKCacheMode = "enabled" == sec.PMKCacheMode;
        profile.fastRoaming.PMKCacheTTL = sec.PMKCacheTTL;
        profile.fastRoaming.PMKCacheSize = sec.PMKCacheSize;
        profile.fastRoaming.preAuthMode = "enabled" == sec.preAuthMode;
        profile.fastRoaming.preAuthThrottle = sec.preAuthThrottle;
        // Copied only when the section exists; otherwise profile.singleSignOn keeps what
        // WLANProfile.Profile gave it.
        if (null != sec.OneX.singleSignOn)
        {
            profile.singleSignOn.type = sec.OneX.singleSignOn.type;
            profile.singleSignOn.maxDelay = sec.OneX.singleSignOn.maxDelay;
            profile.singleSignOn.allowAdditionalDialogs = sec.OneX.singleSignOn.allowAdditionalDialogs;
            profile.singleSignOn.userBasedVirtualLan = sec.OneX.singleSignOn.userBasedVirtualLan;
        }
        profile.FIPSMode = sec.FIPSMode;
        profile.protectedVal = sec.sharedKey.ProtectedField;
        profile.autoSwitch = wp.autoSwitch;
        byte[] oui = wp.IHV.OUIHeader.OUI;
        // Counts as enabled only when the OUI is exactly the three bytes 00 03 7F and the first
        // type byte is 0; a null OUI, another length or a null type gives false.
        profile.athConnEnabled = null != oui && 3 == oui.Length && 0x00 == oui[0] && 0x03 == oui[1] && 0x7F == oui[2]
            && null != wp.IHV.OUIHeader.type && 0x00 == wp.IHV.OUIHeader.type[0];
        // True only when the vendor section counts as enabled and its security element holds a
        // child named "cckm" in the security element's own namespace.
        profile.athConnParamsCCKM = profile.athConnEnabled && null != wp.IHV.security
            && null != wp.IHV.security["cckm", wp.IHV.security.NamespaceURI];
        // The WLAN_PROFILE_USER bit in the flags returned with the profile marks a per-user
        // profile; without it the profile is reported as for all users.
        profile.userType = 0 != (flags & WlanConst.WLAN_PROFILE_USER) ? DCProfileUserType.DC_CurrentUser : DCProfileUserType.DC_AllUser;
        return profile;
    }

    public uint CreateNewProfile(DCProfile profile)
    {
        Module1.profileIntf = m_intfGuid;
        Module1.InitProfileHelper();
        // Follows the same helper sequence as SaveProfileInfo, but passes 0 and no EAP XML and
        // skips the WEP password step.
        return Module1.SyncProfile(profile, 0, null);
    }

    public unsafe uint ImportProfile(string xmlProfile, bool overWrite)
    {
        uint reason;
        Guid intf = m_intfGuid;
        // Flags 0 and a null security descriptor are passed, and overWrite becomes 1 or 0; the
        // reason code written to reason is not returned.
        fixed (char* xml = xmlProfile)
            return Module1.WlanSetProfile(m_hWlanClient, &intf, 0, xml, null, overWrite ? 1 : 0, null, &reason);
    }

    public unsafe uint DeleteProfile(string profileName)
    {
        Guid intf = m_intfGuid;
        fixed (char* name = profileName)
            return Module1.WlanDeleteProfile(m_hWlanClient, &intf, name, null);
    }

    public unsafe uint RenameProfile(string oldName, string newName)
    {
        Guid intf = m_intfGuid;
        fixed (char* oldN = oldName)
        fixed (char* newN = newName)
            return Module1.WlanRenameProfile(m_hWlanClient, &intf, oldN, newN, null);
    }

    public unsafe uint SetProfilePosition(string profileName, uint pos)
    {
        Guid intf = m_intfGuid;
        // pos is the place in the interface's profile preference list, where 0 is first.
        fixed (char* name = profileName)
            return Module1.WlanSetProfilePosition(m_hWlanClient, &intf, name, pos, null);
    }

    public unsafe uint EditProfileUI(string profileName, HWND__* hWnd)
    {
        uint reason;
        Guid intf = m_intfGuid;
        // Opens the system profile editor on the connection page, owned by hWnd; the reason code
        // is discarded.
        fixed (char* name = profileName)
            return Module1.WlanUIEditProfile(WlanConst.WLAN_API_VERSION_2_0, name, &intf, hWnd, _WL_DISPLAY_PAGES.WLConnectionPage, null, &reason);
    }

    #endregion

    #region EAP

    /// <summary>
    /// The installed EAP methods as triplets: friendly name, EAP type, author id.
    /// </summary>
    public unsafe string[] DisplayAllEAP()
    {
        _EAP_METHOD_INFO_ARRAY methods;
        _EAP_ERROR* eapError = null;
        // On failure the error block, if any, is freed and an empty array is returned, so callers
        // see no methods rather than an error.
        if (0 != Module1.EapHostPeerGetMethods(&methods, &eapError))
        {
            if (null != eapError)
                Module1.EapHostPeerFreeErrorMemory(eapError);
            return new string[0];
        }
        // Three strings per method: two methods give six entries, [name0, type0, author0, name1,
        // type1, author1], with the type as a decimal byte and the author id as a decimal uint.
        string[] list = new string[methods.dwNumberOfMethods * 3];
        for (int i = 0; i < methods.dwNumberOfMethods; i++)
        {
            _EAP_METHOD_INFO* method = &methods.pEapMethods[i];
            list[3 * i] = new string(method->pwszFriendlyName);
            list[3 * i + 1] = method->eaptype.eapType.type.ToString();
            list[3 * i + 2] = method->eaptype.dwAuthorId.ToString();
        }
        Module1.EapHostPeerFreeMemory((byte*)methods.pEapMethods);
        return list;
    }

    private bool FindEapMethod(string friendlyName, out _EAP_METHOD_TYPE type)
    {
        // Lists the methods afresh on every call and takes the first exact friendly-name match,
        // parsing its two numbers back; with no match it returns false and a zeroed type. The i +
        // 2 bound skips an incomplete last triplet.
        string[] methods = DisplayAllEAP();
        type = new _EAP_METHOD_TYPE();
        for (int i = 0; i + 2 < methods.Length; i += 3)
        {
            if (methods[i] == friendlyName)
            {
                type.eapType.type = byte.Parse(methods[i + 1]);
                type.dwAuthorId = uint.Parse(methods[i + 2]);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Shows the configuration window of the named EAP method, starting from eapXml (an
    /// EapHostConfig) when it is for that method, else from the method's default; returns the
    /// new EapHostConfig XML, or eapXml when the method or its window fails.
    /// </summary>
    private unsafe string EapConfig(string eapXml, string eapTypeName, HWND__* hWnd)
    {
        _EAP_METHOD_TYPE method, xmlMethod;
        if (!FindEapMethod(eapTypeName, out method))
            return eapXml;
        _EAP_ERROR* eapError = null;
        uint sizeIn = 0, sizeOut = 0;
        byte* configIn = null;
        byte* configOut = null;
        char* doc = null;
        string result = eapXml;
        // A null or empty eapXml skips the conversion, so the window opens with the method's
        // defaults.
        if (!string.IsNullOrEmpty(eapXml))
        {
            fixed (char* xml = eapXml)
                Module1.EapHostPeerConfigXml2Blob(0, xml, &sizeIn, &configIn, &xmlMethod, &eapError);
            // When the XML is for another method, sizeIn goes to 0 so the window starts from
            // defaults; configIn is still freed at the end.
            if (null != configIn && (xmlMethod.eapType.type != method.eapType.type || xmlMethod.dwAuthorId != method.dwAuthorId))
                sizeIn = 0;
        }
        // The steps are chained: an error left by the XML conversion skips the window, and a
        // failed or cancelled window skips the conversion back, so result stays eapXml.
        if (null == eapError
            && 0 == Module1.EapHostPeerInvokeConfigUI(hWnd, 0, method, sizeIn, configIn, &sizeOut, &configOut, &eapError)
            && 0 == Module1.EapHostPeerConfigBlob2Xml(0, method, sizeOut, configOut, &doc, &eapError))
        {
            result = new string(doc);
            Module1.EapHostPeerFreeMemory((byte*)doc);
        }
        if (null != configIn)
            Module1.EapHostPeerFreeMemory(configIn);
        if (null != configOut)
            Module1.EapHostPeerFreeMemory(configOut);
        if (null != eapError)
            Module1.EapHostPeerFreeErrorMemory(eapError);
        return result;
    }

    // Starts from the profile's configuration when the profile exists and uses that method.
    public unsafe string EapConfigUI(string profileName, string eapTypeName, HWND__* hWnd)
    {
        string xml, eapXml = "";
        uint flags;
        if (0 == QueryProfileXml(profileName, out xml, out flags))
            eapXml = EapHostConfigXml((WLANProfile)Module1.FromXml(typeof(WLANProfile), xml));
        return EapConfig(eapXml, eapTypeName, hWnd);
    }

    public unsafe string EapConfigUItemp(string eapXml, string eapTypeName, HWND__* hWnd)
    {
        // Takes EapHostConfig XML directly instead of reading it from a profile.
        return EapConfig(eapXml, eapTypeName, hWnd);
    }

    private static string EapHostConfigXml(WLANProfile wp)
    {
        // A profile without useOneX gives "", which EapConfig treats as no configuration.
        if (!wp.MSM.security.authEncryption.useOneX)
            return "";
        return Module1.ToXml(wp.MSM.security.OneX.EAPConfig.EapHostConfig);
    }

    /// <summary>
    /// The profile's EAP configuration (EapHostConfig XML); empty when it has none.
    /// </summary>
    public string getEapConfigXML(string profileName)
    {
        uint flags;
        // Unlike EapConfigUI, this throws DCException when the profile cannot be read.
        return EapHostConfigXml(ReadProfile(profileName, out flags));
    }

    /// <summary>
    /// Hands the user's credentials for the profile's EAP method to the WLAN service and keeps
    /// them for getEapUserName/getEapUserPassword; empty user and password clear both.
    /// </summary>
    public unsafe uint seteapuserdata(string profileName, string user, string password)
    {
        string userData = null;
        // Only when both are empty does userData stay null; fixed over a null string yields a null
        // pointer, which is what reaches the WLAN call.
        if (!string.IsNullOrEmpty(user) || !string.IsNullOrEmpty(password))
        {
            uint flags;
            // The outer method type and author id come from the profile and fill {0} and {1}; user
            // and password are XML-escaped into {2} and {3}, so "a<b" becomes "a&lt;b". The
            // template has no literal braces, which string.Format would reject unless doubled.
            EapHostConfigEapMethod method = ReadProfile(profileName, out flags).MSM.security.OneX.EAPConfig.EapHostConfig.EapMethod;
            userData = string.Format(EapUserCredentialsXml, method.Type, method.AuthorId,
                SecurityElement.Escape(user), SecurityElement.Escape(password));
        }
        uint err;
        Guid intf = m_intfGuid;
        fixed (char* name = profileName)
        fixed (char* data = userData)
            err = Module1.WlanSetProfileEapXmlUserData(m_hWlanClient, &intf, name, 0, data, null);
        // The registry copies are written only after the service accepted the data, and the
        // password only after the name; when clearing, null is passed for both.
        if (0 == err)
            err = Module1.SaveProfileValue(profileName, "EapUserName", userData == null ? null : user);
        if (0 == err)
            err = Module1.SaveProfileValue(profileName, "EapUserPassword", userData == null ? null : password);
        return err;
    }

    // EapHostUserCredentials for user name and password (MS-CHAP v2 inside the method).
    private const string EapUserCredentialsXml =
        "<EapHostUserCredentials xmlns=\"http://www.microsoft.com/provisioning/EapHostUserCredentials\" xmlns:eapCommon=\"http://www.microsoft.com/provisioning/EapCommon\">" +
        "<EapMethod><eapCommon:Type>{0}</eapCommon:Type><eapCommon:AuthorId>{1}</eapCommon:AuthorId></EapMethod>" +
        "<Credentials xmlns:baseEap=\"http://www.microsoft.com/provisioning/BaseEapUserPropertiesV1\" xmlns:MsChapV2=\"http://www.microsoft.com/provisioning/MsChapV2UserPropertiesV1\">" +
        "<baseEap:Eap><baseEap:Type>26</baseEap:Type><MsChapV2:EapType><MsChapV2:Username>{2}</MsChapV2:Username>" +
        "<MsChapV2:Password>{3}</MsChapV2:Password></MsChapV2:EapType></baseEap:Eap></Credentials></EapHostUserCredentials>";

    private static string ReadProfileValue(string profileName, string valueName)
    {
        // The subkey under HKEY_CURRENT_USER comes from Module1.ProfileRegKey; a missing key or
        // value gives "", and a value stored as a non-string type would make the cast throw.
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Module1.ProfileRegKey(profileName)))
            return null == key ? "" : (string)key.GetValue(valueName, "");
    }

    public string getEapUserName(string profileName)
    {
        // Returns what seteapuserdata stored, as plain registry text.
        return ReadProfileValue(profileName, "EapUserName");
    }

    public string getEapUserPassword(string profileName)
    {
        return ReadProfileValue(profileName, "EapUserPassword");
    }

    #endregion

    #region Vendor driver requests

    // Sends one request to the vendor driver; its answer in answer (0 on error).
    public unsafe uint IhvRequest(_IHV_REQUEST_CODE code, string pin, int module, int level, out uint answer)
    {
        _IHV_REQUEST request = new _IHV_REQUEST();
        request.dwCode = code;
        request.iModule = module;
        request.iLevel = level;
        // At most 8 characters are copied, so "123456789" sends "12345678", and a null pin leaves
        // the buffer zeroed.
        for (int i = 0; null != pin && i < pin.Length && i < 8; i++)
            request.wszPin[i] = pin[i];
        uint value = 0, bytes;
        Guid intf = m_intfGuid;
        // The driver replies with a single uint; the byte count it reports is not checked.
        uint err = Module1.WlanIhvControl(m_hWlanClient, &intf, _WLAN_IHV_CONTROL_TYPE.wlan_ihv_control_type_driver,
            (uint)sizeof(_IHV_REQUEST), &request, sizeof(uint), &value, &bytes);
        answer = 0 == err ? value : 0;
        return err;
    }

    public uint StartWPS(string pin)
    {
        uint answer;
        return IhvRequest(_IHV_REQUEST_CODE.IHV_REQ_WPS_START, pin, 0, 0, out answer);
    }

    public uint SetDebugLevel(int module, int level)
    {
        uint previous;
        // Only the error code is returned; the driver's reply in previous is dropped.
        return IhvRequest(_IHV_REQUEST_CODE.IHV_REQ_DEBUG_LEVEL, null, module, level, out previous);
    }

    public uint getAdhocPeersCount()
    {
        uint answer;
        // These getters drop the error code, so 0 comes back both for a real zero answer and for a
        // failed request.
        IhvRequest(_IHV_REQUEST_CODE.IHV_REQ_ADHOC_PEER_COUNT, null, 0, 0, out answer);
        return answer;
    }

    public uint getOKCEapAuth()
    {
        uint answer;
        IhvRequest(_IHV_REQUEST_CODE.IHV_REQ_OKC_EAP_STATE, null, 0, 0, out answer);
        return answer;
    }

    public uint getConnectStatus()
    {
        uint answer;
        IhvRequest(_IHV_REQUEST_CODE.IHV_REQ_CONNECT_STATUS, null, 0, 0, out answer);
        return answer;
    }

    #endregion

    // Methods
    // Convert a frequency to a channel given the band
    private uint ConvertGHztoCh(uint freq, DCWirelessBand band)
    {
        // freq is in MHz and 0 gives 0; A at 5180 gives (5180 - 5000) / 5 = 36, while N at 2437
        // goes to the 2.4 GHz helper.
        if (freq == 0)
            return 0;
        else if (band == DCWirelessBand.DC_DOT11A 
                || (band == DCWirelessBand.DC_DOT11N && freq > 5000))
        {
            return (freq - 5000) / 5;
        }
        else if (band == DCWirelessBand.DC_DOT11G 
                || band == DCWirelessBand.DC_DOT11B
                || (band == DCWirelessBand.DC_DOT11N && freq < 5000))
        {
            return WlanConvert2GHztoCh(freq);
        }                
        else if ((freq - 4901) < 99)
        {
            // The unsigned test (freq - 4901) < 99 holds only for 4901–4999, since smaller values
            // wrap to large numbers; 4920 gives (4920 - 4000) / 5 = 184. FromFrequencyToBand
            // returns only A, B, G or N, so from the scan list only N at exactly 5000 MHz gets
            // here, and it fails the test and gives 0.
            return (freq - 4000) / 5;
        }
        return 0;
        
    }

    private uint WlanConvert2GHztoCh(uint freq)
    {
        uint channel;
        if (freq == 2484)
        {
            // 2484 MHz is channel 14.
            channel = 14;
        }
        else if (freq < 2484)
        {
            // 2412 gives 1 and 2472 gives 13; inputs below 2407 wrap around in the unsigned
            // subtraction.
            channel = (freq - 2407) / 5;
        }
        else if ((freq - 4900) <= 80)
        {
            // 4900–4980 MHz counts down from 256: 4920 gives 256 - 16 = 240.
            channel = 256 - ((5000 - freq) / 5);
        }
        else
        {
            // Other frequencies above 2484 use 20 MHz steps from channel 15 at 2512: 2532 gives
            // 16.
            channel = ((freq - 2512) / 20) + 15;
        }
        return channel;
    }

    private uint WlanConvert5GHztoCh(uint freq)
    {
        // 5745 gives (5745 - 5000) / 5 = 149.
        return (freq - 5000) / 5;
    }

    private uint WlanConvert11jGHztoCh(uint freq)
    {
        // 4920 gives (4920 - 4000) / 5 = 184.
        return (freq - 4000) / 5;
    }

    // BSSes don't fit into DCNetwork band type, given the rates,
    // determine the band
    public static DCWirelessBand FromFrequencyToBand(uint f, double[] rates)
    {
        // f is in kHz and the top rate decides: above 54 Mbps gives N on any frequency; otherwise
        // A at 5 GHz, G above 11 Mbps, else B. Empty rates leave maxRate at 0, giving A or B.
        DCWirelessBand band;
        // Figure out the max rate
        double maxRate = 0.0;
        for (int i = 0; i < rates.Length; ++i)
        {
            double r = rates[i];
            if (maxRate < r)
            {
                maxRate = r;
            }
        }
        
        // f / 1000 > 5000 means 5001 MHz and up, so a 4.9 GHz BSS takes the lower branch: 4920000
        // kHz with 54 Mbps as the top rate gives G.
        if (f / 1000 > 5000)
        {
            if (maxRate > 54.0)
            {
                band = DCWirelessBand.DC_DOT11N;
            }
            else
            {
                band = DCWirelessBand.DC_DOT11A;
            }
        }
        else
        {
            // 4.9 Ghz range?                    
            if (maxRate > 54.0)
            {
                band = DCWirelessBand.DC_DOT11N;
            }
            else if (maxRate > 11.0)
            {
                band = DCWirelessBand.DC_DOT11G;
            }
            else
            {
                band = DCWirelessBand.DC_DOT11B;
            }
        }
        return band;
    }

    // Convert the host profile to the hostapd config file in the AP
    public static unsafe AthApSettings* ConvertToIhvAPSettings(AthApSettings* athAPSettings, DCHostProfile hostProfile)
    {
        return athAPSettings;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The connection and radio buffers are freed only when disposing is true.
        if (disposing)
        {
            _Dispose();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
