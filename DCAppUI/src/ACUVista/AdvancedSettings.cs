using System;
using System.Windows.Forms;
using Pritebex.DCWlan;

namespace DCAppUI.ACUVista
{
    /// <summary>
    /// 802.1X settings of an enterprise profile: the user's credentials and the authentication
    /// mode. The caller reads userName, password and deletepassword after OK.
    /// </summary>
    public partial class AdvancedSettings : Form
    {
        public string userName = "";
        public string password = "";
        public bool deletepassword = false;
        private DCProfile _profile;
        private FrmNetworkProperties _parent;

        public AdvancedSettings(DCProfile profile, FrmNetworkProperties parent, string eapMethodName)
        {
            InitializeComponent();
            _profile = profile;
            _parent = parent;
            this.Text = eapMethodName + " " + this.Text;
            // A profile without an authentication mode uses the schema's default, machineOrUser.
            authModeCB.SelectedItem = profile.authMode ?? "machineOrUser";
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            userName = userTB.Text;
            password = passwordTB.Text;
            deletepassword = deleteCB.Checked;
            DCProfile eprofile = new DCProfile();
            eprofile.authMode = (string)authModeCB.SelectedItem;
            eprofile.fastRoaming = _profile.fastRoaming;
            eprofile.singleSignOn = _profile.singleSignOn;
            eprofile.FIPSMode = _profile.FIPSMode;
            _parent.Eprofile = eprofile;
        }
    }
}
