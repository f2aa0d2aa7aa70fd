using System.Windows.Forms;

namespace LiLA
{
    /// <summary>
    /// Shown while the program starts.
    /// </summary>
    internal partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
        }
    }
}
