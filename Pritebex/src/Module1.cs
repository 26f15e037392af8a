using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Pritebex.DCWlan;
using DCWlanProfile;

/// <summary>
/// The module's global functions, as a C++/CLI module holds them. The wlanapi functions are in
/// the other part of this class.
/// </summary>
internal static unsafe partial class Module1
{
    /// <summary>
    /// Frees a buffer that the SDK allocated for its copy of a native buffer; null is ignored.
    /// </summary>
    internal static void delete(void* p)
    {
        Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>
    /// Resets the 32-byte native string block to an empty string: a 16-byte inline buffer, then
    /// the length (newSize) and the capacity of the inline buffer.
    /// </summary>
    internal static void ResetStringBlock(std.NativeLongBlock32* block, bool built, ulong newSize)
    {
        ulong* words = (ulong*)block;
        words[0] = 0;
        words[1] = 0;
        words[2] = newSize;
        words[3] = 15;
    }

    // The WLAN handle, and the interface that SyncProfile writes to: the saving adapter's.
    private static void* profileClient;
    internal static Guid profileIntf;

    /// <summary>
    /// Opens the profile helper's WLAN handle once.
    /// </summary>
    internal static void InitProfileHelper()
    {
        if (null == profileClient)
        {
            uint version;
            void* handle;
            if (0 == WlanOpenHandle(WlanConst.WLAN_API_VERSION_2_0, null, &version, &handle))
                profileClient = handle;
        }
    }

    /// <summary>
    /// Writes the profile, with the EAP configuration XML (EapHostConfig, may be empty), to the
    /// WLAN service; overwrite 0 fails on an existing profile. Returns the service's error code.
    /// </summary>
    internal static uint SyncProfile(DCProfile p, int overwrite, string eapXml)
    {
        WLANProfile wp = new WLANProfile();
        wp.Profile = p;
        WLANProfileMSMSecurity sec = wp.MSM.security;
        bool cckm = p.athConnParamsCCKM || p.authentication == DCAuthMethod.DC_Auth_CCKM;
        wp.autoSwitch = p.autoSwitch;
        wp.autoSwitchSpecified = p.autoSwitch;
        sec.FIPSMode = p.FIPSMode;
        sec.FIPSModeSpecified = p.FIPSMode;
        // 802.1X (WPA and WPA2 enterprise, plain 802.1X): the OneX section, PMK caching and
        // pre-authentication.
        if (p.authentication == DCAuthMethod.DC_Auth_WPA || p.authentication == DCAuthMethod.DC_Auth_WPA2 || p.authentication == DCAuthMethod.DC_Auth_OneX)
        {
            sec.authEncryption.useOneX = true;
            sec.authEncryption.useOneXSpecified = true;
            sec.OneX.cacheUserData = p.saveEapUserCred;
            sec.OneX.cacheUserDataSpecified = true;
            sec.OneX.authMode = p.authMode;
            if (null != p.singleSignOn && !string.IsNullOrEmpty(p.singleSignOn.type))
            {
                sec.OneX.singleSignOn = new WLANProfileMSMSecurityOneXSingleSignOn();
                sec.OneX.singleSignOn.type = p.singleSignOn.type;
                sec.OneX.singleSignOn.maxDelay = p.singleSignOn.maxDelay;
                sec.OneX.singleSignOn.allowAdditionalDialogs = p.singleSignOn.allowAdditionalDialogs;
                sec.OneX.singleSignOn.userBasedVirtualLan = p.singleSignOn.userBasedVirtualLan;
            }
            if (null != p.fastRoaming)
            {
                sec.PMKCacheMode = p.fastRoaming.PMKCacheMode ? "enabled" : "disabled";
                sec.PMKCacheTTL = p.fastRoaming.PMKCacheTTL;
                sec.PMKCacheSize = p.fastRoaming.PMKCacheSize;
                sec.preAuthMode = p.fastRoaming.preAuthMode ? "enabled" : "disabled";
                sec.preAuthThrottle = p.fastRoaming.preAuthThrottle;
            }
            if (0 != p.eapType)
            {
                sec.OneX.EAPConfig.EapHostConfig.EapMethod.Type = (byte)p.eapType;
                sec.OneX.EAPConfig.EapHostConfig.EapMethod.AuthorId = (uint)p.eapAuthorId;
            }
            if (!string.IsNullOrEmpty(eapXml))
                sec.OneX.EAPConfig.EapHostConfig = (EapHostConfig)FromXml(typeof(EapHostConfig), eapXml);
        }
        else
            sec.OneX = null;
        // The vendor's IHV section (OUI 00-03-7F, type 00); its security holds <cckm> for CCKM.
        if (p.athConnEnabled || cckm)
        {
            wp.IHV.OUIHeader.OUI = new byte[] { 0x00, 0x03, 0x7F };
            wp.IHV.OUIHeader.type = new byte[] { 0x00 };
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<security xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\">" + (cckm ? "<cckm>true</cckm>" : "") + "</security>");
            wp.IHV.security = doc.DocumentElement;
        }
        else
            wp.IHV = null;

        uint flags = p.userType == DCProfileUserType.DC_CurrentUser ? WlanConst.WLAN_PROFILE_USER : 0;
        uint reason;
        Guid intf = profileIntf;
        fixed (char* xml = ToXml(wp))
            return WlanSetProfile(profileClient, &intf, flags, xml, null, overwrite, null, &reason);
    }

    /// <summary>
    /// Keeps the WEP key of a profile under the current user's key; 0 or the error code.
    /// </summary>
    internal static uint saveWepProfilePswdInReg(string name, string key)
    {
        return SaveProfileValue(name, "WepKey", key);
    }

    // The current user's key that keeps a profile's WEP key and EAP user name and password.
    internal static string ProfileRegKey(string name)
    {
        return @"Software\Pritebex\DCWlan\Profiles\" + name;
    }

    // Writes (or, for null, deletes) a value of the profile's key; 0 or the error code.
    internal static uint SaveProfileValue(string name, string valueName, string value)
    {
        try
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProfileRegKey(name)))
            {
                if (null == value)
                    key.DeleteValue(valueName, false);
                else
                    key.SetValue(valueName, value);
            }
            return 0;
        }
        catch (Exception)
        {
            return WlanConst.ERROR_ACCESS_DENIED;
        }
    }

    internal static string ToXml(object o)
    {
        StringWriter writer = new StringWriter();
        new XmlSerializer(o.GetType()).Serialize(writer, o);
        return writer.ToString();
    }

    internal static object FromXml(Type type, string xml)
    {
        return new XmlSerializer(type).Deserialize(new StringReader(xml));
    }
}
