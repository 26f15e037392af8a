namespace DCAppUI
{
    partial class FrmNetworkProperties
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertiesTabControl = new System.Windows.Forms.TabControl();
            this.connTab = new System.Windows.Forms.TabPage();
            this.AthConnCB = new System.Windows.Forms.CheckBox();
            this.nonBroadcastCB = new System.Windows.Forms.CheckBox();
            this.preferredCB = new System.Windows.Forms.CheckBox();
            this.autoCB = new System.Windows.Forms.CheckBox();
            this.netAvailValLbl = new System.Windows.Forms.Label();
            this.netTypeValLbl = new System.Windows.Forms.Label();
            this.ssidValLbl = new System.Windows.Forms.Label();
            this.nameValLbl = new System.Windows.Forms.Label();
            this.netAvailLbl = new System.Windows.Forms.Label();
            this.netTypeLbl = new System.Windows.Forms.Label();
            this.ssidLbl = new System.Windows.Forms.Label();
            this.nameLbl = new System.Windows.Forms.Label();
            this.securityTab = new System.Windows.Forms.TabPage();
            this.Advancedbutton1 = new System.Windows.Forms.Button();
            this.enterpriseCB = new System.Windows.Forms.ComboBox();
            this.pswdCB = new System.Windows.Forms.CheckBox();
            this.enterpriseSettingsBtn = new System.Windows.Forms.Button();
            this.enterpriseLbl = new System.Windows.Forms.Label();
            this.keyindexCB = new System.Windows.Forms.ComboBox();
            this.keyindexLbl = new System.Windows.Forms.Label();
            this.passwordValTB = new System.Windows.Forms.TextBox();
            this.passwordLbl = new System.Windows.Forms.Label();
            this.encryptionCB = new System.Windows.Forms.ComboBox();
            this.securityCB = new System.Windows.Forms.ComboBox();
            this.encryptionLbl = new System.Windows.Forms.Label();
            this.securityLbl = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.propertiesTabControl.SuspendLayout();
            this.connTab.SuspendLayout();
            this.securityTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertiesTabControl
            // 
            this.propertiesTabControl.Controls.Add(this.connTab);
            this.propertiesTabControl.Controls.Add(this.securityTab);
            this.propertiesTabControl.Location = new System.Drawing.Point(5, 5);
            this.propertiesTabControl.Name = "propertiesTabControl";
            this.propertiesTabControl.SelectedIndex = 0;
            this.propertiesTabControl.Size = new System.Drawing.Size(370, 433);
            this.propertiesTabControl.TabIndex = 0;
            // 
            // connTab
            // 
            this.connTab.Controls.Add(this.AthConnCB);
            this.connTab.Controls.Add(this.nonBroadcastCB);
            this.connTab.Controls.Add(this.preferredCB);
            this.connTab.Controls.Add(this.autoCB);
            this.connTab.Controls.Add(this.netAvailValLbl);
            this.connTab.Controls.Add(this.netTypeValLbl);
            this.connTab.Controls.Add(this.ssidValLbl);
            this.connTab.Controls.Add(this.nameValLbl);
            this.connTab.Controls.Add(this.netAvailLbl);
            this.connTab.Controls.Add(this.netTypeLbl);
            this.connTab.Controls.Add(this.ssidLbl);
            this.connTab.Controls.Add(this.nameLbl);
            this.connTab.Location = new System.Drawing.Point(4, 22);
            this.connTab.Name = "connTab";
            this.connTab.Padding = new System.Windows.Forms.Padding(3);
            this.connTab.Size = new System.Drawing.Size(362, 407);
            this.connTab.TabIndex = 0;
            this.connTab.Text = "Connection";
            this.connTab.UseVisualStyleBackColor = true;
            // 
            // AthConnCB
            // 
            this.AthConnCB.AutoSize = true;
            this.AthConnCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AthConnCB.Location = new System.Drawing.Point(15, 187);
            this.AthConnCB.Name = "AthConnCB";
            this.AthConnCB.Size = new System.Drawing.Size(196, 17);
            this.AthConnCB.TabIndex = 12;
            this.AthConnCB.Text = "Enable Pritebex Connection Settings";
            this.AthConnCB.UseVisualStyleBackColor = true;
            // 
            // nonBroadcastCB
            // 
            this.nonBroadcastCB.AutoSize = true;
            this.nonBroadcastCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nonBroadcastCB.Location = new System.Drawing.Point(15, 167);
            this.nonBroadcastCB.Name = "nonBroadcastCB";
            this.nonBroadcastCB.Size = new System.Drawing.Size(334, 17);
            this.nonBroadcastCB.TabIndex = 11;
            this.nonBroadcastCB.Text = "Connect even if  the network is not  broadcasting its name (SSID)";
            this.nonBroadcastCB.UseVisualStyleBackColor = true;
            // 
            // preferredCB
            // 
            this.preferredCB.AutoSize = true;
            this.preferredCB.Enabled = false;
            this.preferredCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.preferredCB.Location = new System.Drawing.Point(15, 147);
            this.preferredCB.Name = "preferredCB";
            this.preferredCB.Size = new System.Drawing.Size(255, 17);
            this.preferredCB.TabIndex = 10;
            this.preferredCB.Text = "Connect to a more preferred  network if available";
            this.preferredCB.UseVisualStyleBackColor = true;
            // 
            // autoCB
            // 
            this.autoCB.AutoSize = true;
            this.autoCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoCB.Location = new System.Drawing.Point(15, 127);
            this.autoCB.Name = "autoCB";
            this.autoCB.Size = new System.Drawing.Size(270, 17);
            this.autoCB.TabIndex = 9;
            this.autoCB.Text = "Connect automatically when this network is in range";
            this.autoCB.UseVisualStyleBackColor = true;
            this.autoCB.CheckedChanged += new System.EventHandler(this.autoCB_CheckedChanged);
            // 
            // netAvailValLbl
            // 
            this.netAvailValLbl.AutoSize = true;
            this.netAvailValLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.netAvailValLbl.Location = new System.Drawing.Point(131, 90);
            this.netAvailValLbl.Name = "netAvailValLbl";
            this.netAvailValLbl.Size = new System.Drawing.Size(0, 13);
            this.netAvailValLbl.TabIndex = 8;
            // 
            // netTypeValLbl
            // 
            this.netTypeValLbl.AutoSize = true;
            this.netTypeValLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.netTypeValLbl.Location = new System.Drawing.Point(131, 71);
            this.netTypeValLbl.Name = "netTypeValLbl";
            this.netTypeValLbl.Size = new System.Drawing.Size(0, 13);
            this.netTypeValLbl.TabIndex = 7;
            // 
            // ssidValLbl
            // 
            this.ssidValLbl.AutoSize = true;
            this.ssidValLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ssidValLbl.Location = new System.Drawing.Point(131, 52);
            this.ssidValLbl.Name = "ssidValLbl";
            this.ssidValLbl.Size = new System.Drawing.Size(0, 13);
            this.ssidValLbl.TabIndex = 6;
            // 
            // nameValLbl
            // 
            this.nameValLbl.AutoSize = true;
            this.nameValLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameValLbl.Location = new System.Drawing.Point(131, 33);
            this.nameValLbl.Name = "nameValLbl";
            this.nameValLbl.Size = new System.Drawing.Size(0, 13);
            this.nameValLbl.TabIndex = 5;
            // 
            // netAvailLbl
            // 
            this.netAvailLbl.AutoSize = true;
            this.netAvailLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.netAvailLbl.Location = new System.Drawing.Point(15, 90);
            this.netAvailLbl.Name = "netAvailLbl";
            this.netAvailLbl.Size = new System.Drawing.Size(100, 13);
            this.netAvailLbl.TabIndex = 4;
            this.netAvailLbl.Text = "Network Availablity:";
            // 
            // netTypeLbl
            // 
            this.netTypeLbl.AutoSize = true;
            this.netTypeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.netTypeLbl.Location = new System.Drawing.Point(15, 71);
            this.netTypeLbl.Name = "netTypeLbl";
            this.netTypeLbl.Size = new System.Drawing.Size(77, 13);
            this.netTypeLbl.TabIndex = 3;
            this.netTypeLbl.Text = "Network Type:";
            // 
            // ssidLbl
            // 
            this.ssidLbl.AutoSize = true;
            this.ssidLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ssidLbl.Location = new System.Drawing.Point(15, 52);
            this.ssidLbl.Name = "ssidLbl";
            this.ssidLbl.Size = new System.Drawing.Size(35, 13);
            this.ssidLbl.TabIndex = 2;
            this.ssidLbl.Text = "SSID:";
            // 
            // nameLbl
            // 
            this.nameLbl.AutoSize = true;
            this.nameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameLbl.Location = new System.Drawing.Point(15, 33);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(38, 13);
            this.nameLbl.TabIndex = 1;
            this.nameLbl.Text = "Name:";
            // 
            // securityTab
            // 
            this.securityTab.Controls.Add(this.Advancedbutton1);
            this.securityTab.Controls.Add(this.enterpriseCB);
            this.securityTab.Controls.Add(this.pswdCB);
            this.securityTab.Controls.Add(this.enterpriseSettingsBtn);
            this.securityTab.Controls.Add(this.enterpriseLbl);
            this.securityTab.Controls.Add(this.keyindexCB);
            this.securityTab.Controls.Add(this.keyindexLbl);
            this.securityTab.Controls.Add(this.passwordValTB);
            this.securityTab.Controls.Add(this.passwordLbl);
            this.securityTab.Controls.Add(this.encryptionCB);
            this.securityTab.Controls.Add(this.securityCB);
            this.securityTab.Controls.Add(this.encryptionLbl);
            this.securityTab.Controls.Add(this.securityLbl);
            this.securityTab.Location = new System.Drawing.Point(4, 22);
            this.securityTab.Name = "securityTab";
            this.securityTab.Padding = new System.Windows.Forms.Padding(3);
            this.securityTab.Size = new System.Drawing.Size(362, 407);
            this.securityTab.TabIndex = 1;
            this.securityTab.Text = "Security";
            this.securityTab.UseVisualStyleBackColor = true;
            // 
            // Advancedbutton1
            // 
            this.Advancedbutton1.Location = new System.Drawing.Point(30, 287);
            this.Advancedbutton1.Name = "Advancedbutton1";
            this.Advancedbutton1.Size = new System.Drawing.Size(110, 23);
            this.Advancedbutton1.TabIndex = 13;
            this.Advancedbutton1.Text = "Advanced settings";
            this.Advancedbutton1.UseVisualStyleBackColor = true;
            this.Advancedbutton1.Click += new System.EventHandler(this.Advancedbutton1_Click);
            // 
            // enterpriseCB
            // 
            this.enterpriseCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.enterpriseCB.FormattingEnabled = true;
            this.enterpriseCB.Items.AddRange(new object[] {
            "Cisco: LEAP",
            "Cisco: PEAP",
            "Cisco: EAP-FAST",
            "Honeywell: EAP-TLS",
            "Honeywell: EAP-TTLS",
            "Honeywell: PEAP"});
            this.enterpriseCB.Location = new System.Drawing.Point(25, 158);
            this.enterpriseCB.Name = "enterpriseCB";
            this.enterpriseCB.Size = new System.Drawing.Size(213, 21);
            this.enterpriseCB.TabIndex = 12;
            this.enterpriseCB.SelectedIndexChanged += new System.EventHandler(this.enterpriseCB_SelectedIndexChanged);
            // 
            // pswdCB
            // 
            this.pswdCB.AutoSize = true;
            this.pswdCB.Location = new System.Drawing.Point(177, 3);
            this.pswdCB.Name = "pswdCB";
            this.pswdCB.Size = new System.Drawing.Size(106, 17);
            this.pswdCB.TabIndex = 11;
            this.pswdCB.Text = "Show characters";
            this.pswdCB.UseVisualStyleBackColor = true;
            this.pswdCB.Visible = false;
            this.pswdCB.CheckStateChanged += new System.EventHandler(this.pswdCB_CheckStateChanged);
            // 
            // enterpriseSettingsBtn
            // 
            this.enterpriseSettingsBtn.Location = new System.Drawing.Point(258, 158);
            this.enterpriseSettingsBtn.Name = "enterpriseSettingsBtn";
            this.enterpriseSettingsBtn.Size = new System.Drawing.Size(75, 23);
            this.enterpriseSettingsBtn.TabIndex = 10;
            this.enterpriseSettingsBtn.Text = "Settings";
            this.enterpriseSettingsBtn.UseVisualStyleBackColor = true;
            this.enterpriseSettingsBtn.Click += new System.EventHandler(this.enterpriseSettingsBtn_Click);
            // 
            // enterpriseLbl
            // 
            this.enterpriseLbl.AutoSize = true;
            this.enterpriseLbl.Location = new System.Drawing.Point(22, 140);
            this.enterpriseLbl.Name = "enterpriseLbl";
            this.enterpriseLbl.Size = new System.Drawing.Size(204, 13);
            this.enterpriseLbl.TabIndex = 8;
            this.enterpriseLbl.Text = "Choose a network authentication method:";
            // 
            // keyindexCB
            // 
            this.keyindexCB.FormattingEnabled = true;
            this.keyindexCB.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.keyindexCB.Location = new System.Drawing.Point(146, 116);
            this.keyindexCB.Name = "keyindexCB";
            this.keyindexCB.Size = new System.Drawing.Size(38, 21);
            this.keyindexCB.TabIndex = 7;
            // 
            // keyindexLbl
            // 
            this.keyindexLbl.AutoSize = true;
            this.keyindexLbl.Location = new System.Drawing.Point(22, 119);
            this.keyindexLbl.Name = "keyindexLbl";
            this.keyindexLbl.Size = new System.Drawing.Size(57, 13);
            this.keyindexLbl.TabIndex = 6;
            this.keyindexLbl.Text = "Key Index:";
            // 
            // passwordValTB
            // 
            this.passwordValTB.Location = new System.Drawing.Point(145, 85);
            this.passwordValTB.Name = "passwordValTB";
            this.passwordValTB.PasswordChar = '•';
            this.passwordValTB.Size = new System.Drawing.Size(172, 20);
            this.passwordValTB.TabIndex = 5;
            this.passwordValTB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.passwordValTB_MouseClick);
            // 
            // passwordLbl
            // 
            this.passwordLbl.AutoSize = true;
            this.passwordLbl.Location = new System.Drawing.Point(22, 88);
            this.passwordLbl.Name = "passwordLbl";
            this.passwordLbl.Size = new System.Drawing.Size(109, 13);
            this.passwordLbl.TabIndex = 4;
            this.passwordLbl.Text = "Network Security Key";
            // 
            // encryptionCB
            // 
            this.encryptionCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.encryptionCB.FormattingEnabled = true;
            this.encryptionCB.Items.AddRange(new object[] {
            "None",
            "WEP"});
            this.encryptionCB.Location = new System.Drawing.Point(146, 58);
            this.encryptionCB.Name = "encryptionCB";
            this.encryptionCB.Size = new System.Drawing.Size(173, 21);
            this.encryptionCB.TabIndex = 3;
            this.encryptionCB.SelectedIndexChanged += new System.EventHandler(this.encryptionCB_SelectedIndexChanged);
            // 
            // securityCB
            // 
            this.securityCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.securityCB.FormattingEnabled = true;
            this.securityCB.Items.AddRange(new object[] {
            "No authentication (Open)",
            "WPA2-Personal",
            "WPA2-Enterprise",
            "CCKM"});
            this.securityCB.Location = new System.Drawing.Point(145, 31);
            this.securityCB.Name = "securityCB";
            this.securityCB.Size = new System.Drawing.Size(173, 21);
            this.securityCB.TabIndex = 2;
            this.securityCB.SelectedIndexChanged += new System.EventHandler(this.securityCB_SelectedIndexChanged);
            // 
            // encryptionLbl
            // 
            this.encryptionLbl.AutoSize = true;
            this.encryptionLbl.Location = new System.Drawing.Point(22, 61);
            this.encryptionLbl.Name = "encryptionLbl";
            this.encryptionLbl.Size = new System.Drawing.Size(83, 13);
            this.encryptionLbl.TabIndex = 1;
            this.encryptionLbl.Text = "Encryption type:";
            // 
            // securityLbl
            // 
            this.securityLbl.AutoSize = true;
            this.securityLbl.Location = new System.Drawing.Point(22, 34);
            this.securityLbl.Name = "securityLbl";
            this.securityLbl.Size = new System.Drawing.Size(71, 13);
            this.securityLbl.TabIndex = 0;
            this.securityLbl.Text = "Security type:";
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(202, 442);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 11;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(283, 442);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 12;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // FrmNetworkProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 477);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.propertiesTabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNetworkProperties";
            this.ShowIcon = false;
            this.Text = "Wireless Network Properties";
            this.propertiesTabControl.ResumeLayout(false);
            this.connTab.ResumeLayout(false);
            this.connTab.PerformLayout();
            this.securityTab.ResumeLayout(false);
            this.securityTab.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl propertiesTabControl;
        private System.Windows.Forms.TabPage connTab;
        private System.Windows.Forms.TabPage securityTab;
        private System.Windows.Forms.Label nameLbl;
        private System.Windows.Forms.Label netTypeLbl;
        private System.Windows.Forms.Label ssidLbl;
        private System.Windows.Forms.Label netAvailLbl;
        private System.Windows.Forms.Label nameValLbl;
        private System.Windows.Forms.Label netAvailValLbl;
        private System.Windows.Forms.Label netTypeValLbl;
        private System.Windows.Forms.Label ssidValLbl;
        private System.Windows.Forms.CheckBox nonBroadcastCB;
        private System.Windows.Forms.CheckBox preferredCB;
        private System.Windows.Forms.CheckBox autoCB;
        private System.Windows.Forms.ComboBox encryptionCB;
        private System.Windows.Forms.ComboBox securityCB;
        private System.Windows.Forms.Label encryptionLbl;
        private System.Windows.Forms.Label securityLbl;
        private System.Windows.Forms.Label passwordLbl;
        private System.Windows.Forms.TextBox passwordValTB;
        private System.Windows.Forms.Label keyindexLbl;
        private System.Windows.Forms.ComboBox keyindexCB;
        private System.Windows.Forms.Label enterpriseLbl;
        private System.Windows.Forms.Button enterpriseSettingsBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.CheckBox pswdCB;
        private System.Windows.Forms.ComboBox enterpriseCB;
        private System.Windows.Forms.CheckBox AthConnCB;
        private System.Windows.Forms.Button Advancedbutton1;
    }
}
