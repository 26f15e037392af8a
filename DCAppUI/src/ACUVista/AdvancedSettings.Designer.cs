namespace DCAppUI.ACUVista
{
    partial class AdvancedSettings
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
            this.userLbl = new System.Windows.Forms.Label();
            this.userTB = new System.Windows.Forms.TextBox();
            this.passwordLbl = new System.Windows.Forms.Label();
            this.passwordTB = new System.Windows.Forms.TextBox();
            this.deleteCB = new System.Windows.Forms.CheckBox();
            this.authModeLbl = new System.Windows.Forms.Label();
            this.authModeCB = new System.Windows.Forms.ComboBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // userLbl
            // 
            this.userLbl.AutoSize = true;
            this.userLbl.Location = new System.Drawing.Point(12, 15);
            this.userLbl.Name = "userLbl";
            this.userLbl.Size = new System.Drawing.Size(61, 13);
            this.userLbl.TabIndex = 0;
            this.userLbl.Text = "User name:";
            // 
            // userTB
            // 
            this.userTB.Location = new System.Drawing.Point(120, 12);
            this.userTB.Name = "userTB";
            this.userTB.Size = new System.Drawing.Size(172, 20);
            this.userTB.TabIndex = 1;
            // 
            // passwordLbl
            // 
            this.passwordLbl.AutoSize = true;
            this.passwordLbl.Location = new System.Drawing.Point(12, 41);
            this.passwordLbl.Name = "passwordLbl";
            this.passwordLbl.Size = new System.Drawing.Size(56, 13);
            this.passwordLbl.TabIndex = 2;
            this.passwordLbl.Text = "Password:";
            // 
            // passwordTB
            // 
            this.passwordTB.Location = new System.Drawing.Point(120, 38);
            this.passwordTB.Name = "passwordTB";
            this.passwordTB.PasswordChar = '•';
            this.passwordTB.Size = new System.Drawing.Size(172, 20);
            this.passwordTB.TabIndex = 3;
            // 
            // deleteCB
            // 
            this.deleteCB.AutoSize = true;
            this.deleteCB.Location = new System.Drawing.Point(15, 64);
            this.deleteCB.Name = "deleteCB";
            this.deleteCB.Size = new System.Drawing.Size(152, 17);
            this.deleteCB.TabIndex = 4;
            this.deleteCB.Text = "Delete saved credentials";
            this.deleteCB.UseVisualStyleBackColor = true;
            // 
            // authModeLbl
            // 
            this.authModeLbl.AutoSize = true;
            this.authModeLbl.Location = new System.Drawing.Point(12, 92);
            this.authModeLbl.Name = "authModeLbl";
            this.authModeLbl.Size = new System.Drawing.Size(102, 13);
            this.authModeLbl.TabIndex = 5;
            this.authModeLbl.Text = "Authentication mode:";
            // 
            // authModeCB
            // 
            this.authModeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.authModeCB.FormattingEnabled = true;
            this.authModeCB.Items.AddRange(new object[] {
            "machineOrUser",
            "machine",
            "user",
            "guest"});
            this.authModeCB.Location = new System.Drawing.Point(120, 89);
            this.authModeCB.Name = "authModeCB";
            this.authModeCB.Size = new System.Drawing.Size(172, 21);
            this.authModeCB.TabIndex = 6;
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(136, 124);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 7;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(217, 124);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 8;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // AdvancedSettings
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(304, 159);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.authModeCB);
            this.Controls.Add(this.authModeLbl);
            this.Controls.Add(this.deleteCB);
            this.Controls.Add(this.passwordTB);
            this.Controls.Add(this.passwordLbl);
            this.Controls.Add(this.userTB);
            this.Controls.Add(this.userLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedSettings";
            this.ShowIcon = false;
            this.Text = "Advanced settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label userLbl;
        private System.Windows.Forms.TextBox userTB;
        private System.Windows.Forms.Label passwordLbl;
        private System.Windows.Forms.TextBox passwordTB;
        private System.Windows.Forms.CheckBox deleteCB;
        private System.Windows.Forms.Label authModeLbl;
        private System.Windows.Forms.ComboBox authModeCB;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
    }
}
