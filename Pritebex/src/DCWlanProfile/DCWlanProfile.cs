using System;
using System.Xml.Serialization;

namespace DCWlanProfile
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = 
        "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public class WLANProfileSSIDConfigSSID
    {
        private byte[] hexField;
        private string nameField;
        private System.Xml.XmlElement[] anyField;
        [System.Xml.Serialization.XmlElementAttribute(Order = 0, DataType = "hexBinary")]
        public byte[] hex
        {
            get { return this.hexField; }
            set { this.hexField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
        [System.Xml.Serialization.XmlAnyElementAttribute(Order = 2)]
        public System.Xml.XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = 
        "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public class WLANProfileSSIDConfig
    {
        
        private WLANProfileSSIDConfigSSID[] sSIDField;
        
        private bool nonBroadcastField;
        
        private bool nonBroadcastFieldSpecified;
        
        private System.Xml.XmlElement[] anyField;

        public WLANProfileSSIDConfig()
        {
            this.sSIDField = new WLANProfileSSIDConfigSSID[1];
            this.sSIDField[0] = new WLANProfileSSIDConfigSSID();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public WLANProfileSSIDConfigSSID[] SSID
        {
            get { return this.sSIDField; }
            set { this.sSIDField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool nonBroadcast
        {
            get { return this.nonBroadcastField; }
            set { this.nonBroadcastField = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nonBroadcastSpecified
        {
            get { return this.nonBroadcastFieldSpecified; }
            set { this.nonBroadcastFieldSpecified = value; }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order = 3)]
        public System.Xml.XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = 
        "http://www.microsoft.com/networking/WLAN/profile/v1")]
    public class WLANProfileMSMSecurityAuthEncryption
    {
        private WLANProfileMSMSecurityAuthEncryptionAuthentication authenticationField;

        private WLANProfileMSMSecurityAuthEncryptionEncryption encryptionField;

        private bool useOneXField;

        private bool useOneXFieldSpecified;

        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public WLANProfileMSMSecurityAuthEncryptionAuthentication authentication
        {
            get { return this.authenticationField; }
            set { this.authenticationField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public WLANProfileMSMSecurityAuthEncryptionEncryption encryption
        {
            get { return this.encryptionField; }
            set { this.encryptionField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool useOneX
        {
            get { return this.useOneXField; }
            set { this.useOneXField = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useOneXSpecified
        {
            get { return this.useOneXFieldSpecified; }
            set { this.useOneXFieldSpecified = value; }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order = 4)]
        public System.Xml.XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }
    }
}
