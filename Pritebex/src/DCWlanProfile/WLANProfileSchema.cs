using System.Xml.Serialization;

namespace DCWlanProfile
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public enum WLANProfileConnectionType
    {
        ESS,
        IBSS,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public enum WLANProfileConnectionMode
    {
        auto,
        manual,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public enum WLANProfileMSMSecurityAuthEncryptionAuthentication
    {
        open,
        shared,
        WPA,
        WPAPSK,
        WPA2,
        WPA2PSK,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public enum WLANProfileMSMSecurityAuthEncryptionEncryption
    {
        none,
        WEP,
        TKIP,
        AES,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public enum WLANProfileMSMSecuritySharedKeyKeyType
    {
        networkKey,
        passPhrase,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public enum WLANProfileMSMConnectivityPhyType
    {
        a,
        b,
        g,
        n,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public class WLANProfileMSM
    {
        private WLANProfileMSMConnectivity connectivityField;

        private WLANProfileMSMSecurity securityField;

        public WLANProfileMSM()
        {
            this.securityField = new WLANProfileMSMSecurity();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public WLANProfileMSMConnectivity connectivity
        {
            get { return this.connectivityField; }
            set { this.connectivityField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public WLANProfileMSMSecurity security
        {
            get { return this.securityField; }
            set { this.securityField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public class WLANProfileMSMSecurity
    {
        private WLANProfileMSMSecurityAuthEncryption authEncryptionField;

        private WLANProfileMSMSecuritySharedKey sharedKeyField;

        private string keyIndexField;

        private string pMKCacheModeField;

        private string pMKCacheTTLField;

        private string pMKCacheSizeField;

        private string preAuthModeField;

        private string preAuthThrottleField;

        private WLANProfileMSMSecurityOneX oneXField;

        private bool fIPSModeField;

        private bool fIPSModeFieldSpecified;

        public WLANProfileMSMSecurity()
        {
            this.authEncryptionField = new WLANProfileMSMSecurityAuthEncryption();
            this.sharedKeyField = new WLANProfileMSMSecuritySharedKey();
            this.oneXField = new WLANProfileMSMSecurityOneX();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public WLANProfileMSMSecurityAuthEncryption authEncryption
        {
            get { return this.authEncryptionField; }
            set { this.authEncryptionField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public WLANProfileMSMSecuritySharedKey sharedKey
        {
            get { return this.sharedKeyField; }
            set { this.sharedKeyField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string keyIndex
        {
            get { return this.keyIndexField; }
            set { this.keyIndexField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string PMKCacheMode
        {
            get { return this.pMKCacheModeField; }
            set { this.pMKCacheModeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string PMKCacheTTL
        {
            get { return this.pMKCacheTTLField; }
            set { this.pMKCacheTTLField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string PMKCacheSize
        {
            get { return this.pMKCacheSizeField; }
            set { this.pMKCacheSizeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string preAuthMode
        {
            get { return this.preAuthModeField; }
            set { this.preAuthModeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string preAuthThrottle
        {
            get { return this.preAuthThrottleField; }
            set { this.preAuthThrottleField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8, Namespace = "http://www.microsoft.com/networking/OneX/v1")]
        public WLANProfileMSMSecurityOneX OneX
        {
            get { return this.oneXField; }
            set { this.oneXField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9, Namespace = "http://www.microsoft.com/networking/WLAN/profile/v2")]
        public bool FIPSMode
        {
            get { return this.fIPSModeField; }
            set { this.fIPSModeField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FIPSModeSpecified
        {
            get { return this.fIPSModeFieldSpecified; }
            set { this.fIPSModeFieldSpecified = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/OneX/v1")]
    public class WLANProfileMSMSecurityOneX
    {
        private bool cacheUserDataField;

        private bool cacheUserDataFieldSpecified;

        private string authModeField;

        private WLANProfileMSMSecurityOneXSingleSignOn singleSignOnField;

        private WLANProfileMSMSecurityOneXEAPConfig eAPConfigField;

        public WLANProfileMSMSecurityOneX()
        {
            this.eAPConfigField = new WLANProfileMSMSecurityOneXEAPConfig();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool cacheUserData
        {
            get { return this.cacheUserDataField; }
            set { this.cacheUserDataField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cacheUserDataSpecified
        {
            get { return this.cacheUserDataFieldSpecified; }
            set { this.cacheUserDataFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string authMode
        {
            get { return this.authModeField; }
            set { this.authModeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public WLANProfileMSMSecurityOneXSingleSignOn singleSignOn
        {
            get { return this.singleSignOnField; }
            set { this.singleSignOnField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public WLANProfileMSMSecurityOneXEAPConfig EAPConfig
        {
            get { return this.eAPConfigField; }
            set { this.eAPConfigField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/OneX/v1")]
    public class WLANProfileMSMSecurityOneXSingleSignOn
    {
        private string typeField;

        private string maxDelayField;

        private bool allowAdditionalDialogsField;

        private bool userBasedVirtualLanField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string maxDelay
        {
            get { return this.maxDelayField; }
            set { this.maxDelayField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool allowAdditionalDialogs
        {
            get { return this.allowAdditionalDialogsField; }
            set { this.allowAdditionalDialogsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool userBasedVirtualLan
        {
            get { return this.userBasedVirtualLanField; }
            set { this.userBasedVirtualLanField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/OneX/v1")]
    public class WLANProfileMSMSecurityOneXEAPConfig
    {
        private EapHostConfig eapHostConfigField;

        public WLANProfileMSMSecurityOneXEAPConfig()
        {
            this.eapHostConfigField = new EapHostConfig();
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.microsoft.com/provisioning/EapHostConfig")]
        public EapHostConfig EapHostConfig
        {
            get { return this.eapHostConfigField; }
            set { this.eapHostConfigField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/provisioning/EapHostConfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.microsoft.com/provisioning/EapHostConfig", IsNullable = false)]
    public class EapHostConfig
    {
        private EapHostConfigEapMethod eapMethodField;

        private System.Xml.XmlElement configField;

        public EapHostConfig()
        {
            this.eapMethodField = new EapHostConfigEapMethod();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public EapHostConfigEapMethod EapMethod
        {
            get { return this.eapMethodField; }
            set { this.eapMethodField = value; }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute("Config", Namespace = "http://www.microsoft.com/provisioning/EapHostConfig", Order = 1)]
        public System.Xml.XmlElement Config
        {
            get { return this.configField; }
            set { this.configField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/provisioning/EapHostConfig")]
    public class EapHostConfigEapMethod
    {
        private byte typeField;

        private uint vendorIdField;

        private uint vendorTypeField;

        private uint authorIdField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0, Namespace = "http://www.microsoft.com/provisioning/EapCommon")]
        public byte Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1, Namespace = "http://www.microsoft.com/provisioning/EapCommon")]
        public uint VendorId
        {
            get { return this.vendorIdField; }
            set { this.vendorIdField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2, Namespace = "http://www.microsoft.com/provisioning/EapCommon")]
        public uint VendorType
        {
            get { return this.vendorTypeField; }
            set { this.vendorTypeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3, Namespace = "http://www.microsoft.com/provisioning/EapCommon")]
        public uint AuthorId
        {
            get { return this.authorIdField; }
            set { this.authorIdField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public class WLANProfileIHV
    {
        private WLANProfileIHVOUIHeader oUIHeaderField;

        private System.Xml.XmlElement securityField;

        public WLANProfileIHV()
        {
            this.oUIHeaderField = new WLANProfileIHVOUIHeader();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public WLANProfileIHVOUIHeader OUIHeader
        {
            get { return this.oUIHeaderField; }
            set { this.oUIHeaderField = value; }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute("security", Namespace = "http://www.microsoft.com/networking/WLAN/profile/v1", Order = 1)]
        public System.Xml.XmlElement security
        {
            get { return this.securityField; }
            set { this.securityField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public class WLANProfileIHVOUIHeader
    {
        private byte[] oUIField;

        private byte[] typeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0, DataType = "hexBinary")]
        public byte[] OUI
        {
            get { return this.oUIField; }
            set { this.oUIField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1, DataType = "hexBinary")]
        public byte[] type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }
    }
}
