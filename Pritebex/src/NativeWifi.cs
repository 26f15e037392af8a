using System;

using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Pritebex.DCWlan;


/// <summary>
/// Static registry shared by all adapter interfaces and the single manager. All access to it is
/// serialised by one process-local mutex.
/// </summary>
internal class NativeWifi : IDisposable
{
    private static unsafe void* m_hWlanClient;
    private static uint m_numOfAdapters;
    private static Mutex m_mut;
    private static DCWlanVInterface[] m_adapters;
    private static DCAdaptersManager m_manager;
    // Kept here so that the callback the WLAN service holds is not collected.
    private static WLAN_NOTIFICATION_CALLBACK m_callback;

    static unsafe NativeWifi()
    {
        m_hWlanClient = null;
        m_numOfAdapters = 0;
        // Starts empty; RegisterAdapterEvents grows it.
        m_adapters = new DCWlanVInterface[0];
        m_mut = new Mutex();

        // One handle for the process, registered for the ACM notifications that become DC events.
        uint version, prevSource;
        void* handle;
        if (0 == Module1.WlanOpenHandle(WlanConst.WLAN_API_VERSION_2_0, null, &version, &handle))
        {
            m_hWlanClient = handle;
            m_callback = new WLAN_NOTIFICATION_CALLBACK(OnWlanNotification);
            Module1.WlanRegisterNotification(handle, WlanConst.WLAN_NOTIFICATION_SOURCE_ACM, 0, m_callback, null, null, &prevSource);
        }
    }

    /// <summary>
    /// Turns an ACM notification into a DC event for its adapter. The text is the profile name for
    /// connection events, followed by ": Reason 0x........" when the WLAN reason code is not
    /// success; empty otherwise.
    /// </summary>
    private static unsafe void OnWlanNotification(_WLAN_NOTIFICATION_DATA* data, void* context)
    {
        if (WlanConst.WLAN_NOTIFICATION_SOURCE_ACM != data->NotificationSource)
            return;
        DCEventType type;
        switch ((_WLAN_NOTIFICATION_ACM)data->NotificationCode)
        {
            case _WLAN_NOTIFICATION_ACM.wlan_notification_acm_scan_complete:
                type = DCEventType.DC_Event_Scan_Complete;
                break;
            case _WLAN_NOTIFICATION_ACM.wlan_notification_acm_scan_fail:
                type = DCEventType.DC_Event_Auto_Scan_Fail;
                break;
            case _WLAN_NOTIFICATION_ACM.wlan_notification_acm_connection_start:
                type = DCEventType.DC_Event_Connection_Start;
                break;
            case _WLAN_NOTIFICATION_ACM.wlan_notification_acm_connection_complete:
                type = DCEventType.DC_Event_Connection_Complete;
                break;
            case _WLAN_NOTIFICATION_ACM.wlan_notification_acm_connection_attempt_fail:
                type = DCEventType.DC_Event_Connection_Attempt_Fail;
                break;
            case _WLAN_NOTIFICATION_ACM.wlan_notification_acm_disconnected:
                type = DCEventType.DC_Event_Disconnected;
                break;
            case _WLAN_NOTIFICATION_ACM.wlan_notification_acm_interface_arrival:
                type = DCEventType.DC_Event_Adapter_Arrival;
                break;
            case _WLAN_NOTIFICATION_ACM.wlan_notification_acm_interface_removal:
                type = DCEventType.DC_Event_Adapter_Removal;
                break;
            default:
                return;
        }
        string text = "";
        uint reason = 0;
        if (type >= DCEventType.DC_Event_Connection_Start && type <= DCEventType.DC_Event_Disconnected && null != data->pData)
        {
            _WLAN_CONNECTION_NOTIFICATION_DATA* connection = (_WLAN_CONNECTION_NOTIFICATION_DATA*)data->pData;
            text = new string(connection->strProfileName);
            reason = connection->wlanReasonCode;
        }
        if (0 != reason)
            text += string.Format(": Reason 0x{0:x8}", reason);
        RaiseDCEvent(data->InterfaceGuid, type, text);
    }

    private unsafe void internalDispose()
    {
        if (null != m_hWlanClient)
            Module1.WlanCloseHandle(m_hWlanClient, null);
        m_hWlanClient = null;
    }

    public static unsafe void* GetWlanHandle()
    {
        if (null != m_hWlanClient)
            return m_hWlanClient;

        throw new DCException("Cannot init wlanapi handle.");
    }
    public static void RegisterAdapterEvents(DCWlanVInterface adapter)
    {
        m_mut.WaitOne();
        // When the array is full it grows by five slots.
        if(m_adapters.Length == m_numOfAdapters)
            Array.Resize< DCWlanVInterface >(ref m_adapters, m_adapters.Length + 5);
        m_adapters[m_numOfAdapters] = adapter;
        // Entries are never removed, so disposed interfaces stay registered and keep receiving
        // events for their GUID.
        ++m_numOfAdapters;
        m_mut.ReleaseMutex();
    }
    public static bool RegisterWlanEvents(DCAdaptersManager manager)
    {
        bool retval = false;
        m_mut.WaitOne();
        // The first manager wins; later calls return false and leave the registered manager
        // unchanged.
        if (null == m_manager)
        {
            m_manager = manager;
            retval = true;
        }
        m_mut.ReleaseMutex();
        return retval;
    }
    // A disposed manager gives way, so that a new one can register.
    public static void UnregisterWlanEvents(DCAdaptersManager manager)
    {
        m_mut.WaitOne();
        if (m_manager == manager)
            m_manager = null;
        m_mut.ReleaseMutex();
    }
    public static void RaiseDCEvent( Guid intf, DCEventType e, string desc)
    {
        m_mut.WaitOne();
        // Released even when an event handler throws.
        try
        {
            for (uint i = 0; i <  m_numOfAdapters; ++i)
            {
                if (m_adapters[i].dcAdapterGuid == intf)
                {
                    // Host-mode adapters get every event except auto-scan failure; client-mode
                    // adapters get all events for their GUID.
                    if (m_adapters[i].mode == DCMode.DC_Host)
                    {
                        // in host mode we lie to the adapter the client events,
                        // when scanning fails we will raise an event down
                        // in repsion to enable autoscan
                        if (e != DCEventType.DC_Event_Auto_Scan_Fail)
                            m_adapters[i].RaiseDCEvent(e, desc);
                    }
                    else
                        m_adapters[i].RaiseDCEvent(e, desc);
                }
            }
            // Only event types ordered after DC_Event_Broacast_Start also go to the manager.
            if (null != m_manager && e > DCEventType.DC_Event_Broacast_Start)
            {
                m_manager.RaiseDCEvent(intf, e, desc);
            }
        }
        finally
        {
            m_mut.ReleaseMutex();
        }
    }
    public static void ReScanNetworks(Guid intf)
    {
        m_mut.WaitOne();
        try
        {
            for (uint i = 0; i <  m_numOfAdapters; ++i)
            {
                if (m_adapters[i].dcAdapterGuid == intf)
                {
                    // ScanNetwork runs while the mutex is held; if it throws, the mutex is still
                    // released.
                    m_adapters[i].ScanNetwork();
                 }
            }
        }
        finally
        {
            m_mut.ReleaseMutex();
        }
    }


    protected virtual void Dispose(bool doDispose)
    {
        if (doDispose)
            internalDispose();
    }

    #region IDisposable Members

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion
}
