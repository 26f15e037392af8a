// STAND-IN: not the Windows WLAN service (wlanapi.dll) nor the adapter's vendor driver. The wlanapi
// functions that the SDK calls, with wlanapi's names and signatures, working from the state in
// WlanStub.cs (what the radio sees comes from the data file wlan-stub.txt).
using System;
using System.Runtime.InteropServices;

internal static unsafe partial class Module1
{
    // wlanapi.dll
    internal static uint WlanOpenHandle(uint dwClientVersion, void* pReserved, uint* pdwNegotiatedVersion, void** phClientHandle)
    {
        // dwClientVersion is ignored and version 2.0 is always negotiated, and null output
        // pointers are not checked; wlanapi negotiates from the requested version and returns
        // ERROR_INVALID_PARAMETER for a null pointer.
        lock (WlanStub.Lock)
        {
            WlanStub.Load(true);
            *pdwNegotiatedVersion = WlanConst.WLAN_API_VERSION_2_0;
            *phClientHandle = (void*)WlanStub.NewHandle();
        }
        return WlanConst.ERROR_SUCCESS;
    }

    internal static uint WlanCloseHandle(void* hClientHandle, void* pReserved)
    {
        lock (WlanStub.Lock)
            return WlanStub.Clients.Remove((IntPtr)hClientHandle) ? WlanConst.ERROR_SUCCESS : WlanConst.ERROR_INVALID_HANDLE;
    }

    internal static void WlanFreeMemory(void* pMemory)
    {
        Marshal.FreeHGlobal((IntPtr)pMemory);
    }

    internal static uint WlanEnumInterfaces(void* hClientHandle, void* pReserved, _WLAN_INTERFACE_INFO_LIST** ppInterfaceList)
    {
        lock (WlanStub.Lock)
        {
            if (!WlanStub.Clients.ContainsKey((IntPtr)hClientHandle))
                return WlanConst.ERROR_INVALID_HANDLE;
            int n = WlanStub.Adapters.Count;
            _WLAN_INTERFACE_INFO_LIST* list = (_WLAN_INTERFACE_INFO_LIST*)WlanStub.Alloc(sizeof(_WLAN_INTERFACE_INFO_LIST) + n * sizeof(_WLAN_INTERFACE_INFO));
            list->dwNumberOfItems = (uint)n;
            _WLAN_INTERFACE_INFO* info = &list->InterfaceInfo;
            for (int i = 0; i < n; i++)
            {
                WlanStub.Adapter a = WlanStub.Adapters[i];
                info[i].InterfaceGuid = a.Guid;
                WlanStub.Copy(a.Desc, info[i].strInterfaceDescription, 256);
                info[i].isState = a.State;
            }
            *ppInterfaceList = list;
        }
        return WlanConst.ERROR_SUCCESS;
    }

