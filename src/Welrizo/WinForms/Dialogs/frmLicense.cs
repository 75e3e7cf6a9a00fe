using Microsoft.Win32;
using System.Windows.Forms;

namespace Welrizo.WinForms.Dialogs
{
    public partial class frmLicense : Form
    {
        public frmLicense()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true when the licence was accepted before, or is accepted now; an acceptance is
        /// stored as 1 under root\subKey so later calls skip the dialog.
        /// </summary>
        public static bool ShowLicense(RegistryKey root, string subKey, string valueName, string text)
        {
            using (var key = root.OpenSubKey(subKey))
            {
                if (Equals(key?.GetValue(valueName), 1))
                {
                    return true;
                }
            }

            using (var form = new frmLicense())
            {
                form.txtLicense.Text = text;

                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }

            using (var key = root.CreateSubKey(subKey))
            {
                key.SetValue(valueName, 1);
            }

            return true;
        }
    }
}
