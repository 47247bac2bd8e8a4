/*
 * Each Router places a clickable picture on one shared samplenetwork form, keeps its interfaces
 * and routing options, and writes an IOS-style configuration into the form's RouterConfig box when
 * the mouse hovers over it. Static members hold state common to all routers: the form, the list of
 * placed routers, the prefix strings for the combo box, the main prefix and a count of its subnets
 * already handed out. A router joins _rlist only at the end of DrawRouter, and only routers in
 * that list are changed by the menu handlers, named as IBGP neighbors and joined by drawn links.
 * Turning on DHCP takes the next unused subnet of mainprefix from IPV6Prefix and adds interface 3
 * as an access interface.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Tek6
{
    /// <summary>
    /// One router port: its number, its address without a mask, and the router number and port
    /// number at the far end.
    /// </summary>
    public class RouterInterface
    {
        private int _intnumber;   
        private string _intIP;
        /// <summary>
        /// Router number of the far end; -1 marks the access interface made by enableDHCP_Click,
        /// which ShowRouterConfig writes with a DHCP description and server line.
        /// </summary>
        private int _farend;
        private int _farendintnumber;

        public int intnumber
        {
            set { _intnumber = value; }
            get { return _intnumber; }
        }

        public string intIP
        {
            set { _intIP = value; }
            get { return _intIP; }
        }

        public int farend
        {
            set { _farend = value; }
            get { return _farend; }
        }

        public int farendintnumber
        {
            set { _farendintnumber = value; }
            get { return _farendintnumber; }
        }

    }
    public class Router
    {
        /// <summary>
        /// True while DrawRouter fills the combo box, so any SelectedIndexChanged raised by adding
        /// items leaves V6PrefixIndex unchanged.
        /// </summary>
        private bool BldPrefixList;

        private List<RouterInterface> _rtrinterfacelist = new List<RouterInterface>();
        private string _LoopBackIP;
        private string _routername;
        private int _routernumber;
        private bool _OSPF;
        private bool _IBGP;
        private bool _c64to126;
        /// <summary>
        /// 0 when there is no access interface, otherwise the number of that interface (3).
        /// </summary>
        private int _DHCPint;
        /// <summary>
        /// Index, in the array from GetV6Prefixes, of the subnet taken for the access interface;
        /// used to give that subnet back when DHCP is turned off.
        /// </summary>
        private int _DHCPprefixindex;
        /// <summary>
        /// Index into BGPPrefix items: 0 is the heading item and means no prefix is chosen; a value
        /// n above 0 selects PrefixData[n-1].
        /// </summary>
        private int _V6PrefixIndex;
        private int _numInterfaces;

        /// <summary>
        /// Count of subnets of mainprefix already handed out, shared by all routers; the next one
        /// taken is the entry at this index.
        /// </summary>
        private static int _prefixesused;
        private static string _mainprefix;
        /// <summary>
        /// Count passed to GetV6Prefixes, so it sets how many index bits split mainprefix into
        /// subnets.
        /// </summary>
        private static int _numprefixes;

        public static int prefixesused
        {
            set { _prefixesused = value; }
            get { return _prefixesused; }
        }

        public static string mainprefix
        {
            set { _mainprefix = value ; }
            get { return _mainprefix ; }
        }
        
        public static int numprefixes
        {
            set { _numprefixes = value; }
            get { return _numprefixes; }
        }

        ToolTip tip1 = new ToolTip();
        /// <summary>
        /// A single form shared by every router; DrawRouter replaces it when showing it throws.
        /// </summary>
        public static samplenetwork DrawFrm = new samplenetwork();
        /// <summary>
        /// Routers in the order their DrawRouter ran; DrawRouterLines links them in this order.
        /// </summary>
        public static List<Router> _rlist = new List<Router>();
        public int DHCPint
        {
            set { _DHCPint = value; }
            get { return _DHCPint; }
        }
        Label dhcpintlabel = new Label();
        public static List<string> PrefixData = new  List<string>();

        public List<RouterInterface> rtrinterfacelist
        {
            get { return _rtrinterfacelist; }
        }

        public int numInterfaces
        {
            get { return _numInterfaces;}
        }

        public string routername
        {
            set { _routername = value; }
            get { return _routername; }
        }

        public int routernumber
        {
            set { _routernumber = value; }
            get { return _routernumber; }
        }

        public int V6PrefixIndex
        {
            set { _V6PrefixIndex = value; }
            get { return _V6PrefixIndex; }
        }

        public bool OSPF
        {
            set { _OSPF = value; }
            get { return _OSPF; }
        }

        public bool C64TO126
        {
            set { _c64to126 = value; }
            get { return _c64to126; }
        }
        public bool IBGP
        {
            set { _IBGP = value; }
            get { return _IBGP; }
        }

        public string LoopBackIP
        {
            set { _LoopBackIP = value; }
            get { return _LoopBackIP; }
        }

        PictureBox p = new PictureBox();

        ContextMenuStrip routerconfigmenu = new ContextMenuStrip();
        ToolStripMenuItem ShowRouterConfigItem = new ToolStripMenuItem();
        ToolStripMenuItem enableOSPF = new ToolStripMenuItem();
        ToolStripMenuItem enableIBGP = new ToolStripMenuItem();
        ToolStripComboBox BGPPrefix = new ToolStripComboBox();
        ToolStripMenuItem enableDHCP = new ToolStripMenuItem();
        ToolStripMenuItem c64to126 = new ToolStripMenuItem();

        /// <summary>
        /// Sets up the picture box, the hidden access label, the context menu and the prefix list,
        /// then adds the router to the form and to _rlist. V6PrefixIndex must already be at most
        /// PrefixData.Count, since it becomes the combo box selection.
        /// </summary>
        public void DrawRouter (int X, int Y)
        {
            p.Paint += new PaintEventHandler(Router_Label);
            p.MouseHover += new EventHandler(Router_MouseHover);
            p.Image = Tek6.Properties.Resources.TEKv6_router;
            p.Location = new Point(X, Y);
            p.Size = new Size(50, 50);
            p.Cursor = Cursors.Hand;
            p.ContextMenuStrip = routerconfigmenu;
            tip1.SetToolTip(this.p, Make_Router_Tooltip());

            dhcpintlabel.Size = new Size(100, 15);
            dhcpintlabel.Text = "INT3 (DHCP)<-----";
            dhcpintlabel.ForeColor = Color.Blue;
            dhcpintlabel.Location = new Point(X - 90, Y+10);
            dhcpintlabel.Visible = false;


            // Every router adds its own Paint handler, so a single repaint of the form runs
            // DrawRouterLines once for each router.
            try
            {
                DrawFrm.Paint +=new PaintEventHandler(samplenetwork_Paint);
                DrawFrm.Show();
            } catch
            {
                DrawFrm = new samplenetwork();
                DrawFrm.Paint += new PaintEventHandler(samplenetwork_Paint);
                DrawFrm.Show();
            }

            routerconfigmenu.Items.AddRange(new ToolStripItem[] { enableOSPF, enableIBGP, BGPPrefix, c64to126, enableDHCP });
            routerconfigmenu.Name = "routerconfigmenu";
            routerconfigmenu.Size = new System.Drawing.Size(284, 119);
            routerconfigmenu.Font = new Font("Arial", 12);

            enableOSPF.CheckOnClick = true;
            enableOSPF.Name = "enableOSPF";
            enableOSPF.Size = new System.Drawing.Size(283, 22);
            enableOSPF.Text = "Enable (single-area) OSPF";
            enableOSPF.Click += new EventHandler(enableOSPF_Click);

            enableIBGP.CheckOnClick = true;
            enableIBGP.Name = "enableIBGP";
            enableIBGP.Size = new System.Drawing.Size(283, 22);
            enableIBGP.Text = "Enable IBGP";
            enableIBGP.Click += new System.EventHandler(enableIBGP_Click);

            BGPPrefix.DropDownStyle = ComboBoxStyle.DropDownList;
            BGPPrefix.Name = "BGPPrefix";
            BGPPrefix.Font = new Font("Arial", 12);
            BGPPrefix.Size = new System.Drawing.Size(371, 23);

            BGPPrefix.SelectedIndexChanged +=new EventHandler(BGPPrefix_SelectedIndexChanged);

            enableDHCP.CheckOnClick = true;
            enableDHCP.Enabled = false;
            enableDHCP.Name = "enableDHCP";
            enableDHCP.Size = new System.Drawing.Size(283, 22);
            enableDHCP.Text = "Create Access Facing Interface w/DHCP";
            enableDHCP.Click += new System.EventHandler(enableDHCP_Click);

            c64to126.CheckOnClick = true;
            c64to126.Name = "c64to126";
            c64to126.Size = new System.Drawing.Size(283, 22);
            c64to126.Text = "Treat /64 Point-to-Point as /126";
            c64to126.Click += new EventHandler(c64to126_Click);

            p.MouseDown += new MouseEventHandler(Mouse_Down);

            DrawFrm.Text = "PREFIX: " + mainprefix;
            DrawFrm.networkDesc.Text = "Sample Network using: " + mainprefix + " for router infrastructure numbering.";
            DrawFrm.Controls.Add(p);
            DrawFrm.Controls.Add(dhcpintlabel);
            DrawFrm.CreateGraphics().Dispose();

        // The heading item goes first so that combo index n above 0 lines up with PrefixData[n-1].
        BGPPrefix.Items.Add("IBGP Prefix (or OSPF) and/or DHCP Pool Prefix");
            BldPrefixList = true;
            foreach (string c in PrefixData) { BGPPrefix.Items.Add(c); }
            BldPrefixList = false;
            BGPPrefix.SelectedIndex = _V6PrefixIndex;
            // Added last, so handlers and drawing see this router only once it is fully set up.
            _rlist.Add(this);

        }

        /// <summary>
        /// On a right click, syncs the menu checks and selection with the properties just before
        /// the menu opens, because a click in another router's menu changes these properties on all
        /// routers without touching this router's menu items.
        /// </summary>
        private void Mouse_Down(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (OSPF)
                { enableOSPF.Checked = true; }
                else { enableOSPF.Checked = false ; }

                if (IBGP)
                { enableIBGP.Checked = true; }
                else { enableIBGP.Checked = false ; }

                if (C64TO126)
                { c64to126.Checked = true; }
                else { c64to126.Checked = false; }

                // Both branches end with SelectedIndex equal to V6PrefixIndex.
                if (V6PrefixIndex != 0)
                { BGPPrefix.SelectedIndex = V6PrefixIndex; }
                else { BGPPrefix.SelectedIndex = 0; }
            }
        }

        /// <summary>
        /// Rebuilds the whole configuration text in fixed order: global lines, DHCP pool, loopback,
        /// each interface, BGP, OSPF, then the Null0 route and local pool for the chosen prefix. At
        /// index 0 BGPPrefixWrk holds the heading text, but every line that uses it is guarded by
        /// V6PrefixIndex != 0.
        /// </summary>
        private void ShowRouterConfig ()
        {
            string BGPPrefixWrk="";
            DrawFrm.RouterConfig.Clear();

            BGPPrefixWrk = BGPPrefix.Items[V6PrefixIndex].ToString();

            DrawFrm.RouterConfig.Text = "# Configuration for "+ routername + "\r\n\r\n";
            DrawFrm.RouterConfig.Text += "ipv6 unicast-routing\r\n\r\n";

            if (DHCPint != 0)
            {
                DrawFrm.RouterConfig.Text += "ipv6 dhcp-pool\r\n";
                DrawFrm.RouterConfig.Text += "   prefix-delegation pool customer-prefix-pool1 lifetime 1800 600\r\n\r\n";
            };

            DrawFrm.RouterConfig.Text += "Interface Loopback0\r\n" ;
            DrawFrm.RouterConfig.Text += "   ipv6 address " + LoopBackIP + "\r\n";

            if (OSPF)
            { 
                DrawFrm.RouterConfig.Text += "   ipv6 ospf 1 area 0\r\n\r\n";
            }
            else
            {
                DrawFrm.RouterConfig.Text += "\r\n";
            };

            foreach (RouterInterface i in rtrinterfacelist)
            {

                string c64to126mask="";

                // The mask follows this router's C64TO126 flag and is added to every interface,
                // the access interface included.
                if (C64TO126) { c64to126mask = "/126"; }
                else { c64to126mask = "/64"; };
                DrawFrm.RouterConfig.Text += "Interface INT" + i.intnumber + "\r\n";
                    if (i.farend != -1) { DrawFrm.RouterConfig.Text += "   description === Interface To: Router-" + i.farend + " Interface: " + i.farendintnumber + "\r\n"; }
                    else { DrawFrm.RouterConfig.Text += "   description === DHCP Enabled Interface - access network\r\n"; };
                    DrawFrm.RouterConfig.Text += "   ipv6 address " + i.intIP + c64to126mask + "\r\n";
                    if (i.farend == -1) { DrawFrm.RouterConfig.Text += "   ipv6 dhcp server dhcp-pool\r\n"; };
                    if (OSPF)
                    {
                        DrawFrm.RouterConfig.Text += "   ipv6 ospf network point-to-point\r\n";
                        DrawFrm.RouterConfig.Text += "   ipv6 ospf 1 area 0\r\n\r\n";
                    }
                    else
                    {
                        DrawFrm.RouterConfig.Text += "\r\n";
                    };
                
            };

            if (IBGP)
            {
                DrawFrm.RouterConfig.Text += "router bgp 9000\r\n";
                // Every other router in _rlist is a neighbor; routers are told apart by name, so
                // one with the same name as this router is left out.
                foreach (Router j in _rlist)
                {
                    if (j.routername != routername)
                    {
                        // The alternation splits at each bar, so group 1 is filled only by the
                        // first branch: "2001:db8::1/128" yields "2001:db8::1", the text before
                        // the slash.
                        string WrkStgMgmt = System.Text.RegularExpressions.Regex.Match(j.LoopBackIP, "(.*)/[0-9]|[1-3][0-9]|4[0-7]$").Groups[1].Value;
                        DrawFrm.RouterConfig.Text += "  neighbor " + WrkStgMgmt + " remote-as 9000\r\n";
                        DrawFrm.RouterConfig.Text += "  neighbor " + WrkStgMgmt + " update-source Loopback0\r\n";
                    }

                }

                DrawFrm.RouterConfig.Text += "   address-family ipv6\r\n";
                if (V6PrefixIndex != 0)
                {
                    BGPPrefixWrk = BGPPrefix.Items[V6PrefixIndex].ToString();
                    DrawFrm.RouterConfig.Text += "      network" + BGPPrefixWrk + "\r\n";
                }; 
                

                foreach (Router j in _rlist)
                {
                    if (j.routername != routername)
                    {
                        string WrkStgMgmt = System.Text.RegularExpressions.Regex.Match(j.LoopBackIP, "(.*)/[0-9]|[1-3][0-9]|4[0-7]$").Groups[1].Value;
                        DrawFrm.RouterConfig.Text += "     neighbor " + WrkStgMgmt + " activate\r\n";
                    };
                };

                DrawFrm.RouterConfig.Text += "   exit-address-family ipv6\r\n";
            }

            if (OSPF) {
                DrawFrm.RouterConfig.Text += "\r\nipv6 router ospf 1\r\n";
                DrawFrm.RouterConfig.Text += "   router-id 0.0.0." + System.Convert.ToString(routernumber) + "\r\n";
                // With OSPF and no IBGP, the static Null0 route written below for the chosen
                // prefix is what OSPF announces.
                if (!IBGP && V6PrefixIndex != 0) { DrawFrm.RouterConfig.Text += "   redistribute static\r\n"; };
            };

            if (V6PrefixIndex != 0)
            {
                // A Null0 route for the chosen prefix gives BGP's network statement or OSPF's
                // redistribution a route that exists locally.
                DrawFrm.RouterConfig.Text += "\r\nipv6 route" + BGPPrefixWrk + " Null0\r\n";
            };

            if (DHCPint != 0 && V6PrefixIndex != 0)
            {
                DrawFrm.RouterConfig.Text += "ipv6 local pool customer-prefix-pool1 " + BGPPrefixWrk + " /48\r\n";
            };
        }

        /// <summary>
        /// The check in one router's menu is copied to every router in _rlist, so OSPF is on or off
        /// for the whole network.
        /// </summary>
        private void enableOSPF_Click (object sender, EventArgs e)
        {
            if (enableOSPF.Checked)
            {
                foreach (Router r in _rlist)
                { r.OSPF = true; };
            }
            else
            {
                foreach (Router r in _rlist)
                { r.OSPF = false; };
            };
        }

        private void enableIBGP_Click(object sender, EventArgs e)
        {
            if (enableIBGP.Checked)
            {
                foreach (Router r in _rlist)
                { r.IBGP = true; };
            }
            else
            {
                foreach (Router r in _rlist)
                { r.IBGP = false; };
            };
        }

        private void c64to126_Click(object sender, EventArgs e)
        {
            if (c64to126.Checked)
            {
                foreach (Router r in _rlist)
                { r.C64TO126 = true; };
            }
            else
            {
                foreach (Router r in _rlist)
                { r.C64TO126 = false; };
            };
        }

        /// <summary>
        /// DHCP can be enabled only once a prefix is chosen, since the local pool line needs one.
        /// </summary>
        private void BGPPrefix_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!BldPrefixList) { V6PrefixIndex = BGPPrefix.SelectedIndex; };

            if (BGPPrefix.SelectedIndex == 0)
            {
                enableDHCP.Enabled = false;
            }
            else
            { enableDHCP.Enabled = true; };
        }

        /// <summary>
        /// On check, DHCPint becomes 3 before the main prefix is validated, so it stays 3 even when
        /// no interface is added. On uncheck, interface 3 is removed and the label hidden.
        /// </summary>
        private void enableDHCP_Click (object sender, EventArgs e)
        {
            //take the next unused prefix out of the main prefix and number the access interface with ::1/64
            long preflen;

            if (enableDHCP.Checked)
            {
                dhcpintlabel.Visible = true;
                DHCPint = 3;
                IPV6Prefix NewPrefix = new IPV6Prefix();
                NewPrefix.v6Prefix = mainprefix;

                if (NewPrefix.IsV6PrefixValid())
                {

                    // Builds the whole subnet list again and picks the entry at _prefixesused;
                    // that index must point at a filled entry of the array.
                    string NewDHCPprefix = NewPrefix.GetV6Prefixes(_numprefixes, out preflen)[_prefixesused];
                    // Keeps the first four groups with their colons, so "AAAA:BBBB:CCCC:DDDD::/64"
                    // becomes "AAAA:BBBB:CCCC:DDDD:" and the interface gets
                    // "AAAA:BBBB:CCCC:DDDD::1". This needs four written groups, which
                    // GetV6Prefixes gives when prefix length plus index bits rounds up to 64.
                    NewDHCPprefix = Regex.Match(NewDHCPprefix, "^([A-Fa-f0-9]{1,4}:){4}").Groups[0].ToString();
                    _DHCPprefixindex = _prefixesused;
                    _prefixesused += 1;

                    addInterface(3, NewDHCPprefix + ":1", -1, 0);
                    DHCPint = 3;
                }
            }
            else
            {
                dhcpintlabel.Visible = false;
                DHCPint = 0;
                delInterface(3);
                // Gives the subnet back only when it was the last one taken; otherwise the counter
                // would fall to a subnet that is still in use.
                if (_DHCPprefixindex == _prefixesused - 1) { _prefixesused -= 1; }
            };

        }

        /// <summary>
        /// Appends an interface and raises the interface count; interface numbers are not checked
        /// for duplicates.
        /// </summary>
        public void addInterface(int intnumber, string intIP, int farend, int farendintnumber)
        {
            RouterInterface temp = new RouterInterface();
            temp.intnumber = intnumber;
            temp.intIP = intIP;
            temp.farend = farend;
            temp.farendintnumber = farendintnumber;
            _rtrinterfacelist.Add(temp);
            _numInterfaces += 1;
        }

        /// <summary>
        /// Removes only the first interface with that number; if none matches, wrk is a new object
        /// not in the list and Remove leaves the list as it was.
        /// </summary>
        public void delInterface(int intnumber)
        {
            RouterInterface wrk= new RouterInterface();
            foreach (RouterInterface chgint in _rtrinterfacelist) { if (chgint.intnumber == intnumber) { wrk = chgint; break; } }
            _rtrinterfacelist.Remove(wrk);
        }

        /// <summary>
        /// Walks _rlist in order and links each router to the one placed before it, choosing sides
        /// from their positions, then closes the ring from the first router's top to the last
        /// router's bottom. The pen, font, brush and graphics are all created here and disposed at
        /// the end.
        /// </summary>
        public static void DrawRouterLines()
        {
            Graphics formGraphics = DrawFrm.CreateGraphics();
            System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);
            System.Drawing.Font labelfont = new System.Drawing.Font("Arial", 10);
            System.Drawing.SolidBrush linkdescriptionbrush = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
            int rtrnum = 0;
            int lastX = 0;
            int lastY = 0;
            int lastXIP = 0;
            int lastYIP = 0;
            int ladderrtr1X = 0;
            int ladderrtr1Y = 0;
            int ladderrtr2X = 0;
            int ladderrtr2Y = 0;
            int ladder1X = 0;
            int ladder1Y = 0;

            foreach(Router r in _rlist)
            {
                // The picture box is 50 by 50, so +25 is its centre: the points are top centre,
                // bottom centre, left middle and right middle.
                int IPrtrX = r.p.Location.X + 25;
                int IPrtrY = r.p.Location.Y;
                int ladderrtrXIP = r.p.Location.X + 25;
                int ladderrtrYIP = r.p.Location.Y + 50;
                int ladderrtrXIP2 = r.p.Location.X;
                int ladderrtrYIP2 = r.p.Location.Y + 25;
                
                int ladderrtrX = r.p.Location.X + 50;
                int ladderrtrY = r.p.Location.Y + 25;
                

            // The first router draws nothing; its top centre is kept for the closing line.
            if (rtrnum == 0)
                {
                    rtrnum = 1;
                    ladder1X = IPrtrX;
                    ladder1Y = IPrtrY;
                }
                else if (Math.Abs(lastY - IPrtrY) < 150)
                {
                    //ladder rtrs - down, side, and up.  RTR2 to the right of RTR1
                    if (IPrtrX < lastX)
                    {
                        formGraphics.DrawLine(myPen, ladderrtrX, ladderrtrY, ladderrtr1X, ladderrtr1Y);
                        formGraphics.DrawString("INT1", labelfont, linkdescriptionbrush, ladderrtrX + 5, ladderrtrY);
                        formGraphics.DrawString("INT2", labelfont, linkdescriptionbrush, ladderrtr1X - 35, ladderrtr1Y);
                    }
                    //ladder rtrs - down, side, and up.  RTR1 to the right of RTR2
                    else
                    {
                        formGraphics.DrawLine(myPen, ladderrtrXIP2, ladderrtrYIP2, ladderrtr2X, ladderrtr2Y);
                        formGraphics.DrawString("INT1", labelfont, linkdescriptionbrush, ladderrtrXIP2 - 35, ladderrtrYIP2);
                        formGraphics.DrawString("INT2", labelfont, linkdescriptionbrush, ladderrtr2X + 5, ladderrtr2Y);
                    }
                }
                else if (IPrtrY > lastY)
                {
                    formGraphics.DrawLine(myPen, IPrtrX, IPrtrY, lastXIP, lastYIP);
                    formGraphics.DrawString("INT1", labelfont, linkdescriptionbrush, IPrtrX + 5, IPrtrY - 20);
                    formGraphics.DrawString("INT2", labelfont, linkdescriptionbrush, lastXIP + 5, lastYIP);
                }
                else
                {
                    // The current router is higher, so its bottom centre joins the previous
                    // router's top centre.
                    formGraphics.DrawLine(myPen, ladderrtrXIP, ladderrtrYIP, lastX, lastY);
                    formGraphics.DrawString("INT1", labelfont, linkdescriptionbrush, ladderrtrXIP - 40, ladderrtrYIP);
                    formGraphics.DrawString("INT2", labelfont, linkdescriptionbrush, lastX - 40, lastY - 20);
                }

                lastX = IPrtrX;
                lastY = IPrtrY;
                lastXIP = ladderrtrXIP;
                lastYIP = ladderrtrYIP;
                ladderrtr1X = ladderrtrXIP2;
                ladderrtr1Y = ladderrtrYIP2;
                ladderrtr2X = ladderrtrX;
                ladderrtr2Y = ladderrtrY;
            };
            // With exactly two routers the single link drawn above is the whole ring; with one
            // router the line runs from its own top to its own bottom.
            if (_rlist.Count!= 2)
            {
                formGraphics.DrawLine(myPen, ladder1X, ladder1Y, lastXIP, lastYIP);
                formGraphics.DrawString("INT2", labelfont, linkdescriptionbrush, lastXIP, lastYIP);
                formGraphics.DrawString("INT1", labelfont, linkdescriptionbrush, ladder1X + 10, ladder1Y - 20);
            }
            formGraphics.Dispose();
            myPen.Dispose();
            labelfont.Dispose();
            linkdescriptionbrush.Dispose();
        }

        /// <summary>
        /// Writes the router name inside its own picture box, over the image.
        /// </summary>
        private void Router_Label(object sender, PaintEventArgs e)
        {
            System.Drawing.Font labelfont = new System.Drawing.Font("Arial", 9);
            e.Graphics.DrawString(this.routername, labelfont, Brushes.Black, new Point(5, 28));
            labelfont.Dispose();
        }

        /// <summary>
        /// Lists the loopback and each interface address with the mask set by C64TO126, so it is
        /// rebuilt on every hover to show current settings.
        /// </summary>
        private string Make_Router_Tooltip()
        {
            string tooltip = "";
            string c64to126mask="";

            if (this.C64TO126)
            {
                c64to126mask = "/126";
            }
            else
            {
                c64to126mask = "/64";
            }

            tooltip = tooltip + "Loopback0: " + LoopBackIP + "\r\n\r\n";

            foreach (RouterInterface r in _rtrinterfacelist)
            {
                tooltip = tooltip + "INT" + r.intnumber + ": " + r.intIP + c64to126mask + "\r\n\r\n";
            }
            tooltip += "\r\nRight-click for more options.";
            return (tooltip);
        }

        /// <summary>
        /// Hovering both refreshes the tooltip and replaces the shared RouterConfig text, so that
        /// box always shows the last router hovered.
        /// </summary>
        private void Router_MouseHover (object sender, EventArgs e)
        {
            tip1.SetToolTip(this.p, Make_Router_Tooltip());
            ShowRouterConfig();
        }

        //EVENT HANDLER FOR DRAWING WORKING SPACE LINE AND RESPECTIVE NETWORKS
        private void samplenetwork_Paint(object sender, PaintEventArgs e)
        {
            // Lines are drawn with CreateGraphics rather than e.Graphics, straight onto the form.
            DrawRouterLines();
        }
    }
    
}
