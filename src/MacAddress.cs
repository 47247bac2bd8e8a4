using System.Text.RegularExpressions;

namespace Tek6
{
    /// <summary>
    /// Wraps a MAC address in dotted-free Cisco-style groups and derives the modified EUI-64
    /// interface identifier from it.
    /// </summary>
    class MacAddress
    {
        private string _MacAddr;
        private string _EUI64;

        public string MacAddr
        {
            set { _MacAddr = value; }
            get { return _MacAddr; }
        }

        public string EUI64
        {
            //set by IsMacValid when the MAC address is valid
            get { return _EUI64; }
        }

        /// <summary>
        /// Returns false and leaves EUI64 unchanged when the MAC does not match the three-group
        /// pattern.
        /// </summary>
        public bool IsMacValid()
        {
            //Regex to check out Cisco syntax (groups of 4 hex digits, optionally separated by colons)
            if (!Regex.Match(_MacAddr, "^[A-Fa-f0-9]{4}:{0,1}[A-Fa-f0-9]{4}:{0,1}[A-Fa-f0-9]{4}$").Success)
            { return (false); }
            //Clear anything separating the bytes
            string TempMAC = Regex.Replace(_MacAddr, ":", "");
            //lower-case the MAC
            TempMAC = TempMAC.ToLower();
            //add "fffe" in the middle
            TempMAC = TempMAC.Substring(0, 6) + "fffe" + TempMAC.Substring(6, 6);
            //invert the 7th bit and rejoin
            string tempfirstbyte = System.Convert.ToString(System.Convert.ToByte(TempMAC.Substring(0, 2), 16) ^ 2, 16);
            // Convert.ToString drops a leading zero, so for MAC 0011:2233:4455 the first byte 00^2
            // gives "2" and EUI64 becomes "211:22ff:fe33:4455".
            _EUI64 = tempfirstbyte + TempMAC.Substring(2, 2) + ":" + TempMAC.Substring(4, 4) + ":" + TempMAC.Substring(8, 4) + ":" + TempMAC.Substring(12, 4);
            return(true);

        }
    }
}
