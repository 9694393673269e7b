/*
 * Transaction details window whose labels and item grid are public, so other code fills them.
 */
using System.Windows.Forms;

namespace paypal
{
    public partial class details : Form
    {
        public details()
        {
            InitializeComponent();
        }
    }
}
