/*
 * Reads and writes HKLM registry values for the Schannel Diffie-Hellman minimum key length, the
 * LSA FIPS algorithm policy and HTTP.sys HTTP/3, and can export those keys. LoadSettings fills the
 * combo box and check boxes from the registry through GetValue. ApplySettings writes them back
 * through SetValue, which stores numbers as DWORDs and deletes a value when given null. The backup
 * button asks for a file name, then BackupRegistry walks three root keys recursively through
 * WriteKey and writes a UTF-16 .reg file.
 */
using Microsoft.Win32;
using Serilog;
using System.IO;
using System.Text;

namespace IISCrypto.Main.Controls
{
    public partial class AdvancedControl : System.Windows.Forms.UserControl
    {
        private const string SchannelKey = @"SYSTEM\CurrentControlSet\Control\SecurityProviders\SCHANNEL";

        private const string DiffieHellmanKey = SchannelKey + @"\KeyExchangeAlgorithms\Diffie-Hellman";

        private const string FipsAlgorithmPolicyKey = @"SYSTEM\CurrentControlSet\Control\Lsa\FipsAlgorithmPolicy";

        private const string HttpParametersKey = @"SYSTEM\CurrentControlSet\Services\HTTP\Parameters";

        private const string ServerMinKeyBitLengthValue = "ServerMinKeyBitLength";

