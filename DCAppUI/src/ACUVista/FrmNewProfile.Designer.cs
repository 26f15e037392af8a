namespace DCAppUI.ACUVista
{
    partial class FrmNewProfile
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
            this.nameLbl = new System.Windows.Forms.Label();
            this.nameTB = new System.Windows.Forms.TextBox();
            this.ssidLbl = new System.Windows.Forms.Label();
            this.ssidTB = new System.Windows.Forms.TextBox();
            this.netTypeLbl = new System.Windows.Forms.Label();
            this.netTypeCB = new System.Windows.Forms.ComboBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameLbl
            // 
            this.nameLbl.AutoSize = true;
            this.nameLbl.Location = new System.Drawing.Point(12, 15);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(68, 13);
            this.nameLbl.TabIndex = 0;
            this.nameLbl.Text = "Profile name:";
            // 
            // nameTB
            // 
            this.nameTB.Location = new System.Drawing.Point(100, 12);
            this.nameTB.Name = "nameTB";
            this.nameTB.Size = new System.Drawing.Size(172, 20);
            this.nameTB.TabIndex = 1;
            // 
            // ssidLbl
            // 
            this.ssidLbl.AutoSize = true;
            this.ssidLbl.Location = new System.Drawing.Point(12, 41);
            this.ssidLbl.Name = "ssidLbl";
            this.ssidLbl.Size = new System.Drawing.Size(35, 13);
            this.ssidLbl.TabIndex = 2;
            this.ssidLbl.Text = "SSID:";
            // 
            // ssidTB
            // 
            this.ssidTB.Location = new System.Drawing.Point(100, 38);
            this.ssidTB.Name = "ssidTB";
            this.ssidTB.Size = new System.Drawing.Size(172, 20);
            this.ssidTB.TabIndex = 3;
            // 
            // netTypeLbl
            // 
            this.netTypeLbl.AutoSize = true;
            this.netTypeLbl.Location = new System.Drawing.Point(12, 67);
            this.netTypeLbl.Name = "netTypeLbl";
            this.netTypeLbl.Size = new System.Drawing.Size(77, 13);
            this.netTypeLbl.TabIndex = 4;
            this.netTypeLbl.Text = "Network Type:";
            // 
            // netTypeCB
            // 
            this.netTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.netTypeCB.FormattingEnabled = true;
            this.netTypeCB.Items.AddRange(new object[] {
            "Infrastructure",
            "Ad hoc"});
            this.netTypeCB.Location = new System.Drawing.Point(100, 64);
            this.netTypeCB.Name = "netTypeCB";
            this.netTypeCB.Size = new System.Drawing.Size(172, 21);
            this.netTypeCB.TabIndex = 5;
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(116, 100);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 6;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(197, 100);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 7;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // FrmNewProfile
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(284, 135);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.netTypeCB);
            this.Controls.Add(this.netTypeLbl);
            this.Controls.Add(this.ssidTB);
            this.Controls.Add(this.ssidLbl);
            this.Controls.Add(this.nameTB);
            this.Controls.Add(this.nameLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNewProfile";
            this.ShowIcon = false;
            this.Text = "New Wireless Network Profile";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label nameLbl;
        private System.Windows.Forms.TextBox nameTB;
        private System.Windows.Forms.Label ssidLbl;
        private System.Windows.Forms.TextBox ssidTB;
        private System.Windows.Forms.Label netTypeLbl;
        private System.Windows.Forms.ComboBox netTypeCB;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
    }
}
