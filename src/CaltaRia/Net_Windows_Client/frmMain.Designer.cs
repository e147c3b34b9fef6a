namespace CaltaRia.Net_Windows_Client
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.label1 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lnkCaltaRiaBottom = new System.Windows.Forms.LinkLabel();
            this.tabMain = new System.Windows.Forms.TabPage();
            this.btnClearScanner = new System.Windows.Forms.Button();
            this.btnReadBarcodes = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.chkDeleteAfterRead = new System.Windows.Forms.CheckBox();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.txtWebServiceUrl = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDBPassword = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDBUser = new System.Windows.Forms.TextBox();
            this.grpDevicePort = new System.Windows.Forms.GroupBox();
            this.cboDevicePort = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.btnSyncDeviceClock = new System.Windows.Forms.Button();
            this.tabMain.SuspendLayout();
            this.grpDevicePort.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(459, 51);
            this.label1.TabIndex = 0;
            this.label1.Text = "Valsadex\'s Order Upload";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lnkCaltaRiaBottom
            // 
            this.lnkCaltaRiaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lnkCaltaRiaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkCaltaRiaBottom.Location = new System.Drawing.Point(0, 447);
            this.lnkCaltaRiaBottom.Name = "lnkCaltaRiaBottom";
            this.lnkCaltaRiaBottom.Size = new System.Drawing.Size(459, 22);
            this.lnkCaltaRiaBottom.TabIndex = 3;
            this.lnkCaltaRiaBottom.TabStop = true;
            this.lnkCaltaRiaBottom.Text = "www.wholesale-store.example";
            this.lnkCaltaRiaBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkCaltaRiaBottom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCaltaRiaBottom_LinkClicked);
            // 
            // tabMain
            // 
            this.tabMain.BackColor = System.Drawing.Color.Transparent;
            this.tabMain.Controls.Add(this.btnSyncDeviceClock);
            this.tabMain.Controls.Add(this.btnClearScanner);
            this.tabMain.Controls.Add(this.btnReadBarcodes);
            this.tabMain.Controls.Add(this.label3);
            this.tabMain.Controls.Add(this.chkDeleteAfterRead);
            this.tabMain.Controls.Add(this.btnSaveSettings);
            this.tabMain.Controls.Add(this.txtWebServiceUrl);
            this.tabMain.Controls.Add(this.label14);
            this.tabMain.Controls.Add(this.txtDBPassword);
            this.tabMain.Controls.Add(this.label13);
            this.tabMain.Controls.Add(this.txtDBUser);
            this.tabMain.Controls.Add(this.grpDevicePort);
            this.tabMain.Location = new System.Drawing.Point(4, 22);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabMain.Size = new System.Drawing.Size(451, 367);
            this.tabMain.TabIndex = 0;
            this.tabMain.Text = "Main";
            this.tabMain.UseVisualStyleBackColor = true;
            // 
            // btnClearScanner
            // 
            this.btnClearScanner.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearScanner.Location = new System.Drawing.Point(323, 6);
            this.btnClearScanner.Name = "btnClearScanner";
            this.btnClearScanner.Size = new System.Drawing.Size(122, 55);
            this.btnClearScanner.TabIndex = 19;
            this.btnClearScanner.Text = "Clear Scanner Now";
            this.btnClearScanner.UseVisualStyleBackColor = true;
            this.btnClearScanner.Click += new System.EventHandler(this.btnClearScanner_Click);
            // 
            // btnReadBarcodes
            // 
            this.btnReadBarcodes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadBarcodes.Location = new System.Drawing.Point(11, 312);
            this.btnReadBarcodes.Name = "btnReadBarcodes";
            this.btnReadBarcodes.Size = new System.Drawing.Size(432, 49);
            this.btnReadBarcodes.TabIndex = 0;
            this.btnReadBarcodes.Text = "Upload Order";
            this.btnReadBarcodes.UseVisualStyleBackColor = true;
            this.btnReadBarcodes.Click += new System.EventHandler(this.btnReadBarcodes_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(15, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 15);
            this.label3.TabIndex = 18;
            this.label3.Text = "URL to Online Store";
            // 
            // chkDeleteAfterRead
            // 
            this.chkDeleteAfterRead.AutoSize = true;
            this.chkDeleteAfterRead.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDeleteAfterRead.Location = new System.Drawing.Point(18, 147);
            this.chkDeleteAfterRead.Name = "chkDeleteAfterRead";
            this.chkDeleteAfterRead.Size = new System.Drawing.Size(247, 18);
            this.chkDeleteAfterRead.TabIndex = 4;
            this.chkDeleteAfterRead.Text = "Delete barcodes on device once order is read";
            this.chkDeleteAfterRead.UseVisualStyleBackColor = true;
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveSettings.Location = new System.Drawing.Point(323, 175);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(122, 33);
            this.btnSaveSettings.TabIndex = 5;
            this.btnSaveSettings.Text = "Save settings";
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click_1);
            // 
            // txtWebServiceUrl
            // 
            this.txtWebServiceUrl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWebServiceUrl.Location = new System.Drawing.Point(18, 188);
            this.txtWebServiceUrl.Name = "txtWebServiceUrl";
            this.txtWebServiceUrl.Size = new System.Drawing.Size(299, 20);
            this.txtWebServiceUrl.TabIndex = 17;
            this.txtWebServiceUrl.Text = "http://www.wholesale-store.example/ProcessLoginOrder.asmx";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(15, 124);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 14);
            this.label14.TabIndex = 16;
            this.label14.Text = "Store password:";
            // 
            // txtDBPassword
            // 
            this.txtDBPassword.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDBPassword.Location = new System.Drawing.Point(107, 121);
            this.txtDBPassword.Name = "txtDBPassword";
            this.txtDBPassword.Size = new System.Drawing.Size(210, 20);
            this.txtDBPassword.TabIndex = 14;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(15, 98);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 14);
            this.label13.TabIndex = 15;
            this.label13.Text = "Store user:";
            // 
            // txtDBUser
            // 
            this.txtDBUser.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDBUser.Location = new System.Drawing.Point(107, 95);
            this.txtDBUser.Name = "txtDBUser";
            this.txtDBUser.Size = new System.Drawing.Size(210, 20);
            this.txtDBUser.TabIndex = 13;
            // 
            // grpDevicePort
            // 
            this.grpDevicePort.Controls.Add(this.cboDevicePort);
            this.grpDevicePort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDevicePort.Location = new System.Drawing.Point(11, 21);
            this.grpDevicePort.Name = "grpDevicePort";
            this.grpDevicePort.Size = new System.Drawing.Size(89, 74);
            this.grpDevicePort.TabIndex = 3;
            this.grpDevicePort.TabStop = false;
            this.grpDevicePort.Text = "Device Port";
            // 
            // cboDevicePort
            // 
            this.cboDevicePort.FormattingEnabled = true;
            this.cboDevicePort.Location = new System.Drawing.Point(20, 30);
            this.cboDevicePort.Name = "cboDevicePort";
            this.cboDevicePort.Size = new System.Drawing.Size(63, 23);
            this.cboDevicePort.TabIndex = 0;
            this.cboDevicePort.Text = "COM27";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabMain);
            this.tabControl1.Location = new System.Drawing.Point(0, 51);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(459, 393);
            this.tabControl1.TabIndex = 2;
            // 
            // btnSyncDeviceClock
            // 
            this.btnSyncDeviceClock.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSyncDeviceClock.Location = new System.Drawing.Point(323, 85);
            this.btnSyncDeviceClock.Name = "btnSyncDeviceClock";
            this.btnSyncDeviceClock.Size = new System.Drawing.Size(122, 56);
            this.btnSyncDeviceClock.TabIndex = 20;
            this.btnSyncDeviceClock.Text = "Set Scanner Date/Time with Computer Settings";
            this.btnSyncDeviceClock.UseVisualStyleBackColor = true;
            this.btnSyncDeviceClock.Click += new System.EventHandler(this.btnSyncDeviceClock_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 469);
            this.Controls.Add(this.lnkCaltaRiaBottom);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "Valsadex\'s Order Upload";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.grpDevicePort.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.LinkLabel lnkCaltaRiaBottom;
        private System.Windows.Forms.TabPage tabMain;
        private System.Windows.Forms.Button btnReadBarcodes;
        private System.Windows.Forms.Button btnSaveSettings;
        private System.Windows.Forms.CheckBox chkDeleteAfterRead;
        private System.Windows.Forms.GroupBox grpDevicePort;
        private System.Windows.Forms.ComboBox cboDevicePort;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtDBPassword;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtDBUser;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtWebServiceUrl;
        private System.Windows.Forms.Button btnClearScanner;
        private System.Windows.Forms.Button btnSyncDeviceClock;
    }
}
