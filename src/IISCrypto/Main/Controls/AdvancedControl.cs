namespace IISCrypto.Main.Controls
{
    public partial class AdvancedControl : System.Windows.Forms.UserControl
    {
        public AdvancedControl()
        {
            InitializeComponent();

            Dock = System.Windows.Forms.DockStyle.Fill;
        }

        private void cbDHEMinimumKeyLength_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Picking the blank entry clears the selection to index -1; the re-raised event sees
            // null and stops.
            if (string.IsNullOrWhiteSpace(cbDHEMinimumKeyLength.SelectedItem?.ToString()))
            {
                cbDHEMinimumKeyLength.SelectedItem = null;
            }
        }
    }
}
