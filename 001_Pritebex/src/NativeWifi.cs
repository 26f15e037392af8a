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

    static unsafe NativeWifi()
    {
        m_hWlanClient = null;
        m_numOfAdapters = 0;
        // m_adapters is never created here, so RegisterAdapterEvents reads m_adapters.Length from
        // a null array unless something else initialises it first.
        m_mut = new Mutex();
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
    public static void RaiseDCEvent( Guid intf, DCEventType e, string desc)
    {
        m_mut.WaitOne();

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
        m_mut.ReleaseMutex();
    }
    public static void ReScanNetworks(Guid intf)
    {
        m_mut.WaitOne();

        for (uint i = 0; i <  m_numOfAdapters; ++i)
        {
            if (m_adapters[i].dcAdapterGuid == intf)
            {
                // ScanNetwork runs while the mutex is held. If it throws, ReleaseMutex is skipped
                // and the mutex stays owned.
                m_adapters[i].ScanNetwork();
             }
        }
        m_mut.ReleaseMutex();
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
