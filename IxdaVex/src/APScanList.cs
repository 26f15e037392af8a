/*
 * Shows a read-only table of ten rows under the column headers MAC Address, Rank, SNR and Channel,
 * with every value cell starting as "-". The value labels are public fields, so the code that
 * opens the dialog can write their Text before showing it. The dialog closes when the Ok button is
 * clicked or when any key is pressed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxdaVex
{
	/// <summary>
	/// Summary description for APScanList.
	/// </summary>
	public class APScanList : System.Windows.Forms.Form
	{
		/// <summary>
		/// The bold header labels (SAPMAC, SAPRank, SAPSNR, SAPChannel) sit in one row at the top
		/// of the group box, and the value columns are lined up under them by X position.
		/// </summary>
		public System.Windows.Forms.Label SAPMAC;
		public System.Windows.Forms.Button buttonAPOk;
		public System.Windows.Forms.GroupBox groupBoxAPScanList;
		/// <summary>
		/// These row-number labels hold the fixed texts "1." to "10."; row N sits at the same Y as
		/// the DAP labels ending in N.
		/// </summary>
		public System.Windows.Forms.Label SAPSNo10;
		public System.Windows.Forms.Label SAPSNo9;
		public System.Windows.Forms.Label SAPSNo8;
		public System.Windows.Forms.Label SAPSNo7;
		public System.Windows.Forms.Label SAPSNo6;
		public System.Windows.Forms.Label SAPSNo5;
		public System.Windows.Forms.Label SAPSNo4;
		public System.Windows.Forms.Label SAPSNo3;
		public System.Windows.Forms.Label SAPSNo2;
		public System.Windows.Forms.Label SAPSNo1;
		public System.Windows.Forms.Label SAPChannel;
		public System.Windows.Forms.Label SAPSNR;
		public System.Windows.Forms.Label SAPRank;
		/// <summary>
		/// In the DAP value labels, the trailing number is the row index. DAPMAC1 is the top row at
		/// Y 47, and DAPMAC10 is the bottom row at Y 223.
		/// </summary>
		public System.Windows.Forms.Label DAPMAC10;
		public System.Windows.Forms.Label DAPMAC9;
		public System.Windows.Forms.Label DAPMAC8;
		public System.Windows.Forms.Label DAPMAC7;
		public System.Windows.Forms.Label DAPMAC6;
		public System.Windows.Forms.Label DAPMAC5;
		public System.Windows.Forms.Label DAPMAC4;
		public System.Windows.Forms.Label DAPMAC3;
		public System.Windows.Forms.Label DAPMAC2;
		public System.Windows.Forms.Label DAPMAC1;
		public System.Windows.Forms.Label DAPSNR10;
		public System.Windows.Forms.Label DAPSNR9;
		public System.Windows.Forms.Label DAPSNR8;
		public System.Windows.Forms.Label DAPSNR7;
		public System.Windows.Forms.Label DAPSNR6;
		public System.Windows.Forms.Label DAPSNR5;
		public System.Windows.Forms.Label DAPSNR4;
		public System.Windows.Forms.Label DAPSNR3;
		public System.Windows.Forms.Label DAPSNR2;
		public System.Windows.Forms.Label DAPSNR1;
		public System.Windows.Forms.Label DAPChannel10;
		public System.Windows.Forms.Label DAPChannel9;
		public System.Windows.Forms.Label DAPChannel8;
		public System.Windows.Forms.Label DAPChannel7;
		public System.Windows.Forms.Label DAPChannel6;
		public System.Windows.Forms.Label DAPChannel5;
		public System.Windows.Forms.Label DAPChannel4;
		public System.Windows.Forms.Label DAPChannel3;
		public System.Windows.Forms.Label DAPChannel2;
		public System.Windows.Forms.Label DAPChannel1;
		public System.Windows.Forms.Label DAPRank10;
		public System.Windows.Forms.Label DAPRank9;
		public System.Windows.Forms.Label DAPRank8;
		public System.Windows.Forms.Label DAPRank7;
		public System.Windows.Forms.Label DAPRank6;
		public System.Windows.Forms.Label DAPRank5;
		public System.Windows.Forms.Label DAPRank4;
		public System.Windows.Forms.Label DAPRank3;
		public System.Windows.Forms.Label DAPRank2;
		public System.Windows.Forms.Label DAPRank1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		public System.ComponentModel.Container components = null;

		public APScanList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit dispose. Base disposal
			// still runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
			this.buttonAPOk = new System.Windows.Forms.Button();
			this.groupBoxAPScanList = new System.Windows.Forms.GroupBox();
			this.DAPSNR10 = new System.Windows.Forms.Label();
			this.DAPSNR9 = new System.Windows.Forms.Label();
			this.DAPSNR8 = new System.Windows.Forms.Label();
			this.DAPSNR7 = new System.Windows.Forms.Label();
			this.DAPSNR6 = new System.Windows.Forms.Label();
			this.DAPSNR5 = new System.Windows.Forms.Label();
			this.DAPSNR4 = new System.Windows.Forms.Label();
			this.DAPSNR3 = new System.Windows.Forms.Label();
			this.DAPSNR2 = new System.Windows.Forms.Label();
			this.DAPSNR1 = new System.Windows.Forms.Label();
			this.DAPChannel10 = new System.Windows.Forms.Label();
			this.DAPChannel9 = new System.Windows.Forms.Label();
			this.DAPChannel8 = new System.Windows.Forms.Label();
			this.DAPChannel7 = new System.Windows.Forms.Label();
			this.DAPChannel6 = new System.Windows.Forms.Label();
			this.DAPChannel5 = new System.Windows.Forms.Label();
			this.DAPChannel4 = new System.Windows.Forms.Label();
			this.DAPChannel3 = new System.Windows.Forms.Label();
			this.DAPChannel2 = new System.Windows.Forms.Label();
			this.DAPChannel1 = new System.Windows.Forms.Label();
			this.DAPRank10 = new System.Windows.Forms.Label();
			this.DAPRank9 = new System.Windows.Forms.Label();
			this.DAPRank8 = new System.Windows.Forms.Label();
			this.DAPRank7 = new System.Windows.Forms.Label();
			this.DAPRank6 = new System.Windows.Forms.Label();
			this.DAPRank5 = new System.Windows.Forms.Label();
			this.DAPRank4 = new System.Windows.Forms.Label();
			this.DAPRank3 = new System.Windows.Forms.Label();
			this.DAPRank2 = new System.Windows.Forms.Label();
			this.DAPRank1 = new System.Windows.Forms.Label();
			this.DAPMAC10 = new System.Windows.Forms.Label();
			this.DAPMAC9 = new System.Windows.Forms.Label();
			this.DAPMAC8 = new System.Windows.Forms.Label();
			this.DAPMAC7 = new System.Windows.Forms.Label();
			this.DAPMAC6 = new System.Windows.Forms.Label();
			this.DAPMAC5 = new System.Windows.Forms.Label();
			this.DAPMAC4 = new System.Windows.Forms.Label();
			this.DAPMAC3 = new System.Windows.Forms.Label();
			this.DAPMAC2 = new System.Windows.Forms.Label();
			this.DAPMAC1 = new System.Windows.Forms.Label();
			this.SAPSNo10 = new System.Windows.Forms.Label();
			this.SAPSNo9 = new System.Windows.Forms.Label();
			this.SAPSNo8 = new System.Windows.Forms.Label();
			this.SAPSNo7 = new System.Windows.Forms.Label();
			this.SAPSNo6 = new System.Windows.Forms.Label();
			this.SAPSNo5 = new System.Windows.Forms.Label();
			this.SAPSNo4 = new System.Windows.Forms.Label();
			this.SAPSNo3 = new System.Windows.Forms.Label();
			this.SAPSNo2 = new System.Windows.Forms.Label();
			this.SAPSNo1 = new System.Windows.Forms.Label();
			this.SAPChannel = new System.Windows.Forms.Label();
			this.SAPSNR = new System.Windows.Forms.Label();
			this.SAPRank = new System.Windows.Forms.Label();
			this.SAPMAC = new System.Windows.Forms.Label();
			this.groupBoxAPScanList.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonAPOk
			// 
			this.buttonAPOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonAPOk.Location = new System.Drawing.Point(351, 276);
			this.buttonAPOk.Name = "buttonAPOk";
			this.buttonAPOk.Size = new System.Drawing.Size(75, 23);
			this.buttonAPOk.TabIndex = 1;
			this.buttonAPOk.Text = "Ok";
			this.buttonAPOk.UseVisualStyleBackColor = true;
			this.buttonAPOk.Click += new System.EventHandler(this.buttonAPOk_Click);
			// 
			// groupBoxAPScanList
			// 
			this.groupBoxAPScanList.Controls.Add(this.DAPSNR10);
			this.groupBoxAPScanList.Controls.Add(this.DAPSNR9);
			this.groupBoxAPScanList.Controls.Add(this.DAPSNR8);
			this.groupBoxAPScanList.Controls.Add(this.DAPSNR7);
			this.groupBoxAPScanList.Controls.Add(this.DAPSNR6);
			this.groupBoxAPScanList.Controls.Add(this.DAPSNR5);
			this.groupBoxAPScanList.Controls.Add(this.DAPSNR4);
			this.groupBoxAPScanList.Controls.Add(this.DAPSNR3);
			this.groupBoxAPScanList.Controls.Add(this.DAPSNR2);
			this.groupBoxAPScanList.Controls.Add(this.DAPSNR1);
			this.groupBoxAPScanList.Controls.Add(this.DAPChannel10);
			this.groupBoxAPScanList.Controls.Add(this.DAPChannel9);
			this.groupBoxAPScanList.Controls.Add(this.DAPChannel8);
			this.groupBoxAPScanList.Controls.Add(this.DAPChannel7);
			this.groupBoxAPScanList.Controls.Add(this.DAPChannel6);
			this.groupBoxAPScanList.Controls.Add(this.DAPChannel5);
			this.groupBoxAPScanList.Controls.Add(this.DAPChannel4);
			this.groupBoxAPScanList.Controls.Add(this.DAPChannel3);
			this.groupBoxAPScanList.Controls.Add(this.DAPChannel2);
			this.groupBoxAPScanList.Controls.Add(this.DAPChannel1);
			this.groupBoxAPScanList.Controls.Add(this.DAPRank10);
			this.groupBoxAPScanList.Controls.Add(this.DAPRank9);
			this.groupBoxAPScanList.Controls.Add(this.DAPRank8);
			this.groupBoxAPScanList.Controls.Add(this.DAPRank7);
			this.groupBoxAPScanList.Controls.Add(this.DAPRank6);
			this.groupBoxAPScanList.Controls.Add(this.DAPRank5);
			this.groupBoxAPScanList.Controls.Add(this.DAPRank4);
			this.groupBoxAPScanList.Controls.Add(this.DAPRank3);
			this.groupBoxAPScanList.Controls.Add(this.DAPRank2);
			this.groupBoxAPScanList.Controls.Add(this.DAPRank1);
			this.groupBoxAPScanList.Controls.Add(this.DAPMAC10);
			this.groupBoxAPScanList.Controls.Add(this.DAPMAC9);
			this.groupBoxAPScanList.Controls.Add(this.DAPMAC8);
			this.groupBoxAPScanList.Controls.Add(this.DAPMAC7);
			this.groupBoxAPScanList.Controls.Add(this.DAPMAC6);
			this.groupBoxAPScanList.Controls.Add(this.DAPMAC5);
			this.groupBoxAPScanList.Controls.Add(this.DAPMAC4);
			this.groupBoxAPScanList.Controls.Add(this.DAPMAC3);
			this.groupBoxAPScanList.Controls.Add(this.DAPMAC2);
			this.groupBoxAPScanList.Controls.Add(this.DAPMAC1);
			this.groupBoxAPScanList.Controls.Add(this.SAPSNo10);
			this.groupBoxAPScanList.Controls.Add(this.SAPSNo9);
			this.groupBoxAPScanList.Controls.Add(this.SAPSNo8);
			this.groupBoxAPScanList.Controls.Add(this.SAPSNo7);
			this.groupBoxAPScanList.Controls.Add(this.SAPSNo6);
			this.groupBoxAPScanList.Controls.Add(this.SAPSNo5);
			this.groupBoxAPScanList.Controls.Add(this.SAPSNo4);
			this.groupBoxAPScanList.Controls.Add(this.SAPSNo3);
			this.groupBoxAPScanList.Controls.Add(this.SAPSNo2);
			this.groupBoxAPScanList.Controls.Add(this.SAPSNo1);
			this.groupBoxAPScanList.Controls.Add(this.SAPChannel);
			this.groupBoxAPScanList.Controls.Add(this.SAPSNR);
			this.groupBoxAPScanList.Controls.Add(this.SAPRank);
			this.groupBoxAPScanList.Controls.Add(this.SAPMAC);
			this.groupBoxAPScanList.Location = new System.Drawing.Point(12, 12);
			this.groupBoxAPScanList.Name = "groupBoxAPScanList";
			this.groupBoxAPScanList.Size = new System.Drawing.Size(414, 258);
			this.groupBoxAPScanList.TabIndex = 5;
			this.groupBoxAPScanList.TabStop = false;
			this.groupBoxAPScanList.Text = "Properties";
			// 
			// DAPSNR10
			// 
			this.DAPSNR10.AutoSize = true;
			this.DAPSNR10.Location = new System.Drawing.Point(268, 223);
			this.DAPSNR10.Name = "DAPSNR10";
			this.DAPSNR10.Size = new System.Drawing.Size(10, 13);
			this.DAPSNR10.TabIndex = 58;
			this.DAPSNR10.Text = "-";
			// 
			// DAPSNR9
			// 
			this.DAPSNR9.AutoSize = true;
			this.DAPSNR9.Location = new System.Drawing.Point(268, 205);
			this.DAPSNR9.Name = "DAPSNR9";
			this.DAPSNR9.Size = new System.Drawing.Size(10, 13);
			this.DAPSNR9.TabIndex = 57;
			this.DAPSNR9.Text = "-";
			// 
			// DAPSNR8
			// 
			this.DAPSNR8.AutoSize = true;
			this.DAPSNR8.Location = new System.Drawing.Point(269, 184);
			this.DAPSNR8.Name = "DAPSNR8";
			this.DAPSNR8.Size = new System.Drawing.Size(10, 13);
			this.DAPSNR8.TabIndex = 56;
			this.DAPSNR8.Text = "-";
			// 
			// DAPSNR7
			// 
			this.DAPSNR7.AutoSize = true;
			this.DAPSNR7.Location = new System.Drawing.Point(269, 164);
			this.DAPSNR7.Name = "DAPSNR7";
			this.DAPSNR7.Size = new System.Drawing.Size(10, 13);
			this.DAPSNR7.TabIndex = 55;
			this.DAPSNR7.Text = "-";
			// 
			// DAPSNR6
			// 
			this.DAPSNR6.AutoSize = true;
			this.DAPSNR6.Location = new System.Drawing.Point(269, 143);
			this.DAPSNR6.Name = "DAPSNR6";
			this.DAPSNR6.Size = new System.Drawing.Size(10, 13);
			this.DAPSNR6.TabIndex = 54;
			this.DAPSNR6.Text = "-";
			// 
			// DAPSNR5
			// 
			this.DAPSNR5.AutoSize = true;
			this.DAPSNR5.Location = new System.Drawing.Point(269, 124);
			this.DAPSNR5.Name = "DAPSNR5";
			this.DAPSNR5.Size = new System.Drawing.Size(10, 13);
			this.DAPSNR5.TabIndex = 53;
			this.DAPSNR5.Text = "-";
			// 
			// DAPSNR4
			// 
			this.DAPSNR4.AutoSize = true;
			this.DAPSNR4.Location = new System.Drawing.Point(269, 105);
			this.DAPSNR4.Name = "DAPSNR4";
			this.DAPSNR4.Size = new System.Drawing.Size(10, 13);
			this.DAPSNR4.TabIndex = 52;
			this.DAPSNR4.Text = "-";
			// 
			// DAPSNR3
			// 
			this.DAPSNR3.AutoSize = true;
			this.DAPSNR3.Location = new System.Drawing.Point(269, 85);
			this.DAPSNR3.Name = "DAPSNR3";
			this.DAPSNR3.Size = new System.Drawing.Size(10, 13);
			this.DAPSNR3.TabIndex = 51;
			this.DAPSNR3.Text = "-";
			// 
			// DAPSNR2
			// 
			this.DAPSNR2.AutoSize = true;
			this.DAPSNR2.Location = new System.Drawing.Point(269, 66);
			this.DAPSNR2.Name = "DAPSNR2";
			this.DAPSNR2.Size = new System.Drawing.Size(10, 13);
			this.DAPSNR2.TabIndex = 50;
			this.DAPSNR2.Text = "-";
			// 
			// DAPSNR1
			// 
			this.DAPSNR1.AutoSize = true;
			this.DAPSNR1.Location = new System.Drawing.Point(269, 47);
			this.DAPSNR1.Name = "DAPSNR1";
			this.DAPSNR1.Size = new System.Drawing.Size(10, 13);
			this.DAPSNR1.TabIndex = 49;
			this.DAPSNR1.Text = "-";
			// 
			// DAPChannel10
			// 
			this.DAPChannel10.AutoSize = true;
			this.DAPChannel10.Location = new System.Drawing.Point(340, 222);
			this.DAPChannel10.Name = "DAPChannel10";
			this.DAPChannel10.Size = new System.Drawing.Size(10, 13);
			this.DAPChannel10.TabIndex = 48;
			this.DAPChannel10.Text = "-";
			// 
			// DAPChannel9
			// 
			this.DAPChannel9.AutoSize = true;
			this.DAPChannel9.Location = new System.Drawing.Point(340, 204);
			this.DAPChannel9.Name = "DAPChannel9";
			this.DAPChannel9.Size = new System.Drawing.Size(10, 13);
			this.DAPChannel9.TabIndex = 47;
			this.DAPChannel9.Text = "-";
			// 
			// DAPChannel8
			// 
			this.DAPChannel8.AutoSize = true;
			this.DAPChannel8.Location = new System.Drawing.Point(341, 183);
			this.DAPChannel8.Name = "DAPChannel8";
			this.DAPChannel8.Size = new System.Drawing.Size(10, 13);
			this.DAPChannel8.TabIndex = 46;
			this.DAPChannel8.Text = "-";
			// 
			// DAPChannel7
			// 
			this.DAPChannel7.AutoSize = true;
			this.DAPChannel7.Location = new System.Drawing.Point(341, 163);
			this.DAPChannel7.Name = "DAPChannel7";
			this.DAPChannel7.Size = new System.Drawing.Size(10, 13);
			this.DAPChannel7.TabIndex = 45;
			this.DAPChannel7.Text = "-";
			// 
			// DAPChannel6
			// 
			this.DAPChannel6.AutoSize = true;
			this.DAPChannel6.Location = new System.Drawing.Point(341, 142);
			this.DAPChannel6.Name = "DAPChannel6";
			this.DAPChannel6.Size = new System.Drawing.Size(10, 13);
			this.DAPChannel6.TabIndex = 44;
			this.DAPChannel6.Text = "-";
			// 
			// DAPChannel5
			// 
			this.DAPChannel5.AutoSize = true;
			this.DAPChannel5.Location = new System.Drawing.Point(341, 123);
			this.DAPChannel5.Name = "DAPChannel5";
			this.DAPChannel5.Size = new System.Drawing.Size(10, 13);
			this.DAPChannel5.TabIndex = 43;
			this.DAPChannel5.Text = "-";
			// 
			// DAPChannel4
			// 
			this.DAPChannel4.AutoSize = true;
			this.DAPChannel4.Location = new System.Drawing.Point(341, 104);
			this.DAPChannel4.Name = "DAPChannel4";
			this.DAPChannel4.Size = new System.Drawing.Size(10, 13);
			this.DAPChannel4.TabIndex = 42;
			this.DAPChannel4.Text = "-";
			// 
			// DAPChannel3
			// 
			this.DAPChannel3.AutoSize = true;
			this.DAPChannel3.Location = new System.Drawing.Point(341, 84);
			this.DAPChannel3.Name = "DAPChannel3";
			this.DAPChannel3.Size = new System.Drawing.Size(10, 13);
			this.DAPChannel3.TabIndex = 41;
			this.DAPChannel3.Text = "-";
			// 
			// DAPChannel2
			// 
			this.DAPChannel2.AutoSize = true;
			this.DAPChannel2.Location = new System.Drawing.Point(341, 65);
			this.DAPChannel2.Name = "DAPChannel2";
			this.DAPChannel2.Size = new System.Drawing.Size(10, 13);
			this.DAPChannel2.TabIndex = 40;
			this.DAPChannel2.Text = "-";
			// 
			// DAPChannel1
			// 
			this.DAPChannel1.AutoSize = true;
			this.DAPChannel1.Location = new System.Drawing.Point(341, 46);
			this.DAPChannel1.Name = "DAPChannel1";
			this.DAPChannel1.Size = new System.Drawing.Size(10, 13);
			this.DAPChannel1.TabIndex = 39;
			this.DAPChannel1.Text = "-";
			// 
			// DAPRank10
			// 
			this.DAPRank10.AutoSize = true;
			this.DAPRank10.Location = new System.Drawing.Point(183, 223);
			this.DAPRank10.Name = "DAPRank10";
			this.DAPRank10.Size = new System.Drawing.Size(10, 13);
			this.DAPRank10.TabIndex = 38;
			this.DAPRank10.Text = "-";
			// 
			// DAPRank9
			// 
			this.DAPRank9.AutoSize = true;
			this.DAPRank9.Location = new System.Drawing.Point(183, 205);
			this.DAPRank9.Name = "DAPRank9";
			this.DAPRank9.Size = new System.Drawing.Size(10, 13);
			this.DAPRank9.TabIndex = 37;
			this.DAPRank9.Text = "-";
			// 
			// DAPRank8
			// 
			this.DAPRank8.AutoSize = true;
			this.DAPRank8.Location = new System.Drawing.Point(184, 184);
			this.DAPRank8.Name = "DAPRank8";
			this.DAPRank8.Size = new System.Drawing.Size(10, 13);
			this.DAPRank8.TabIndex = 36;
			this.DAPRank8.Text = "-";
			// 
			// DAPRank7
			// 
			this.DAPRank7.AutoSize = true;
			this.DAPRank7.Location = new System.Drawing.Point(184, 164);
			this.DAPRank7.Name = "DAPRank7";
			this.DAPRank7.Size = new System.Drawing.Size(10, 13);
			this.DAPRank7.TabIndex = 35;
			this.DAPRank7.Text = "-";
			// 
			// DAPRank6
			// 
			this.DAPRank6.AutoSize = true;
			this.DAPRank6.Location = new System.Drawing.Point(184, 143);
			this.DAPRank6.Name = "DAPRank6";
			this.DAPRank6.Size = new System.Drawing.Size(10, 13);
			this.DAPRank6.TabIndex = 34;
			this.DAPRank6.Text = "-";
			// 
			// DAPRank5
			// 
			this.DAPRank5.AutoSize = true;
			this.DAPRank5.Location = new System.Drawing.Point(184, 124);
			this.DAPRank5.Name = "DAPRank5";
			this.DAPRank5.Size = new System.Drawing.Size(10, 13);
			this.DAPRank5.TabIndex = 33;
			this.DAPRank5.Text = "-";
			// 
			// DAPRank4
			// 
			this.DAPRank4.AutoSize = true;
			this.DAPRank4.Location = new System.Drawing.Point(184, 105);
			this.DAPRank4.Name = "DAPRank4";
			this.DAPRank4.Size = new System.Drawing.Size(10, 13);
			this.DAPRank4.TabIndex = 32;
			this.DAPRank4.Text = "-";
			// 
			// DAPRank3
			// 
			this.DAPRank3.AutoSize = true;
			this.DAPRank3.Location = new System.Drawing.Point(184, 85);
			this.DAPRank3.Name = "DAPRank3";
			this.DAPRank3.Size = new System.Drawing.Size(10, 13);
			this.DAPRank3.TabIndex = 31;
			this.DAPRank3.Text = "-";
			// 
			// DAPRank2
			// 
			this.DAPRank2.AutoSize = true;
			this.DAPRank2.Location = new System.Drawing.Point(184, 66);
			this.DAPRank2.Name = "DAPRank2";
			this.DAPRank2.Size = new System.Drawing.Size(10, 13);
			this.DAPRank2.TabIndex = 30;
			this.DAPRank2.Text = "-";
			// 
			// DAPRank1
			// 
			this.DAPRank1.AutoSize = true;
			this.DAPRank1.Location = new System.Drawing.Point(184, 47);
			this.DAPRank1.Name = "DAPRank1";
			this.DAPRank1.Size = new System.Drawing.Size(10, 13);
			this.DAPRank1.TabIndex = 29;
			this.DAPRank1.Text = "-";
			// 
			// DAPMAC10
			// 
			this.DAPMAC10.AutoSize = true;
			this.DAPMAC10.Location = new System.Drawing.Point(40, 223);
			this.DAPMAC10.Name = "DAPMAC10";
			this.DAPMAC10.Size = new System.Drawing.Size(10, 13);
			this.DAPMAC10.TabIndex = 28;
			this.DAPMAC10.Text = "-";
			// 
			// DAPMAC9
			// 
			this.DAPMAC9.AutoSize = true;
			this.DAPMAC9.Location = new System.Drawing.Point(40, 205);
			this.DAPMAC9.Name = "DAPMAC9";
			this.DAPMAC9.Size = new System.Drawing.Size(10, 13);
			this.DAPMAC9.TabIndex = 27;
			this.DAPMAC9.Text = "-";
			// 
			// DAPMAC8
			// 
			this.DAPMAC8.AutoSize = true;
			this.DAPMAC8.Location = new System.Drawing.Point(41, 184);
			this.DAPMAC8.Name = "DAPMAC8";
			this.DAPMAC8.Size = new System.Drawing.Size(10, 13);
			this.DAPMAC8.TabIndex = 26;
			this.DAPMAC8.Text = "-";
			// 
			// DAPMAC7
			// 
			this.DAPMAC7.AutoSize = true;
			this.DAPMAC7.Location = new System.Drawing.Point(41, 164);
			this.DAPMAC7.Name = "DAPMAC7";
			this.DAPMAC7.Size = new System.Drawing.Size(10, 13);
			this.DAPMAC7.TabIndex = 25;
			this.DAPMAC7.Text = "-";
			// 
			// DAPMAC6
			// 
			this.DAPMAC6.AutoSize = true;
			this.DAPMAC6.Location = new System.Drawing.Point(41, 143);
			this.DAPMAC6.Name = "DAPMAC6";
			this.DAPMAC6.Size = new System.Drawing.Size(10, 13);
			this.DAPMAC6.TabIndex = 24;
			this.DAPMAC6.Text = "-";
			// 
			// DAPMAC5
			// 
			this.DAPMAC5.AutoSize = true;
			this.DAPMAC5.Location = new System.Drawing.Point(41, 124);
			this.DAPMAC5.Name = "DAPMAC5";
			this.DAPMAC5.Size = new System.Drawing.Size(10, 13);
			this.DAPMAC5.TabIndex = 23;
			this.DAPMAC5.Text = "-";
			// 
			// DAPMAC4
			// 
			this.DAPMAC4.AutoSize = true;
			this.DAPMAC4.Location = new System.Drawing.Point(41, 105);
			this.DAPMAC4.Name = "DAPMAC4";
			this.DAPMAC4.Size = new System.Drawing.Size(10, 13);
			this.DAPMAC4.TabIndex = 22;
			this.DAPMAC4.Text = "-";
			// 
			// DAPMAC3
			// 
			this.DAPMAC3.AutoSize = true;
			this.DAPMAC3.Location = new System.Drawing.Point(41, 85);
			this.DAPMAC3.Name = "DAPMAC3";
			this.DAPMAC3.Size = new System.Drawing.Size(10, 13);
			this.DAPMAC3.TabIndex = 21;
			this.DAPMAC3.Text = "-";
			// 
			// DAPMAC2
			// 
			this.DAPMAC2.AutoSize = true;
			this.DAPMAC2.Location = new System.Drawing.Point(41, 66);
			this.DAPMAC2.Name = "DAPMAC2";
			this.DAPMAC2.Size = new System.Drawing.Size(10, 13);
			this.DAPMAC2.TabIndex = 20;
			this.DAPMAC2.Text = "-";
			// 
			// DAPMAC1
			// 
			this.DAPMAC1.AutoSize = true;
			this.DAPMAC1.Location = new System.Drawing.Point(41, 47);
			this.DAPMAC1.Name = "DAPMAC1";
			this.DAPMAC1.Size = new System.Drawing.Size(10, 13);
			this.DAPMAC1.TabIndex = 19;
			this.DAPMAC1.Text = "-";
			// 
			// SAPSNo10
			// 
			this.SAPSNo10.AutoSize = true;
			this.SAPSNo10.Location = new System.Drawing.Point(5, 223);
			this.SAPSNo10.Name = "SAPSNo10";
			this.SAPSNo10.Size = new System.Drawing.Size(22, 13);
			this.SAPSNo10.TabIndex = 18;
			this.SAPSNo10.Text = "10.";
			// 
			// SAPSNo9
			// 
			this.SAPSNo9.AutoSize = true;
			this.SAPSNo9.Location = new System.Drawing.Point(6, 205);
			this.SAPSNo9.Name = "SAPSNo9";
			this.SAPSNo9.Size = new System.Drawing.Size(16, 13);
			this.SAPSNo9.TabIndex = 17;
			this.SAPSNo9.Text = "9.";
			// 
			// SAPSNo8
			// 
			this.SAPSNo8.AutoSize = true;
			this.SAPSNo8.Location = new System.Drawing.Point(7, 184);
			this.SAPSNo8.Name = "SAPSNo8";
			this.SAPSNo8.Size = new System.Drawing.Size(16, 13);
			this.SAPSNo8.TabIndex = 16;
			this.SAPSNo8.Text = "8.";
			// 
			// SAPSNo7
			// 
			this.SAPSNo7.AutoSize = true;
			this.SAPSNo7.Location = new System.Drawing.Point(7, 164);
			this.SAPSNo7.Name = "SAPSNo7";
			this.SAPSNo7.Size = new System.Drawing.Size(16, 13);
			this.SAPSNo7.TabIndex = 15;
			this.SAPSNo7.Text = "7.";
			// 
			// SAPSNo6
			// 
			this.SAPSNo6.AutoSize = true;
			this.SAPSNo6.Location = new System.Drawing.Point(7, 143);
			this.SAPSNo6.Name = "SAPSNo6";
			this.SAPSNo6.Size = new System.Drawing.Size(16, 13);
			this.SAPSNo6.TabIndex = 14;
			this.SAPSNo6.Text = "6.";
			// 
			// SAPSNo5
			// 
			this.SAPSNo5.AutoSize = true;
			this.SAPSNo5.Location = new System.Drawing.Point(7, 124);
			this.SAPSNo5.Name = "SAPSNo5";
			this.SAPSNo5.Size = new System.Drawing.Size(16, 13);
			this.SAPSNo5.TabIndex = 13;
			this.SAPSNo5.Text = "5.";
			// 
			// SAPSNo4
			// 
			this.SAPSNo4.AutoSize = true;
			this.SAPSNo4.Location = new System.Drawing.Point(7, 105);
			this.SAPSNo4.Name = "SAPSNo4";
			this.SAPSNo4.Size = new System.Drawing.Size(16, 13);
			this.SAPSNo4.TabIndex = 12;
			this.SAPSNo4.Text = "4.";
			// 
			// SAPSNo3
			// 
			this.SAPSNo3.AutoSize = true;
			this.SAPSNo3.Location = new System.Drawing.Point(7, 85);
			this.SAPSNo3.Name = "SAPSNo3";
			this.SAPSNo3.Size = new System.Drawing.Size(16, 13);
			this.SAPSNo3.TabIndex = 11;
			this.SAPSNo3.Text = "3.";
			// 
			// SAPSNo2
			// 
			this.SAPSNo2.AutoSize = true;
			this.SAPSNo2.Location = new System.Drawing.Point(7, 66);
			this.SAPSNo2.Name = "SAPSNo2";
			this.SAPSNo2.Size = new System.Drawing.Size(16, 13);
			this.SAPSNo2.TabIndex = 10;
			this.SAPSNo2.Text = "2.";
			// 
			// SAPSNo1
			// 
			this.SAPSNo1.AutoSize = true;
			this.SAPSNo1.Location = new System.Drawing.Point(7, 47);
			this.SAPSNo1.Name = "SAPSNo1";
			this.SAPSNo1.Size = new System.Drawing.Size(16, 13);
			this.SAPSNo1.TabIndex = 9;
			this.SAPSNo1.Text = "1.";
			// 
			// SAPChannel
			// 
			this.SAPChannel.AutoSize = true;
			this.SAPChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SAPChannel.Location = new System.Drawing.Point(336, 24);
			this.SAPChannel.Name = "SAPChannel";
			this.SAPChannel.Size = new System.Drawing.Size(53, 13);
			this.SAPChannel.TabIndex = 8;
			this.SAPChannel.Text = "Channel";
			// 
			// SAPSNR
			// 
			this.SAPSNR.AutoSize = true;
			this.SAPSNR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SAPSNR.Location = new System.Drawing.Point(266, 25);
			this.SAPSNR.Name = "SAPSNR";
			this.SAPSNR.Size = new System.Drawing.Size(33, 13);
			this.SAPSNR.TabIndex = 7;
			this.SAPSNR.Text = "SNR";
			// 
			// SAPRank
			// 
			this.SAPRank.AutoSize = true;
			this.SAPRank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SAPRank.Location = new System.Drawing.Point(182, 25);
			this.SAPRank.Name = "SAPRank";
			this.SAPRank.Size = new System.Drawing.Size(37, 13);
			this.SAPRank.TabIndex = 6;
			this.SAPRank.Text = "Rank";
			// 
			// SAPMAC
			// 
			this.SAPMAC.AutoSize = true;
			this.SAPMAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SAPMAC.Location = new System.Drawing.Point(37, 25);
			this.SAPMAC.Name = "SAPMAC";
			this.SAPMAC.Size = new System.Drawing.Size(82, 13);
			this.SAPMAC.TabIndex = 5;
			this.SAPMAC.Text = "MAC Address";
			// 
			// APScanList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.ClientSize = new System.Drawing.Size(438, 300);
			this.Controls.Add(this.groupBoxAPScanList);
			this.Controls.Add(this.buttonAPOk);
			this.KeyPreview = true;
			this.Name = "APScanList";
			this.Text = "APScanList";
			this.Load += new System.EventHandler(this.APScanList_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.APScanList_KeyDown);
			this.groupBoxAPScanList.ResumeLayout(false);
			this.groupBoxAPScanList.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Does nothing, so the labels keep the texts set in InitializeComponent unless a caller
		/// changes them.
		/// </summary>
		public void APScanList_Load(object sender, System.EventArgs e)
		{

		}

		public void buttonAPOk_Click(object sender, System.EventArgs e)
		{
			// Close() also ends a dialog opened with Show(), where the button's DialogResult alone
			// would not close it.
			Close();		
		}

		// On any key press close the APScanList
		private void APScanList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{			
			// Because KeyPreview is set, the form receives KeyDown before the focused control
			// does. Any key, including Enter or Tab on the button, therefore closes the dialog.
			Close();			
		}

	}
}
