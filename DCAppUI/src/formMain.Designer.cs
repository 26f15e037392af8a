namespace DCAppUI
{
    partial class formMain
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
            this.networksLV = new System.Windows.Forms.ListView();
            this.ssidCol = new System.Windows.Forms.ColumnHeader();
            this.signalCol = new System.Windows.Forms.ColumnHeader();
            this.securityCol = new System.Windows.Forms.ColumnHeader();
            this.channelCol = new System.Windows.Forms.ColumnHeader();
            this.statusLbl = new System.Windows.Forms.Label();
            this.connectBtn = new System.Windows.Forms.Button();
            this.disconnectBtn = new System.Windows.Forms.Button();
            this.rescanBtn = new System.Windows.Forms.Button();
            this.propertiesBtn = new System.Windows.Forms.Button();
            this.newProfileBtn = new System.Windows.Forms.Button();
            this.apListBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // networksLV
            // 
            this.networksLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ssidCol,
            this.signalCol,
            this.securityCol,
            this.channelCol});
            this.networksLV.FullRowSelect = true;
            this.networksLV.HideSelection = false;
            this.networksLV.Location = new System.Drawing.Point(12, 12);
            this.networksLV.MultiSelect = false;
            this.networksLV.Name = "networksLV";
            this.networksLV.Size = new System.Drawing.Size(480, 220);
            this.networksLV.TabIndex = 0;
            this.networksLV.UseCompatibleStateImageBehavior = false;
            this.networksLV.View = System.Windows.Forms.View.Details;
            // 
            // ssidCol
            // 
            this.ssidCol.Text = "SSID";
            this.ssidCol.Width = 150;
            // 
            // signalCol
            // 
            this.signalCol.Text = "Signal";
            this.signalCol.Width = 70;
            // 
            // securityCol
            // 
            this.securityCol.Text = "Security";
            this.securityCol.Width = 170;
            // 
            // channelCol
            // 
            this.channelCol.Text = "Channel";
            this.channelCol.Width = 65;
            // 
            // statusLbl
            // 
            this.statusLbl.AutoSize = true;
            this.statusLbl.Location = new System.Drawing.Point(12, 242);
            this.statusLbl.Name = "statusLbl";
            this.statusLbl.Size = new System.Drawing.Size(0, 13);
            this.statusLbl.TabIndex = 1;
            // 
            // connectBtn
            // 
            this.connectBtn.Location = new System.Drawing.Point(12, 265);
            this.connectBtn.Name = "connectBtn";
            this.connectBtn.Size = new System.Drawing.Size(75, 23);
            this.connectBtn.TabIndex = 2;
            this.connectBtn.Text = "Connect";
            this.connectBtn.UseVisualStyleBackColor = true;
            this.connectBtn.Click += new System.EventHandler(this.connectBtn_Click);
            // 
            // disconnectBtn
            // 
            this.disconnectBtn.Location = new System.Drawing.Point(93, 265);
            this.disconnectBtn.Name = "disconnectBtn";
            this.disconnectBtn.Size = new System.Drawing.Size(75, 23);
            this.disconnectBtn.TabIndex = 3;
            this.disconnectBtn.Text = "Disconnect";
            this.disconnectBtn.UseVisualStyleBackColor = true;
            this.disconnectBtn.Click += new System.EventHandler(this.disconnectBtn_Click);
            // 
            // rescanBtn
            // 
            this.rescanBtn.Location = new System.Drawing.Point(174, 265);
            this.rescanBtn.Name = "rescanBtn";
            this.rescanBtn.Size = new System.Drawing.Size(75, 23);
            this.rescanBtn.TabIndex = 4;
            this.rescanBtn.Text = "Rescan";
            this.rescanBtn.UseVisualStyleBackColor = true;
            this.rescanBtn.Click += new System.EventHandler(this.rescanBtn_Click);
            // 
            // propertiesBtn
            // 
            this.propertiesBtn.Location = new System.Drawing.Point(255, 265);
            this.propertiesBtn.Name = "propertiesBtn";
            this.propertiesBtn.Size = new System.Drawing.Size(75, 23);
            this.propertiesBtn.TabIndex = 5;
            this.propertiesBtn.Text = "Properties";
            this.propertiesBtn.UseVisualStyleBackColor = true;
            this.propertiesBtn.Click += new System.EventHandler(this.propertiesBtn_Click);
            // 
            // newProfileBtn
            // 
            this.newProfileBtn.Location = new System.Drawing.Point(336, 265);
            this.newProfileBtn.Name = "newProfileBtn";
            this.newProfileBtn.Size = new System.Drawing.Size(75, 23);
            this.newProfileBtn.TabIndex = 6;
            this.newProfileBtn.Text = "New profile";
            this.newProfileBtn.UseVisualStyleBackColor = true;
            this.newProfileBtn.Click += new System.EventHandler(this.newProfileBtn_Click);
            // 
            // apListBtn
            // 
            this.apListBtn.Location = new System.Drawing.Point(417, 265);
            this.apListBtn.Name = "apListBtn";
            this.apListBtn.Size = new System.Drawing.Size(75, 23);
            this.apListBtn.TabIndex = 7;
            this.apListBtn.Text = "AP list";
            this.apListBtn.UseVisualStyleBackColor = true;
            this.apListBtn.Click += new System.EventHandler(this.apListBtn_Click);
            // 
            // formMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 300);
            this.Controls.Add(this.apListBtn);
            this.Controls.Add(this.newProfileBtn);
            this.Controls.Add(this.propertiesBtn);
            this.Controls.Add(this.rescanBtn);
            this.Controls.Add(this.disconnectBtn);
            this.Controls.Add(this.connectBtn);
            this.Controls.Add(this.statusLbl);
            this.Controls.Add(this.networksLV);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "formMain";
            this.Text = "Wireless Networks";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView networksLV;
        private System.Windows.Forms.ColumnHeader ssidCol;
        private System.Windows.Forms.ColumnHeader signalCol;
        private System.Windows.Forms.ColumnHeader securityCol;
        private System.Windows.Forms.ColumnHeader channelCol;
        private System.Windows.Forms.Label statusLbl;
        private System.Windows.Forms.Button connectBtn;
        private System.Windows.Forms.Button disconnectBtn;
        private System.Windows.Forms.Button rescanBtn;
        private System.Windows.Forms.Button propertiesBtn;
        private System.Windows.Forms.Button newProfileBtn;
        private System.Windows.Forms.Button apListBtn;
    }
}
