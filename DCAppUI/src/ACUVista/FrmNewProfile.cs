using System;
using System.Windows.Forms;
using Pritebex.DCWlan;

namespace DCAppUI.ACUVista
{
    /// <summary>
    /// Asks the new profile's name, SSID and network type; the properties dialog then sets its
    /// security and saves it.
    /// </summary>
    public partial class FrmNewProfile : Form
    {
        public DCWlanVInterface Api;

        public FrmNewProfile()
        {
            InitializeComponent();
            netTypeCB.SelectedIndex = 0;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            DCProfile profile = new DCProfile();
            profile.profileName = nameTB.Text;
            profile.ssid = ssidTB.Text;
            profile.networkType = netTypeCB.SelectedIndex == 1 ? DCNetworkType.DC_AdHoc : DCNetworkType.DC_Infrastructure;
            profile.authentication = DCAuthMethod.DC_Auth_Open;
            profile.encryption = DCEncryptionMethod.DC_Encrypt_None;
            // The WLAN profile schema's default for cacheUserData.
            profile.saveEapUserCred = true;
            // The dialog returns Retry when the key was refused; it opens again.
            DialogResult result = DialogResult.Retry;
            while (result == DialogResult.Retry)
            {
                using (FrmNetworkProperties properties = new FrmNetworkProperties(this, profile))
                    result = properties.ShowDialog(this);
            }
        }
    }
}
