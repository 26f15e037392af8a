/*
 * Holds the data types that describe wireless networks, signals, radios, devices and profiles, and
 * the two types that turn a numeric WLAN code into an exception. StringWlanError looks up the
 * system message for a code. DCException carries that message and keeps the code in HResult, which
 * GetErrorCode hands back. DCProfile is a Component whose properties wrap protected and private
 * fields; its constructors set defaults inside try/finally, so a half-built object is disposed.
 * DCHostProfile adds access-point settings and marks itself a host profile, and its Dispose chains
 * back through DCProfile's Dispose to the Component.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Pritebex;

namespace Pritebex.DCWlan
{
    // 802.11 SSID
    [Description("This is a helper class for construct a 802.11 SSID string object")]
    public class DCSsid
    {
        // Fields
        public string ssidStr;

        /// <summary>
        /// Public constructor. Initialize the DCSsid object using a string.
        /// </summary>
        /// <param name="s">SSID in String</param>
        [Description("Public constructor. Initialize the DCSsid object using a string.")]
        public DCSsid(String s)
        {
            // The string is stored as given, null or empty included; DCProfile starts from an
            // empty one, and its ssid setter always wraps the new value in a fresh DCSsid.
            this.ssidStr = s;
        }
    }


    /// <summary>
    /// Wlan Encryption Key     
    /// </summary>
    public class DCEncryptionKey
    {
        /// <summary>
        /// The key bytes and their length are kept side by side, and nothing in this class ties len
        /// to key.Length; a new instance has a null key and a len of 0, which is what DCProfile's
        /// four slots start with.
        /// </summary>
        public byte[] key;
        public int len;
    }


    /// <summary>
    /// This structure is not currently in use.  Could be used in a 
    /// planned future AP mode that supports selecting the channel 
    /// based on the clients available channels.  Only supported by Vista.
    /// </summary>
    public class DCAllowedChannels
    {
        /// <summary>
        /// Channels are stored as bytes with a separate count, in the same shape as
        /// DCEncryptionKey.
        /// </summary>
        public byte[] channel;
        public int len;
    }


    /// <summary>
    /// For diagnostics.
    /// Not currently supported.
    /// </summary>
    public class DCDiagEverything
    {
        public uint HwCapWirelessModes;
    }


    /// <summary>
    /// This is the main device for DHCP setting.  When AP mode is active this structure can be passed 
    /// to the AP via GetConfiguration/SetConfiguration APIs.  By default, when AP service is active, 
    /// it will supply configuration for DNS, WINS, Subnet, IP, and Gateway.  So, when running in 
    /// AP mode it will not be necessary to supply this structure.  Pass this structure
    /// if you want to override the default values.
    /// </summary>
    public class DCDhcpConfig
    {
        /// <summary>
        /// The addresses are IPAddress references, so any field left unset is null rather than some
        /// address.
        /// </summary>
        public IPAddress subnet;
        public IPAddress gateway;
        public IPAddress mask;
        public DCIPRange range;
        public uint leaseTime;
    }


    /// <summary>
    /// This is a helper class used by DCWlan component.
    ///                 It encapuslates wlan error code and a string of 
    ///                 Descrpiton if any. It is to be used for 'read only'.
    /// </summary>
    [Description("This is a helper class used by DCWlan component.\n                 It encapuslates wlan error code and a string of \n                 Descrpiton if any. It is to be used for 'read only'.")]
    public class StringWlanError : IDisposable
    {
        // Fields
        public uint dwWlanErrorCode;
        /// <summary>
        /// Set once in the constructor from the code; changing dwWlanErrorCode later leaves the
        /// message describing the old code.
        /// </summary>
        public string errorMsg;

        // Methods
        public StringWlanError(uint code)
        {
            // The system's text for the code, as FormatMessage gives it.
            this.dwWlanErrorCode = code;
            // The uint is cast to int for Win32Exception, so in the default unchecked context
            // codes at or above 2^31 become negative with the same bits, and the lookup still uses
            // those bits.
            this.errorMsg = new Win32Exception((int)code).Message;
        }

        /// <summary>
        /// Empty here, so Dispose() only reaches work that a derived override adds; MarshalAs(U1)
        /// has the flag marshalled as one byte when it is reached through interop.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }


    /// <summary>
    /// DCWlan exception class.
    ///  Only part of the public DLL API will throw a .net exception.
    ///  This allows the sample application to catch the error and dispaly
    ///  a text message to the user.
    ///  As a general note, in case of error code is all you want, everything
    ///  else can be ignored, e.g. a private nested class.
    /// </summary>
    public class DCException : Exception
    {
        // Methods
        public DCException(StringWlanError wlanError)
            : base(wlanError.errorMsg)
        {
            // The WLAN code goes into HResult so GetErrorCode can return it; the cast keeps the
            // bits, so casting GetErrorCode's result back to uint gives the original code.
            this.HResult = (int)wlanError.dwWlanErrorCode;
        }

        public DCException(string errMsg)
            : base(errMsg)
        {
            // -1 marks an exception built from a bare message rather than from a WLAN code.
            this.HResult = -1;
        }

        /// <summary>
        /// HResult and the message keep the defaults that Exception supplies.
        /// </summary>
        public DCException()
        {
        }

        /// <summary>
        /// Returns HResult: the WLAN code, -1 after the message constructor, or the base default
        /// after the parameterless one.
        /// </summary>
        public int GetErrorCode()
        {
            return this.HResult;
        }
    }


    /// <summary> 802.11 signal  </summary>
    public struct DCSignal
    {
        public DCSignalStrength strength;
        public int signalDB;

        /// <summary>
        /// GetBSSScanList passes the BSS link quality as s; one input gives both a coarse strength
        /// level and a dB figure.
        /// </summary>
        public DCSignal(uint s)
        {
            // The quality is mapped to a level in steps of 20: s = 75 gives 75 / 20 = 3, and s =
            // 39 gives 1; the level is then cast straight to DCSignalStrength.
            int level = (int)(s / 20L);
            this.strength = (DCSignalStrength)level;
            // Any level above DC_Signal_Excellant is clamped down to it, so a large s still gives
            // a named strength.
            if (level > (int)DCSignalStrength.DC_Signal_Excellant)
            {
                this.strength = DCSignalStrength.DC_Signal_Excellant;
            }
            // Half the quality minus 100: s = 0 gives -100, s = 75 gives 37 - 100 = -63, and s =
            // 100 gives -50.
            this.signalDB = (int)(s >> 1) - 100;
        }
    }


    /// <summary>
    /// 802.11 radio
    /// </summary>
    public class DCRadio
    {
        public DCWirelessBand type;
        public DCRadioState state;
    }


    /// <summary>
    /// 802.11 network 
    /// </summary>
    public class DCNetwork
    {
        //===============================================//
        // public members                                //
        //===============================================//

        // 802.11 SSID
        public DCSsid ssid;

        // 802.11 BSSID
        public byte[] bssid;

        // NOT USED
        public bool securityEnabled;

        // 802.11 auth
        public DCAuthMethod authentication;

        // 802.11 encryption
        public DCEncryptionMethod encryption;

        // 802.11 signal
        public ValueType signal;

        // 802.11 band
        public DCWirelessBand band;

        // 802.11 channel
        public uint channel;

        // Rates
        public double[] rates_mbps;

        // NOT USED
        public bool wpsEnabled;

        // NOT USED
        public DCNetworkType type;

        // True if PritebexG security/spectrum setting are enabled
        public bool athSuperG;

        // True if PritebexXR setting is enabled
        public bool athXR;

        // True if WPA is enabled
        public bool wpa;

        // True if '11n setting is enabled
        public bool dot11n;
    }


    /// <summary>
    /// Event argsuments for event handler WlanNotification
    /// </summary>
    public class DCEventArgs : EventArgs
    {
        // Fields
        public string description;
        public DCEventType type;

        // Methods
        public DCEventArgs(DCEventType type, string description)
        {
            this.type = type;
            this.description = description;
        }
    }


    /// <summary>
    /// Carries a profile's fast-roaming settings. GetProfileInfo sets the two booleans by comparing
    /// the profile XML's text with "enabled". It copies the TTL, size and throttle in as the
    /// strings found there, without parsing them.
    /// </summary>
    public class FastRoaming
    {
        // Fields
        private bool PMKCacheModeField;
        private string PMKCacheSizeField;
        private string PMKCacheTTLField;
        private string preAuthThrottleField;
        private bool preAuthModeField;

        // Properties
        public bool PMKCacheMode
        {
            // The MarshalAs(U1) on the getter's return and the setter's value marshals the bool as
            // a single byte under interop; every bool property in this file carries the same pair.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.PMKCacheModeField;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.PMKCacheModeField = value;
            }
        }

        /// <summary>
        /// Holds text as read from the profile; nothing here checks that it is a number.
        /// </summary>
        public string PMKCacheTTL
        {
            get
            {
                return this.PMKCacheTTLField;
            }
            set
            {
                this.PMKCacheTTLField = value;
            }
        }

        public string PMKCacheSize
        {
            get
            {
                return this.PMKCacheSizeField;
            }
            set
            {
                this.PMKCacheSizeField = value;
            }
        }

        public string preAuthThrottle
        {
            get
            {
                return this.preAuthThrottleField;
            }
            set
            {
                this.preAuthThrottleField = value;
            }
        }

        public bool preAuthMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.preAuthModeField;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.preAuthModeField = value;
            }
        }
    }


    /// <summary>
    /// Carries the 802.1X single sign-on settings. GetProfileInfo copies all four only when the
    /// profile XML has a singleSignOn section; otherwise the object keeps whatever it held.
    /// </summary>
    public class SingleSignOn
    {
        // Fields
        private string typeField;
        private string maxDelayField;
        private bool allowAdditionalDialogsField;
        private bool userBasedVirtualLanField;

        // Properties
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        public string maxDelay
        {
            get
            {
                return this.maxDelayField;
            }
            set
            {
                this.maxDelayField = value;
            }
        }

        public bool allowAdditionalDialogs
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.allowAdditionalDialogsField;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.allowAdditionalDialogsField = value;
            }
        }

        public bool userBasedVirtualLan
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.userBasedVirtualLanField;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.userBasedVirtualLanField = value;
            }
        }
    }


    /// <summary>
    /// Sytem provided Wlan profile. Note that it is UI independent.    
    /// For more high-level profiles feature such as extended MSM, group policy,
    /// Host profile, and import/export, used the extended profile classes.
    /// Examples are GroupProfile and CorpProfile.
    /// </summary>
    public class DCProfile : System.ComponentModel.Component
    {
        //===============================================//
        // Private                                       //
        //===============================================//
        System.ComponentModel.Container components;
    
        //===============================================//
        // protected internal members                    //
        //===============================================//
        protected string psk;
        /// <summary>
        /// name backs profileName and is passed by SaveProfileInfo, together with WPA2PSK, to the
        /// WEP password save.
        /// </summary>
        protected string name;
        protected DCSsid _ssid;

        protected bool bBroadcast;
        protected DCAuthMethod _authentication;
        /// <summary>
        /// Four key slots created by the constructors; the keys property hands out this same array,
        /// so changes made through it reach the profile directly.
        /// </summary>
        protected DCEncryptionKey[] keyEncryptions;
        /// <summary>
        /// keyindex (int) backs hostKeyindex and keyindex1 (string) backs keyIndex; they are
        /// separate fields, so setting one leaves the other untouched.
        /// </summary>
        protected int keyindex;
        protected string keyindex1;
        protected DCEncryptionMethod _encryption;
        /// <summary>
        /// GetProfileInfo fills eaptype and eapauthorid from the EAP method in the profile's 802.1X
        /// section.
        /// </summary>
        protected int eaptype;
        protected int eapauthorid;
        /// <summary>
        /// Both DCProfile constructors clear this and DCHostProfile's constructor sets it; hostMode
        /// can change it afterwards on either class.
        /// </summary>
        protected bool bHostProfile;
        protected bool _autoSwitch;

        protected bool fipsMode;
        protected FastRoaming fastroaming;
        protected string authmode;
        protected SingleSignOn singlesignon;
        
        /// <summary>
        /// GetProfileInfo derives these two from the profile's vendor IHV section, and
        /// protectedvalue from the shared key's protected flag.
        /// </summary>
        protected bool AthConnectionEnabled;
        protected bool AthConnParamCCKM;
        protected bool protectedvalue;
        //===============================================//
        // private members                               //
        //===============================================//
        private string  clientName;
        /// <summary>
        /// bAutoConnect starts true; type and band are never set by a constructor, so they start at
        /// their enums' zero values.
        /// </summary>
        private bool bAutoConnect;
        private DCNetworkType type;
        private DCWirelessBand band;
        private DCEapType _eap;
        private DCProfileUserType _userType;
        private bool saveUserCred;
        

        //===============================================//
        // constructors                                  //
        //===============================================//
        public DCProfile(System.ComponentModel.IContainer container)
        {
            // Both constructors use the same flag: bSuccess becomes true only after the last step,
            // so if any step throws, the finally block disposes the object before the exception
            // leaves the constructor.
            bool bSuccess = false;
            try
            {
                // Registering with the container first means the container will dispose this
                // profile together with its other components.
                container.Add(this);
                this.InitializeComponent();
                this.name = "";
                this.clientName = "";
                this._ssid = new DCSsid("");
                this.bAutoConnect = true;
                this._eap = DCEapType.DC_EapUnknown;
                this._userType = DCProfileUserType.DC_AllUser;
                this._authentication = DCAuthMethod.DC_Auth_Unknown;
                this._encryption = DCEncryptionMethod.DC_Encrypt_Unknown;
                // Unlike the parameterless constructor, this one creates neither fastroaming nor
                // singlesignon, so fastRoaming and singleSignOn stay null until a caller assigns
                // them.
                this.keyEncryptions = new DCEncryptionKey[4];
                this.keyEncryptions[0] = new DCEncryptionKey();
                this.keyEncryptions[1] = new DCEncryptionKey();
                this.keyEncryptions[2] = new DCEncryptionKey();
                this.keyEncryptions[3] = new DCEncryptionKey();
                this.bHostProfile = false;
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                {
                    // base.Dispose(true) calls Component's Dispose(bool) directly, so DCProfile's
                    // own override and its _Dispose do not run on this path.
                    base.Dispose(true);
                }
            }
        }

        public DCProfile()
        {
            bool bSuccess = false;
            try
            {
                this.InitializeComponent();
                this.name = "";
                this.clientName = "";
                this._ssid = new DCSsid("");
                // These are the objects that GetProfileInfo writes the fast-roaming and single
                // sign-on settings into.
                this.fastroaming = new FastRoaming();
                this.singlesignon = new SingleSignOn();
                this.bAutoConnect = true;
                this._eap = DCEapType.DC_EapUnknown;
                this._userType = DCProfileUserType.DC_AllUser;
                this._authentication = DCAuthMethod.DC_Auth_Unknown;
                this._encryption = DCEncryptionMethod.DC_Encrypt_Unknown;
                // Goes through the keys property, which stores into the same keyEncryptions field
                // that the container constructor fills directly.
                this.keys = new DCEncryptionKey[4];
                this.keys[0] = new DCEncryptionKey();
                this.keys[1] = new DCEncryptionKey();
                this.keys[2] = new DCEncryptionKey();
                this.keys[3] = new DCEncryptionKey();
                this.bHostProfile = false;
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        // Methods
        private void _Dispose()
        {
            // components is created by InitializeComponent; the null check covers a constructor
            // that threw before reaching it.
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        

        //===============================================//
        // properties                                    //
        //===============================================//
        public SingleSignOn singleSignOn
        {
          get
          {
            return this.singlesignon;
          }
          set
          {
            this.singlesignon = value;
          }
        }

        public FastRoaming fastRoaming
        {
          get
          {
            return this.fastroaming;
          }
          set
          {
            this.fastroaming = value;
          }
        }

        public bool protectedVal
        {
          [return: MarshalAs(UnmanagedType.U1)]
              get
              {
                  return this.protectedvalue;
              }
          [param: MarshalAs(UnmanagedType.U1)]
              set
              {
                  this.protectedvalue = value;
              }
        }

        public bool athConnEnabled
        {
          [return: MarshalAs(UnmanagedType.U1)]
              get
              {
                  return this.AthConnectionEnabled;
              }
          [param: MarshalAs(UnmanagedType.U1)]
              set
              {
                  this.AthConnectionEnabled = value;
              }
        }

        public bool athConnParamsCCKM
        {
          [return: MarshalAs(UnmanagedType.U1)]
              get
              {
                  return this.AthConnParamCCKM;
              }
          [param: MarshalAs(UnmanagedType.U1)]
              set
              {
                  this.AthConnParamCCKM = value;
              }
        }

        /// <summary>
        /// Reads and writes bHostProfile, which DCHostProfile's constructor sets true and
        /// DCProfile's constructors set false.
        /// </summary>
        public bool hostMode
        {
          [return: MarshalAs(UnmanagedType.U1)]
              get
              {
                  return this.bHostProfile;
              }
          [param: MarshalAs(UnmanagedType.U1)]
              set
              {
                  this.bHostProfile = value;
              }
        }

        public bool FIPSMode
        {
          [return: MarshalAs(UnmanagedType.U1)]
              get
              {
                  return this.fipsMode;
              }
          [param: MarshalAs(UnmanagedType.U1)]
              set
              {
                  this.fipsMode = value;
              }
        }

        public bool autoSwitch
        {
          [return: MarshalAs(UnmanagedType.U1)]
              get
              {
                  return this._autoSwitch;
              }
          [param: MarshalAs(UnmanagedType.U1)]
              set
              {
                  this._autoSwitch = value;
              }
        }

        public bool saveEapUserCred
        {
          [return: MarshalAs(UnmanagedType.U1)]
              get
              {
                  return this.saveUserCred;
              }
          [param: MarshalAs(UnmanagedType.U1)]
              set
              {
                  this.saveUserCred = value;
              }
        }

        public string keyIndex
        {
          get
          {
            return this.keyindex1;
          }
          set
          {
            this.keyindex1 = value;
          }
        }

        public int eapAuthorId
        {
          get
          {
            return this.eapauthorid;
          }
          set
          {
            this.eapauthorid = value;
          }
        }

        public int eapType
        {
          get
          {
            return this.eaptype;
          }
          set
          {
            this.eaptype = value;
          }
        }

        public string authMode
        {
          get
          {
            return this.authmode;
          }
          set
          {
            this.authmode = value;
          }
        }

        public DCProfileUserType userType
        {
          get
          {
            return this._userType;
          }
          set
          {
            this._userType = value;
          }
        }

        public String profileName
        {
          get
          {
            return name;
          }
          set
          {
            name = value;
          }
        }

        /// <summary>
        /// The psk text is returned as stored; for WEP40 and WEP104 profiles SaveProfileInfo also
        /// saves this text as the WEP password.
        /// </summary>
        public String WPA2PSK
        {
          get
          {
            return psk;
          }
          set
          {
            psk = value;
          }
        }

        public String ssid
        {
          get
          {
            // _ssid is set in both constructors, so a new profile reads ""; a ssid set to null
            // reads back as null.
            return _ssid.ssidStr;
          }
          set
          {
            // Each set builds a new DCSsid instead of changing ssidStr, so the previous object is
            // left as it was.
            _ssid = new DCSsid(value);
          }
        }

        public DCAuthMethod authentication
        {
          get
          {
            return _authentication;
          }
          set
          {
            _authentication = value;
          }
        }

        public DCEncryptionMethod encryption
        {
          get
          {
            return _encryption;
          }
          set
          {
            _encryption = value;
          }
        }

        /// <summary>
        /// The array is handed out and taken in by reference; a shorter array or null is stored as
        /// given.
        /// </summary>
        public DCEncryptionKey[] keys
        {
          get
          {
            return keyEncryptions;
          }
          set
          {
            keyEncryptions = value;
          }
        }

        // NOT USED
        public String wpapsk
        {
          // Reads always return an empty string and writes are dropped; the pre-shared key is held
          // by WPA2PSK.
          get
          {
            return "";
          }
          set
          {}
        }

            /*========================================================
             *  801.1X Authentication
             */
        public DCEapType eap
        {
          get
          {
            return _eap;
          }
          set
          {
            _eap = value;
          }
        }

            /*
             * only applied for g dual band NIC (SuperAG, XR) which is not supported now
             */
        public DCWirelessBand preferedBand
        {
          // Backed by band, which no constructor sets, so it reads the zero value of
          // DCWirelessBand until assigned; networkType behaves the same way with type.
          get
          {
            return this.band;
          }
          set
          {
            this.band = value;
          }
        }

        public bool autoConnect
        {
          [return: MarshalAs(UnmanagedType.U1)]
              get
              {
                  return this.bAutoConnect;
              }
          [param: MarshalAs(UnmanagedType.U1)]
              set
              {
                  this.bAutoConnect = value;
              }
        }

        public DCNetworkType networkType
        {
          get
          {
            return this.type;
          }
          set
          {
            this.type = value;
          }
        }

        //  not used
        public bool enableBroadcast
        {
          [return: MarshalAs(UnmanagedType.U1)]
              get
              {
                  return this.bBroadcast;
              }
          [param: MarshalAs(UnmanagedType.U1)]
              set
              {
                  this.bBroadcast = value;
              }
        }
        
        /// <summary>
        /// With disposing true, _Dispose runs and the return skips the last line, while the finally
        /// still calls base.Dispose(true); with false only base.Dispose(false) runs, so the
        /// Component base is disposed exactly once either way.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          if (disposing)
          {
              try
              {
                  this._Dispose();
                  return;
              }
              finally
              {
                  base.Dispose(true);
              }
          }
          base.Dispose(false);
        }
    }


    ///<summary>
    ///  Wlan NDIS ad-hoc network client
    ///</summary>
    public class DCDevice
    {
        // Fields
        public string name;
        public string deviceModel;
        public IPAddress ipAddress;
        public byte[] macAddress;
        public Uri deviceUri;
        public DCDeviceType type;

        // as per TMP mode, store AID of the ADHOC device
        public uint AID;

        // start time this client connected
        public uint StartTime;

        // last time when the client transmit or receive a packet
        public uint LastTime;
    }


    ///<summary>
    ///   AP/Wi-Bridge profile, ie a system equivalent adhoc profile.
    /// Host profile only supports WPAPSK/WPA2PSK/NONE, no WEP/RADIUS interface.
    ///</summary>
    public class DCHostProfile : DCProfile
    {
        //===============================================//
        // private members                               //
        //===============================================//
        private DCAPWirelessBand apband;
        /// <summary>
        /// channel and apband are never set by the constructor, so hostChannel reads 0 and
        /// hostapBand reads the enum's zero value until assigned.
        /// </summary>
        private uint channel;
        private DCPreamble preamble;
        private int BeaconInterval;
        private int DTIM;

        //===============================================//
        // fields                                        //
        //===============================================//
        private DCDhcpConfig _dhcp;

        //===============================================//
        // constructors                                  //
        //===============================================//

        public DCHostProfile()
        {
            // DCProfile() runs first, so the SSID, keys, fast-roaming and single sign-on objects
            // already exist; this constructor only adds host defaults.
            bool bSuccess = false;
            try
            {
                this.BeaconInterval = 0;
                this.DTIM = 0;
                this.preamble = DCPreamble.DC_LONG_SHORT_Preamble;
                // Makes hostMode report true for every new host profile.
                bHostProfile = true;
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                {
                    // Here base is DCProfile, whose override runs, so both DCProfile's _Dispose
                    // and the Component disposal take place.
                    base.Dispose(true);
                }
            }
        }

        // Methods
        private void _Dispose()
        {
        }

        //===============================================//
        // properties                                    //
        //===============================================//
        public int hostKeyindex
        {
          // Backed by DCProfile's int keyindex, separate from the string behind keyIndex.
          get
          {
            return this.keyindex;
          }
          set
          {
            this.keyindex = value;
          }
        }

        public bool enableWPS
        {
          [return: MarshalAs(UnmanagedType.U1)]
              // not supported
              get
              {
                  // Always reads false, and any set throws a DCException whose HResult is -1,
                  // whatever the value.
                  return false;
              }
          [param: MarshalAs(UnmanagedType.U1)]
              set
              {
                  throw new DCException("Not Implemented.");
              }
        }

        public uint wpsPin
        {
          // wps pin for Access Point
          get
          {
            // Reads 0, and the setter drops the value it is given.
            return 0;
          }
          set
          {}
        }

        public uint hostChannel
        {
          get
          {
            return this.channel;
          }
          set
          {
            this.channel = value;
          }
        }

        public DCAPWirelessBand hostapBand
        {
          get
          {
            return this.apband;
          }
          set
          {
            this.apband = value;
          }
        }

        public DCPreamble hostpreamble
        {
          get
          {
            return this.preamble;
          }
          set
          {
            this.preamble = value;
          }
        }

        /*=======================================================
         * AP settings
         */
        public int hostBeaconInterval
        {
          get
          {
            return this.BeaconInterval;
          }
          set
          {
            this.BeaconInterval = value;
          }
        }

        public int hostDTIM
        {
          get
          {
            return this.DTIM;
          }
          set
          {
            this.DTIM = value;
          }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          if (disposing)
          {
              try
              {
                  // This private _Dispose is empty; the finally then calls DCProfile's
                  // Dispose(true), which frees the component container and disposes the Component.
                  this._Dispose();
                  return;
              }
              finally
              {
                  base.Dispose(true);
              }
          }
          base.Dispose(false);
        }
    }
}
