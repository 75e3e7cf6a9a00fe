/*
 * Hosts the settings control and drives both its lifecycle and the update check. The constructor
 * loads the current settings into the control, and Apply writes them back and then shows an
 * informational message. An update check runs once when the window is first shown and again on
 * each click of the update button.
 */
using IISCrypto.Main.Properties;
using Welrizo.Common.Reflection;
using System;
using System.IO;
using System.Windows.Forms;

namespace IISCrypto.Main
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The daily log file; Serilog adds the date to the name.
        /// </summary>
        public static readonly string LogFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Welrizo", "IIS Crypto", "IISCrypto.log");

        private const string ProductId = "IISCrypto";

        private const string CheckForUpdatesKey = "CheckForUpdates";

        private const string LastCheckForUpdatesKey = "LastCheckForUpdates";

        public MainForm()
        {
            InitializeComponent();

            Text = CurrentAssembly.ProductAndShortVersion;
            btnCheckForUpdates.Text = Resources.CheckForUpdatesButton;
            advancedControl.LoadSettings();
        }

        private void CheckProductForUpdates(bool forceCheck)
        {
            // The button stays disabled until CheckCompleted fires, so clicks can't start
            // overlapping checks.
            btnCheckForUpdates.Enabled = false;

            var checkForUpdates = new CheckForUpdates(Settings.Default.ApplicationRegistryKey, CheckForUpdatesKey, LastCheckForUpdatesKey, Settings.Default.LastCheckOffsetDays, forceCheck);
            checkForUpdates.CheckCompleted += (sender, e) => btnCheckForUpdates.Enabled = true;

            var osVersion = Environment.OSVersion.Version;
            // Placeholders take, in order, the product id, the app version, the OS major.minor and
            // the OS build; Windows 10.0 build 20348 gives "10.0" and "20348".
            checkForUpdates.CheckProduct(string.Format(Settings.Default.CheckForUpdatesUrl, ProductId, CurrentAssembly.Version, osVersion.Major + "." + osVersion.Minor, osVersion.Build));
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Not forced, so a stored opt-out or a recent check can skip it.
            CheckProductForUpdates(false);
        }

        private void btnCheckForUpdates_Click(object sender, EventArgs e)
        {
            CheckProductForUpdates(true);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            advancedControl.ApplySettings();

            MessageBox.Show(Resources.RebootIsRequiredText, Resources.RebootIsRequiredCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