        public AdvancedControl()
        {
            InitializeComponent();

            Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary>
        /// The list's first item is an empty string. Choosing it clears the selection, so
        /// ApplySettings sees null and deletes the value rather than calling int.Parse on an empty
        /// string.
        /// </summary>
        private void cbDHEMinimumKeyLength_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cbDHEMinimumKeyLength.SelectedItem?.ToString()))
            {
                cbDHEMinimumKeyLength.SelectedItem = null;
            }
        }

        private void btnBacupRegistry_Click(object sender, System.EventArgs e)
        {
            if (sfdExport.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                BackupRegistry(sfdExport.FileName);
            }
        }

        /// <summary>
        /// Opens the key read-only. A missing key gives null instead of an exception, and
        /// LoadSettings reads that null as not set.
        /// </summary>
        private static object GetValue(string subKey, string name)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(subKey))
            {
                var value = key?.GetValue(name);
                Log.Debug("Read {Key}\\{Name}: {Value}", subKey, name, value);
                return value;
            }
        }

        /// <summary>
        /// CreateSubKey opens the key for writing and creates it if it is missing. DeleteValue with
        /// false does not throw when the value is already absent. Every non-null value is written
        /// as a DWORD, so callers pass ints.
        /// </summary>
        private static void SetValue(string subKey, string name, object value)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(subKey))
            {
                Log.Debug("Set {Key}\\{Name}: {Value}", subKey, name, value);
                if (value == null)
                {
                    key.DeleteValue(name, false);
                }
                else
                {
                    key.SetValue(name, value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Shows the machine's current values; an absent key length leaves the list blank.
        /// </summary>
        public void LoadSettings()
        {
            // The stored number is turned into text so it can match the list's string items; for
            // example, a stored 2048 selects "2048".
            cbDHEMinimumKeyLength.SelectedItem = GetValue(DiffieHellmanKey, ServerMinKeyBitLengthValue)?.ToString();
            // Equals is true only for a boxed int 1, which is how a DWORD of 1 comes back. Any
            // other number, a missing value or a string "1" leaves the box unchecked.
            chkbFipsAlgorithmPolicy.Checked = Equals(GetValue(FipsAlgorithmPolicyKey, "Enabled"), 1);
            chkbEnableHttp3.Checked = Equals(GetValue(HttpParametersKey, "EnableHttp3"), 1);
        }

        /// <summary>
        /// Writes the page's values; the blank key length deletes the value.
        /// </summary>
        public void ApplySettings()
        {
            // Once the blank item has been turned into null, the selection is one of the numeric
            // strings; for example, "3072" becomes the DWORD 3072.
            SetValue(DiffieHellmanKey, ServerMinKeyBitLengthValue, cbDHEMinimumKeyLength.SelectedItem == null ? null : (object)int.Parse((string)cbDHEMinimumKeyLength.SelectedItem));
            SetValue(FipsAlgorithmPolicyKey, "Enabled", chkbFipsAlgorithmPolicy.Checked ? 1 : 0);
            SetValue(HttpParametersKey, "EnableHttp3", chkbEnableHttp3.Checked ? 1 : 0);
            // EnableAltSvc follows the same check box as EnableHttp3, so the two values are always
            // written with equal values.
            SetValue(HttpParametersKey, "EnableAltSvc", chkbEnableHttp3.Checked ? 1 : 0);
        }

        /// <summary>
        /// Writes the keys that ApplySettings changes, with their subkeys, as a regedit 5.00 file.
        /// </summary>
        public static void BackupRegistry(string fileName)
        {
            // Passing false overwrites any existing file. Encoding.Unicode writes the UTF-16 text
            // that regedit 5.00 files use.
            using (var writer = new StreamWriter(fileName, false, Encoding.Unicode))
            {
                writer.WriteLine("Windows Registry Editor Version 5.00");
                // Schannel is exported whole, so its Diffie-Hellman subkey is included. A key that
                // is absent is skipped, so it gets no empty header.
                foreach (var subKey in new[] { SchannelKey, FipsAlgorithmPolicyKey, HttpParametersKey })
                {
                    using (var key = Registry.LocalMachine.OpenSubKey(subKey))
                    {
                        if (key != null)
                        {
                            WriteKey(writer, key, @"HKEY_LOCAL_MACHINE\" + subKey);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the key's header, then its values, then recurses into each subkey, so every
        /// parent comes before its children.
        /// </summary>
        private static void WriteKey(TextWriter writer, RegistryKey key, string path)
        {
            writer.WriteLine();
            writer.WriteLine("[" + path + "]");
            foreach (var name in key.GetValueNames())
            {
                // DoNotExpandEnvironmentNames keeps expandable strings as they are stored, without
                // substituting variables.
                var value = key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                var kind = key.GetValueKind(name);
                // An empty name is the key's default value, which the .reg format writes as @.
                writer.Write(name.Length == 0 ? "@=" : Quote(name) + "=");
                if (kind == RegistryValueKind.DWord)
                {
                    // For example, a DWORD of 4096 is written as dword:00001000.
                    writer.WriteLine("dword:{0:x8}", value);
                }
                else if (kind == RegistryValueKind.String)
                {
                    writer.WriteLine(Quote((string)value));
                }
                else
                {
                    // Other kinds are written as their bytes: hex: for binary, hex(n): for the rest.
                    var bytes = value as byte[] ?? (value is long qword ? System.BitConverter.GetBytes(qword) : Encoding.Unicode.GetBytes(value is string[] strings ? string.Join("\0", strings) + "\0\0" : value + "\0"));
                    // The kind number is printed in hex; for example, ExpandString (2) gives
                    // hex(2): and QWord (11) gives hex(b):. The bytes are then comma-joined, so
                    // 0x41 0x00 becomes 41,00.
                    writer.WriteLine((kind == RegistryValueKind.Binary ? "hex:" : $"hex({(int)kind:x}):") + System.BitConverter.ToString(bytes).Replace('-', ',').ToLowerInvariant());
                }
            }

            foreach (var name in key.GetSubKeyNames())
            {
                using (var subKey = key.OpenSubKey(name))
                {
                    WriteKey(writer, subKey, path + "\\" + name);
                }
            }
        }

        private static string Quote(string text)
        {
            // Backslashes are escaped before quotes so the backslashes added for quotes are not
            // doubled; for example, a"b\c becomes "a\"b\\c".
            return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
