/*
 * Declares the native WLAN and EAP host types as C# structs and enums, laid out so that pointers
 * to them can be passed to and read back from native calls. Every enum value is the native number,
 * so a raw value read from a buffer casts straight to the enum. The list structs declare only a
 * count and their first entry. Callers take that entry's address and index further entries in the
 * native buffer, as FindAllSupportedAdapters does with InterfaceInfo, then release the buffer with
 * WlanFreeMemory. The IHV request types carry SDK requests to the vendor driver.
 */
using System;
using System.Runtime.InteropServices;

// wlanapi.h, windot11.h and eaptypes.h: the native types that the SDK hands to the WLAN service and
// the EAP host, with their values and layouts (Unicode strings are 16-bit wchar_t).

internal enum _WLAN_INTERFACE_STATE
{
    /// <summary>
    /// The values skip 2, 3 and 6, so a state the service reports outside this list still casts but
    /// matches no member; a switch on it needs a default branch.
    /// </summary>
    wlan_interface_state_not_ready = 0,
    wlan_interface_state_connected = 1,
    wlan_interface_state_disconnected = 4,
    wlan_interface_state_associating = 5,
    wlan_interface_state_authenticating = 7
}

internal enum _DOT11_PHY_TYPE : uint
{
    /// <summary>
    /// Native PHY numbering: OFDM is 802.11a, HR/DSSS 802.11b, ERP 802.11g and HT 802.11n.
    /// </summary>
    dot11_phy_type_dsss = 2,
    dot11_phy_type_ofdm = 4,
    dot11_phy_type_hrdsss = 5,
    dot11_phy_type_erp = 6,
    dot11_phy_type_ht = 7
}

internal enum _DOT11_RADIO_STATE
{
    dot11_radio_state_unknown = 0,
    dot11_radio_state_on = 1,
    dot11_radio_state_off = 2
}

internal enum _WLAN_POWER_SETTING
{
    wlan_power_setting_no_saving = 0,
    wlan_power_setting_low_saving = 1,
    wlan_power_setting_medium_saving = 2,
    wlan_power_setting_maximum_saving = 3,
    wlan_power_setting_invalid = 4
}

internal enum _DOT11_BSS_TYPE
{
    /// <summary>
    /// This is the only BSS type named, so any other value read back casts without a name.
    /// </summary>
    dot11_BSS_type_any = 3
}

internal enum _DOT11_AUTH_ALGORITHM : uint
{
    /// <summary>
    /// RSNA is WPA2; value 5 has no member here.
    /// </summary>
    DOT11_AUTH_ALGO_80211_OPEN = 1,
    DOT11_AUTH_ALGO_80211_SHARED_KEY = 2,
    DOT11_AUTH_ALGO_WPA = 3,
    DOT11_AUTH_ALGO_WPA_PSK = 4,
    DOT11_AUTH_ALGO_RSNA = 6,
    DOT11_AUTH_ALGO_RSNA_PSK = 7
}

internal enum _DOT11_CIPHER_ALGORITHM : uint
{
    /// <summary>
    /// CCMP is the AES cipher; WEP (0x101) stands for a WEP key of either length, unlike WEP40 and
    /// WEP104.
    /// </summary>
    DOT11_CIPHER_ALGO_NONE = 0x00,
    DOT11_CIPHER_ALGO_WEP40 = 0x01,
    DOT11_CIPHER_ALGO_TKIP = 0x02,
    DOT11_CIPHER_ALGO_CCMP = 0x04,
    DOT11_CIPHER_ALGO_WEP104 = 0x05,
    DOT11_CIPHER_ALGO_WEP = 0x101
}

internal enum _WLAN_CONNECTION_MODE
{
    wlan_connection_mode_profile = 0
}

internal enum _WLAN_INTF_OPCODE : uint
{
    wlan_intf_opcode_radio_state = 4,
    wlan_intf_opcode_interface_state = 6,
    wlan_intf_opcode_current_connection = 7,
    wlan_intf_opcode_channel_number = 8,
    // The adapter's power-saving setting (a _WLAN_POWER_SETTING), served at the start of the IHV
    // range.
    wlan_intf_opcode_power_setting = 0x30000000
}

internal enum _WLAN_OPCODE_VALUE_TYPE
{
}

internal enum _WLAN_IHV_CONTROL_TYPE
{
    wlan_ihv_control_type_driver = 1
}

internal enum _WL_DISPLAY_PAGES
{
    WLConnectionPage = 0
}

