using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Pritebex.DCWlan
{
	/// <summary>
	/// The class provide wifi interface functions for the software.
	/// You can ise it to set, create and enumerate profiles, scan networks, etc.
	/// </summary>
	public partial class DCWlanVInterface : Component
	{
		#region Private Variables

		private System.ComponentModel.Container components = null;

		private WlanAdapter m_pAdapter;

		private DCMode _mode;
		private bool _ihvExtension;
		
		private DCRadio[] _radios;

		#endregion

        #region Constructors
		
		#region Constructors - container

		/// <summary>
		/// Costructor of the DCWlanVInterface class.
		/// this is the construtor you must use to create an instance of the adapter interface
		/// </summary>
		/// <param name="container">Container object represent the container we will use</param>
		public DCWlanVInterface(System.ComponentModel.IContainer container)
		{
            // Every instance starts in client mode; NativeWifi.RaiseDCEvent filters adapter events
            // by mode, so this sets which events reach ProcessEvent.
            _mode = DCMode.DC_Client;
			///
			/// Required for Windows.Forms Class Composition Designer support
			/// 
			bool bSuccess = false; 

			// If any step throws, the finally block disposes the half-built component before the
			// exception leaves the constructor.
			try
			{
				// Adding to the container comes first, so a failure in the later steps disposes a
				// component that the container already holds.
				container.Add(this);
				InitializeComponent();
				GetWlanAdapter();
				
				// GetWlanAdapter leaves m_pAdapter null on a nonzero error code or a not-ready
				// interface, so this one check covers both cases.
				if(m_pAdapter == null) throw new DCException("System Error: Cannot open wlan interface");
				
				bSuccess  = true;
			}
			finally
			{ 
				if (!bSuccess)
				{ 
					base.Dispose(true);
				}
			}
		}
		
		#endregion
		
		/// <summary>
		/// Constructor for the DCWlanVInterface class 
		/// </summary>
		/// <param name="wlanInterfaceName">The string description of the interface to open</param>
		public DCWlanVInterface(string wlanInterfaceName)	
		{
            _mode = DCMode.DC_Client;
        
			///
			/// Required for Windows.Forms Class Composition Designer support
			/// 
			bool bSuccess = false; 

			try
			{
				InitializeComponent();
				// The return code is kept so the exception can carry the native error text; a null
				// adapter with a zero code means no usable adapter was found.
				uint errorCode = GetWlanAdapter(wlanInterfaceName);
				if(m_pAdapter == null) 
				{
					if (0 != errorCode)
							throw new DCException(new StringWlanError(errorCode));
					throw new DCException("No Adapter found");
				}
				
				bSuccess  = true;
			}
			finally
			{ 
				if (!bSuccess)
				{ 
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Constructor to create an adapter from the adapter GUID
		/// </summary>
		/// <param name="guidInterface">The guid structure of the desired network interface guid</param>
		public DCWlanVInterface(Guid guidInterface)
		{
            _mode = DCMode.DC_Client;
			///
			/// Required for Windows.Forms Class Composition Designer support
			/// 
			bool bSuccess = false; 

			try
			{
				InitializeComponent();
				// A nonzero code gives a DCException built from StringWlanError; otherwise a null
				// adapter gives the generic "No Adapter found" message.
				uint errorCode = GetWlanAdapter(guidInterface);
				if(m_pAdapter == null) 
				{
					if (0 != errorCode)
							throw new DCException(new StringWlanError(errorCode));
					throw new DCException("No Adapter found");
				}
				
				bSuccess  = true;
			}
			finally
			{ 
				if (!bSuccess)
				{ 
					base.Dispose(true);
				}
			}
		}
        /// <summary>
        /// Costructor of the DCWlanVInterface class.
        /// this is the construtor you must use to create an instance of the adapter interface
        /// </summary>
        public DCWlanVInterface()
		{
            _mode = DCMode.DC_Client;
        
			///
			/// Required for Windows.Forms Class Composition Designer support
			/// 
			bool bSuccess = false; 

			try
			{
				InitializeComponent();
				// This constructor opens the default adapter and, unlike the container
				// constructor, reports the native error code when that fails.
				uint errorCode = GetWlanAdapter();
				if(m_pAdapter == null) 
				{
					if (0 != errorCode)
							throw new DCException(new StringWlanError(errorCode));
					throw new DCException("No Adapter found");
				}
				
				bSuccess  = true;
			}
			finally
			{ 
				if (!bSuccess)
				{ 
					base.Dispose(true);
				}
			}
		}

        #endregion
        
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // The finally block runs base.Dispose(true) even if disposing the child components
            // throws.
            if(disposing)
            {
                try
                {
                    if( components != null )
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
		}
		
		#region Member Functions - private

		/// <summary>
		/// Component Designer generated code
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

        /// <summary>
        /// The adapter is kept, registered with NativeWifi and checked for the IHV extension only
        /// when the error code is zero and the state is not "not ready". Otherwise m_pAdapter is
        /// null and the caller sees the failure.
        /// </summary>
        private uint GetWlanAdapter(string strWlan)
        {
            WlanAdapter adapter = new WlanAdapter(strWlan);
            uint errorCode = adapter.GetWlanErrorCode();
            if (0 == errorCode && _WLAN_INTERFACE_STATE.wlan_interface_state_not_ready != adapter.m_state)
            {
                m_pAdapter = adapter;
                // Registration puts this instance in the static list that NativeWifi.RaiseDCEvent
                // and ReScanNetworks search by adapter GUID, so events and rescans for that GUID
                // reach it.
                NativeWifi.RegisterAdapterEvents(this);
                CheckIHVExtension();
            }
            else
                m_pAdapter = null;
            return errorCode;
        }
        
		private uint GetWlanAdapter(Guid guidWlan)
		{
			WlanAdapter adapter = new WlanAdapter(guidWlan);
			uint errorCode = adapter.GetWlanErrorCode();
			if (0 == errorCode && _WLAN_INTERFACE_STATE.wlan_interface_state_not_ready != adapter.m_state)
			{
                m_pAdapter = adapter;
                NativeWifi.RegisterAdapterEvents(this);
				CheckIHVExtension();
			}
			else
                m_pAdapter = null;
            return errorCode;

		}

		private uint GetWlanAdapter()
		{
			// Only this overload resets _ihvExtension before the lookup; the string and GUID
			// overloads keep whatever value the field already holds.
			_ihvExtension = false;
            WlanAdapter adapter = new WlanAdapter();
            uint errorCode = adapter.GetWlanErrorCode();
			if (0 == errorCode && _WLAN_INTERFACE_STATE.wlan_interface_state_not_ready != adapter.m_state)
			{
                m_pAdapter = adapter;
                NativeWifi.RegisterAdapterEvents(this);
				CheckIHVExtension();
			}
			else
                m_pAdapter = null;
            return errorCode;
		}

		/// <summary>
		/// This rebuilds _radios on every call from fresh native radio states and types. A native
		/// failure throws a DCException.
		/// </summary>
		private void GetRadioStates()
		{
            WlanAdapter pAdapter = m_pAdapter;
            if (null == pAdapter)
                throw new DCException("Cannot open adapter interface");

            uint errorCode = pAdapter.GetRadioStates();
            if (0 != errorCode)
                throw new DCException(new StringWlanError(errorCode));

            errorCode = pAdapter.GetRadioTypes();
            if (0 != errorCode)
                throw new DCException(new StringWlanError(errorCode));

            // With zero radios the method returns early, so _radios keeps its previous array, or
            // stays null if no radios were ever read.
            if (0 >= pAdapter.GetRadioNumber())
                return;
    
            _radios = new DCRadio[pAdapter.GetRadioNumber()];
			for (int i = 0; i < _radios.Length; i++)
			{
				_radios[i] = new DCRadio();
				// DSSS and HR-DSSS both map to 802.11b, OFDM to 802.11a and ERP to 802.11g. Any
				// other PHY type becomes Unknown.
				switch (pAdapter.GetRadioPhyType((uint)i))
				{
					case _DOT11_PHY_TYPE.dot11_phy_type_dsss:
					case _DOT11_PHY_TYPE.dot11_phy_type_hrdsss:
						_radios[i].type = DCWirelessBand.DC_DOT11B;
						break;
					case _DOT11_PHY_TYPE.dot11_phy_type_ofdm:
						_radios[i].type = DCWirelessBand.DC_DOT11A;
						break;
					case _DOT11_PHY_TYPE.dot11_phy_type_erp:
						_radios[i].type = DCWirelessBand.DC_DOT11G;
						break;
					default:
						_radios[i].type = DCWirelessBand.DC_DOT11_Unknown;
						break;
				}

				// Only the software radio state is stored per radio; radioHardware reads the
				// hardware state separately.
				_DOT11_RADIO_STATE radio_state = pAdapter.GetSoftwareRadio((uint)i);
				switch (radio_state)
				{
					case _DOT11_RADIO_STATE.dot11_radio_state_on:
						_radios[i].state = DCRadioState.DC_Radio_On;
						break;
					case _DOT11_RADIO_STATE.dot11_radio_state_off:
						_radios[i].state = DCRadioState.DC_Radio_Off;
						break;
					default:
						_radios[i].state = DCRadioState.DC_Radio_Unknown;
						break;
				}
			}
		}

		#endregion
		
		#region Properties - All public properties go here
		
		#region Properties - adapter
		
        /// <summary>
        /// The name of the network adapter we open with this instance of the DCWlanVInterface
        /// </summary>
        public string dcAdapterName
        {
            get
            {
                WlanAdapter pAdapter = m_pAdapter;
                // A missing adapter yields an empty string instead of an exception.
                if (null == pAdapter)
                    return "";
                    return pAdapter.m_intfDesc;
                }
            }
        /// <summary>
        /// The GUID of the adapter we open with this instance of the DCWlanVInterface
        /// you must not change this GUID, as it is the place where the SDK stores the mode
        /// for this adapter, and must remain the same thorowout the application
        /// </summary>
        public Guid dcAdapterGuid
        {
            get
            {
                WlanAdapter pAdapter = m_pAdapter;
                // A missing adapter yields the all-zero Guid, so no registered adapter is expected
                // to match it in NativeWifi lookups.
                if (null == pAdapter)
                    return new Guid();
                else
                    return pAdapter.m_intfGuid;
            }
        }
        /// <summary>
        /// The current connection status of the adapter.
        /// </summary>
        public DCConnectionStatus connectionStatus
        {
            get
            {
                DCConnectionStatus retVal = DCConnectionStatus.DC_UnknownStatus;
                // A nonzero result from GetState means the state could not be refreshed, and the
                // property reports Unknown instead of throwing.
                if (0 != m_pAdapter.GetState())
                    return retVal;

                // Any interface state not listed here, such as ad hoc network formed or
                // disconnecting, is reported as DC_UnknownStatus.
                switch (m_pAdapter.m_state)
                {
                    case _WLAN_INTERFACE_STATE.wlan_interface_state_connected:
                        retVal = DCConnectionStatus.DC_Connected;
                        break;
                    case _WLAN_INTERFACE_STATE.wlan_interface_state_disconnected:
                        retVal = DCConnectionStatus.DC_Disconnected;
                        break;
                    case _WLAN_INTERFACE_STATE.wlan_interface_state_associating:
                        retVal = DCConnectionStatus.DC_Associating;
                        break;
                    case _WLAN_INTERFACE_STATE.wlan_interface_state_authenticating:
                        retVal = DCConnectionStatus.DC_Authenticating;
                        break;
                    default:
                        break;
                }
                return retVal;
            }
        }
        /// <summary>
        /// Current SSID we are connected to
        /// </summary>
        public string currentSSID
		{
			get
			{
				return m_pAdapter.GetCurrentSsid();
			}
		}
        /// <summary>
        /// The current connected SSID's MAC in the format - xx-xx-xx-xx-xx-xx
        /// </summary>
        public string currentBSSID
		{
			get
			{
				// The native call returns the MAC as bytes; the first six are printed in lowercase
				// hex joined by dashes, for example "00-1a-2b-3c-4d-5e".
				byte[] macBytes = m_pAdapter.GetCurrentBssid();
				string retString = string.Format("{0:x2}", macBytes[0]);
				
				for(int i = 1; i < 6; i++)
				{
					retString += string.Format("-{0:x2}", macBytes[i]);
				}
				return retString;
			}
		}
        /// <summary>
        /// The curret wireless band we are usings
        /// </summary>
        public DCWirelessBand currentBand
		{
			get
			{
				DCWirelessBand retVal;
				// This uses the same PHY-to-band mapping as GetRadioStates.
				switch(m_pAdapter.GetCurrentPhyType())
				{
					case _DOT11_PHY_TYPE.dot11_phy_type_ofdm:
						retVal = DCWirelessBand.DC_DOT11A;
						break;
					case _DOT11_PHY_TYPE.dot11_phy_type_dsss:
					case _DOT11_PHY_TYPE.dot11_phy_type_hrdsss:
						retVal = DCWirelessBand.DC_DOT11B;
						break;
					case _DOT11_PHY_TYPE.dot11_phy_type_erp:
						retVal = DCWirelessBand.DC_DOT11G;
						break;
					default:
						retVal = DCWirelessBand.DC_DOT11_Unknown;
						break;
				}
				return retVal;
			}
		}
        /// <summary>
        /// The channel we are currently using
        /// </summary>
        public uint currentChannel
		{
			get
			{
				return m_pAdapter.GetCurrentChannel();
			}
		}
        /// <summary>
        /// Collection of radios, containing the radios of this adapter.
        /// Different adapters have different amounts of radios
        /// </summary>
        public DCRadio[] radios
		{
			get
			{
				// Each read queries the driver again, so the array returned can be a different
				// instance each time.
				GetRadioStates();
				return _radios;
			}
		}
        /// <summary>
        /// The hareware radio state of the adapter
        /// </summary>
        public DCRadioState radioHardware
		{
			get
			{
                // This refreshes the radio states before reading the hardware radio. A failure
                // there throws even though only the hardware state is returned.
                GetRadioStates();
				DCRadioState retVal;
				switch(m_pAdapter.GetHardwareRadio())
				{
					case _DOT11_RADIO_STATE.dot11_radio_state_off:
						retVal = DCRadioState.DC_Radio_Off;
						break;
					case _DOT11_RADIO_STATE.dot11_radio_state_on:
						retVal = DCRadioState.DC_Radio_On;
						break;
					default:
						retVal = DCRadioState.DC_Radio_Unknown;
						break;
				}
				return retVal;
			}
		}
        /// <summary>
        /// Power settings applied to this adapter
        /// </summary>
        public DCPowerSetting power
		{
			get
			{
				DCPowerSetting retVal = DCPowerSetting.DC_Power_Saving_Unknown;
				// Medium and maximum saving both read back as High, so the setter cannot restore
				// maximum saving.
				switch(m_pAdapter.GetPowerSetting())
				{
					case _WLAN_POWER_SETTING.wlan_power_setting_no_saving:
						retVal = DCPowerSetting.DC_Power_Saving_None;
						break;
					case _WLAN_POWER_SETTING.wlan_power_setting_low_saving:
						retVal = DCPowerSetting.DC_Power_Saving_Low;
						break;
					case _WLAN_POWER_SETTING.wlan_power_setting_medium_saving:
					case _WLAN_POWER_SETTING.wlan_power_setting_maximum_saving:
						retVal = DCPowerSetting.DC_Power_Saving_High;
						break;
					default:
						break;
				}
				return retVal;
			}
			set
			{
				// An unrecognised value, including Unknown, passes wlan_power_setting_invalid to
				// the adapter.
				_WLAN_POWER_SETTING setting = _WLAN_POWER_SETTING.wlan_power_setting_invalid;
				switch(value)
				{
					case DCPowerSetting.DC_Power_Saving_None:
						setting = _WLAN_POWER_SETTING.wlan_power_setting_no_saving;
						break;
					case DCPowerSetting.DC_Power_Saving_Low:
						setting = _WLAN_POWER_SETTING.wlan_power_setting_low_saving;
						break;
					case DCPowerSetting.DC_Power_Saving_High:
						// High is written as medium saving, which the getter then reads back as
						// High.
						setting = _WLAN_POWER_SETTING.wlan_power_setting_medium_saving;
						break;
					default:
						break;
				}
				m_pAdapter.SetPowerSetting(setting);
			}
		}

		#endregion
		
		#endregion

		#region Member Functions - public interface

		/// <summary>
		/// Set radio of soft wlan
		/// </summary>
		/// <param name="n">Index of the Soft Radio.</param>
		/// <param name="s">The radio state to set.</param>
		public void SetSoftwareRadioState(uint n, DCRadioState s)
		{
		    // Any state other than DC_Radio_On, including Unknown, turns the radio off.
		    bool state = s == DCRadioState.DC_Radio_On;
		    uint errorCode = m_pAdapter.EnableSoftRadio(n, state);
			if (0 != errorCode)
				throw new DCException(new StringWlanError(errorCode));
		}
		

		/// <summary>
		/// Get the current profile name
		/// </summary>
		/// <returns>The name of the currently active profile</returns>
		public string GetCurrentActiveProfile()
		{
			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			return pAdapter.GetCurrentProfileName();
		}

		/// <summary>
		/// Creates a new profile
		/// </summary>
		/// <param name="profile">The new profile to create</param>
		public void CreateProfile(DCProfile profile)
		{
			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			uint errorCode = pAdapter.CreateNewProfile(profile);			
			if (0 != errorCode)
				throw new DCException(new StringWlanError(errorCode));
		}

        /// <summary>
        /// Get a WLAN profile
        /// </summary>
        /// <param name="profileName">Profile name.</param>
        /// <returns></returns>
        public DCProfile GetProfile(string profileName)
		{
			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			return pAdapter.GetProfile(profileName);
		}	
        public DCProfile GetProfileInfo(string profileName)
        {
            WlanAdapter pAdapter = m_pAdapter;
            if (null == pAdapter)
                throw new DCException("Cannot open adapter interface");

            return pAdapter.GetProfileInfo(profileName);
        }
        public uint SaveProfile(DCProfile name, string eapXml)
        {
            WlanAdapter pAdapter = m_pAdapter;
            if (null == pAdapter)
                throw new DCException("Cannot open adapter interface");

            // This returns the raw native error code instead of throwing a DCException as most of
            // the other operations do.
            return pAdapter.SaveProfileInfo(name, eapXml);
        }
		/// <summary>
		/// The class is designed to support client mode only, in this mode ther is only 1 host
		/// thus this functions returns null
		/// </summary>
		public DCHostProfile GetFirstHostProfile()
		{
            return null;
		}
		
		/// <summary>
		/// Edit a profile
		/// </summary>
		/// <param name="profileName"></param>
		/// <param name="ptrOfHWND"></param>
		public unsafe void EditProfile(string profileName, System.IntPtr ptrOfHWND)
		{
			WlanAdapter pAdapter = m_pAdapter;
            if (null == pAdapter)
                throw new DCException("Cannot open adapter interface");

            // The caller's window handle is passed through as a native HWND to own the profile
            // editing dialog.
            uint errorCode = pAdapter.EditProfileUI(profileName, (HWND__*)ptrOfHWND.ToPointer());			
			if (0 != errorCode)
				throw new DCException(new StringWlanError(errorCode));
		}
		
        public unsafe string EAPConfigUI(string profileName,string eapType, System.IntPtr ptrOfHWnd) 
		{
    		WlanAdapter pAdapter = m_pAdapter;
            if (null == pAdapter)
                throw new DCException("Cannot open adapter interface");

			// The result is returned as it is, with no error code checked, so the caller must
			// handle whatever the native call returns.
			return pAdapter.EapConfigUI(profileName,eapType, (HWND__*)ptrOfHWnd.ToPointer());
		}
        public unsafe string EAPConfigUItemp(string profileName, string eapType, System.IntPtr ptrOfHWnd)
        {
            WlanAdapter pAdapter = m_pAdapter;
            if (null == pAdapter)
                throw new DCException("Cannot open adapter interface");

            return pAdapter.EapConfigUItemp(profileName, eapType, (HWND__*)ptrOfHWnd.ToPointer());
        }
		public string getEAPConfigXML(string profileName)
		{
			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			return pAdapter.getEapConfigXML(profileName);
		}
		/// <summary>
		/// Delete a profile
		/// </summary>
		/// <param name="profileName"></param>
		public void DeleteProfile(string profileName)
		{
			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			uint errorCode = pAdapter.DeleteProfile(profileName);			
			if (0 != errorCode)
				throw new DCException(new StringWlanError(errorCode));
		}
		
		/// <summary>
		/// Renames a profile
		/// </summary>
		/// <param name="oldName">The old profile name</param>
		/// <param name="newName">The new profile name</param>
		public void RenameProfile(string oldName, string newName)
		{
			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			uint errorCode = pAdapter.RenameProfile(oldName, newName);			
			if (0 != errorCode)
				throw new DCException(new StringWlanError(errorCode));
		}
		
		/// <summary>
		/// sets the postion of the profile in the profile list
		/// </summary>
		/// <param name="profileName">Name of the profile</param>
		/// <param name="pos">The new position of the profile</param>
		public void SetProfilePosition(string profileName, uint pos)
		{
			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			uint errorCode = pAdapter.SetProfilePosition(profileName, pos);			
			if (0 != errorCode)
				throw new DCException(new StringWlanError(errorCode));
		}
		
		/// <summary>
		/// gets the XML of the profile
		/// </summary>
		/// <param name="profileName">Name of the profile</param>
		/// <returns></returns>
        public string ExportProfile(string profileName)
		{
			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			return pAdapter.ExportProfile(profileName);
		}
        /// <summary>
        /// This accessor and the ones below call m_pAdapter with no null check and return native
        /// values without turning them into exceptions.
        /// </summary>
        public uint igxAdhocPeerCount()
        {
            return m_pAdapter.getAdhocPeersCount();
        }
        public uint SetDebugLevel(int setModule, int setDebugLvl)
        {
            return m_pAdapter.SetDebugLevel(setModule, setDebugLvl);
        }
        public uint igxOKCEapAuthState()
        {
            return m_pAdapter.getOKCEapAuth();
        }
        public string getEapUserPassword(string pname)
        {
            return m_pAdapter.getEapUserPassword(pname);
        }
        public string getEapUserName(string pname)
        {
            return m_pAdapter.getEapUserName(pname);
        }
        public uint honGetConnectStatus()
        {
            return m_pAdapter.getConnectStatus();
        }
        public uint saveeapuserdata(string profileName, string xml, string pass)
        {
            return m_pAdapter.seteapuserdata(profileName, xml, pass);
        }
		/// <summary>
		/// Imports a profile
		/// </summary>
		/// <param name="xmlProfile">The XML of the profile</param>
		/// <param name="overWrite">True if the profile should be overwritten</param>
		public void ImportProfile(string xmlProfile, bool overWrite)
		{
			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			uint errorCode = pAdapter.ImportProfile(xmlProfile, overWrite);			
			if (0 != errorCode)
				throw new DCException(new StringWlanError(errorCode));
		}
		
		/// <summary>
        /// Apply a WLAN profile.
        /// </summary>
        /// <param name="profileName">Profile name.</param>
		public void ApplyProfile(string profileName)
		{		
			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			uint errorCode = pAdapter.ConnectProfile(profileName);

			if (0 != errorCode)
				throw new DCException(new StringWlanError(errorCode));
		}
		
		/// <summary>
		/// Gets the list of scanned WLAN networks.
		/// </summary>
		/// <returns></returns>
		public DCNetwork[] GetNetworkList()
		{
			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			return pAdapter.GetBSSScanList();
		}
        /// <summary>
        /// This overload takes a device but does nothing; it does not disconnect the adapter.
        /// </summary>
        public void Disconnect(DCDevice device)
        {
        }
        public void Disconnect()
		{
			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			uint errorCode = pAdapter.DisconnectNetwork();			
			if (0 != errorCode)
				throw new DCException(new StringWlanError(errorCode));
		}
		
		/// <summary>
        /// Scan WLAN networks
        /// </summary>
        public void ScanNetwork()
		{
			// Only radio 0 is checked; if it is off, the scan is skipped without an error.
			// m_pAdapter is used here before the null check below.
			if(m_pAdapter.GetSoftwareRadio(0) == _DOT11_RADIO_STATE.dot11_radio_state_off)
				return;

			WlanAdapter pAdapter = m_pAdapter;
			if (null == pAdapter)
				throw new DCException("Cannot open adapter interface");

			pAdapter.Scan();
		}
		
		/// <summary>
		/// Start WPS push button configuration.
		/// </summary>
		public void StartWPSPushButtonMode()
		{
            // softAPSupport and StartWPSPinMode are declared outside this file.
            if(!softAPSupport)
            {
                throw new DCException("Operation mode not supported.");
            }

			// Push-button mode is started by passing an eight-zero PIN to PIN mode.
			StartWPSPinMode("00000000");
		}
			
		/// <summary>
		/// Synchronized makes the event's add and remove accessors lock, so subscribing from
		/// several threads is serialised.
		/// </summary>
		[method: MethodImplAttribute(MethodImplOptions.Synchronized)]
		public event DCEventHandler ProcessEvent;
		
		protected void raise_ProcessEvent(object sender, DCEventArgs e) 
		{
			// The handler is copied to a local first, so an unsubscribe between the null check and
			// the call cannot cause a null invocation.
			DCEventHandler handler = this.ProcessEvent;
			if (handler != null) {
				handler(sender, e);
			}
		}

        /// <summary>
        /// NativeWifi calls this while holding its mutex, so a handler that registers another
        /// adapter or raises another event from a different thread can block.
        /// </summary>
        public void RaiseDCEvent(DCEventType type, string description)
        {
            DCEventArgs e = new DCEventArgs(type, description);
            raise_ProcessEvent(this, e);
        }
        public string[] EAPtyp()
        {
            WlanAdapter pAdapter = m_pAdapter;
            if (null == pAdapter)
                throw new DCException("Cannot open adapter interface");
            return pAdapter.DisplayAllEAP();
        }
		#endregion
	}
}