    internal static uint WlanGetInterfaceCapability(void* hClientHandle, Guid* pInterfaceGuid, void* pReserved, _WLAN_INTERFACE_CAPABILITY** ppCapability)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            uint error = WlanStub.Find(hClientHandle, pInterfaceGuid, out a);
            if (error != WlanConst.ERROR_SUCCESS)
                return error;
            _WLAN_INTERFACE_CAPABILITY* capability = (_WLAN_INTERFACE_CAPABILITY*)WlanStub.Alloc(sizeof(_WLAN_INTERFACE_CAPABILITY));
            capability->dwNumberOfSupportedPhys = (uint)a.Phys.Length;
            for (int i = 0; i < a.Phys.Length; i++)
                capability->dot11PhyTypes[i] = (uint)a.Phys[i];
            *ppCapability = capability;
        }
        return WlanConst.ERROR_SUCCESS;
    }

    internal static uint WlanQueryInterface(void* hClientHandle, Guid* pInterfaceGuid, _WLAN_INTF_OPCODE OpCode, void* pReserved, uint* pdwDataSize, void** ppData, _WLAN_OPCODE_VALUE_TYPE* pWlanOpcodeValueType)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            uint error = WlanStub.Find(hClientHandle, pInterfaceGuid, out a);
            if (error != WlanConst.ERROR_SUCCESS)
                return error;
            WlanStub.Network network = a.Connected;
            int size;
            void* data;
            // Only these five opcodes are answered and any other gives ERROR_NOT_SUPPORTED, while
            // wlanapi also answers others such as wlan_intf_opcode_rssi; pWlanOpcodeValueType is
            // never written, unlike wlanapi, which fills it when it is not null.
            switch (OpCode)
            {
                case _WLAN_INTF_OPCODE.wlan_intf_opcode_radio_state:
                    _WLAN_RADIO_STATE* radio = (_WLAN_RADIO_STATE*)WlanStub.Alloc(size = sizeof(_WLAN_RADIO_STATE));
                    radio->dwNumberOfPhys = (uint)a.Phys.Length;
                    _WLAN_PHY_RADIO_STATE* phy = &radio->PhyRadioState;
                    for (int i = 0; i < a.Phys.Length; i++)
                    {
                        phy[i].dot11SoftwareRadioState = a.SwRadio[i] ? _DOT11_RADIO_STATE.dot11_radio_state_on : _DOT11_RADIO_STATE.dot11_radio_state_off;
                        phy[i].dot11HardwareRadioState = a.HwRadio ? _DOT11_RADIO_STATE.dot11_radio_state_on : _DOT11_RADIO_STATE.dot11_radio_state_off;
                    }
                    data = radio;
                    break;
                case _WLAN_INTF_OPCODE.wlan_intf_opcode_interface_state:
                    data = WlanStub.Alloc(size = sizeof(_WLAN_INTERFACE_STATE));
                    *(_WLAN_INTERFACE_STATE*)data = a.State;
                    break;
                case _WLAN_INTF_OPCODE.wlan_intf_opcode_current_connection:
                    if (network == null)
                        return WlanConst.ERROR_INVALID_STATE;
                    WlanStub.Profile profile = a.ConnectedProfile;
                    _WLAN_CONNECTION_ATTRIBUTES* connection = (_WLAN_CONNECTION_ATTRIBUTES*)WlanStub.Alloc(size = sizeof(_WLAN_CONNECTION_ATTRIBUTES));
                    WlanStub.Copy(profile.Name, connection->strProfileName, 256);
                    _WLAN_ASSOCIATION_ATTRIBUTES* association = &connection->wlanAssociationAttributes;
                    WlanStub.SetSsid(&association->dot11Ssid, network.Ssid);
                    for (int i = 0; i < 6; i++)
                        association->dot11Bssid[i] = network.Bssid[i];
                    association->dot11PhyType = WlanStub.Phy(network);
                    data = connection;
                    break;
                case _WLAN_INTF_OPCODE.wlan_intf_opcode_channel_number:
                    if (network == null)
                        return WlanConst.ERROR_INVALID_STATE;
                    data = WlanStub.Alloc(size = sizeof(uint));
                    *(uint*)data = WlanStub.Channel(network);
                    break;
                case _WLAN_INTF_OPCODE.wlan_intf_opcode_power_setting:
                    data = WlanStub.Alloc(size = sizeof(_WLAN_POWER_SETTING));
                    *(_WLAN_POWER_SETTING*)data = a.Power;
                    break;
                default:
                    return WlanConst.ERROR_NOT_SUPPORTED;
            }
            *pdwDataSize = (uint)size;
            *ppData = data;
        }
        return WlanConst.ERROR_SUCCESS;
    }

    internal static uint WlanSetInterface(void* hClientHandle, Guid* pInterfaceGuid, _WLAN_INTF_OPCODE OpCode, uint dwDataSize, void* pData, void* pReserved)
    {
        uint error;
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            error = WlanStub.Find(hClientHandle, pInterfaceGuid, out a);
            if (error != WlanConst.ERROR_SUCCESS)
                return error;
            if (OpCode == _WLAN_INTF_OPCODE.wlan_intf_opcode_radio_state)
            {
                _WLAN_PHY_RADIO_STATE* radio = (_WLAN_PHY_RADIO_STATE*)pData;
                _DOT11_RADIO_STATE state = radio->dot11SoftwareRadioState;
                if (radio->dwPhyIndex >= a.Phys.Length || (state != _DOT11_RADIO_STATE.dot11_radio_state_on && state != _DOT11_RADIO_STATE.dot11_radio_state_off))
                    return WlanConst.ERROR_INVALID_PARAMETER;
                a.SwRadio[radio->dwPhyIndex] = state == _DOT11_RADIO_STATE.dot11_radio_state_on;
                if (!a.RadioOn)
                    WlanStub.Disconnect(a);
            }
            else if (OpCode == _WLAN_INTF_OPCODE.wlan_intf_opcode_power_setting)
            {
                _WLAN_POWER_SETTING power = *(_WLAN_POWER_SETTING*)pData;
                if (power < _WLAN_POWER_SETTING.wlan_power_setting_no_saving || power >= _WLAN_POWER_SETTING.wlan_power_setting_invalid)
                    return WlanConst.ERROR_INVALID_PARAMETER;
                a.Power = power;
            }
            else
                return WlanConst.ERROR_NOT_SUPPORTED;
        }
        WlanStub.Flush();
        return error;
    }

    /// <summary>
    /// pDot11Ssid and pIeData are ignored, and the completion or failure notification is raised
    /// before WlanScan returns, whereas wlanapi returns at once and notifies when the scan ends.
    /// </summary>
    internal static uint WlanScan(void* hClientHandle, Guid* pInterfaceGuid, _DOT11_SSID* pDot11Ssid, void* pIeData, void* pReserved)
    {
        uint error;
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            error = WlanStub.Find(hClientHandle, pInterfaceGuid, out a);
            if (error == WlanConst.ERROR_SUCCESS)
                WlanStub.Notify(a, a.RadioOn ? _WLAN_NOTIFICATION_ACM.wlan_notification_acm_scan_complete : _WLAN_NOTIFICATION_ACM.wlan_notification_acm_scan_fail, null, 0);
        }
        WlanStub.Flush();
        return error;
    }

    /// <summary>
    /// The SSID, BSS type and security filters are ignored and every network in range is listed,
    /// unlike wlanapi, which, given pDot11Ssid, lists only matching BSS entries.
    /// </summary>
    internal static uint WlanGetNetworkBssList(void* hClientHandle, Guid* pInterfaceGuid, _DOT11_SSID* pDot11Ssid, _DOT11_BSS_TYPE dot11BssType, int bSecurityEnabled, void* pReserved, _WLAN_BSS_LIST** ppWlanBssList)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            uint error = WlanStub.Find(hClientHandle, pInterfaceGuid, out a);
            if (error != WlanConst.ERROR_SUCCESS)
                return error;
            WlanStub.Network[] networks = a.InRange;
            _WLAN_BSS_LIST* list = (_WLAN_BSS_LIST*)WlanStub.Alloc(sizeof(_WLAN_BSS_LIST) + networks.Length * sizeof(_WLAN_BSS_ENTRY));
            list->dwNumberOfItems = (uint)networks.Length;
            _WLAN_BSS_ENTRY* entry = &list->wlanBssEntries;
            for (int i = 0; i < networks.Length; i++, entry++)
            {
                WlanStub.Network n = networks[i];
                WlanStub.SetSsid(&entry->dot11Ssid, n.Ssid);
                for (int b = 0; b < 6; b++)
                    entry->dot11Bssid[b] = n.Bssid[b];
                entry->uLinkQuality = (uint)n.Quality;
                entry->ulChCenterFrequency = n.Freq;
                entry->wlanRateSet.uRateSetLength = (uint)(n.Rates.Length * 2);
                for (int r = 0; r < n.Rates.Length; r++)
                    entry->wlanRateSet.usRateSet[r] = (ushort)(n.Rates[r] * 2);
            }
            *ppWlanBssList = list;
        }
        return WlanConst.ERROR_SUCCESS;
    }

    /// <summary>
    /// dwFlags is ignored and each network in range gives one entry with only its SSID and default
    /// algorithms written, unlike wlanapi, whose flags add entries for hidden networks or ad hoc
    /// profiles.
    /// </summary>
    internal static uint WlanGetAvailableNetworkList(void* hClientHandle, Guid* pInterfaceGuid, uint dwFlags, void* pReserved, _WLAN_AVAILABLE_NETWORK_LIST** ppAvailableNetworkList)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            uint error = WlanStub.Find(hClientHandle, pInterfaceGuid, out a);
            if (error != WlanConst.ERROR_SUCCESS)
                return error;
            WlanStub.Network[] networks = a.InRange;
            _WLAN_AVAILABLE_NETWORK_LIST* list = (_WLAN_AVAILABLE_NETWORK_LIST*)WlanStub.Alloc(sizeof(_WLAN_AVAILABLE_NETWORK_LIST) + networks.Length * sizeof(_WLAN_AVAILABLE_NETWORK));
            list->dwNumberOfItems = (uint)networks.Length;
            _WLAN_AVAILABLE_NETWORK* entry = &list->Network;
            for (int i = 0; i < networks.Length; i++, entry++)
            {
                WlanStub.Network n = networks[i];
                WlanStub.SetSsid(&entry->dot11Ssid, n.Ssid);
                entry->dot11DefaultAuthAlgorithm = WlanStub.AuthAlgorithm(n.Auth);
                entry->dot11DefaultCipherAlgorithm = WlanStub.CipherAlgorithm(n.Cipher);
            }
            *ppAvailableNetworkList = list;
        }
        return WlanConst.ERROR_SUCCESS;
    }

    /// <summary>
    /// Only strProfile is read; the connection mode, SSID, BSS type and flags are ignored, and the
    /// connection is settled before the call returns, whereas wlanapi accepts the request and
    /// connects afterwards.
    /// </summary>
    internal static uint WlanConnect(void* hClientHandle, Guid* pInterfaceGuid, _WLAN_CONNECTION_PARAMETERS* pConnectionParameters, void* pReserved)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            WlanStub.Profile profile;
            uint error = WlanStub.FindProfile(hClientHandle, pInterfaceGuid, pConnectionParameters->strProfile, out a, out profile);
            if (error != WlanConst.ERROR_SUCCESS)
                return error;
            WlanStub.Connect(a, profile);
        }
        WlanStub.Flush();
        return WlanConst.ERROR_SUCCESS;
    }

    internal static uint WlanDisconnect(void* hClientHandle, Guid* pInterfaceGuid, void* pReserved)
    {
        uint error;
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            error = WlanStub.Find(hClientHandle, pInterfaceGuid, out a);
            if (error == WlanConst.ERROR_SUCCESS)
                WlanStub.Disconnect(a);
        }
        WlanStub.Flush();
        return error;
    }

    /// <summary>
    /// pdwGrantedAccess is never written, unlike wlanapi, which fills it when it is not null.
    /// </summary>
    internal static uint WlanGetProfile(void* hClientHandle, Guid* pInterfaceGuid, char* strProfileName, void* pReserved, char** pstrProfileXml, uint* pdwFlags, uint* pdwGrantedAccess)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            WlanStub.Profile profile;
            uint error = WlanStub.FindProfile(hClientHandle, pInterfaceGuid, strProfileName, out a, out profile);
            if (error != WlanConst.ERROR_SUCCESS)
                return error;
            *pstrProfileXml = WlanStub.Str(profile.Xml);
            if (pdwFlags != null)
                *pdwFlags = profile.Flags;
        }
        return WlanConst.ERROR_SUCCESS;
    }

    /// <summary>
    /// strAllUserProfileSecurity is ignored and pdwReasonCode is never written, unlike wlanapi,
    /// which stores a reason code there when the profile is rejected.
    /// </summary>
    internal static uint WlanSetProfile(void* hClientHandle, Guid* pInterfaceGuid, uint dwFlags, char* strProfileXml, char* strAllUserProfileSecurity, int bOverwrite, void* pReserved, uint* pdwReasonCode)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            uint error = WlanStub.Find(hClientHandle, pInterfaceGuid, out a);
            if (error != WlanConst.ERROR_SUCCESS)
                return error;
            WlanStub.Profile profile = WlanStub.ParseProfile(new string(strProfileXml));
            if (profile == null)
                return WlanConst.ERROR_BAD_PROFILE;
            profile.Flags = dwFlags;
            int at = a.Profiles.FindIndex(p => p.Name == profile.Name);
            if (at < 0)
                a.Profiles.Add(profile);
            else if (bOverwrite == 0)
                return WlanConst.ERROR_ALREADY_EXISTS;
            else
                a.Profiles[at] = profile;
        }
        return WlanConst.ERROR_SUCCESS;
    }

    internal static uint WlanDeleteProfile(void* hClientHandle, Guid* pInterfaceGuid, char* strProfileName, void* pReserved)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            WlanStub.Profile profile;
            uint error = WlanStub.FindProfile(hClientHandle, pInterfaceGuid, strProfileName, out a, out profile);
            if (error == WlanConst.ERROR_SUCCESS)
                a.Profiles.Remove(profile);
            return error;
        }
    }

    internal static uint WlanRenameProfile(void* hClientHandle, Guid* pInterfaceGuid, char* strOldProfileName, char* strNewProfileName, void* pReserved)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            WlanStub.Profile profile;
            uint error = WlanStub.FindProfile(hClientHandle, pInterfaceGuid, strOldProfileName, out a, out profile);
            if (error != WlanConst.ERROR_SUCCESS)
                return error;
            if (WlanStub.FindProfile(a, strNewProfileName) != null)
                return WlanConst.ERROR_ALREADY_EXISTS;
            WlanStub.RenameProfile(profile, new string(strNewProfileName));
        }
        return WlanConst.ERROR_SUCCESS;
    }

    internal static uint WlanSetProfilePosition(void* hClientHandle, Guid* pInterfaceGuid, char* strProfileName, uint dwPosition, void* pReserved)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            WlanStub.Profile profile;
            uint error = WlanStub.FindProfile(hClientHandle, pInterfaceGuid, strProfileName, out a, out profile);
            if (error != WlanConst.ERROR_SUCCESS)
                return error;
            if (dwPosition >= a.Profiles.Count)
                return WlanConst.ERROR_INVALID_PARAMETER;
            a.Profiles.Remove(profile);
            a.Profiles.Insert((int)dwPosition, profile);
        }
        return WlanConst.ERROR_SUCCESS;
    }

    internal static uint WlanSetProfileEapXmlUserData(void* hClientHandle, Guid* pInterfaceGuid, char* strProfileName, uint dwFlags, char* strEapXmlUserData, void* pReserved)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            WlanStub.Profile profile;
            // Nothing here reads the user data back: only the profile is checked.
            return WlanStub.FindProfile(hClientHandle, pInterfaceGuid, strProfileName, out a, out profile);
        }
    }

    /// <summary>
    /// bIgnoreDuplicate is ignored and pdwPrevNotifSource is never written, unlike wlanapi, which
    /// returns the former source there when it is not null.
    /// </summary>
    internal static uint WlanRegisterNotification(void* hClientHandle, uint dwNotifSource, int bIgnoreDuplicate, WLAN_NOTIFICATION_CALLBACK funcCallback, void* pCallbackContext, void* pReserved, uint* pdwPrevNotifSource)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Client client;
            if (!WlanStub.Clients.TryGetValue((IntPtr)hClientHandle, out client))
                return WlanConst.ERROR_INVALID_HANDLE;
            client.Source = dwNotifSource;
            client.Callback = funcCallback;
            client.Context = (IntPtr)pCallbackContext;
        }
        return WlanConst.ERROR_SUCCESS;
    }

    // The Windows profile editor can't show here: the profile is handed back unchanged.
    internal static uint WlanUIEditProfile(uint dwClientVersion, char* wstrProfileName, Guid* pInterfaceGuid, HWND__* hWnd, _WL_DISPLAY_PAGES wlStartPage, void* pReserved, uint* pWlanReasonCode)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Load(false);
            Guid guid = *pInterfaceGuid;
            WlanStub.Adapter a = WlanStub.Adapters.Find(x => x.Guid == guid);
            return a != null && WlanStub.FindProfile(a, wstrProfileName) != null ? WlanConst.ERROR_SUCCESS : WlanConst.ERROR_NOT_FOUND;
        }
    }

    // The adapter's vendor driver: answers an _IHV_REQUEST with a uint.
    internal static uint WlanIhvControl(void* hClientHandle, Guid* pInterfaceGuid, _WLAN_IHV_CONTROL_TYPE Type, uint dwInBufferSize, void* pInBuffer, uint dwOutBufferSize, void* pOutBuffer, uint* pdwBytesReturned)
    {
        lock (WlanStub.Lock)
        {
            WlanStub.Adapter a;
            uint error = WlanStub.Find(hClientHandle, pInterfaceGuid, out a);
            if (error != WlanConst.ERROR_SUCCESS)
                return error;
            if (!a.Ihv || Type != _WLAN_IHV_CONTROL_TYPE.wlan_ihv_control_type_driver)
                return WlanConst.ERROR_NOT_SUPPORTED;
            _IHV_REQUEST* request = (_IHV_REQUEST*)pInBuffer;
            uint answer = 0;
            switch (request->dwCode)
            {
                case _IHV_REQUEST_CODE.IHV_REQ_EXTENSION_PRESENT:
                    answer = 1;
                    break;
                case _IHV_REQUEST_CODE.IHV_REQ_WPS_START:
                    string pin = new string(request->wszPin, 0, 9).TrimEnd('\0');
                    if (pin.Length != 8 || !Array.TrueForAll(pin.ToCharArray(), char.IsDigit))
                        return WlanConst.ERROR_INVALID_PARAMETER;
                    break;
                case _IHV_REQUEST_CODE.IHV_REQ_DEBUG_LEVEL:
                    int previous;
                    a.DebugLevels.TryGetValue(request->iModule, out previous);
                    a.DebugLevels[request->iModule] = request->iLevel;
                    answer = (uint)previous;
                    break;
                case _IHV_REQUEST_CODE.IHV_REQ_ADHOC_PEER_COUNT:
                    answer = a.Connected != null && a.Connected.Adhoc ? (uint)a.Connected.Peers : 0;
                    break;
                case _IHV_REQUEST_CODE.IHV_REQ_OKC_EAP_STATE:
                    answer = a.Connected != null && WlanStub.OneX(a.ConnectedProfile.Auth) ? 1u : 0;
                    break;
                case _IHV_REQUEST_CODE.IHV_REQ_CONNECT_STATUS:
                    answer = (uint)a.State;
                    break;
                default:
                    return WlanConst.ERROR_NOT_SUPPORTED;
            }
            *(uint*)pOutBuffer = answer;
        }
        return WlanConst.ERROR_SUCCESS;
    }
}
