using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Tek6
{
    /// <summary>
    /// Parses a hexadecimal IPv6 prefix into a ulong and splits it into equal router subnets.
    /// </summary>
    class IPV6Prefix
    {
        string Wrkv6prefix;
        ulong WrkIPV6Int;
        int Wrkv6prefixlen;

        public string v6Prefix //holds the current working ipv6 prefix - represented in hexadecimal format (ex: 2001:FEDD:BECC::/64 )
        {
            set { Wrkv6prefix = value; }
            get { return Wrkv6prefix; }
        }

        public ulong V6PrefixInt //holds the current working ipv6 prefix - represented in integer ulong format
        { 
            get { return WrkIPV6Int; }
        }

        public int v6PrefixLen //holds the current working ipv6 prefix-length in integer format
        {
            set { Wrkv6prefixlen = value; }
            get { return Wrkv6prefixlen; }
        }

        /// <summary>
        /// Valid input starts with 2 or 3, ends in "::/" and has a length of 16 to 63, for example
        /// 2001:db8::/32; on success this also sets the prefix length and integer form.
        /// </summary>
        public bool IsV6PrefixValid()
        {
            string v6PrefixBits="";
            string v6PrefixMask="";
            //first, check to see that the string passed to the class is formatted as a valid ipv6 prefix in hexadecimal format
            if (!Regex.Match(Wrkv6prefix, "^[2-3][A-Fa-f0-9]{3}:([A-Fa-f0-9]{0,4}:){0,3}:/(1[6-9]|[2-5][0-9]|6[0-3])$").Success)
                { return (false); }
            //collapse interlaced :: and convert to ulong integer format (for bitwise math)
            //the loop splits the hexadecimal prefix into groups of 4 and checks if the length is 4, if not, this adds 0s to the beginning of the group
            foreach (Match FieldMatch in Regex.Matches(Wrkv6prefix,"([A-Fa-f0-9]{1,4}):"))
            {
                // Each group is left-padded to four digits before joining, so 2001:db8:: becomes
                // "20010db8" and the integer holds only the groups that were written.
                int WrkField = 4 - FieldMatch.Groups[1].Length;
                string Field0s = new string('0', WrkField);
                v6PrefixBits = v6PrefixBits + Field0s + FieldMatch.Groups[1].Value;
            }
            //obtain the 'prefix-length' portion of the prefix
            Match prefixLenMatch = Regex.Match(Wrkv6prefix, "/(1[6-9]|[2-5][0-9]|6[0-3])$");
            //set prefix-length
            Wrkv6prefixlen = System.Convert.ToInt32(prefixLenMatch.Groups[1].Value);
            //obtain ulong integer representation of the hexadecimal address
            WrkIPV6Int = ulong.Parse(v6PrefixBits, NumberStyles.AllowHexSpecifier);
            //obtain binary representation of the ulong integer
            string TempBinString = System.Convert.ToString((long)V6PrefixInt, 2);
            // Pads the binary form to a multiple of 16 bits; a length that is already a multiple
            // gains another 16 zeros.
            TempBinString = TempBinString.PadLeft(TempBinString.Length + (16 - TempBinString.Length % 16), '0');
            //create a mask of all 1s as long as the padded binary prefix
            v6PrefixMask = v6PrefixMask.PadRight(TempBinString.Length, '1');
            //AND the mask with the IPV6 prefix int, to validate the bits right of the prefix-length are all 0, else there are bits set
            ulong TempBinInt = Convert.ToUInt64(v6PrefixMask,2) >> Wrkv6prefixlen;
            // The mask covers only the bits after the prefix length within the padded width; for
            // 2001:db8::/32 the 32-bit mask shifted by 32 is zero, so any host bits outside that
            // width are not checked.
            return ((WrkIPV6Int & TempBinInt )== 0);
        }

        /// <summary>
        /// Returns the router subnets in order, followed by unused slots; preflen comes back as -1
        /// when the subnets do not fit in 64 bits.
        /// </summary>
        public string[] GetV6Prefixes(long NumPrefixes, out long preflen)
        {
            int v6prefsindex = 0;
            int v6prefBitsNeeded;
            string Wrkvrtrprefixes; 
            // The two extra slots are left null here.
            string[] v6prefixes = new string[NumPrefixes+2]; //+2 to expand array to include default route and main prefix (IBGP/OSPF redistribution)
            preflen = -1;

            //calculate how many bits to use out of the prefix length for router prefixes.
            Wrkvrtrprefixes = System.Convert.ToString(NumPrefixes-1, 2);
            // Bits needed is the binary length of NumPrefixes-1; 4 prefixes give "11", so 2 bits
            // and indexes 0 to 3. A value of 1 still gives one bit; 5 give three bits, and the
            // loop below stops after the fifth subnet.
            v6prefBitsNeeded = Wrkvrtrprefixes.Length;

            //calculate the bitmask to multiply to the integer version of prefix to obtain the prefix start
            string TempBinString="";
            string TempBinString2;
            int v6prefBitsMask,v6prefixlen64,v6prefixlennon64;
            int prefixlen64more;

            TempBinString = TempBinString.PadLeft(v6prefBitsNeeded, '1');
            v6prefBitsMask = System.Convert.ToInt32(TempBinString,2);
        
            TempBinString = System.Convert.ToString((long)V6PrefixInt, 2);
            //round the prefix-length plus the needed bits up to the next 16-bit boundary
            prefixlen64more = 0;
            if ((v6PrefixLen + v6prefBitsNeeded) % 16 > 0) { prefixlen64more = 1; }
            // Rounds up to the next 16-bit group: /32 plus 2 bits is 34, which becomes 48, leaving
            // 14 bits to the right of the new subnet bits.
            v6prefixlen64 = 16 * ((v6PrefixLen + v6prefBitsNeeded)/16 + prefixlen64more);
            v6prefixlennon64 = v6prefixlen64 - v6PrefixLen - v6prefBitsNeeded;

            TempBinString = TempBinString.PadLeft(TempBinString.Length + (16 - TempBinString.Length % 16), '0');
            // Written groups past the rounded length hold only zero host bits and are cut off.
            TempBinString = TempBinString.PadRight(v6prefixlen64, '0').Substring(0, v6prefixlen64);
            // When the rounded length passes 64, the array is returned with every entry null.
            if (TempBinString.Length > 64) { return (v6prefixes); } //the prefix length is too big to fit the prefix and the right side bits, exit since there are no available prefixes
            ulong Prefixbits = System.Convert.ToUInt64(TempBinString,2);

            long limitloop = 0;

            for (int i=0; i <= v6prefBitsMask && i < NumPrefixes;i++)
            {
                // Each subnet number sits just left of the unused low bits; with 14 bits, index 1
                // adds 0x4000 to the last group, giving 2001:DB8:4000::/34.
                ulong i64add = (ulong)i << v6prefixlennon64;
                ulong NewPrefBits = Prefixbits | i64add;
                v6prefixes[v6prefsindex] = "";
                // Emits v6prefixlen64/16 groups of four hex digits. "X" prints no leading zeros,
                // which the fixed Substring offsets rely on the first digit being 2 or 3 for.
                for (int j = 0; j < v6prefixlen64 / (4); j=j+ 4)
                {
                    v6prefixes[v6prefsindex] += NewPrefBits.ToString("X").Substring(j, 4) + ":";
                }
                v6prefixes[v6prefsindex++] += ":" + "/" + System.Convert.ToString(v6prefBitsNeeded + v6PrefixLen);
                limitloop++;
                // Stops after 65899 subnets regardless of the mask.
                if (limitloop > 65898) {break;}
            }
            //now calculate the summary prefix end calculation
            TempBinString2 = "";
            preflen = 1;
            // Builds as many 1 bits as the count of unused bits, so preflen ends as 2 to that
            // count: 14 bits give 16383+1 = 16384; zero unused bits leave preflen at 1.
            for (int i=1;i<= v6prefixlennon64;i++)
            { TempBinString2 = TempBinString2 + "1"; };
            if (TempBinString2 != "") {preflen = System.Convert.ToInt32(TempBinString2, 2) + 1;};
            return (v6prefixes);
        }

        /// <summary>
        /// Sets all bits after the prefix length within 48 bits and prints the first three groups.
        /// </summary>
        public string GetV6EndPrefix()
        {
            ulong EndPrefixMask = 0xFFFFFFFFFFFFUL >> Wrkv6prefixlen;
            // The integer holds only the written groups, so its hex form is first made three groups long.
            ulong EndPrefix = ulong.Parse(WrkIPV6Int.ToString("X").PadRight(12, '0').Substring(0, 12), NumberStyles.AllowHexSpecifier) | EndPrefixMask;
            return (EndPrefix.ToString("X").Substring(0, 4) + ":" + EndPrefix.ToString("X").Substring(4, 4)
                    + ":" + EndPrefix.ToString("X").Substring(8, 4) + "::");
        }
    }
}
