using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Tek6
{
    /// <summary>
    /// Splits a prefix into subnets, derives the EUI-64 interface ID of a MAC address and draws a
    /// sample network numbered from the prefix.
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

        /// <summary>
        /// Numbers a ring of routers from the last /48 of the prefix and draws it: /56 number 0
        /// holds the loopbacks, /56 number k links router k to the next router.
        /// </summary>
        private void sampleNetworkButton_Click(object sender, EventArgs e)
        {
            long preflen;
            string[] v6prefixes = ListSubnets();
            if (v6prefixes == null) { return; }

            int NumPrefixes = (int)subnetCount.SelectedItem;
            int NumRouters = (int)routerCount.Value;
            //two routers share one link, more close the ring back to the first router
            int NumLinks = NumRouters == 2 ? 1 : NumRouters;

            IPV6Prefix LastPrefix = new IPV6Prefix();
            LastPrefix.v6Prefix = v6prefixes[NumPrefixes - 1];
            LastPrefix.IsV6PrefixValid();

            Router.DrawFrm.Close();
            Router._rlist.Clear();
            Router.PrefixData.Clear();
            Router.mainprefix = LastPrefix.GetV6EndPrefix() + "/48";
            Router.numprefixes = 256;
            Router.prefixesused = 1 + NumLinks;
            for (int i = 0; i < NumPrefixes; i++) { Router.PrefixData.Add(" " + v6prefixes[i]); }
            Router.PrefixData.Add(" ::/0");
            Router.PrefixData.Add(" " + prefixBox.Text);

            IPV6Prefix MainPrefix = new IPV6Prefix();
            MainPrefix.v6Prefix = Router.mainprefix;
            MainPrefix.IsV6PrefixValid();
            string[] infraprefixes = MainPrefix.GetV6Prefixes(Router.numprefixes, out preflen);
            //the first /64 of each /56: its first four groups
            for (int i = 0; i <= NumLinks; i++)
            { infraprefixes[i] = Regex.Match(infraprefixes[i], "^([A-Fa-f0-9]{1,4}:){4}").Groups[0].ToString(); }

            Router[] routers = new Router[NumRouters + 1];
            for (int n = 1; n <= NumRouters; n++)
            {
                routers[n] = new Router();
                routers[n].routernumber = n;
                routers[n].routername = "Router-" + n;
                routers[n].LoopBackIP = infraprefixes[0] + ":" + n + "/128";
            }
            if (NumLinks == NumRouters) { routers[1].addInterface(1, infraprefixes[NumLinks] + ":2", NumRouters, 2); }
            for (int k = 1; k <= NumLinks; k++)
            {
                int farend = k % NumRouters + 1;
                routers[k].addInterface(2, infraprefixes[k] + ":1", farend, 1);
                if (farend != 1) { routers[farend].addInterface(1, infraprefixes[k] + ":2", k, 2); }
            }

            //down the left column, then up the right column
            int LeftRouters = (NumRouters + 1) / 2;
            for (int n = 1; n <= NumRouters; n++)
            {
                if (n <= LeftRouters) { routers[n].DrawRouter(150, 40 + 160 * (n - 1)); }
                else { routers[n].DrawRouter(400, 40 + 160 * (2 * LeftRouters - n)); }
            }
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
