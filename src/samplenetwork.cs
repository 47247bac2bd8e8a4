using System.Windows.Forms;

namespace Tek6
{
    /// <summary>
    /// The window the routers of the sample network are drawn on; the hovered router writes its
    /// configuration into RouterConfig.
    /// </summary>
    public partial class samplenetwork : Form
    {
        public samplenetwork()
        {
            InitializeComponent();
        }
    }
}
