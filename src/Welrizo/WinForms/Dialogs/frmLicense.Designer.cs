namespace Welrizo.WinForms.Dialogs
{
    partial class frmLicense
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
            txtLicense = new System.Windows.Forms.TextBox();
            btnAccept = new System.Windows.Forms.Button();
            btnDecline = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // txtLicense
            // 
            txtLicense.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtLicense.Location = new System.Drawing.Point(12, 12);
            txtLicense.Multiline = true;
            txtLicense.Name = "txtLicense";
            txtLicense.ReadOnly = true;
            txtLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtLicense.Size = new System.Drawing.Size(560, 300);
            txtLicense.TabIndex = 2;
            // 
            // btnAccept
            // 
            btnAccept.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnAccept.Location = new System.Drawing.Point(416, 326);
            btnAccept.Name = "btnAccept";
            btnAccept.Size = new System.Drawing.Size(75, 23);
            btnAccept.TabIndex = 0;
            btnAccept.Text = "Accept";
            btnAccept.UseVisualStyleBackColor = true;
            // 
            // btnDecline
            // 
            btnDecline.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnDecline.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnDecline.Location = new System.Drawing.Point(497, 326);
            btnDecline.Name = "btnDecline";
            btnDecline.Size = new System.Drawing.Size(75, 23);
            btnDecline.TabIndex = 1;
            btnDecline.Text = "Decline";
            btnDecline.UseVisualStyleBackColor = true;
            // 
            // frmLicense
            // 
            AcceptButton = btnAccept;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnDecline;
            ClientSize = new System.Drawing.Size(584, 361);
            Controls.Add(btnDecline);
            Controls.Add(btnAccept);
            Controls.Add(txtLicense);
            Font = new System.Drawing.Font("Segoe UI", 8.25F);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLicense";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "License Agreement";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtLicense;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnDecline;
    }
}
