using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace IISCrypto.Tests
{
    internal static class Ui
    {
        private const string UserKeys = @"Software\Welrizo\IISCrypto.Tests";

        /// <summary>
        /// Moves Mono's HKLM to a temporary folder before any test touches it, once a process (the
        /// program's domains load this assembly too), and drops the HKCU keys of earlier runs.
        /// </summary>
        [ModuleInitializer]
        internal static void MoveRegistry()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
                Registry.CurrentUser.DeleteSubKeyTree(UserKeys, false);
            }
        }

        public static string NewUserKey() => UserKeys + @"\" + Guid.NewGuid();

        /// <summary>
        /// Hands each form that opens to handle once, from this thread's message loop; after 30 s it
        /// ends every loop so that a test can't hang.
        /// </summary>
        public static System.Windows.Forms.Timer Watch(Action<Form> handle)
        {
            var seen = new HashSet<Form>();
            var deadline = DateTime.UtcNow.AddSeconds(30);
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
                {
                    handle(form);
                }
                if (DateTime.UtcNow > deadline)
                {
                    timer.Stop();
                    Application.Exit();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Pumps this thread's messages until condition holds, 30 s at most.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            var deadline = DateTime.UtcNow.AddSeconds(30);
            while (!condition() && DateTime.UtcNow < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        /// <summary>
        /// The text of a MessageBox as Mono's WinForms shows it.
        /// </summary>
        public static string MessageText(Form form) => (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form);
    }
}
