/*
 * Edits the main window's account and label settings. Load copies the current values from Form1
 * into the text boxes and check boxes. Save writes them back and closes; Cancel closes without
 * writing anything. The form works on the live Form1 instance, so that window must be open
 * whenever this dialog loads or saves.
 */
using System;
using System.Windows.Forms;

namespace paypal
{
    public partial class fConfiguration : Form
    {
        public fConfiguration()
        {
            InitializeComponent();
        }

        // The settings are the main window's, which saves them to configs when it closes.
        private Form1 mainForm
        {
            // Looks the form up by its Name on each access. If no open form has that name, the
            // indexer gives null and each use of mainForm throws.
            get { return (Form1)Application.OpenForms["Form1"]; }
        }

        private void fConfiguration_Load(object sender, EventArgs e)
        {
            tbPaypalLogin.Text = mainForm.paypalLogin;
            tbReturnAddress.Text = mainForm.returnAddress;
            tbLogo.Text = mainForm.logoLocation;
            cbShowBuyerId.Checked = mainForm.showBuyerId;
            cbShowItem.Checked = mainForm.showItem;
            cbShowTransactionId.Checked = mainForm.showTransactionId;
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            mainForm.paypalLogin = tbPaypalLogin.Text;
            mainForm.returnAddress = tbReturnAddress.Text;
            mainForm.logoLocation = tbLogo.Text;
            mainForm.showBuyerId = cbShowBuyerId.Checked;
            mainForm.showItem = cbShowItem.Checked;
            mainForm.showTransactionId = cbShowTransactionId.Checked;
            Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
