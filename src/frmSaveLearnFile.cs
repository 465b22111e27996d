/*
 * Saves the current settings as a learn file under the typed name, through the shared
 * communication object, and closes. Cancel closes without saving.
 */
using System;
using System.Windows.Forms;

namespace ObvoRo
{
    /// <summary>
    /// Asks for a learn-file name and saves the current settings under it.
    /// </summary>
    public partial class frmSaveLearnFile : Form
    {
        private WelreLix CommuObject;

        public frmSaveLearnFile(WelreLix CommunicationObject)
        {
            InitializeComponent();
            this.CommuObject = CommunicationObject;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string FileName = tbxFileName.Text.Trim();
            // A blank or all-space name saves nothing and keeps the form open.
            if (FileName == "")
            {
                return;
            }
            CommuObject.SaveLearnFile(FileName);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
