/*
 * Builds the main window around one DCWlanVInterface and one DCAdaptersManager, both created in
 * the constructor. The network list is filled from Api.GetNetworkList at start and again whenever
 * the interface reports a finished scan. The status label is refreshed at start and on every
 * manager broadcast. Both event handlers move themselves onto the UI thread before touching
 * controls. The buttons act on the SSID of the selected row: connect applies the profile of that
 * name, properties opens the properties dialog in a retry loop, and the AP list shows up to ten
 * networks ordered by signal.
 */
using System;
using System.Windows.Forms;
using Pritebex.DCWlan;
using DCAppUI.ACUVista;
using IxdaVex;

namespace DCAppUI
{
    /// <summary>
    /// The main window: the networks in range of the default adapter and its connection status.
    /// </summary>
    public partial class formMain : Form
    {
        public DCWlanVInterface Api;
        public DCAdaptersManager Manager;

        /// <summary>
        /// Indexed by the integer value of network.authentication, so the names must stay in the
        /// enum's numeric order.
        /// </summary>
        private static readonly string[] authNames = { "Unknown", "Open", "Shared", "WPA", "WPA-Personal",
            "WPA2-Enterprise", "WPA2-Personal", "CCKM", "802.1X" };

        public formMain()
        {
            InitializeComponent();
            Api = new DCWlanVInterface();
            // The manager must be created on the thread that runs the message loop.
            Manager = new DCAdaptersManager();
            Api.ProcessEvent += new DCEventHandler(Api_ProcessEvent);
            Manager.BroadcastEvent += new DCEventHandler(Manager_BroadcastEvent);
            // The first fill reads the adapter's current list directly instead of waiting for a
            // scan event.
            RefreshNetworks();
            UpdateStatus();
        }

        private void RefreshNetworks()
        {
            networksLV.Items.Clear();
            foreach (DCNetwork network in Api.GetNetworkList())
            {
                // Sub-items follow the designer's columns: SSID, signal, security, channel.
                // SelectedSsid reads the SSID back from the item's Text.
                ListViewItem item = networksLV.Items.Add(network.ssid.ssidStr);
                item.SubItems.Add(((DCSignal)network.signal).signalDB + " dB");
                item.SubItems.Add(authNames[(int)network.authentication] + " / " + DCUIHelper.GetEncryptionMethodName(network.encryption));
                item.SubItems.Add(network.channel.ToString());
            }
        }

        private void UpdateStatus()
        {
            DCConnectionStatus status = Api.connectionStatus;
            // Other states show their enum name without its first three characters, so a name
            // "DC_Xyz" becomes "Xyz".
            if (status == DCConnectionStatus.DC_Connected)
                statusLbl.Text = "Connected to " + Api.currentSSID;
            else
                statusLbl.Text = status.ToString().Substring(3);
        }

        // Adapter events (scan complete or failed) and connection events come on the thread that
        // caused them, which need not be the UI thread.
        private void Api_ProcessEvent(object sender, DCEventArgs e)
        {
            // Off the UI thread the handler reposts itself with the same arguments through
            // BeginInvoke and returns at once. On the UI thread, only scan-complete events refresh
            // the list.
            if (InvokeRequired)
                BeginInvoke(new DCEventHandler(Api_ProcessEvent), sender, e);
            else if (e.type == DCEventType.DC_Event_Scan_Complete)
                RefreshNetworks();
        }

        private void Manager_BroadcastEvent(object sender, DCEventArgs e)
        {
            // Every broadcast, whatever its type, rereads the connection status on the UI thread.
            if (InvokeRequired)
                BeginInvoke(new DCEventHandler(Manager_BroadcastEvent), sender, e);
            else
                UpdateStatus();
        }

        private string SelectedSsid()
        {
            // MultiSelect is off, so at most one row is selected; null means none.
            return networksLV.SelectedItems.Count > 0 ? networksLV.SelectedItems[0].Text : null;
        }

        private void connectBtn_Click(object sender, EventArgs e)
        {
            string ssid = SelectedSsid();
            if (ssid == null)
                return;
            try
            {
                // The profile name is the SSID.
                Api.ApplyProfile(ssid);
            }
            catch (DCException ex)
            {
                // Only DCException is caught; its message is shown and nothing else changes.
                MessageBox.Show(ex.Message);
            }
        }

        private void disconnectBtn_Click(object sender, EventArgs e)
        {
            Api.Disconnect();
        }

        private void rescanBtn_Click(object sender, EventArgs e)
        {
            Api.ScanNetwork();
        }

        private void propertiesBtn_Click(object sender, EventArgs e)
        {
            string ssid = SelectedSsid();
            if (ssid == null)
                return;
            // The dialog returns Retry when the key was refused; it opens again.
            DialogResult result = DialogResult.Retry;
            while (result == DialogResult.Retry)
            {
                DCProfile profile;
                try
                {
                    // The profile is read again on each pass, so a retried dialog starts from the
                    // stored profile, and a read failure ends the loop.
                    profile = Api.GetProfileInfo(ssid);
                }
                catch (DCException ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                using (FrmNetworkProperties properties = new FrmNetworkProperties(this, profile))
                    result = properties.ShowDialog(this);
            }
        }

        private void newProfileBtn_Click(object sender, EventArgs e)
        {
            using (FrmNewProfile newProfile = new FrmNewProfile())
            {
                // Api is set before ShowDialog so the dialog uses the same interface as this
                // window.
                newProfile.Api = Api;
                newProfile.ShowDialog(this);
            }
        }

        private void apListBtn_Click(object sender, EventArgs e)
        {
            DCNetwork[] networks = Api.GetNetworkList();
            // Compares b with a, which gives descending signal order: the strongest network comes
            // first and gets rank 1.
            Array.Sort(networks, delegate(DCNetwork a, DCNetwork b)
                { return ((DCSignal)b.signal).signalDB.CompareTo(((DCSignal)a.signal).signalDB); });
            using (APScanList apList = new APScanList())
            {
                // At most ten rows are filled; with fewer networks, the remaining labels keep
                // their designer values.
                for (int i = 0; i < networks.Length && i < 10; i++)
                {
                    // The first six bytes of the BSSID as lowercase hyphenated hex, e.g. bytes
                    // 0x00,0x1A,0x2B,0x3C,0x4D,0x5E give "00-1a-2b-3c-4d-5e".
                    SetAPLabel(apList, "DAPMAC", i, BitConverter.ToString(networks[i].bssid, 0, 6).ToLower());
                    SetAPLabel(apList, "DAPRank", i, (i + 1).ToString());
                    SetAPLabel(apList, "DAPSNR", i, ((DCSignal)networks[i].signal).signalDB + " dB");
                    SetAPLabel(apList, "DAPChannel", i, networks[i].channel.ToString());
                }
                apList.ShowDialog(this);
            }
        }

        // The list's rows are separate labels named by column and row number (1 to 10).
        private static void SetAPLabel(APScanList apList, string column, int row, string text)
        {
            ((Label)typeof(APScanList).GetField(column + (row + 1)).GetValue(apList)).Text = text;
        }
    }
}
