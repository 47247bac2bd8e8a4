/*
 * Drives MainForm through its controls after Show, so that their handles exist, and reads back the
 * list and result labels after each button click.
 */
using Xunit;

namespace Tek6.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void CalculateListsTheSubnetsAndTheirSize()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                form.prefixBox.Text = "2001:db8::/32";
                form.calculateButton.PerformClick();

                // The combo box starts at 4 subnets, so /32 splits into four /34s stepping 0x4000
                // in the third group; 16384 is 2^(48-34).
                Assert.Equal(new object[] { "2001:0DB8:0000::/34", "2001:0DB8:4000::/34", "2001:0DB8:8000::/34", "2001:0DB8:C000::/34" },
                    new System.Collections.ArrayList(form.subnetList.Items).ToArray());
                Assert.Contains("16384", form.prefixResult.Text);

                // The trailing 1 sets a bit past /32, so the prefix is refused and the earlier
                // list is cleared.
                form.prefixBox.Text = "2001:db8::1/32";
                form.calculateButton.PerformClick();
                Assert.Empty(form.subnetList.Items);
                Assert.Contains("Invalid", form.prefixResult.Text);
            }
        }

        [Fact]
        public void EUI64ButtonShowsTheInterfaceID()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                form.macBox.Text = "0011:2233:4455";
                form.eui64Button.PerformClick();
                Assert.Equal("211:22ff:fe33:4455", form.eui64Result.Text);

                // Three groups of four hex digits are accepted; two groups are not.
                form.macBox.Text = "0011:2233";
                form.eui64Button.PerformClick();
                Assert.Contains("Invalid", form.eui64Result.Text);
            }
        }
    }
}
