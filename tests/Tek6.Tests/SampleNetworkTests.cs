/*
 * Builds sample networks through MainForm's Sample Network button and checks the routers drawn on
 * Router.DrawFrm and the configuration each writes into RouterConfig when hovered. Each test
 * starts from PressSampleNetwork, which replaces the shared window and Router statics, then
 * changes settings through a router's context menu. With the default 2001:db8::/32 and four
 * subnets, the network is numbered from 2001:0DB8:FFFF::/48, one /56 per step of 0x0100 in the
 * fourth group.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The windows and Router's shared statics are used from one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tek6.Tests
{
    public class SampleNetworkTests
    {
        /// <summary>
        /// Returns one PictureBox per router on the new window; index 1 gives Router-2's
        /// configuration, as HoverShowsLoopbackAndLinks shows.
        /// </summary>
        private static PictureBox[] PressSampleNetwork(int routers, string prefix = "2001:db8::/32")
        {
            MainForm form = new MainForm();
            form.Show();
            form.prefixBox.Text = prefix;
            form.routerCount.Value = routers;
            form.sampleNetworkButton.PerformClick();
            return Router.DrawFrm.Controls.OfType<PictureBox>().ToArray();
        }

        private static string Hover(PictureBox router)
        {
            // OnMouseHover is protected on Control, so reflection raises the hover a real mouse
            // would, which fills RouterConfig with that router's configuration.
            typeof(Control).GetMethod("OnMouseHover", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(router, new object[] { EventArgs.Empty });
            return Router.DrawFrm.RouterConfig.Text;
        }

        private static ToolStripItem MenuItem(PictureBox router, string name)
        {
            return router.ContextMenuStrip.Items[name];
        }

        /// <summary>
        /// Index 2 of the BGPPrefix list picks the second subnet, 2001:0DB8:4000::/34, as
        /// ChosenPrefixIsAnnouncedAndRedistributed shows.
        /// </summary>
        private static void PickPrefix(PictureBox router, int index)
        {
            ((ToolStripComboBox)MenuItem(router, "BGPPrefix")).SelectedIndex = index;
        }

        [Fact]
        public void SampleNetworkDrawsAFreshRingEachTime()
        {
            PressSampleNetwork(4);
            samplenetwork first = Router.DrawFrm;
            Assert.Equal("PREFIX: 2001:0DB8:FFFF::/48", first.Text);
            Assert.Contains("2001:0DB8:FFFF::/48", first.networkDesc.Text);

            PictureBox[] routers = PressSampleNetwork(3);
            Assert.Equal(3, routers.Length);
            // A second press closes the first window and opens a new one for the new router count.
            Assert.NotSame(first, Router.DrawFrm);
            Assert.True(Router.DrawFrm.Visible);
            // With three routers the ring closes: link 3 runs from Router-3 interface 2 back to
            // Router-1, which takes it as its first interface.
            Assert.Contains("Interface To: Router-3 Interface: 2", Hover(routers[0]));
        }

        [Fact]
        public void SubnetsWithinTheFirst32BitsGiveTheirLast48()
        {
            PressSampleNetwork(4, "2001::/16");
            // 2001::/16 in four parts gives /18s, the last being 2001:C000::/18; setting every bit
            // up to 48 yields 2001:FFFF:FFFF::/48.
            Assert.Equal("PREFIX: 2001:FFFF:FFFF::/48", Router.DrawFrm.Text);
        }

        [Fact]
        public void HoverShowsLoopbackAndLinks()
        {
            string config = Hover(PressSampleNetwork(4)[1]);
            Assert.Contains("# Configuration for Router-2", config);
            // Loopbacks sit in /56 number 0 and end in the router number; link k uses /56 number
            // k, with ::1 at the router that starts it and ::2 at the far end.
            Assert.Contains("Interface Loopback0\r\n   ipv6 address 2001:0DB8:FFFF:0000::2/128\r\n", config);
            Assert.Contains("Interface INT1\r\n   description === Interface To: Router-1 Interface: 2\r\n   ipv6 address 2001:0DB8:FFFF:0100::2/64\r\n", config);
            Assert.Contains("Interface INT2\r\n   description === Interface To: Router-3 Interface: 1\r\n   ipv6 address 2001:0DB8:FFFF:0200::1/64\r\n", config);
        }

        [Fact]
        public void TwoRoutersShareOneLink()
        {
            PictureBox[] routers = PressSampleNetwork(2);
            string config = Hover(routers[0]);
            // Router-1 has only INT2 and Router-2 only INT1, because the single link is not
            // doubled to close a ring.
            Assert.DoesNotContain("Interface INT1", config);
            Assert.Contains("Interface To: Router-2 Interface: 1", config);
            Assert.DoesNotContain("Interface INT2", Hover(routers[1]));
        }

        [Fact]
        public void OSPFReachesEveryRouter()
        {
            PictureBox[] routers = PressSampleNetwork(4);
            // OSPF turned on from Router-1's menu appears on Router-3 as well, and the router-id
            // ends in the router number.
            MenuItem(routers[0], "enableOSPF").PerformClick();
            string config = Hover(routers[2]);
            Assert.Contains("   ipv6 ospf network point-to-point\r\n   ipv6 ospf 1 area 0\r\n", config);
            Assert.Contains("ipv6 router ospf 1\r\n   router-id 0.0.0.3\r\n", config);
        }

        [Fact]
        public void IBGPPeersWithEveryOtherLoopback()
        {
            PictureBox[] routers = PressSampleNetwork(4);
            MenuItem(routers[0], "enableIBGP").PerformClick();
            // Router-2 peers in AS 9000 with each other router's loopback but not with its own
            // ::2.
            string config = Hover(routers[1]);
            Assert.Contains("router bgp 9000\r\n", config);
            foreach (string peer in new[] { "::1", "::3", "::4" })
            {
                Assert.Contains("  neighbor 2001:0DB8:FFFF:0000" + peer + " remote-as 9000\r\n", config);
                Assert.Contains("     neighbor 2001:0DB8:FFFF:0000" + peer + " activate\r\n", config);
            }
            Assert.DoesNotContain("0000::2 remote-as", config);
        }

        [Fact]
        public void ChosenPrefixIsAnnouncedAndRedistributed()
        {
            PictureBox[] routers = PressSampleNetwork(4);
            PickPrefix(routers[1], 2);
            MenuItem(routers[1], "enableOSPF").PerformClick();
            string config = Hover(routers[1]);
            Assert.Contains("   redistribute static\r\n", config);
            // With OSPF, the chosen /34 is pinned to Null0 by a static route and redistributed.
            Assert.Contains("ipv6 route 2001:0DB8:4000::/34 Null0\r\n", config);

            MenuItem(routers[1], "enableIBGP").PerformClick();
            config = Hover(routers[1]);
            // Under IBGP the same /34 is announced with a network statement instead of
            // redistribution; Router-1, which picked no prefix, gets no Null0 route.
            Assert.Contains("      network 2001:0DB8:4000::/34\r\n", config);
            Assert.DoesNotContain("redistribute static", config);
            Assert.DoesNotContain("Null0", Hover(routers[0]));
        }

        [Fact]
        public void PointToPointLinksBecome126()
        {
            PictureBox[] routers = PressSampleNetwork(4);
            MenuItem(routers[0], "c64to126").PerformClick();
            // Turned on from Router-1, the /126 change also renumbers Router-2's side of link 1.
            Assert.Contains("ipv6 address 2001:0DB8:FFFF:0100::2/126\r\n", Hover(routers[1]));
        }

        [Fact]
        public void AccessInterfaceTakesTheNextFreeSubnet()
        {
            PictureBox[] routers = PressSampleNetwork(4);
            ToolStripItem enableDHCP = MenuItem(routers[1], "enableDHCP");
            // The access interface stays disabled until the router has a prefix picked.
            Assert.False(enableDHCP.Enabled);

            PickPrefix(routers[1], 2);
            enableDHCP.PerformClick();
            string config = Hover(routers[1]);
            // /56 numbers 0 to 4 hold the loopbacks and the four links, so the first access subnet
            // is number 5, 0500, on INT3.
            Assert.Contains("Interface INT3\r\n   description === DHCP Enabled Interface - access network\r\n   ipv6 address 2001:0DB8:FFFF:0500::1/64\r\n   ipv6 dhcp server dhcp-pool\r\n", config);
            Assert.Contains("ipv6 dhcp-pool\r\n", config);
            Assert.Contains(Router.DrawFrm.Controls.OfType<Label>(), l => l.Text.StartsWith("INT3 (DHCP)") && l.Visible);

            enableDHCP.PerformClick();
            // A second click removes INT3 again.
            Assert.DoesNotContain("INT3", Hover(routers[1]));

            PickPrefix(routers[0], 2);
            PickPrefix(routers[2], 2);
            MenuItem(routers[0], "enableDHCP").PerformClick();
            enableDHCP.PerformClick();
            MenuItem(routers[0], "enableDHCP").PerformClick();
            MenuItem(routers[2], "enableDHCP").PerformClick();
            // Router-3, enabled last after Router-1 and Router-2 have each taken an access subnet,
            // lands on /56 number 7, 0700.
            Assert.Contains("ipv6 address 2001:0DB8:FFFF:0700::1/64\r\n", Hover(routers[2]));
        }
    }
}
