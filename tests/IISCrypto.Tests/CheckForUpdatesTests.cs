/*
 * Tests CheckForUpdates end to end against the local update server, with its settings kept under
 * an HKEY_CURRENT_USER subkey. Each test takes a free port and may start the server there. It then
 * runs one check on a WinForms synchronization context and inspects the forms the check opened and
 * the registry values it left. The cases cover a newer version, opt-out, the 7-day interval,
 * forced checks, a server error, a missing server and a malformed URL.
 */
using IISCrypto.Main;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using UpdateServer;
using Welrizo.WinForms.Dialogs;
using Xunit;

namespace IISCrypto.Tests
{
    public class CheckForUpdatesTests
    {
        private const string CheckForUpdatesKey = "CheckForUpdates";

        private const string LastCheckForUpdatesKey = "LastCheckForUpdates";

        private readonly string subKey = Ui.NewUserKey();

        private readonly int port;

        public CheckForUpdatesTests()
        {
            // Binding port 0 lets the OS pick a free loopback port, which is then released so the
            // server can listen on it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
        }

        private string Url => "http://localhost:" + port + "/v1/CheckForUpdates?productId=IISCrypto&build=1.0.0.0&osVersion=10.0&osBuild=20348";

        /// <summary>
        /// The server's name is "IIS Crypto " plus the version, and its download URL points at the
        /// same port, so tests can match both in the dialog.
        /// </summary>
        private CheckForUpdatesServer StartServer(string productId, string latestVersion) =>
            new CheckForUpdatesServer(port, productId, Version.Parse(latestVersion), "IIS Crypto " + latestVersion, "http://localhost:" + port + "/download");

        private void Store(string name, object value)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(subKey))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// Returns null when the subkey or the value doesn't exist yet.
        /// </summary>
        private object Stored(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(subKey))
            {
                return key?.GetValue(name);
            }
        }

        /// <summary>
        /// Runs one check as MainForm does, on a WinForms message loop, and returns the forms it
        /// opened; each is handed to handle, or closed.
        /// </summary>
        private List<Form> Check(bool forceCheck, Action<Form> handle = null, string url = null)
        {
            var forms = new List<Form>();
            var completed = false;
            // Gives this test thread the WinForms synchronization context that MainForm's UI
            // thread has, so the check runs under the same conditions.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // 7 is passed where MainForm passes LastCheckOffsetDays, so a last check 6 days ago
            // counts as recent.
            var checkForUpdates = new CheckForUpdates(subKey, CheckForUpdatesKey, LastCheckForUpdatesKey, 7, forceCheck);
            checkForUpdates.CheckCompleted += (sender, e) => completed = true;
            using (Ui.Watch(form =>
            {
                forms.Add(form);
                (handle ?? (f => f.Close()))(form);
            }))
            {
                checkForUpdates.CheckProduct(url ?? Url);
                // The condition needs both CheckCompleted and zero open forms, so a form still
                // open keeps it false.
                Assert.True(Ui.WaitFor(() => completed && Application.OpenForms.Count == 0));
            }
            return forms;
        }

        [Fact]
        public void ANewerVersion_ShowsTheDialog_AndItsCheckboxIsSaved()
        {
            using (StartServer("IISCrypto", "2.0.0.0"))
            {
                var dialog = Assert.IsType<CheckForUpdatesDialog>(Assert.Single(Check(false, form =>
                {
                    ((CheckForUpdatesDialog)form).ckbCheckForUpdates.Checked = false;
                    form.Close();
                })));

                Assert.Contains("IIS Crypto 2.0.0.0", dialog.lblNewVersion.Text);
                Assert.Equal("http://localhost:" + port + "/download", dialog.llblUpdateUrl.Text);
                // The unticked box is saved as 0, and the time of this check is recorded.
                Assert.Equal(0, Stored(CheckForUpdatesKey));
                Assert.NotNull(Stored(LastCheckForUpdatesKey));
            }
        }

        [Fact]
        public void AnOptOutOrARecentCheck_SkipsTheRequest()
        {
            // No server listens: a request would end in an error message.
            Store(CheckForUpdatesKey, 0);
            Assert.Empty(Check(false));
            Assert.Null(Stored(LastCheckForUpdatesKey));

            // Opted in but last checked 6 days ago, inside the 7-day interval, so again no request
            // is made and no form opens.
            Store(CheckForUpdatesKey, 1);
            Store(LastCheckForUpdatesKey, DateTime.UtcNow.AddDays(-6).ToString());
            Assert.Empty(Check(false));
        }

        [Fact]
        public void NoNewVersion_ShowsTheMessageOnAForcedCheckOnly_WhichIgnoresOptOutAndInterval()
        {
            using (StartServer("IISCrypto", "1.0.0.0"))
            {
                Assert.Empty(Check(false));

                // After opting out, a forced check still runs and shows the no-update message.
                Store(CheckForUpdatesKey, 0);
                var message = Assert.Single(Check(true));
                Assert.Equal(Welrizo.WinForms.Properties.Resources.NoUpdateFoundText, Ui.MessageText(message));
            }
        }

        [Fact]
        public void AServerError_ShowsItsCode()
        {
            // The server answers only for another product, so IISCrypto gets a 404 with
            // UnknownProductCode, and the message ends with that code in parentheses, "(1)".
            using (StartServer("AnotherProduct", "2.0.0.0"))
            {
                var message = Assert.Single(Check(true));
                Assert.EndsWith("(" + CheckForUpdatesServer.UnknownProductCode + ")", Ui.MessageText(message));
            }
        }

        [Fact]
        public void NoServer_ShowsTheConnectionStatus()
        {
            // Nothing listens on the port, so the request fails and the message ends with
            // "(ConnectFailure)".
            var message = Assert.Single(Check(true));
            Assert.EndsWith("(" + WebExceptionStatus.ConnectFailure + ")", Ui.MessageText(message));
        }

        [Fact]
        public void AnInvalidUrl_StillCompletesTheCheck()
        {
            // A URL with no scheme can't be requested, yet CheckCompleted must still fire and no
            // form may open.
            Assert.Empty(Check(true, url: "update.example/v1/CheckForUpdates"));
        }
    }
}
