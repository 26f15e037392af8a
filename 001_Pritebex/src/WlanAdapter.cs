using System;
using Pritebex;
using Pritebex.DCWlan;
using System.Xml.Serialization;
using System.Security;
using Microsoft.Win32;
using System.Runtime.InteropServices;

using Guid = System.Guid;

// Simple object repository for sharing data between calls
internal class WlanAdapter: IDisposable
{
    // Fields
    public Guid m_intfGuid;
    public string m_intfDesc;
    public _WLAN_INTERFACE_STATE m_state;
    public unsafe void* m_hWlanClient;
    public unsafe void* NdIShandle;
    public unsafe void* DeviceHandle;

    private unsafe _WLAN_CONNECTION_ATTRIBUTES* m_connection;
    private uint m_dwWlanError;
    private unsafe _WLAN_RADIO_STATE* m_radios;
    private unsafe _DOT11_PHY_TYPE* m_radioTypes;

    private unsafe void _Dispose()
    {
        // Each buffer is released through Module1.delete, and the pointers are not cleared
        // afterwards, so a second Dispose repeats these calls on the same pointers.
        Module1.delete((void*)m_connection);
        Module1.delete((void*)m_radios);
        Module1.delete((void*)m_radioTypes);
    }

    /// <summary>
    /// Returns 0 on success, or the first nonzero code from the profile sync or the WEP password
    /// store.
    /// </summary>
    public uint SaveProfileInfo(DCProfile dcProfile, String EapXml)
    { 
        // The profile helper is initialised before each sync so that SyncProfile has its state
        // ready.
        Module1.InitProfileHelper();            
        uint errorCode = Module1.SyncProfile(dcProfile, 1, EapXml);
        if (0 == errorCode)
        {
            // Only WEP profiles have their password written to the registry, and only after the
            // profile itself synced without error.
            if (dcProfile.encryption == DCEncryptionMethod.DC_Encrypt_WEP104 ||
                dcProfile.encryption == DCEncryptionMethod.DC_Encrypt_WEP40)
            {
                // For WEP the key text is kept in the WPA2PSK field, so that value is what gets
                // stored.
                errorCode = Module1.saveWepProfilePswdInReg(dcProfile.profileName, dcProfile.WPA2PSK);
            }
        }
        return errorCode;
    }
    
    public uint GetWlanErrorCode()
    {
        return this.m_dwWlanError;
    }

    public unsafe uint GetRadioNumber()
    {
        // Reads the first 32-bit value at m_radios as the radio count, so m_radios must point to a
        // filled radio state.
        return (uint)(*(int*)m_radios);
    }
     
    // Methods
    // Convert a frequency to a channel given the band
    private uint ConvertGHztoCh(uint freq, DCWirelessBand band)
    {
        // A zero frequency means unknown and maps to channel 0 for every band.
        if (freq == 0)
            return 0;
        else if (band == DCWirelessBand.DC_DOT11A 
                || (band == DCWirelessBand.DC_DOT11N && freq > 5000))
        {
            // 5 GHz channels are spaced 5 MHz up from 5000, so 5180 gives (5180 - 5000) / 5 = 36.
            return (freq - 5000) / 5;
        }
        else if (band == DCWirelessBand.DC_DOT11G 
                || band == DCWirelessBand.DC_DOT11B
                || (band == DCWirelessBand.DC_DOT11N && freq < 5000))
        {
            // 802.11n reuses the 2.4 GHz conversion when the frequency is below 5000.
            return WlanConvert2GHztoCh(freq);
        }                
        else if ((freq - 4901) < 99)
        {
            // 4920 gives (4920 - 4000) / 5 = 184.
            return (freq - 4000) / 5;
        }
        // Any other band and frequency combination gives channel 0.
        return 0;
        
    }

    private uint WlanConvert2GHztoCh(uint freq)
    {
        uint channel;
        // 2484 is a special case for channel 14 because it does not sit on the 5 MHz grid.
        if (freq == 0x9b4)
        {
            channel = 14;
        }
        else if (freq < 0x9b4)
        {
            // Below 2484, channels run from 2407 in 5 MHz steps, so 2412 gives 1 and 2437 gives 6.
            channel = (freq - 0x967) / 5;
        }
        else if ((freq - 0x1324) <= 80)
        {
            // 4940 gives 256 - (5000 - 4940) / 5 = 244.
            channel = 0x100 - ((0x1388 - freq) / 5);
        }
        else
        {
            // Everything else is counted from 2512 in 20 MHz steps starting at channel 15.
            channel = ((freq - 0x9d0) / 20) + 15;
        }
        return channel;
    }

    private uint WlanConvert5GHztoCh(uint freq)
    {
        // Same 5000 MHz base as the 5 GHz branch of ConvertGHztoCh.
        return (freq - 0x1388) / 5;
    }

    private uint WlanConvert11jGHztoCh(uint freq)
    {
        // Uses a 4000 MHz base, as the 4.9 GHz branch of ConvertGHztoCh does.
        return (freq - 0xfa0) / 5;
    }

    // BSSes don't fit into DCNetwork band type, given the rates,
    // determine the band
    public static DCWirelessBand FromFrequencyToBand(uint f, double[] rates)
    {
        DCWirelessBand band;
        // Figure out the max rate
        double maxRate = 0.0;
        // An empty rates array leaves maxRate at 0.0, so the result is DOT11A or DOT11B depending
        // on frequency. A null array throws.
        for (int i = 0; i < rates.Length; ++i)
        {
            double r = rates[i];
            if (maxRate < r)
            {
                maxRate = r;
            }
        }
        
        // f is divided by 1000 first, so it is taken in kHz: 5180000 gives 5180, which falls in
        // the 5 GHz branch.
        if (f / 1000 > 5000)
        {
            // Rates above 54 Mbps exceed the legacy maximum, so the BSS is treated as 802.11n.
            if (maxRate > 54.0)
            {
                band = DCWirelessBand.DC_DOT11N;
            }
            else
            {
                band = DCWirelessBand.DC_DOT11A;
            }
        }
        else
        {
            // 4.9 Ghz range?                    
            if (maxRate > 54.0)
            {
                band = DCWirelessBand.DC_DOT11N;
            }
            else if (maxRate > 11.0)
            {
                band = DCWirelessBand.DC_DOT11G;
            }
            else
            {
                band = DCWirelessBand.DC_DOT11B;
            }
        }
        return band;
    }

    // Convert the host profile to the hostapd config file in the AP
    public static unsafe AthApSettings* ConvertToIhvAPSettings(AthApSettings* athAPSettings, DCHostProfile hostProfile)
    {
        // The profile is not read, so the settings block goes back to the caller unchanged.
        return athAPSettings;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            // Native buffers are freed only when disposing explicitly, because no finalizer calls
            // Dispose(false).
            _Dispose();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
