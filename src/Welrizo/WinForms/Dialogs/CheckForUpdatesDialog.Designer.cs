namespace Welrizo.WinForms.Dialogs
{
    partial class CheckForUpdatesDialog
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
            lblNewVersion = new System.Windows.Forms.Label();
            llblUpdateUrl = new System.Windows.Forms.LinkLabel();
            ckbCheckForUpdates = new System.Windows.Forms.CheckBox();
            btnClose = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblNewVersion
            // 
            lblNewVersion.AutoSize = true;
            lblNewVersion.Location = new System.Drawing.Point(12, 15);
            lblNewVersion.Name = "lblNewVersion";
            lblNewVersion.Size = new System.Drawing.Size(0, 13);
            lblNewVersion.TabIndex = 0;
            // 
            // llblUpdateUrl
            // 
            llblUpdateUrl.AutoSize = true;
            llblUpdateUrl.Location = new System.Drawing.Point(12, 40);
            llblUpdateUrl.Name = "llblUpdateUrl";
            llblUpdateUrl.Size = new System.Drawing.Size(0, 13);
            llblUpdateUrl.TabIndex = 1;
            llblUpdateUrl.LinkClicked += llblUpdateUrl_LinkClicked;
            // 
            // ckbCheckForUpdates
            // 
            ckbCheckForUpdates.AutoSize = true;
            ckbCheckForUpdates.Checked = true;
            ckbCheckForUpdates.CheckState = System.Windows.Forms.CheckState.Checked;
            ckbCheckForUpdates.Location = new System.Drawing.Point(15, 70);
            ckbCheckForUpdates.Name = "ckbCheckForUpdates";
            ckbCheckForUpdates.Size = new System.Drawing.Size(185, 17);
            ckbCheckForUpdates.TabIndex = 2;
            ckbCheckForUpdates.Text = "Automatically check for updates";
            ckbCheckForUpdates.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(297, 66);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 3;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // CheckForUpdatesDialog
            // 
            AcceptButton = btnClose;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(384, 101);
            Controls.Add(btnClose);
            Controls.Add(ckbCheckForUpdates);
            Controls.Add(llblUpdateUrl);
            Controls.Add(lblNewVersion);
            Font = new System.Drawing.Font("Segoe UI", 8.25F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CheckForUpdatesDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Check for Updates";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Label lblNewVersion;
        public System.Windows.Forms.LinkLabel llblUpdateUrl;
        public System.Windows.Forms.CheckBox ckbCheckForUpdates;
        private System.Windows.Forms.Button btnClose;
    }
}