internal enum _WLAN_NOTIFICATION_ACM
{
    wlan_notification_acm_scan_complete = 7,
    wlan_notification_acm_scan_fail = 8,
    wlan_notification_acm_connection_start = 9,
    wlan_notification_acm_connection_complete = 10,
    wlan_notification_acm_connection_attempt_fail = 11,
    wlan_notification_acm_interface_arrival = 13,
    wlan_notification_acm_interface_removal = 14,
    wlan_notification_acm_disconnected = 21
}

internal static class WlanConst
{
    /// <summary>
    /// InitProfileHelper opens its handle with this version; SyncProfile sets WLAN_PROFILE_USER for
    /// current-user profiles and 0 for all users.
    /// </summary>
    public const uint WLAN_API_VERSION_2_0 = 2;
    public const uint WLAN_NOTIFICATION_SOURCE_ACM = 0x00000008;
    public const uint WLAN_PROFILE_USER = 0x00000002;
    public const uint WLAN_MAX_PHY_INDEX = 64;
    public const uint ERROR_SUCCESS = 0;
    /// <summary>
    /// SaveProfileValue returns this code for any registry exception.
    /// </summary>
    public const uint ERROR_ACCESS_DENIED = 5;
    public const uint ERROR_INVALID_HANDLE = 6;
    public const uint ERROR_NOT_SUPPORTED = 50;
    public const uint ERROR_INVALID_PARAMETER = 87;
    public const uint ERROR_ALREADY_EXISTS = 183;
    public const uint ERROR_NOT_FOUND = 1168;
    public const uint ERROR_BAD_PROFILE = 1206;
    public const uint ERROR_INVALID_STATE = 5023;
    public const uint WLAN_REASON_CODE_SUCCESS = 0;
    public const uint WLAN_REASON_CODE_NETWORK_NOT_AVAILABLE = 0x0002800b;
    public const uint WLAN_REASON_CODE_PROFILE_NOT_COMPATIBLE = 0x00020002;
    public const uint WLAN_REASON_CODE_SECURITY_FAILURE = 0x00038006;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _DOT11_SSID
{
    /// <summary>
    /// The SSID is counted, not null-terminated: only the first uSSIDLength of the 32 bytes count.
    /// </summary>
    public uint uSSIDLength;
    public fixed byte ucSSID[32];
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal unsafe struct _WLAN_INTERFACE_INFO
{
    /// <summary>
    /// The description is null-terminated inside its 256 chars, so new string(char*) stops at the
    /// terminator.
    /// </summary>
    public Guid InterfaceGuid;
    public fixed char strInterfaceDescription[256];
    public _WLAN_INTERFACE_STATE isState;
}

// dwNumberOfItems entries follow from InterfaceInfo on.
[StructLayout(LayoutKind.Sequential)]
internal struct _WLAN_INTERFACE_INFO_LIST
{
    public uint dwNumberOfItems;
    public uint dwIndex;
    /// <summary>
    /// Only the first entry is declared, so a struct copied by value holds one entry; read every
    /// entry through a pointer into the native buffer before freeing it.
    /// </summary>
    public _WLAN_INTERFACE_INFO InterfaceInfo;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _WLAN_INTERFACE_CAPABILITY
{
    public uint interfaceType;
    public int bDot11DSupported;
    public uint dwMaxDesiredSsidListSize;
    public uint dwMaxDesiredBssidListSize;
    public uint dwNumberOfSupportedPhys;
    /// <summary>
    /// Only the first dwNumberOfSupportedPhys of the 64 entries are filled.
    /// </summary>
    public fixed uint dot11PhyTypes[64];
}

[StructLayout(LayoutKind.Sequential)]
internal struct _WLAN_PHY_RADIO_STATE
{
    public uint dwPhyIndex;
    public _DOT11_RADIO_STATE dot11SoftwareRadioState;
    public _DOT11_RADIO_STATE dot11HardwareRadioState;
}

// WLAN_MAX_PHY_INDEX (64) radio states follow the count.
[StructLayout(LayoutKind.Sequential, Size = 4 + 64 * 12)]
internal struct _WLAN_RADIO_STATE
{
    public uint dwNumberOfPhys;
    /// <summary>
    /// Each phy entry is 12 bytes, so Size 4 + 64 * 12 = 772 reserves every slot; index further
    /// phys from &amp;PhyRadioState.
    /// </summary>
    public _WLAN_PHY_RADIO_STATE PhyRadioState;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _WLAN_ASSOCIATION_ATTRIBUTES
{
    public _DOT11_SSID dot11Ssid;
    public _DOT11_BSS_TYPE dot11BssType;
    /// <summary>
    /// Sequential layout pads the 6-byte BSSID by 2 bytes before dot11PhyType, as the native struct
    /// does.
    /// </summary>
    public fixed byte dot11Bssid[6];
    public _DOT11_PHY_TYPE dot11PhyType;
    public uint uDot11PhyIndex;
    /// <summary>
    /// Signal quality runs 0 to 100; both rates are in kbps.
    /// </summary>
    public uint wlanSignalQuality;
    public uint ulRxRate;
    public uint ulTxRate;
}

[StructLayout(LayoutKind.Sequential)]
internal struct _WLAN_SECURITY_ATTRIBUTES
{
    /// <summary>
    /// These are native BOOLs: any nonzero value is true.
    /// </summary>
    public int bSecurityEnabled;
    public int bOneXEnabled;
    public _DOT11_AUTH_ALGORITHM dot11AuthAlgorithm;
    public _DOT11_CIPHER_ALGORITHM dot11CipherAlgorithm;
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal unsafe struct _WLAN_CONNECTION_ATTRIBUTES
{
    public _WLAN_INTERFACE_STATE isState;
    public _WLAN_CONNECTION_MODE wlanConnectionMode;
    public fixed char strProfileName[256];
    public _WLAN_ASSOCIATION_ATTRIBUTES wlanAssociationAttributes;
    public _WLAN_SECURITY_ATTRIBUTES wlanSecurityAttributes;
}

// Rates are in units of 500 kbps; the top bit marks a basic rate.
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _WLAN_RATE_SET
{
    public uint uRateSetLength;
    /// <summary>
    /// uRateSetLength counts bytes, so entries = length / 2. For example 0x8016 is a basic rate of
    /// 0x16 = 22 × 500 kbps = 11 Mbps.
    /// </summary>
    public fixed ushort usRateSet[126];
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _WLAN_BSS_ENTRY
{
    public _DOT11_SSID dot11Ssid;
    public uint uPhyId;
    public fixed byte dot11Bssid[6];
    public _DOT11_BSS_TYPE dot11BssType;
    public _DOT11_PHY_TYPE dot11BssPhyType;
    /// <summary>
    /// lRssi is in dBm; uLinkQuality runs 0 to 100.
    /// </summary>
    public int lRssi;
    public uint uLinkQuality;
    /// <summary>
    /// A one-byte BOOLEAN; layout padding follows it, and the ulong timestamps sit on 8-byte
    /// boundaries.
    /// </summary>
    public byte bInRegDomain;
    public ushort usBeaconPeriod;
    public ulong ullTimestamp;
    public ulong ullHostTimestamp;
    public ushort usCapabilityInformation;
    public uint ulChCenterFrequency;
    public _WLAN_RATE_SET wlanRateSet;
    /// <summary>
    /// The information elements start ulIeOffset bytes from the start of this entry and are
    /// ulIeSize bytes long.
    /// </summary>
    public uint ulIeOffset;
    public uint ulIeSize;
}

// dwNumberOfItems entries follow from wlanBssEntries on.
[StructLayout(LayoutKind.Sequential)]
internal struct _WLAN_BSS_LIST
{
    /// <summary>
    /// dwTotalSize is the size of the whole buffer, entries included.
    /// </summary>
    public uint dwTotalSize;
    public uint dwNumberOfItems;
    public _WLAN_BSS_ENTRY wlanBssEntries;
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal unsafe struct _WLAN_AVAILABLE_NETWORK
{
    public fixed char strProfileName[256];
    public _DOT11_SSID dot11Ssid;
    public _DOT11_BSS_TYPE dot11BssType;
    public uint uNumberOfBssids;
    /// <summary>
    /// When bNetworkConnectable is 0, wlanNotConnectableReason holds a reason code.
    /// </summary>
    public int bNetworkConnectable;
    public uint wlanNotConnectableReason;
    public uint uNumberOfPhyTypes;
    /// <summary>
    /// At most 8 PHY types fit; bMorePhyTypes is nonzero when the network has more.
    /// </summary>
    public fixed uint dot11PhyTypes[8];
    public int bMorePhyTypes;
    public uint wlanSignalQuality;
    public int bSecurityEnabled;
    public _DOT11_AUTH_ALGORITHM dot11DefaultAuthAlgorithm;
    public _DOT11_CIPHER_ALGORITHM dot11DefaultCipherAlgorithm;
    public uint dwFlags;
    public uint dwReserved;
}

// dwNumberOfItems entries follow from Network on.
[StructLayout(LayoutKind.Sequential)]
internal struct _WLAN_AVAILABLE_NETWORK_LIST
{
    public uint dwNumberOfItems;
    public uint dwIndex;
    public _WLAN_AVAILABLE_NETWORK Network;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _WLAN_CONNECTION_PARAMETERS
{
    public _WLAN_CONNECTION_MODE wlanConnectionMode;
    /// <summary>
    /// In profile mode strProfile names the profile; the string must stay pinned until the connect
    /// call returns.
    /// </summary>
    public char* strProfile;
    public _DOT11_SSID* pDot11Ssid;
    public void* pDesiredBssidList;
    public _DOT11_BSS_TYPE dot11BssType;
    public uint dwFlags;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _WLAN_NOTIFICATION_DATA
{
    /// <summary>
    /// Only ACM-source notifications map to _WLAN_NOTIFICATION_ACM codes; pData and dwDataSize are
    /// valid only while the callback runs.
    /// </summary>
    public uint NotificationSource;
    public uint NotificationCode;
    public Guid InterfaceGuid;
    public uint dwDataSize;
    public void* pData;
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal unsafe struct _WLAN_CONNECTION_NOTIFICATION_DATA
{
    public _WLAN_CONNECTION_MODE wlanConnectionMode;
    public fixed char strProfileName[256];
    public _DOT11_SSID dot11Ssid;
    public _DOT11_BSS_TYPE dot11BssType;
    public int bSecurityEnabled;
    public uint wlanReasonCode;
    public uint dwFlags;
    /// <summary>
    /// The profile XML runs past this one declared char, so read it through a pointer to the field.
    /// </summary>
    public fixed char strProfileXml[1];
}

/// <summary>
/// A delegate handed to native code must stay referenced while it is registered, or the garbage
/// collector can free it before the service calls back.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Winapi)]
internal unsafe delegate void WLAN_NOTIFICATION_CALLBACK(_WLAN_NOTIFICATION_DATA* data, void* context);

[StructLayout(LayoutKind.Sequential)]
internal struct HWND__
{
    public int unused;
}

// eaptypes.h
[StructLayout(LayoutKind.Sequential)]
internal struct _EAP_TYPE
{
    /// <summary>
    /// Sequential layout puts 3 bytes of padding after the byte type, as in the native struct;
    /// SyncProfile writes the profile's EAP type as this byte.
    /// </summary>
    public byte type;
    public uint dwVendorId;
    public uint dwVendorType;
}

[StructLayout(LayoutKind.Sequential)]
internal struct _EAP_METHOD_TYPE
{
    public _EAP_TYPE eapType;
    public uint dwAuthorId;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _EAP_METHOD_INFO
{
    public _EAP_METHOD_TYPE eaptype;
    public char* pwszAuthorName;
    public char* pwszFriendlyName;
    public uint eapProperties;
    /// <summary>
    /// Points to the inner method of a tunneled method, or is null.
    /// </summary>
    public _EAP_METHOD_INFO* pInnerMethodInfo;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _EAP_METHOD_INFO_ARRAY
{
    public uint dwNumberOfMethods;
    /// <summary>
    /// The array holds dwNumberOfMethods entries.
    /// </summary>
    public _EAP_METHOD_INFO* pEapMethods;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _EAP_ERROR
{
    public uint dwWinError;
    public _EAP_METHOD_TYPE type;
    public uint dwReasonCode;
    public Guid rootCauseGuid;
    public Guid repairGuid;
    public Guid helpLinkGuid;
    public char* pRootCauseString;
    public char* pRepairString;
}

/// <summary>
/// The vendor's opaque soft-AP settings block, handed to the driver as it is.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 256)]
[System.Runtime.CompilerServices.NativeCppClass, System.Runtime.CompilerServices.UnsafeValueType]
internal struct AthApSettings
{
    /// <summary>
    /// The block's contents are never read here: Size makes it 256 bytes whatever this one field
    /// holds.
    /// </summary>
    private long data;
}

/// <summary>
/// The requests that the SDK sends to the adapter's vendor driver through WlanIhvControl
/// (wlan_ihv_control_type_driver): an _IHV_REQUEST in, a uint answer out.
/// </summary>
internal enum _IHV_REQUEST_CODE : uint
{
    /// <summary>
    /// CheckIHVExtension treats the extension as present only when this request succeeds and
    /// answers 1; StartWPSPinMode refuses to run without it.
    /// </summary>
    IHV_REQ_EXTENSION_PRESENT = 1,
    IHV_REQ_WPS_START = 2,
    IHV_REQ_DEBUG_LEVEL = 3,
    IHV_REQ_ADHOC_PEER_COUNT = 4,
    IHV_REQ_OKC_EAP_STATE = 5,
    IHV_REQ_CONNECT_STATUS = 6
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal unsafe struct _IHV_REQUEST
{
    /// <summary>
    /// dwCode selects the fields the driver reads; the nine chars of wszPin hold eight digits and a
    /// terminating null.
    /// </summary>
    public _IHV_REQUEST_CODE dwCode;
    // WPS start: the PIN (eight digits, "00000000" for push button); debug level: module, level.
    public fixed char wszPin[9];
    public int iModule;
    public int iLevel;
}
