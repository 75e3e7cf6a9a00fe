/*
 * Exercises AdvancedControl against the real HKEY_LOCAL_MACHINE registry, so running these tests
 * needs administrator rights and changes the machine's Diffie-Hellman, FIPS and HTTP settings. Two
 * cases round-trip values through ApplySettings and LoadSettings, one checks that a blank key
 * length deletes the stored value, and one checks the regedit-format export from BackupRegistry.
 */
using IISCrypto.Main.Controls;
using Microsoft.Win32;
using System;
using System.IO;
using System.Text;
using Xunit;

namespace IISCrypto.Tests
{
    public class AdvancedControlTests
    {
        private const string DiffieHellmanKey = @"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL\KeyExchangeAlgorithms\Diffie-Hellman";

        /// <summary>
        /// Saves through one control and loads into a second, new one, so the returned control
        /// reflects only what reached the registry, not in-memory state.
        /// </summary>
        private static AdvancedControl Apply(string keyLength, bool fips, bool http3)
        {
            var control = new AdvancedControl();
            control.cbDHEMinimumKeyLength.SelectedItem = keyLength;
            control.chkbFipsAlgorithmPolicy.Checked = fips;
            control.chkbEnableHttp3.Checked = http3;
            control.ApplySettings();

            var loaded = new AdvancedControl();
            loaded.LoadSettings();
            return loaded;
        }

        [Fact]
        public void AppliedValues_AreReadBack()
        {
            var loaded = Apply("2048", true, true);

            Assert.Equal("2048", loaded.cbDHEMinimumKeyLength.SelectedItem);
            Assert.True(loaded.chkbFipsAlgorithmPolicy.Checked);
            Assert.True(loaded.chkbEnableHttp3.Checked);
            // Enabling HTTP/3 also writes EnableAltSvc = 1 under the HTTP service parameters key,
            // besides the checkbox reading back as checked.
            using (var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\HTTP\Parameters"))
            {
                Assert.Equal(1, key.GetValue("EnableAltSvc"));
            }

            // The second pass flips every value, which shows that unchecked boxes and a new length
            // overwrite the earlier values rather than being skipped.
            loaded = Apply("4096", false, false);

            Assert.Equal("4096", loaded.cbDHEMinimumKeyLength.SelectedItem);
            Assert.False(loaded.chkbFipsAlgorithmPolicy.Checked);
            Assert.False(loaded.chkbEnableHttp3.Checked);
        }

        [Fact]
        public void TheBlankEntry_RemovesTheKeyLength()
        {
            // A key length is stored first, so the blank entry has a value to remove.
            Apply("1024", false, false);

            var loaded = Apply("", false, false);

            // With ServerMinKeyBitLength deleted, loading leaves the combo box with no selection
            // (-1).
            Assert.Equal(-1, loaded.cbDHEMinimumKeyLength.SelectedIndex);
            using (var key = Registry.LocalMachine.OpenSubKey(DiffieHellmanKey))
            {
                Assert.Null(key.GetValue("ServerMinKeyBitLength"));
            }
        }

        [Fact]
        public void Backup_WritesTheKeysInRegeditFormat()
        {
            Apply("2048", true, false);
            var fileName = Path.GetTempFileName();

            AdvancedControl.BackupRegistry(fileName);

            // The file is read as UTF-16, the encoding of regedit exports with the version 5.00
            // header.
            var text = File.ReadAllText(fileName, Encoding.Unicode);
            Assert.StartsWith("Windows Registry Editor Version 5.00", text);
            // 2048 bits is 0x800, so the DWORD is written as dword:00000800; the case-insensitive
            // compare tolerates the key's casing in the export.
            Assert.Contains("[HKEY_LOCAL_MACHINE\\" + DiffieHellmanKey + "]" + Environment.NewLine + "\"ServerMinKeyBitLength\"=dword:00000800", text, StringComparison.OrdinalIgnoreCase);
            Assert.Contains("[HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Lsa\\FipsAlgorithmPolicy]" + Environment.NewLine + "\"Enabled\"=dword:00000001", text);
            // With HTTP/3 off, the section is still written and EnableHttp3 appears as 0, so
            // disabled values are exported rather than omitted.
            Assert.Contains("[HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\HTTP\\Parameters]" + Environment.NewLine, text);
            Assert.Contains("\"EnableHttp3\"=dword:00000000", text);
        }
    }
}
