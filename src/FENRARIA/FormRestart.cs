using System.Windows.Forms;

namespace FENRARIA
{
    /// <summary>
    /// Shown during the wait after a controller reset.
    /// </summary>
    public partial class FormRestart : Form
    {
        public FormRestart()
        {
            InitializeComponent();
        }
    }
}
