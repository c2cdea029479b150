namespace FormsLibrary.Controls
{
    partial class CryptoSettingsControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CryptoSettingsControl));
            this.label1 = new System.Windows.Forms.Label();
            this.CryptoProviders = new System.Windows.Forms.ComboBox();
            this.Profiles = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CrlPath = new System.Windows.Forms.TextBox();
            this.CrlBrowsebtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxProxyServerSettings = new System.Windows.Forms.GroupBox();
            this.UseDefaultCredentials = new System.Windows.Forms.CheckBox();
            this.UseProxy = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.Password = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.UsreName = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.ProxyServerPort = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.ProxyServerAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.OCSPAddress = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBoxProxyServerSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CryptoProviders
            // 
            resources.ApplyResources(this.CryptoProviders, "CryptoProviders");
            this.CryptoProviders.BackColor = System.Drawing.Color.FloralWhite;
            this.CryptoProviders.FormattingEnabled = true;
            this.CryptoProviders.Name = "CryptoProviders";
            this.CryptoProviders.SelectedIndexChanged += new System.EventHandler(this.CryptoProviders_SelectedIndexChanged);
            // 
            // Profiles
            // 
            resources.ApplyResources(this.Profiles, "Profiles");
            this.Profiles.BackColor = System.Drawing.Color.FloralWhite;
            this.Profiles.FormattingEnabled = true;
            this.Profiles.Name = "Profiles";
            this.Profiles.SelectedIndexChanged += new System.EventHandler(this.Profiles_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // CrlPath
            // 
            resources.ApplyResources(this.CrlPath, "CrlPath");
            this.CrlPath.BackColor = System.Drawing.Color.FloralWhite;
            this.CrlPath.Name = "CrlPath";
            // 
            // CrlBrowsebtn
            // 
            resources.ApplyResources(this.CrlBrowsebtn, "CrlBrowsebtn");
            this.CrlBrowsebtn.BackColor = System.Drawing.SystemColors.Control;
            this.CrlBrowsebtn.Name = "CrlBrowsebtn";
            this.CrlBrowsebtn.UseVisualStyleBackColor = false;
            this.CrlBrowsebtn.Click += new System.EventHandler(this.CrlBrowsebtn_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.groupBoxProxyServerSettings);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.OCSPAddress);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBoxProxyServerSettings
            // 
            resources.ApplyResources(this.groupBoxProxyServerSettings, "groupBoxProxyServerSettings");
            this.groupBoxProxyServerSettings.Controls.Add(this.UseDefaultCredentials);
            this.groupBoxProxyServerSettings.Controls.Add(this.UseProxy);
            this.groupBoxProxyServerSettings.Controls.Add(this.label19);
            this.groupBoxProxyServerSettings.Controls.Add(this.Password);
            this.groupBoxProxyServerSettings.Controls.Add(this.label18);
            this.groupBoxProxyServerSettings.Controls.Add(this.UsreName);
            this.groupBoxProxyServerSettings.Controls.Add(this.label17);
            this.groupBoxProxyServerSettings.Controls.Add(this.ProxyServerPort);
            this.groupBoxProxyServerSettings.Controls.Add(this.label16);
            this.groupBoxProxyServerSettings.Controls.Add(this.ProxyServerAddress);
            this.groupBoxProxyServerSettings.ForeColor = System.Drawing.Color.Black;
            this.groupBoxProxyServerSettings.Name = "groupBoxProxyServerSettings";
            this.groupBoxProxyServerSettings.TabStop = false;
            // 
            // UseDefaultCredentials
            // 
            resources.ApplyResources(this.UseDefaultCredentials, "UseDefaultCredentials");
            this.UseDefaultCredentials.Name = "UseDefaultCredentials";
            this.UseDefaultCredentials.UseVisualStyleBackColor = true;
            this.UseDefaultCredentials.CheckedChanged += new System.EventHandler(this.UseDefaultCredentials_CheckedChanged);
            // 
            // UseProxy
            // 
            resources.ApplyResources(this.UseProxy, "UseProxy");
            this.UseProxy.Name = "UseProxy";
            this.UseProxy.UseVisualStyleBackColor = true;
            this.UseProxy.CheckedChanged += new System.EventHandler(this.UseProxy_CheckedChanged);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // Password
            // 
            resources.ApplyResources(this.Password, "Password");
            this.Password.BackColor = System.Drawing.Color.FloralWhite;
            this.Password.Name = "Password";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // UsreName
            // 
            resources.ApplyResources(this.UsreName, "UsreName");
            this.UsreName.BackColor = System.Drawing.Color.FloralWhite;
            this.UsreName.Name = "UsreName";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // ProxyServerPort
            // 
            resources.ApplyResources(this.ProxyServerPort, "ProxyServerPort");
            this.ProxyServerPort.BackColor = System.Drawing.Color.FloralWhite;
            this.ProxyServerPort.Name = "ProxyServerPort";
            this.ProxyServerPort.TextChanged += new System.EventHandler(this.DigitsTextBoxChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // ProxyServerAddress
            // 
            resources.ApplyResources(this.ProxyServerAddress, "ProxyServerAddress");
            this.ProxyServerAddress.BackColor = System.Drawing.Color.FloralWhite;
            this.ProxyServerAddress.Name = "ProxyServerAddress";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // OCSPAddress
            // 
            resources.ApplyResources(this.OCSPAddress, "OCSPAddress");
            this.OCSPAddress.BackColor = System.Drawing.Color.FloralWhite;
            this.OCSPAddress.Name = "OCSPAddress";
            // 
            // CryptoSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CrlBrowsebtn);
            this.Controls.Add(this.CrlPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Profiles);
            this.Controls.Add(this.CryptoProviders);
            this.Controls.Add(this.label1);
            this.Name = "CryptoSettingsControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxProxyServerSettings.ResumeLayout(false);
            this.groupBoxProxyServerSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CryptoProviders;
        private System.Windows.Forms.ComboBox Profiles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox CrlPath;
        private System.Windows.Forms.Button CrlBrowsebtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox OCSPAddress;
        private System.Windows.Forms.GroupBox groupBoxProxyServerSettings;
        private System.Windows.Forms.CheckBox UseDefaultCredentials;
        private System.Windows.Forms.CheckBox UseProxy;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox Password;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox UsreName;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox ProxyServerPort;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox ProxyServerAddress;
    }
}
