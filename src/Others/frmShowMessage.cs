/*
 * Shows a given text in a read-only, scrollable multiline box; SetShowText replaces the whole
 * text, and the OK button closes the form.
 */
using System;
using System.Windows.Forms;

namespace ObvoRo.Others
{
    /// <summary>
    /// Shows a text in a read-only box.
    /// </summary>
    public partial class frmShowMessage : Form
    {
        public frmShowMessage()
        {
            InitializeComponent();
        }

        public void SetShowText(string Text)
        {
            tbxMessage.Text = Text;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
