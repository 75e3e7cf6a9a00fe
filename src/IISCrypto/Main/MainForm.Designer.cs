namespace IISCrypto.Main
{
    partial class MainForm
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
            pnlMain = new System.Windows.Forms.Panel();
            advancedControl = new Controls.AdvancedControl();
            btnApply = new System.Windows.Forms.Button();
            btnCheckForUpdates = new System.Windows.Forms.Button();
            pnlMain.SuspendLayout();
            SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlMain.Controls.Add(advancedControl);
            pnlMain.Location = new System.Drawing.Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new System.Drawing.Size(774, 512);
            pnlMain.TabIndex = 0;
            // 
            // advancedControl
            // 
            advancedControl.Dock = System.Windows.Forms.DockStyle.Fill;
            advancedControl.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            advancedControl.Location = new System.Drawing.Point(0, 0);
            advancedControl.Name = "advancedControl";
            advancedControl.Size = new System.Drawing.Size(774, 512);
            advancedControl.TabIndex = 0;
            // 
            // btnApply
            // 
            btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnApply.Location = new System.Drawing.Point(687, 526);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(75, 23);
            btnApply.TabIndex = 2;
            btnApply.Text = "Apply";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += btnApply_Click;
            // 
            // btnCheckForUpdates
            // 
            btnCheckForUpdates.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnCheckForUpdates.Location = new System.Drawing.Point(13, 526);
            btnCheckForUpdates.Name = "btnCheckForUpdates";
            btnCheckForUpdates.Size = new System.Drawing.Size(120, 23);
            btnCheckForUpdates.TabIndex = 1;
            btnCheckForUpdates.UseVisualStyleBackColor = true;
            btnCheckForUpdates.Click += btnCheckForUpdates_Click;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(774, 561);
            Controls.Add(btnCheckForUpdates);
            Controls.Add(btnApply);
            Controls.Add(pnlMain);
            Font = new System.Drawing.Font("Segoe UI", 8.25F);
            Name = "MainForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Shown += MainForm_Shown;
            pnlMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private Controls.AdvancedControl advancedControl;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCheckForUpdates;
    }
}
