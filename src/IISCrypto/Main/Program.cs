/*
 * Starts the application by building a Serilog file logger, attaching handlers that log and show
 * unhandled exceptions, and checking the OS version. It then sets TLS 1.2 for web requests and
 * runs MainForm only when the license prompt returns true. Main owns the logger's lifetime and
 * closes and flushes it in a finally block, so the handlers can log at any point while Main runs.
 * Both handlers share LogAndShowException and then ask the application to exit.
 */
using IISCrypto.Main.Properties;
using Welrizo.Common.Reflection;
using Welrizo.Common.Utils;
using Welrizo.WinForms.Dialogs;
using Serilog;
using Serilog.Events;
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace IISCrypto.Main
{
    internal static class Program
    {
        private const string FileOutputTemplate = "[{Timestamp:yyyy-MM-dd HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}";

        private const string VerboseCommandLine = "/verbose";

        private const string LicenseAcceptedKey = "LicenseAccepted";

        [STAThread]
        private static void Main(string[] args)
        {
            // Log files roll daily, each capped at 1 GiB (1073741824 bytes), and at most 31 are
            // kept. The sink accepts Debug, but Serilog's default minimum level is Information, so
            // Debug events appear only when the switch below lowers that level.
            var loggerConfiguration = new LoggerConfiguration().WriteTo.File(path: MainForm.LogFileName,
                                                                              rollingInterval: RollingInterval.Day,
                                                                              fileSizeLimitBytes: 1073741824,
                                                                              outputTemplate: FileOutputTemplate,
                                                                              retainedFileCountLimit: 31,
                                                                              restrictedToMinimumLevel: LogEventLevel.Debug);

            // The switch is matched case-insensitively, so /VERBOSE also enables Debug logging.
            if (args.Contains(VerboseCommandLine, StringComparer.OrdinalIgnoreCase))
            {
                loggerConfiguration = loggerConfiguration.MinimumLevel.Debug();
            }

            // The global logger is assigned before any Log call; until then Serilog's default
            // logger discards events.
            Log.Logger = loggerConfiguration.CreateLogger();

            Log.Information(CurrentAssembly.ProductAndShortVersion + " starting");

            try
            {
                // Handlers are attached before any form exists, so exceptions raised on the UI
                // thread or on other threads are both logged.
                Application.ThreadException += Application_ThreadException;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Versions of 5 or lower get an error box and return, and the finally block still
                // logs the finish and flushes.
                if (EnvironmentUtils.GetWindowsServerVersion() <= 5)
                {
                    MessageBox.Show(string.Format(Common.Properties.Resources.UnsupportedOSText, CurrentAssembly.Product, CurrentAssembly.Version.Major, CurrentAssembly.Version.Minor), Properties.Resources.UnsupportedOSCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // Only a true result runs the main form; otherwise Main falls through to the
                // finally block.
                if (frmLicense.ShowLicense(Microsoft.Win32.Registry.CurrentUser, Settings.Default.ApplicationRegistryKey, LicenseAcceptedKey, Properties.Resources.License))
                {
                    Application.Run(new MainForm());
                }
            }
            finally
            {
                Log.Information(CurrentAssembly.ProductAndShortVersion + " finished");
                Log.CloseAndFlush();
            }
        }

        private static DialogResult LogAndShowException(Exception e)
        {
            Log.Error(e, "Application Error");

            // The message and stack trace are shown after logging, and both handlers ignore the
            // returned result.
            return MessageBox.Show("An application error occurred: " + e.Message + "\n\n" + "Stack Trace:\n" + e.StackTrace, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LogAndShowException(e.Exception);

            // After reporting, the application is shut down instead of continuing past the
            // unhandled exception.
            Application.Exit();
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogAndShowException(e.ExceptionObject as Exception);

            Application.Exit();
        }
    }
}
