using System;

namespace Pritebex.DCWlan
{
    /// <summary>802.11 band of a radio, a network or a connection.</summary>
    public enum DCWirelessBand
    {
        DC_DOT11_Unknown,
        DC_DOT11A,
        DC_DOT11B,
        DC_DOT11G,
        DC_DOT11N
    }

    /// <summary>
    /// Events raised to the adapters; those after DC_Event_Broacast_Start also go to the manager.
    /// </summary>
    public enum DCEventType
    {
        DC_Event_Scan_Complete,
        DC_Event_Auto_Scan_Fail,
        DC_Event_Broacast_Start,
        DC_Event_Connection_Start,
        DC_Event_Connection_Complete,
        DC_Event_Connection_Attempt_Fail,
        DC_Event_Disconnected,
        DC_Event_Adapter_Arrival,
        DC_Event_Adapter_Removal
    }

    /// <summary>802.1X EAP method; the lower-case names are the ones the properties dialog uses.</summary>
    public enum DCEapType
    {
        DC_EapUnknown,
        DC_Tls,
        DC_TTLS,
        DC_Peap,
        DC_CiscoLeap,
        DC_CiscoPeapGTC,
        DC_CiscoFast,
        DC_EapSim,
        DC_IgxTLS,
        DC_IgxTTLS,
        DC_IgxPEAP,
        eapTLS = DC_Tls,
        eapTTLS = DC_TTLS,
        eapPeap = DC_Peap,
        eapLeap = DC_CiscoLeap,
        eapPeapGtc = DC_CiscoPeapGTC,
        eapFAST = DC_CiscoFast,
        eapMSCHAPV2 = DC_EapSim,
        eapFAST_MS = DC_IgxTLS,
        eapMSCHAP = DC_IgxTTLS,
        eapPeapMs = DC_IgxPEAP
    }

    public enum DCRadioState
    {
        DC_Radio_Unknown,
        DC_Radio_On,
        DC_Radio_Off
    }

    public enum DCNetworkType
    {
        DC_Infrastructure,
        DC_AdHoc,
        Adhoc = DC_AdHoc
    }

    public enum DCEncryptionMethod
    {
        DC_Encrypt_Unknown,
        DC_Encrypt_None,
        DC_Encrypt_WEP40,
        DC_Encrypt_WEP104,
        DC_Encrypt_Tkip,
        DC_Encrypt_AES,
        None = DC_Encrypt_None,
        WEP = DC_Encrypt_WEP104,
        AES = DC_Encrypt_AES
    }

    public enum DCAuthMethod
    {
        DC_Auth_Unknown,
        DC_Auth_Open,
        DC_Auth_Share,
        DC_Auth_WPA,
        DC_Auth_WPAPSK,
        DC_Auth_WPA2,
        DC_Auth_WPA2PSK,
        DC_Auth_CCKM,
        DC_Auth_OneX,
        OPEN = DC_Auth_Open,
        WPA2_PSK = DC_Auth_WPA2PSK,
        WPA2_CCKM = DC_Auth_WPA2,
        WPA2_CCKM_PSK = DC_Auth_CCKM
    }

    /// <summary>Whom a profile is for: all users of the machine, or the current user only.</summary>
    public enum DCProfileUserType
    {
        DC_AllUser,
        DC_CurrentUser
    }

    public enum DCPreamble
    {
        DC_LONG_SHORT_Preamble
    }

    /// <summary>Client (station) or host (access point) mode of an adapter.</summary>
    public enum DCMode
    {
        DC_Client,
        DC_Host
    }

    public enum DCAPWirelessBand
    {
    }

    /// <summary>Link quality in steps of 20 (see DCSignal).</summary>
    public enum DCSignalStrength
    {
        DC_Signal_None,
        DC_Signal_Poor,
        DC_Signal_Fair,
        DC_Signal_Good,
        DC_Signal_Excellant
    }

    public enum DCPowerSetting
    {
        DC_Power_Saving_Unknown,
        DC_Power_Saving_None,
        DC_Power_Saving_Low,
        DC_Power_Saving_High
    }

    public enum DCDeviceType
    {
    }

    public enum DCConnectionStatus
    {
        DC_UnknownStatus,
        DC_Connected,
        DC_Disconnected,
        DC_Associating,
        DC_Authenticating
    }

    public delegate void DCEventHandler(object sender, DCEventArgs e);

    /// <summary>Address range that the DHCP server hands out (DCDhcpConfig).</summary>
    public class DCIPRange
    {
    }
}
