/*
 * Checks the mapping between WLAN profile XML and DCProfile through an XmlSerializer for
 * WLANProfile, along with signal conversion and the AP scan list window. ProfileXml builds a
 * profile document by string concatenation and also serves AppTests; Eap and Cckm supply its
 * security and IHV sections. Read deserializes a document and returns its Profile, which the tests
 * compare field by field, both for hand-written XML and for XML the serializer wrote from a
 * DCProfile.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DCWlanProfile;
using Pritebex.DCWlan;
using Xunit;

// The SDK's value types and its WLAN profile XML mapping (DCWlanProfile.WLANProfile).
public class ProfileXmlTests
{
    /// <summary>
    /// Built once and shared, since creating an XmlSerializer for a type generates serialization
    /// code.
    /// </summary>
    static readonly XmlSerializer Serializer = new XmlSerializer(typeof(WLANProfile));

    // A WLAN profile document named as its SSID (also AppTests' profiles).
    internal static string ProfileXml(string ssid, string type, string mode, string auth, string enc, string security, string ihv = "")
    {
        // useOneX is written only for WPA2, so enterprise cases get it and open or PSK cases do
        // not. mode is inserted as is, so an empty string leaves connectionMode out.
        return "<?xml version=\"1.0\"?><WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\">"
            + "<name>" + ssid + "</name><SSIDConfig><SSID><name>" + ssid + "</name></SSID></SSIDConfig>"
            + "<connectionType>" + type + "</connectionType>" + mode
            + "<MSM><security><authEncryption><authentication>" + auth + "</authentication><encryption>" + enc
            + "</encryption>" + (auth == "WPA2" ? "<useOneX>true</useOneX>" : "") + "</authEncryption>" + security + "</security></MSM>" + ihv + "</WLANProfile>";
    }

    // The OneX section with the EAP method of this type and author.
    internal static string Eap(int type, int author)
    {
        // Eap(17, 9), for example, gives Type 17 and AuthorId 9; each search string occurs exactly
        // once in Peap.
        return Peap.Replace(">25<", ">" + type + "<").Replace(">0</AuthorId>", ">" + author + "</AuthorId>");
    }

    const string Peap = "<OneX xmlns=\"http://www.microsoft.com/networking/OneX/v1\"><EAPConfig>"
        + "<EapHostConfig xmlns=\"http://www.microsoft.com/provisioning/EapHostConfig\"><EapMethod>"
        + "<Type xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">25</Type>"
        + "<AuthorId xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">0</AuthorId>"
        + "</EapMethod></EapHostConfig></EAPConfig></OneX>";

    /// <summary>
    /// Together with WPA2 authentication, this section makes the profile read as DC_Auth_CCKM, as
    /// the last case below shows.
    /// </summary>
    internal const string Cckm = "<IHV><OUIHeader><OUI>00037F</OUI><type>00</type></OUIHeader>"
        + "<security><cckm>enabled</cckm></security></IHV>";

    static DCProfile Read(string xml)
    {
        // The StringReader is not disposed; it holds only the string.
        return ((WLANProfile)Serializer.Deserialize(new StringReader(xml))).Profile;
    }

    [Theory]
    [InlineData("ESS", "open", "none", "", "", DCAuthMethod.DC_Auth_Open, DCEncryptionMethod.DC_Encrypt_None, DCNetworkType.DC_Infrastructure, null)]
    [InlineData("ESS", "open", "WEP", "<sharedKey><keyType>networkKey</keyType><protected>false</protected><keyMaterial>abcde</keyMaterial></sharedKey><keyIndex>2</keyIndex>", "", DCAuthMethod.DC_Auth_Open, DCEncryptionMethod.DC_Encrypt_WEP104, DCNetworkType.DC_Infrastructure, "abcde")]
    [InlineData("ESS", "WPA2PSK", "AES", "<sharedKey><keyType>passPhrase</keyType><protected>false</protected><keyMaterial>secret123</keyMaterial></sharedKey>", "", DCAuthMethod.DC_Auth_WPA2PSK, DCEncryptionMethod.DC_Encrypt_AES, DCNetworkType.DC_Infrastructure, "secret123")]
    [InlineData("ESS", "WPA2", "AES", Peap, "", DCAuthMethod.DC_Auth_WPA2, DCEncryptionMethod.DC_Encrypt_AES, DCNetworkType.DC_Infrastructure, null)]
    [InlineData("ESS", "WPA2", "AES", Peap, Cckm, DCAuthMethod.DC_Auth_CCKM, DCEncryptionMethod.DC_Encrypt_AES, DCNetworkType.DC_Infrastructure, null)]
    public void ProfileXmlReadsIntoDCProfile(string type, string auth, string enc, string security, string ihv,
        DCAuthMethod dcAuth, DCEncryptionMethod dcEnc, DCNetworkType dcType, string key)
    {
        // Manual connection mode must read as autoConnect false.
        DCProfile p = Read(ProfileXml("OfficeNet", type, "<connectionMode>manual</connectionMode>", auth, enc, security, ihv));

        Assert.Equal("OfficeNet", p.profileName);
        Assert.Equal("OfficeNet", p.ssid);
        Assert.False(p.autoConnect);
        Assert.Equal(dcAuth, p.authentication);
        Assert.Equal(dcEnc, p.encryption);
        Assert.Equal(dcType, p.networkType);
        // Only the PEAP section maps to DC_Peap; without a OneX section the EAP type reads as
        // unknown.
        Assert.Equal(security == Peap ? DCEapType.DC_Peap : DCEapType.DC_EapUnknown, p.eap);
        Assert.Equal(key, p.WPA2PSK);
        // The key index comes back as the string "2" and is null when the XML has no keyIndex.
        Assert.Equal(security.Contains("<keyIndex>") ? "2" : null, p.keyIndex);
    }

    [Fact]
    public void EapMethodTypeAndAuthorSelectTheEapType()
    {
        // Type and author are read together: type 17 gives Cisco LEAP with author 9 but unknown
        // with author 0, and types 13, 21 and 25 change with the author.
        foreach (var c in new[] {
            Tuple.Create(13, 0, DCEapType.DC_Tls), Tuple.Create(13, 32, DCEapType.DC_IgxTLS),
            Tuple.Create(17, 9, DCEapType.DC_CiscoLeap), Tuple.Create(17, 0, DCEapType.DC_EapUnknown),
            Tuple.Create(21, 311, DCEapType.DC_TTLS), Tuple.Create(21, 32, DCEapType.DC_IgxTTLS),
            Tuple.Create(25, 9, DCEapType.DC_CiscoPeapGTC), Tuple.Create(25, 32, DCEapType.DC_IgxPEAP),
            Tuple.Create(43, 9, DCEapType.DC_CiscoFast), Tuple.Create(18, 0, DCEapType.DC_EapSim) })
        {
            Assert.Equal(c.Item3, Read(ProfileXml("OfficeNet", "ESS", "", "WPA2", "AES", Eap(c.Item1, c.Item2))).eap);
        }
    }

    [Theory]
    [InlineData(DCAuthMethod.DC_Auth_WPA2, DCEncryptionMethod.DC_Encrypt_AES, DCNetworkType.DC_Infrastructure, DCEapType.DC_CiscoFast, true, null)]
    [InlineData(DCAuthMethod.DC_Auth_WPA, DCEncryptionMethod.DC_Encrypt_Tkip, DCNetworkType.DC_Infrastructure, DCEapType.DC_TTLS, false, null)]
    [InlineData(DCAuthMethod.DC_Auth_OneX, DCEncryptionMethod.DC_Encrypt_None, DCNetworkType.DC_Infrastructure, DCEapType.DC_Peap, true, null)]
    [InlineData(DCAuthMethod.DC_Auth_CCKM, DCEncryptionMethod.DC_Encrypt_AES, DCNetworkType.DC_Infrastructure, DCEapType.DC_CiscoLeap, true, null)]
    [InlineData(DCAuthMethod.DC_Auth_WPAPSK, DCEncryptionMethod.DC_Encrypt_Tkip, DCNetworkType.DC_Infrastructure, DCEapType.DC_EapUnknown, true, "secret123")]
    [InlineData(DCAuthMethod.DC_Auth_Share, DCEncryptionMethod.DC_Encrypt_WEP104, DCNetworkType.DC_AdHoc, DCEapType.DC_EapUnknown, false, "abcde")]
    public void DCProfileSetIntoXmlReadsBackTheSame(DCAuthMethod auth, DCEncryptionMethod enc, DCNetworkType type, DCEapType eap, bool auto, string key)
    {
        var w = new WLANProfile();
        w.Profile = new DCProfile { profileName = "Lab", ssid = "LabNet", authentication = auth, encryption = enc,
            networkType = type, eap = eap, autoConnect = auto, WPA2PSK = key, keyIndex = "1" };
        var xml = new StringWriter();
        // The serializer writes XML from the DCProfile set on Profile, and Read parses it again.
        Serializer.Serialize(xml, w);

        DCProfile p = Read(xml.ToString());

        Assert.Equal("Lab", p.profileName);
        Assert.Equal("LabNet", p.ssid);
        Assert.Equal(auth, p.authentication);
        Assert.Equal(enc, p.encryption);
        Assert.Equal(type, p.networkType);
        Assert.Equal(eap, p.eap);
        Assert.Equal(auto, p.autoConnect);
        Assert.Equal(key, p.WPA2PSK);
        // The keyIndex "1" set on every profile comes back only for WEP104; with other encryptions
        // it reads as null.
        Assert.Equal(enc == DCEncryptionMethod.DC_Encrypt_WEP104 ? "1" : null, p.keyIndex);
    }

    [Theory]
    [InlineData(0u, DCSignalStrength.DC_Signal_None, -100)]
    [InlineData(65u, DCSignalStrength.DC_Signal_Good, -68)]
    [InlineData(100u, DCSignalStrength.DC_Signal_Excellant, -50)]
    public void SignalQualityGivesBucketAndDb(uint quality, DCSignalStrength strength, int db)
    {
        // The strength bucket and the dB value both come from the one quality passed to the
        // constructor.
        var s = new DCSignal(quality);
        Assert.Equal(strength, s.strength);
        Assert.Equal(db, s.signalDB);
    }

    [Fact]
    public void APScanListClosesOnOkAndOnAnyKey()
    {
        var list = new IxdaVex.APScanList();
        list.Show();
        // OK must dispose the window, not just hide it.
        list.buttonAPOk.PerformClick();
        Assert.True(list.IsDisposed);

        list = new IxdaVex.APScanList();
        list.Show();
        // OnKeyDown is protected, so it is called through reflection to simulate a key press; the
        // key A stands for any key.
        typeof(Form).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(list, new object[] { new KeyEventArgs(Keys.A) });
        Assert.True(list.IsDisposed);
    }
}
