using IISCrypto.Main;
using IISCrypto.Main.Controls;
using IISCrypto.Main.Properties;
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welrizo.Common.Utils;
using Welrizo.WinForms.Dialogs;
using Xunit;

namespace IISCrypto.Tests
{
    public class StartTests
    {
        private readonly string subKey = Ui.NewUserKey();

        public StartTests()
        {
            // The automatic update check stays off, so no test asks the update server.
            using (var key = Registry.CurrentUser.CreateSubKey(subKey))
            {
                key.SetValue("CheckForUpdates", 0);
            }
        }

        /// <summary>
        /// Runs IISCrypto.exe as a user starts it, in a domain of its own so that it is the entry
        /// assembly, and returns what it added to the log and the forms it showed.
        /// </summary>
        private string Start(bool throwInMainForm, out string shown, params string[] args)
        {
            // Serilog puts the day between the name and the extension.
            var logFileName = Path.ChangeExtension(MainForm.LogFileName, null) + DateTime.Now.ToString("yyyyMMdd") + Path.GetExtension(MainForm.LogFileName);
            var length = File.Exists(logFileName) ? new FileInfo(logFileName).Length : 0;
            var program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IISCrypto.exe");

            var domain = AppDomain.CreateDomain("IISCrypto", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = program + ".config" });
            domain.SetData("subKey", subKey);
            domain.SetData("throw", throwInMainForm);
            domain.DoCallBack(WatchProgram);
            domain.ExecuteAssembly(program, args);
            shown = (string)domain.GetData("shown");
            AppDomain.Unload(domain);

            using (var stream = File.OpenRead(logFileName))
            {
                stream.Position = length;
                return new StreamReader(stream).ReadToEnd();
            }
        }

        /// <summary>
        /// In the program's domain: accepts the licence, checks the main window's page, then closes
        /// it or throws in it, and closes a message box; each form shown is noted in "shown".
        /// </summary>
        private static void WatchProgram()
        {
            var domain = AppDomain.CurrentDomain;
            Settings.Default["ApplicationRegistryKey"] = domain.GetData("subKey");
            Ui.Watch(form =>
            {
                domain.SetData("shown", domain.GetData("shown") + form.GetType().Name + " " + Ui.MessageText(form) + ";");
                if (form is frmLicense)
                {
                    form.AcceptButton.PerformClick();
                }
                else if (form is MainForm && (bool)domain.GetData("throw"))
                {
                    // A paint handler runs from the message loop, as the program's own handlers do.
                    var thrown = false;
                    form.Paint += (sender, e) =>
                    {
                        if (!thrown)
                        {
                            thrown = true;
                            throw new InvalidOperationException("Test failure");
                        }
                    };
                    form.Invalidate();
                }
                else if (!(form is MainForm) || form.Controls["pnlMain"].Controls.Cast<Control>().Single() is AdvancedControl)
                {
                    form.Close();
                }
            });
        }

        [Fact]
        public void TheLicenceOpensTheMainWindow_AndTheLogHoldsDebugLinesUnderVerboseOnly()
        {
            var log = Start(false, out var shown);

            Assert.Equal("frmLicense ;MainForm ;", shown);
            Assert.Matches(@"INF\] IIS Crypto \d+\.\d+ starting", log);
            Assert.Contains("IIS Crypto", log.Substring(log.IndexOf(" finished") - 20));
            Assert.DoesNotContain("DBG]", log);

            log = Start(false, out shown, "/VERBOSE");

            Assert.Equal("MainForm ;", shown);
            Assert.Contains("DBG]", log);
        }

        [Fact]
        public void AnUnhandledException_IsLoggedAndShown_AndTheProgramEnds()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(subKey))
            {
                key.SetValue("LicenseAccepted", 1);
            }

            var log = Start(true, out var shown);

            Assert.StartsWith("MainForm ;MessageBoxForm An application error occurred: Test failure", shown);
            Assert.Contains("Application Error", log);
            Assert.Contains(" finished", log);
        }

        [Fact]
        public void TheOSVersion_IsTheMajorVersion()
        {
            Assert.Equal(Environment.OSVersion.Version.Major, EnvironmentUtils.GetWindowsServerVersion());
            Assert.Contains("P 4.1", string.Format(Common.Properties.Resources.UnsupportedOSText, "P", 4, 1));
        }
    }
}
