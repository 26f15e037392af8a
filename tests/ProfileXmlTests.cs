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
    static readonly XmlSerializer Serializer = new XmlSerializer(typeof(WLANProfile));

    static string ProfileXml(string type, string mode, string auth, string enc, string security, string ihv)
    {
        return "<?xml version=\"1.0\"?><WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\">"
            + "<name>Office</name><SSIDConfig><SSID><name>OfficeNet</name></SSID></SSIDConfig>"
            + "<connectionType>" + type + "</connectionType>" + mode
            + "<MSM><security><authEncryption><authentication>" + auth + "</authentication><encryption>" + enc
            + "</encryption></authEncryption>" + security + "</security></MSM>" + ihv + "</WLANProfile>";
    }

    const string Peap = "<OneX xmlns=\"http://www.microsoft.com/networking/OneX/v1\"><EAPConfig>"
        + "<EapHostConfig xmlns=\"http://www.microsoft.com/provisioning/EapHostConfig\"><EapMethod>"
        + "<Type xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">25</Type>"
        + "<AuthorId xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">0</AuthorId>"
        + "</EapMethod></EapHostConfig></EAPConfig></OneX>";

    const string Cckm = "<IHV><OUIHeader><OUI>00037F</OUI><type>00</type></OUIHeader>"
        + "<security><cckm>enabled</cckm></security></IHV>";

    static DCProfile Read(string xml)
    {
        return ((WLANProfile)Serializer.Deserialize(new StringReader(xml))).Profile;
    }

    [Theory]
    [InlineData("ESS", "open", "none", "", "", DCAuthMethod.DC_Auth_Open, DCEncryptionMethod.DC_Encrypt_None, DCNetworkType.DC_Infrastructure, null)]
    [InlineData("ESS", "open", "WEP", "<sharedKey><keyType>networkKey</keyType><protected>false</protected><keyMaterial>abcde</keyMaterial></sharedKey><keyIndex>2</keyIndex>", "", DCAuthMethod.DC_Auth_Open, DCEncryptionMethod.DC_Encrypt_WEP104, DCNetworkType.DC_Infrastructure, "abcde")]
    [InlineData("ESS", "WPA2PSK", "AES", "<sharedKey><keyType>passPhrase</keyType><protected>false</protected><keyMaterial>secret123</keyMaterial></sharedKey>", "", DCAuthMethod.DC_Auth_WPA2PSK, DCEncryptionMethod.DC_Encrypt_AES, DCNetworkType.DC_Infrastructure, "secret123")]
    [InlineData("ESS", "WPA2", "AES", Peap, "", DCAuthMethod.DC_Auth_WPA2, DCEncryptionMethod.DC_Encrypt_AES, DCNetworkType.DC_Infrastructure, null)]
    [InlineData("ESS", "WPA2", "AES", Peap, Cckm, DCAuthMethod.DC_Auth_CCKM, DCEncryptionMethod.DC_Encrypt_AES, DCNetworkType.DC_Infrastructure, null)]
    [InlineData("IBSS", "shared", "WEP", "<sharedKey><keyType>networkKey</keyType><protected>false</protected><keyMaterial>1234567890</keyMaterial></sharedKey>", "", DCAuthMethod.DC_Auth_Share, DCEncryptionMethod.DC_Encrypt_WEP104, DCNetworkType.DC_AdHoc, "1234567890")]
    public void ProfileXmlReadsIntoDCProfile(string type, string auth, string enc, string security, string ihv,
        DCAuthMethod dcAuth, DCEncryptionMethod dcEnc, DCNetworkType dcType, string key)
    {
        DCProfile p = Read(ProfileXml(type, "<connectionMode>manual</connectionMode>", auth, enc, security, ihv));

        Assert.Equal("Office", p.profileName);
        Assert.Equal("OfficeNet", p.ssid);
        Assert.False(p.autoConnect);
        Assert.Equal(dcAuth, p.authentication);
        Assert.Equal(dcEnc, p.encryption);
        Assert.Equal(dcType, p.networkType);
        Assert.Equal(security == Peap ? DCEapType.DC_Peap : DCEapType.DC_EapUnknown, p.eap);
        Assert.Equal(key, p.WPA2PSK);
        Assert.Equal(security.Contains("<keyIndex>") ? "2" : null, p.keyIndex);
    }

    [Fact]
    public void EapMethodTypeAndAuthorSelectTheEapType()
    {
        foreach (var c in new[] {
            Tuple.Create(13, 0, DCEapType.DC_Tls), Tuple.Create(13, 32, DCEapType.DC_IgxTLS),
            Tuple.Create(17, 9, DCEapType.DC_CiscoLeap), Tuple.Create(17, 0, DCEapType.DC_EapUnknown),
            Tuple.Create(21, 311, DCEapType.DC_TTLS), Tuple.Create(21, 32, DCEapType.DC_IgxTTLS),
            Tuple.Create(25, 9, DCEapType.DC_CiscoPeapGTC), Tuple.Create(25, 32, DCEapType.DC_IgxPEAP),
            Tuple.Create(43, 9, DCEapType.DC_CiscoFast), Tuple.Create(18, 0, DCEapType.DC_EapSim) })
        {
            string eap = Peap.Replace(">25<", ">" + c.Item1 + "<").Replace(">0</AuthorId>", ">" + c.Item2 + "</AuthorId>");
            Assert.Equal(c.Item3, Read(ProfileXml("ESS", "", "WPA2", "AES", eap, "")).eap);
        }
    }

    [Theory]
    [InlineData(DCAuthMethod.DC_Auth_WPA2, DCEncryptionMethod.DC_Encrypt_AES, DCNetworkType.DC_Infrastructure, DCEapType.DC_CiscoFast, true)]
    [InlineData(DCAuthMethod.DC_Auth_WPA, DCEncryptionMethod.DC_Encrypt_Tkip, DCNetworkType.DC_Infrastructure, DCEapType.DC_TTLS, false)]
    [InlineData(DCAuthMethod.DC_Auth_WPAPSK, DCEncryptionMethod.DC_Encrypt_Tkip, DCNetworkType.DC_Infrastructure, DCEapType.DC_EapUnknown, true)]
    [InlineData(DCAuthMethod.DC_Auth_Share, DCEncryptionMethod.DC_Encrypt_WEP104, DCNetworkType.DC_AdHoc, DCEapType.DC_EapUnknown, false)]
    public void DCProfileSetIntoXmlReadsBackTheSame(DCAuthMethod auth, DCEncryptionMethod enc, DCNetworkType type, DCEapType eap, bool auto)
    {
        var w = new WLANProfile();
        w.Profile = new DCProfile { profileName = "Lab", ssid = "LabNet", authentication = auth, encryption = enc,
            networkType = type, eap = eap, autoConnect = auto };
        var xml = new StringWriter();
        Serializer.Serialize(xml, w);

        DCProfile p = Read(xml.ToString());

        Assert.Equal("Lab", p.profileName);
        Assert.Equal("LabNet", p.ssid);
        Assert.Equal(auth, p.authentication);
        Assert.Equal(enc, p.encryption);
        Assert.Equal(type, p.networkType);
        Assert.Equal(eap, p.eap);
        Assert.Equal(auto, p.autoConnect);
    }

    [Theory]
    [InlineData(0u, DCSignalStrength.DC_Signal_None, -100)]
    [InlineData(65u, DCSignalStrength.DC_Signal_Good, -68)]
    [InlineData(100u, DCSignalStrength.DC_Signal_Excellant, -50)]
    public void SignalQualityGivesBucketAndDb(uint quality, DCSignalStrength strength, int db)
    {
        var s = new DCSignal(quality);
        Assert.Equal(strength, s.strength);
        Assert.Equal(db, s.signalDB);
    }

    [Fact]
    public void DCExceptionCarriesTheWlanErrorCodeAndText()
    {
        var fromCode = new DCException(new StringWlanError(1168));
        Assert.Equal(1168, fromCode.GetErrorCode());
        Assert.False(string.IsNullOrEmpty(fromCode.Message));
        Assert.Equal(-1, new DCException("No Adapter found").GetErrorCode());
    }

    [Fact]
    public void APScanListShowsItsRowsAndClosesOnOkAndOnAnyKey()
    {
        var list = new IxdaVex.APScanList();
        list.DAPMAC1.Text = "00-1a-2b-3c-4d-5e";
        list.Show();
        Application.DoEvents();
        Assert.True(list.groupBoxAPScanList.Controls.Contains(list.DAPMAC1));
        Assert.Equal("-", list.DAPMAC2.Text);
        list.buttonAPOk.PerformClick();
        Assert.True(list.IsDisposed);

        list = new IxdaVex.APScanList();
        list.Show();
        typeof(Form).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(list, new object[] { new KeyEventArgs(Keys.A) });
        Assert.True(list.IsDisposed);
    }
}
