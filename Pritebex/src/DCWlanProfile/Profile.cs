using System.Xml.Serialization;


namespace DCWlanProfile
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.microsoft.com/networking/WLAN/profile/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.microsoft.com/networking/WLAN/profile/v1", IsNullable=false)]
    public class WLANProfile {
        
        private const int EapTypeTls = 13;
        private const int EapTypeLeap = 17;
        private const int EapTypeSim = 18;
        private const int EapTypeTtls = 21;
        private const int EapTypePeap = 25;
        private const int EapTypeFast = 43;

        private const int AuthorIdCisco = 9;
        private const int AuthorIdIgx = 32;
        private const int AuthorIdMicrosoft = 311;

        private string nameField;
		private Pritebex.DCWlan.DCProfile profile;
		
        private WLANProfileSSIDConfig[] sSIDConfigField;
        
        private WLANProfileConnectionType connectionTypeField;
        
        private WLANProfileConnectionMode connectionModeField;
        
        private bool connectionModeFieldSpecified;
        
        private bool autoSwitchField;
        
        private bool autoSwitchFieldSpecified;
        
        private System.Xml.XmlElement[] anyField;
        
        private WLANProfileMSM mSMField;
        
        private WLANProfileIHV iHVField;
        
        private System.Xml.XmlElement[] any1Field;
        
        public WLANProfile()
        {
        	profile = new Pritebex.DCWlan.DCProfile();
            this.mSMField = new WLANProfileMSM();
            this.sSIDConfigField = new WLANProfileSSIDConfig[1];
            this.sSIDConfigField[0] = new WLANProfileSSIDConfig();           
            this.iHVField = new WLANProfileIHV();
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Pritebex.DCWlan.DCProfile Profile
        {
            get
            {
                this.profile.profileName = this.nameField;
                this.profile.ssid = this.sSIDConfigField[0].SSID[0].name;
                if (this.connectionModeFieldSpecified == true)
                {                
                    if (this.connectionModeField == WLANProfileConnectionMode.auto)
                    {
                        this.profile.autoConnect = true;
                    }
                    else
                    {
                        this.profile.autoConnect = false;
                    }                
                }
                this.profile.enableBroadcast = this.sSIDConfigField[0].nonBroadcast;
                this.profile.authentication = this.GetDCAuthentication();
                this.profile.encryption = this.GetDCEncryption();
                Pritebex.DCWlan.DCNetworkType dcNetworkType = Pritebex.DCWlan.DCNetworkType.DC_Infrastructure;
                switch (this.connectionTypeField)
                {
                    case WLANProfileConnectionType.IBSS:
                        dcNetworkType = Pritebex.DCWlan.DCNetworkType.DC_AdHoc;
                        break;
                    case WLANProfileConnectionType.ESS:
                        dcNetworkType = Pritebex.DCWlan.DCNetworkType.DC_Infrastructure;
                        break;
                    default:
                        break;
                }
                this.profile.networkType = dcNetworkType;
                this.profile.eap = this.GetEapType();
                this.profile.keyIndex = this.mSMField.security.keyIndex;
                if (this.profile.authentication == Pritebex.DCWlan.DCAuthMethod.DC_Auth_WPA2PSK ||
                    this.profile.authentication == Pritebex.DCWlan.DCAuthMethod.DC_Auth_WPAPSK ||
                    this.profile.encryption == Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_WEP104 ||
                    this.profile.encryption == Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_WEP40)
                {
                    this.profile.WPA2PSK = this.mSMField.security.sharedKey.keyMaterial;
                }
                return this.profile;
            }
            set
            {                
                this.nameField = value.profileName;
                this.sSIDConfigField[0].nonBroadcastSpecified = value.enableBroadcast;
                this.sSIDConfigField[0].nonBroadcast = value.enableBroadcast;
                this.sSIDConfigField[0].SSID[0].name = value.ssid;                
                this.connectionModeFieldSpecified = true;
                this.connectionModeField = value.autoConnect ? WLANProfileConnectionMode.auto : WLANProfileConnectionMode.manual;                
                this.SetAuthentication(value);
                this.SetEncryption(value);
                // The key: a passphrase for WPA-PSK and WPA2-PSK, the network key and its index for WEP.
                bool wep = value.encryption == Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_WEP104 || value.encryption == Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_WEP40;
                if (wep || value.authentication == Pritebex.DCWlan.DCAuthMethod.DC_Auth_WPA2PSK || value.authentication == Pritebex.DCWlan.DCAuthMethod.DC_Auth_WPAPSK)
                {
                    this.mSMField.security.sharedKey.keyType = wep ? WLANProfileMSMSecuritySharedKeyKeyType.networkKey : WLANProfileMSMSecuritySharedKeyKeyType.passPhrase;
                    this.mSMField.security.sharedKey.ProtectedField = value.protectedVal;
                    this.mSMField.security.sharedKey.keyMaterial = value.WPA2PSK;
                    if (wep)
                        this.mSMField.security.keyIndex = value.keyIndex;
                }
                else
                    this.mSMField.security.sharedKey = null;
                this.SetNetworkType(value);
                this.SetEapType(value);
            }
        }

        private void SetAuthentication(Pritebex.DCWlan.DCProfile dcProfile)
        {
            switch(dcProfile.authentication)
            {                
                case Pritebex.DCWlan.DCAuthMethod.DC_Auth_Open :
                    this.mSMField.security.authEncryption.authentication = WLANProfileMSMSecurityAuthEncryptionAuthentication.open;                  
                    break;
                case Pritebex.DCWlan.DCAuthMethod.DC_Auth_Share :
                    this.mSMField.security.authEncryption.authentication = WLANProfileMSMSecurityAuthEncryptionAuthentication.shared;                    
                    break;
                case Pritebex.DCWlan.DCAuthMethod.DC_Auth_WPA:
                    this.mSMField.security.authEncryption.authentication = WLANProfileMSMSecurityAuthEncryptionAuthentication.WPA;
                    break;
                case Pritebex.DCWlan.DCAuthMethod.DC_Auth_WPA2:
                    this.mSMField.security.authEncryption.authentication = WLANProfileMSMSecurityAuthEncryptionAuthentication.WPA2;
                    break;
                case Pritebex.DCWlan.DCAuthMethod.DC_Auth_WPAPSK :
                    this.mSMField.security.authEncryption.authentication = WLANProfileMSMSecurityAuthEncryptionAuthentication.WPAPSK;                    
                    break;
                case Pritebex.DCWlan.DCAuthMethod.DC_Auth_WPA2PSK:
                    this.mSMField.security.authEncryption.authentication = WLANProfileMSMSecurityAuthEncryptionAuthentication.WPA2PSK;                    
                    break;
                case Pritebex.DCWlan.DCAuthMethod.DC_Auth_OneX:
                    this.mSMField.security.authEncryption.authentication = WLANProfileMSMSecurityAuthEncryptionAuthentication.open;
                    this.mSMField.security.authEncryption.useOneX = true;
                    this.mSMField.security.authEncryption.useOneXSpecified = true;
                    break;
                case Pritebex.DCWlan.DCAuthMethod.DC_Auth_CCKM:
                    this.iHVField.OUIHeader.OUI = new byte[3];
                    this.iHVField.OUIHeader.type = new byte[1];
                    this.iHVField.OUIHeader.OUI[0]= 0x00;
                    this.iHVField.OUIHeader.OUI[1] = 0x03;
                    this.iHVField.OUIHeader.OUI[2] = 0x7F;
                    this.iHVField.OUIHeader.type[0] = 0x00;        
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.LoadXml("<security xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\"><cckm>true</cckm></security>");
                    this.iHVField.security = doc.DocumentElement;
                    break;
                default:
                    this.mSMField.security.authEncryption.authentication = WLANProfileMSMSecurityAuthEncryptionAuthentication.open;
                  break;
            };
        }

        private Pritebex.DCWlan.DCAuthMethod GetDCAuthentication()
        {
            Pritebex.DCWlan.DCAuthMethod authtype = Pritebex.DCWlan.DCAuthMethod.DC_Auth_Unknown;
            if (this.iHVField.OUIHeader.OUI != null && 
                this.iHVField.OUIHeader.type != null &&
                this.iHVField.OUIHeader.OUI[0] == 0x00 && 
                this.iHVField.OUIHeader.OUI[1] == 0x03 &&
                this.iHVField.OUIHeader.OUI[2] == 0x7F && 
                this.iHVField.OUIHeader.type[0] == 0x00)
            {
                if ((this.iHVField.security != null && this.iHVField.security.InnerXml.Contains("<cckm")))
                {
                    return Pritebex.DCWlan.DCAuthMethod.DC_Auth_CCKM;
                }
            }
            switch (this.mSMField.security.authEncryption.authentication)
            {
                case WLANProfileMSMSecurityAuthEncryptionAuthentication.open:
                    authtype = Pritebex.DCWlan.DCAuthMethod.DC_Auth_Open;
                    if (this.mSMField.security.authEncryption.useOneX == true)
                    {
                        authtype = Pritebex.DCWlan.DCAuthMethod.DC_Auth_OneX;
                    }
                    break;
                case WLANProfileMSMSecurityAuthEncryptionAuthentication.shared:
                    authtype = Pritebex.DCWlan.DCAuthMethod.DC_Auth_Share;
                    break;

                case WLANProfileMSMSecurityAuthEncryptionAuthentication.WPA:
                    authtype = Pritebex.DCWlan.DCAuthMethod.DC_Auth_WPA;
                    break;

                case WLANProfileMSMSecurityAuthEncryptionAuthentication.WPAPSK:
                    authtype = Pritebex.DCWlan.DCAuthMethod.DC_Auth_WPAPSK;
                    break;

                case WLANProfileMSMSecurityAuthEncryptionAuthentication.WPA2:
                    authtype = Pritebex.DCWlan.DCAuthMethod.DC_Auth_WPA2;
                    break;

                case WLANProfileMSMSecurityAuthEncryptionAuthentication.WPA2PSK:
                    authtype = Pritebex.DCWlan.DCAuthMethod.DC_Auth_WPA2PSK;
                    break;
            };
            return authtype;
        }

        private void SetEncryption(Pritebex.DCWlan.DCProfile dcProfile)
        {
            WLANProfileMSMSecurityAuthEncryptionEncryption encryption = WLANProfileMSMSecurityAuthEncryptionEncryption.none;
            switch (dcProfile.encryption)
            {
                case Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_Tkip:
                    encryption = WLANProfileMSMSecurityAuthEncryptionEncryption.TKIP;
                    break;
                case Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_AES:
                    encryption = WLANProfileMSMSecurityAuthEncryptionEncryption.AES;
                    break;
                case Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_WEP40:
                case Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_WEP104:
                    encryption = WLANProfileMSMSecurityAuthEncryptionEncryption.WEP;
                    break;
                default:
                    break;
            }
            this.mSMField.security.authEncryption.encryption = encryption;
        }

        private Pritebex.DCWlan.DCEncryptionMethod GetDCEncryption()
        {
            Pritebex.DCWlan.DCEncryptionMethod encryption = Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_Unknown ;
            switch (this.mSMField.security.authEncryption.encryption)
            {
                case WLANProfileMSMSecurityAuthEncryptionEncryption.none :
                    encryption = Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_None;
                    break;
                case WLANProfileMSMSecurityAuthEncryptionEncryption.WEP :
                    encryption = Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_WEP104;
                    break;
                case WLANProfileMSMSecurityAuthEncryptionEncryption.TKIP :
                    encryption = Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_Tkip;
                    break;
                case WLANProfileMSMSecurityAuthEncryptionEncryption.AES :
                    encryption = Pritebex.DCWlan.DCEncryptionMethod.DC_Encrypt_AES;
                    break;
                default:
                    break;
            }
            return encryption;
        }

        private void SetNetworkType(Pritebex.DCWlan.DCProfile dcprofile)
        {            
            switch (dcprofile.networkType)
            {
                case Pritebex.DCWlan.DCNetworkType.DC_AdHoc:
                    this.connectionTypeField = WLANProfileConnectionType.IBSS;
                    break;
                case Pritebex.DCWlan.DCNetworkType.DC_Infrastructure:                 
                default:
                    this.connectionTypeField = WLANProfileConnectionType.ESS  ;
                  break;
            };
        }

        private Pritebex.DCWlan.DCNetworkType GetNetworkType()
        {
            Pritebex.DCWlan.DCNetworkType correspondingType = Pritebex.DCWlan.DCNetworkType.DC_Infrastructure ;
            switch (this.connectionTypeField)
            {
                case WLANProfileConnectionType.IBSS :
                    correspondingType = Pritebex.DCWlan.DCNetworkType.DC_AdHoc;
                    break;
                case WLANProfileConnectionType.ESS :
                    correspondingType = Pritebex.DCWlan.DCNetworkType.DC_Infrastructure;
                  break;
                default:
                    break;
                }
            return correspondingType;
        }

        private void SetEapType(Pritebex.DCWlan.DCProfile dcprofile)
        {
            int type = 0;
            int authId = 0;
            switch (dcprofile.eap)
            {
                case Pritebex.DCWlan.DCEapType.DC_Peap:
                    type = EapTypePeap;
                    break;
                case Pritebex.DCWlan.DCEapType.DC_Tls:
                    type = EapTypeTls;
                    break;
                case Pritebex.DCWlan.DCEapType.DC_TTLS:
                    type = EapTypeTtls; 
                    authId = AuthorIdMicrosoft;
                    break;
                case Pritebex.DCWlan.DCEapType.DC_CiscoLeap:
                    type = EapTypeLeap; 
                    authId = AuthorIdCisco;
                    break;
                case Pritebex.DCWlan.DCEapType.DC_CiscoFast:
                    type = EapTypeFast; 
                    authId = AuthorIdCisco;
                    break;
                case Pritebex.DCWlan.DCEapType.DC_CiscoPeapGTC:
                    type = EapTypePeap; 
                    authId = AuthorIdCisco;
                    break;
                case Pritebex.DCWlan.DCEapType.DC_EapSim:
                    type = EapTypeSim; 
                    break;
                case Pritebex.DCWlan.DCEapType.DC_IgxTTLS:
                    type = EapTypeTtls; 
                    authId = AuthorIdIgx;
                    break;
                case Pritebex.DCWlan.DCEapType.DC_IgxTLS:
                    type = EapTypeTls; 
                    authId = AuthorIdIgx;
                    break;
                case Pritebex.DCWlan.DCEapType.DC_IgxPEAP:
                    type = EapTypePeap; 
                    authId = AuthorIdIgx;
                    break;
                default:
                    break;
            }
            this.mSMField.security.OneX.EAPConfig.EapHostConfig.EapMethod.Type = (byte) type;
            this.mSMField.security.OneX.EAPConfig.EapHostConfig.EapMethod.AuthorId =(uint) authId; 
        }

        private Pritebex.DCWlan.DCEapType GetEapType()
        {
            Pritebex.DCWlan.DCEapType correspondingType = Pritebex.DCWlan.DCEapType.DC_EapUnknown ;
            int type = this.mSMField.security.OneX.EAPConfig.EapHostConfig.EapMethod.Type;
            int authId = (int)this.mSMField.security.OneX.EAPConfig.EapHostConfig.EapMethod.AuthorId;
            switch (type)
            {
                case EapTypeTls:
                    if (authId == AuthorIdIgx)
                    {
                        correspondingType = Pritebex.DCWlan.DCEapType.DC_IgxTLS;
                    }
                    else
                    {
                        correspondingType = Pritebex.DCWlan.DCEapType.DC_Tls;
                    }
                    break;
                case EapTypeLeap:
                    if (authId == AuthorIdCisco)
                    {
                        correspondingType = Pritebex.DCWlan.DCEapType.DC_CiscoLeap;
                    }
                    break;
                case EapTypeSim:
                    correspondingType = Pritebex.DCWlan.DCEapType.DC_EapSim;
                    break;
                case EapTypeTtls:
                    if (authId == AuthorIdIgx)
                    {
                        correspondingType = Pritebex.DCWlan.DCEapType.DC_IgxTTLS;
                    }
                    else if (authId == AuthorIdMicrosoft)
                    {
                        correspondingType = Pritebex.DCWlan.DCEapType.DC_TTLS;
                    }
                    break;
                case EapTypePeap:
                    if (authId == AuthorIdCisco)
                    {
                        correspondingType = Pritebex.DCWlan.DCEapType.DC_CiscoPeapGTC;
                    }
                    else if (authId == AuthorIdIgx)
                    {
                        correspondingType = Pritebex.DCWlan.DCEapType.DC_IgxPEAP;
                    }
                    else
                    {
                        correspondingType = Pritebex.DCWlan.DCEapType.DC_Peap;
                    }
                    break;                                
                case EapTypeFast:
                    if (authId == AuthorIdCisco)
                    {
                        correspondingType = Pritebex.DCWlan.DCEapType.DC_CiscoFast;
                    }
                    break;                    
            }
            return correspondingType;
        }


        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SSIDConfig", Order=1)]
        public WLANProfileSSIDConfig[] SSIDConfig {
            get {
                return this.sSIDConfigField;
            }
            set {
                this.sSIDConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public WLANProfileConnectionType connectionType {
            get {
                return this.connectionTypeField;
            }
            set {
                this.connectionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public WLANProfileConnectionMode connectionMode {
            get {
                return this.connectionModeField;
            }
            set {
                this.connectionModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionModeSpecified {
            get {
                return this.connectionModeFieldSpecified;
            }
            set {
                this.connectionModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool autoSwitch {
            get {
                return this.autoSwitchField;
            }
            set {
                this.autoSwitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoSwitchSpecified {
            get {
                return this.autoSwitchFieldSpecified;
            }
            set {
                this.autoSwitchFieldSpecified = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public WLANProfileMSM MSM {
            get {
                return this.mSMField;
            }
            set {
                this.mSMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public WLANProfileIHV IHV {
            get {
                return this.iHVField;
            }
            set {
                this.iHVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=7)]
        public System.Xml.XmlElement[] Any1 {
            get {
                return this.any1Field;
            }
            set {
                this.any1Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.microsoft.com/networking/WLAN/profile/v1")]
    public class WLANProfileMSMSecuritySharedKey {
        
        private WLANProfileMSMSecuritySharedKeyKeyType keyTypeField;
        
        private bool protectedField;
        
        private string keyMaterialField;
        
        private System.Xml.XmlElement[] anyField;
        
        public WLANProfileMSMSecuritySharedKeyKeyType keyType {
            get {
                return this.keyTypeField;
            }
            set {
                this.keyTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("protected")]
        public bool ProtectedField {
            get {
                return this.protectedField;
            }
            set {
                this.protectedField = value;
            }
        }
        
        public string keyMaterial {
            get {
                return this.keyMaterialField;
            }
            set {
                this.keyMaterialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.microsoft.com/networking/WLAN/profile/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WLANProfileMSMConnectivity
    {

        private WLANProfileMSMConnectivityPhyType[] phyTypeField;

        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlElementAttribute("phyType")]
        public WLANProfileMSMConnectivityPhyType[] phyType
        {
            get
            {
                return this.phyTypeField;
            }
            set
            {
                this.phyTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }
    }
}
