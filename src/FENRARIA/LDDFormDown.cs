using System.Windows.Forms;

namespace FENRARIA
{
    /// <summary>
    /// Shown while the diode current falls after power off.
    /// </summary>
    public partial class LDDFormDown : Form
    {
        public LDDFormDown()
        {
            InitializeComponent();
        }
    }
}
