/*
 * Fixed-size About dialog; InitializeComponent builds its name label and OK button.
 */
using System.Windows.Forms;

namespace RLEViewer
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
        }
    }
}
