namespace IISCrypto.Main.Controls
{
    partial class AdvancedControl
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
            sfdExport = new System.Windows.Forms.SaveFileDialog();
            gbBackupRegistry = new System.Windows.Forms.GroupBox();
            btnBacupRegistry = new System.Windows.Forms.Button();
            gbAdvancedSettings = new System.Windows.Forms.GroupBox();
            chkbEnableHttp3 = new System.Windows.Forms.CheckBox();
            lblEnableHttp3 = new System.Windows.Forms.Label();
            lblFipsAlgorithmPolicy = new System.Windows.Forms.Label();
            chkbFipsAlgorithmPolicy = new System.Windows.Forms.CheckBox();
            lblDHEMinimumKeyLength = new System.Windows.Forms.Label();
            cbDHEMinimumKeyLength = new System.Windows.Forms.ComboBox();
            gbBackupRegistry.SuspendLayout();
            gbAdvancedSettings.SuspendLayout();
            SuspendLayout();
            // 
            // sfdExport
            // 
            sfdExport.DefaultExt = "reg";
            sfdExport.Filter = "Registration Files|*.reg|All Files|*.*";
            // 
            // gbBackupRegistry
            // 
            gbBackupRegistry.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbBackupRegistry.Controls.Add(btnBacupRegistry);
            gbBackupRegistry.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            gbBackupRegistry.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            gbBackupRegistry.Location = new System.Drawing.Point(13, 148);
            gbBackupRegistry.Name = "gbBackupRegistry";
            gbBackupRegistry.Size = new System.Drawing.Size(744, 64);
            gbBackupRegistry.TabIndex = 11;
            gbBackupRegistry.TabStop = false;
            gbBackupRegistry.Text = "Backup Registry";
            // 
            // btnBacupRegistry
            // 
            btnBacupRegistry.Location = new System.Drawing.Point(13, 26);
            btnBacupRegistry.Name = "btnBacupRegistry";
            btnBacupRegistry.Size = new System.Drawing.Size(109, 23);
            btnBacupRegistry.TabIndex = 1;
            btnBacupRegistry.Text = "Backup Registry";
            btnBacupRegistry.UseVisualStyleBackColor = true;
            btnBacupRegistry.Click += btnBacupRegistry_Click;
            // 
            // gbAdvancedSettings
            // 
            gbAdvancedSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbAdvancedSettings.Controls.Add(chkbEnableHttp3);
            gbAdvancedSettings.Controls.Add(lblEnableHttp3);
            gbAdvancedSettings.Controls.Add(lblFipsAlgorithmPolicy);
            gbAdvancedSettings.Controls.Add(chkbFipsAlgorithmPolicy);
            gbAdvancedSettings.Controls.Add(lblDHEMinimumKeyLength);
            gbAdvancedSettings.Controls.Add(cbDHEMinimumKeyLength);
            gbAdvancedSettings.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            gbAdvancedSettings.ForeColor = System.Drawing.Color.FromArgb(52, 52, 52);
            gbAdvancedSettings.Location = new System.Drawing.Point(13, 13);
            gbAdvancedSettings.Name = "gbAdvancedSettings";
            gbAdvancedSettings.Size = new System.Drawing.Size(744, 129);
            gbAdvancedSettings.TabIndex = 12;
            gbAdvancedSettings.TabStop = false;
            gbAdvancedSettings.Text = "Advanced Settings";
            // 
            // chkbEnableHttp3
            // 
            chkbEnableHttp3.AutoSize = true;
            chkbEnableHttp3.Location = new System.Drawing.Point(161, 94);
            chkbEnableHttp3.Name = "chkbEnableHttp3";
            chkbEnableHttp3.Size = new System.Drawing.Size(15, 14);
            chkbEnableHttp3.TabIndex = 9;
            chkbEnableHttp3.UseVisualStyleBackColor = true;
            // 
            // lblEnableHttp3
            // 
            lblEnableHttp3.AutoSize = true;
            lblEnableHttp3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblEnableHttp3.ForeColor = System.Drawing.SystemColors.ControlText;
            lblEnableHttp3.Location = new System.Drawing.Point(13, 94);
            lblEnableHttp3.Name = "lblEnableHttp3";
            lblEnableHttp3.Size = new System.Drawing.Size(139, 13);
            lblEnableHttp3.TabIndex = 8;
            lblEnableHttp3.Text = "Enable HTTP/3 with QUIC:";
            // 
            // lblFipsAlgorithmPolicy
            // 
            lblFipsAlgorithmPolicy.AutoSize = true;
            lblFipsAlgorithmPolicy.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblFipsAlgorithmPolicy.ForeColor = System.Drawing.SystemColors.ControlText;
            lblFipsAlgorithmPolicy.Location = new System.Drawing.Point(13, 62);
            lblFipsAlgorithmPolicy.Name = "lblFipsAlgorithmPolicy";
            lblFipsAlgorithmPolicy.Size = new System.Drawing.Size(139, 13);
            lblFipsAlgorithmPolicy.TabIndex = 5;
            lblFipsAlgorithmPolicy.Text = "Only Use FIPS Algorithms:";
            // 
            // chkbFipsAlgorithmPolicy
            // 
            chkbFipsAlgorithmPolicy.AutoSize = true;
            chkbFipsAlgorithmPolicy.Location = new System.Drawing.Point(161, 62);
            chkbFipsAlgorithmPolicy.Name = "chkbFipsAlgorithmPolicy";
            chkbFipsAlgorithmPolicy.Size = new System.Drawing.Size(15, 14);
            chkbFipsAlgorithmPolicy.TabIndex = 4;
            chkbFipsAlgorithmPolicy.UseVisualStyleBackColor = true;
            // 
            // lblDHEMinimumKeyLength
            // 
            lblDHEMinimumKeyLength.AutoSize = true;
            lblDHEMinimumKeyLength.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblDHEMinimumKeyLength.ForeColor = System.Drawing.SystemColors.ControlText;
            lblDHEMinimumKeyLength.Location = new System.Drawing.Point(13, 28);
            lblDHEMinimumKeyLength.Name = "lblDHEMinimumKeyLength";
            lblDHEMinimumKeyLength.Size = new System.Drawing.Size(142, 13);
            lblDHEMinimumKeyLength.TabIndex = 3;
            lblDHEMinimumKeyLength.Text = "DHE Minimum Key Length:";
            // 
            // cbDHEMinimumKeyLength
            // 
            cbDHEMinimumKeyLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDHEMinimumKeyLength.FormattingEnabled = true;
            cbDHEMinimumKeyLength.Items.AddRange(new object[] { "", "1024", "2048", "3072", "4096" });
            cbDHEMinimumKeyLength.Location = new System.Drawing.Point(161, 24);
            cbDHEMinimumKeyLength.Name = "cbDHEMinimumKeyLength";
            cbDHEMinimumKeyLength.Size = new System.Drawing.Size(121, 23);
            cbDHEMinimumKeyLength.TabIndex = 2;
            cbDHEMinimumKeyLength.SelectedIndexChanged += cbDHEMinimumKeyLength_SelectedIndexChanged;
            // 
            // AdvancedControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gbAdvancedSettings);
            Controls.Add(gbBackupRegistry);
            Font = new System.Drawing.Font("Segoe UI", 8.25F);
            Name = "AdvancedControl";
            Size = new System.Drawing.Size(774, 512);
            gbBackupRegistry.ResumeLayout(false);
            gbAdvancedSettings.ResumeLayout(false);
            gbAdvancedSettings.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.SaveFileDialog sfdExport;
        private System.Windows.Forms.GroupBox gbBackupRegistry;
        private System.Windows.Forms.GroupBox gbAdvancedSettings;
        public System.Windows.Forms.Button btnBacupRegistry;
        public System.Windows.Forms.ComboBox cbDHEMinimumKeyLength;
        private System.Windows.Forms.Label lblDHEMinimumKeyLength;
        private System.Windows.Forms.Label lblFipsAlgorithmPolicy;
        public System.Windows.Forms.CheckBox chkbFipsAlgorithmPolicy;
        public System.Windows.Forms.CheckBox chkbEnableHttp3;
        public System.Windows.Forms.Label lblEnableHttp3;
    }
}
