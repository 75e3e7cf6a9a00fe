/*
 * Update notice dialog whose public label, link and checkbox are filled and read by the caller.
 * Clicking the link passes the link label's own text to Process.Start, and Close only closes the
 * form.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace Welrizo.WinForms.Dialogs
{
    public partial class CheckForUpdatesDialog : Form
    {
        public CheckForUpdatesDialog()
        {
            InitializeComponent();
        }

        private void llblUpdateUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(llblUpdateUrl.Text);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
