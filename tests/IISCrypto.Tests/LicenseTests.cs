/*
 * Tests frmLicense.ShowLicense against an HKEY_CURRENT_USER subkey, answering the dialog by
 * clicking its Accept or Cancel button and recording the licence text it displayed.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using Welrizo.WinForms.Dialogs;
using Xunit;

namespace IISCrypto.Tests
{
    public class LicenseTests
    {
        private const string ValueName = "LicenseAccepted";

        private static bool ShowLicense(string subKey, bool accept, List<string> shown)
        {
            using (Ui.Watch(form =>
            {
                // The text box is found by its designer name, since txtLicense is private.
                shown.Add(form.Controls["txtLicense"].Text);
                (accept ? form.AcceptButton : form.CancelButton).PerformClick();
            }))
            {
                return frmLicense.ShowLicense(Registry.CurrentUser, subKey, ValueName, "Licence text");
            }
        }

        [Fact]
        public void Accepting_StoresTheValue_AndLaterCallsSkipTheDialog()
        {
            var subKey = Ui.NewUserKey();
            var shown = new List<string>();

            Assert.True(ShowLicense(subKey, true, shown));
            Assert.Equal("Licence text", Assert.Single(shown));
            using (var key = Registry.CurrentUser.OpenSubKey(subKey))
            {
                Assert.Equal(1, key.GetValue(ValueName));
            }

            // With the value stored, the decline answer is never used: the dialog doesn't open and
            // the call returns true.
            Assert.True(ShowLicense(subKey, false, shown));
            Assert.Single(shown);
        }

        [Fact]
        public void Declining_ReturnsFalse_AndStoresNothing()
        {
            var subKey = Ui.NewUserKey();
            var shown = new List<string>();

            Assert.False(ShowLicense(subKey, false, shown));
            Assert.Single(shown);
            // Declining returns before CreateSubKey, so the subkey is never created.
            Assert.Null(Registry.CurrentUser.OpenSubKey(subKey));
        }
    }
}
