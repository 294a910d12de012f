/*
 * Borderless, centered marquee window with a wait cursor and no controls.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class ProgressForm : Form
    {
        public ProgressForm()
        {
            InitializeComponent();
        }
    }
}
