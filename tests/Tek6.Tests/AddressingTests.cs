/*
 * Checks IPV6Prefix and MacAddress without a window: which prefixes are accepted, how a prefix
 * splits into subnets and their counts, the end prefix a sample network starts from, and EUI-64
 * derivation.
 */
using Xunit;

namespace Tek6.Tests
{
    public class AddressingTests
    {
        private static IPV6Prefix Prefix(string text)
        {
            IPV6Prefix prefix = new IPV6Prefix();
            prefix.v6Prefix = text;
            return prefix;
        }

        /// <summary>
        /// 2001:db8::/16 is refused because 0db8 lies past the first 16 bits.
        /// </summary>
        [Theory]
        [InlineData("2001:db8::/32", true)]
        [InlineData("2001:db8:/32", false)]
        [InlineData("2001:db8::/64", false)]
        [InlineData("2001:db8::/16", false)]
        public void IsV6PrefixValidChecksFormAndHostBits(string text, bool valid)
        {
            Assert.Equal(valid, Prefix(text).IsV6PrefixValid());
        }

        [Fact]
        public void GetV6PrefixesGivesTwoToTheUnusedBits()
        {
            long preflen;
            IPV6Prefix prefix = Prefix("2001:db8::/32");
            Assert.True(prefix.IsV6PrefixValid());

            string[] subnets = prefix.GetV6Prefixes(65536, out preflen);
            // 65536 subnets borrow 16 bits, giving /48s; the asserted counts fit 2 to the power of
            // 48 minus the subnet length, so 2^0 = 1 here.
            Assert.Equal(1, preflen);
            Assert.Equal("2001:0DB8:FFFF::/48", subnets[65535]);
            Assert.Null(subnets[65536]);

            subnets = prefix.GetV6Prefixes(5, out preflen);
            // Five subnets need 3 bits, so /35, and each step adds 0x2000 to the third group: 4 x
            // 0x2000 = 0x8000. Slots past the requested count stay null.
            Assert.Equal("2001:0DB8:8000::/35", subnets[4]);
            Assert.Null(subnets[5]);

            prefix = Prefix("2001:db8:0:0::/32");
            Assert.True(prefix.IsV6PrefixValid());
            Assert.Equal("2001:0DB8:4000::/34", prefix.GetV6Prefixes(4, out preflen)[1]);
        }

        [Fact]
        public void GetV6PrefixesReportsSubnetsThatDoNotFit()
        {
            long preflen;
            IPV6Prefix prefix = Prefix("2001:db8::/60");
            Assert.True(prefix.IsV6PrefixValid());

            // /60 plus 5 bits is /65, past 64, so preflen is -1.
            Assert.Null(prefix.GetV6Prefixes(32, out preflen)[0]);
            Assert.Equal(-1, preflen);
        }

        [Theory]
        [InlineData("2001:0DB8:C000::/34")]
        [InlineData("2001:db8::/32")]
        public void GetV6EndPrefixSetsTheBitsPastTheLength(string text)
        {
            IPV6Prefix prefix = Prefix(text);
            Assert.True(prefix.IsV6PrefixValid());
            // The C000 of the /34 and the 0000 of the /32 are both filled with ones up to bit 48,
            // giving FFFF.
            Assert.Equal("2001:0DB8:FFFF::", prefix.GetV6EndPrefix());
        }

        [Theory]
        [InlineData("001122334455", "211:22ff:fe33:4455")]
        [InlineData("0211:22gg:4455", null)]
        public void IsMacValidDerivesEUI64(string mac, string eui64)
        {
            MacAddress address = new MacAddress();
            address.MacAddr = mac;
            // The first byte 00 has its 0x02 bit flipped and FFFE is put between the third and
            // fourth bytes; an invalid MAC leaves EUI64 null.
            Assert.Equal(eui64 != null, address.IsMacValid());
            Assert.Equal(eui64, address.EUI64);
        }
    }
}
