using System;
using System.Windows.Forms;

namespace Tek6
{
    /// <summary>
    /// Splits a prefix into subnets and derives the EUI-64 interface ID of a MAC address.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            for (int i = 2; i <= 65536; i = i * 2) { subnetCount.Items.Add(i); }
            subnetCount.SelectedItem = 4;
        }

        private void calculateButton_Click(object sender, EventArgs e)
        {
            ListSubnets();
        }

        /// <summary>
        /// Lists the subnets of the typed prefix; returns null, with the reason shown, when the
        /// prefix is invalid or the subnets do not fit in 64 bits.
        /// </summary>
        private string[] ListSubnets()
        {
            long preflen;
            int NumPrefixes = (int)subnetCount.SelectedItem;
            IPV6Prefix WrkPrefix = new IPV6Prefix();
            WrkPrefix.v6Prefix = prefixBox.Text;
            subnetList.Items.Clear();

            if (!WrkPrefix.IsV6PrefixValid())
            {
                prefixResult.Text = "Invalid IPv6 prefix (for example 2001:db8::/32)";
                return (null);
            }

            string[] v6prefixes = WrkPrefix.GetV6Prefixes(NumPrefixes, out preflen);
            if (preflen == -1)
            {
                prefixResult.Text = "The subnets do not fit in 64 bits";
                return (null);
            }

            //the two trailing slots of the array are left out
            subnetList.BeginUpdate();
            for (int i = 0; i < NumPrefixes; i++) { subnetList.Items.Add(v6prefixes[i]); }
            subnetList.EndUpdate();
            prefixResult.Text = "Prefixes in each subnet: " + preflen;
            return (v6prefixes);
        }

        private void eui64Button_Click(object sender, EventArgs e)
        {
            MacAddress WrkMac = new MacAddress();
            WrkMac.MacAddr = macBox.Text;

            if (WrkMac.IsMacValid())
            { eui64Result.Text = WrkMac.EUI64; }
            else { eui64Result.Text = "Invalid MAC address (for example 0011:2233:4455)"; }
        }
    }
}
