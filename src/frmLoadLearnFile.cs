/*
 * Fills a list with the learn files in the communication object's learn-file folder. On OK it
 * loads or deletes the selected file through that object, then closes the form. The constructor
 * fills the list only once. A mode set afterwards with SetLoadFileMode or SetDeleteFileMode
 * changes only the caption, the button text and what OK does.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ObvoRo
{
    /// <summary>
    /// Lists the saved learn files and loads or deletes the chosen one.
    /// </summary>
    public partial class frmLoadLearnFile : Form
    {
        private WelreLix CommuObject;
        /// <summary>
        /// Stays false until SetDeleteFileMode sets it. Only btnOK_Click reads it.
        /// </summary>
        private bool DeleteMode = false;

        public frmLoadLearnFile(WelreLix CommunicationObject)
        {
            InitializeComponent();
            this.CommuObject = CommunicationObject;
            ListLearnFile();
        }

        public void SetLoadFileMode()
        {
            DeleteMode = false;
            this.Text = "Load Learn File";
            btnOK.Text = "讀取";
        }

        public void SetDeleteFileMode()
        {
            DeleteMode = true;
            this.Text = "Delete Learn File";
            btnOK.Text = "刪除";
        }

        private void ListLearnFile()
        {
            lstLearnFile.Items.Clear();
            string Folder = CommuObject.CommunicationDll_LearnFile;
            // With no folder the list stays empty, and OK then does nothing.
            if (!Directory.Exists(Folder))
            {
                return;
            }
            // Each learn file is a folder named after it plus LearnFileSubName. Where '\' is no
            // separator the folder name keeps its trailing backslash.
            foreach (string Dir in Directory.GetDirectories(Folder))
            {
                // Example: Folder "D:\L\" and Dir "D:\L\Job1_Learn" give "Job1_Learn". If
                // LearnFileSubName were "_Learn", the list would show "Job1".
                string Name = Dir.Substring(Folder.Length).TrimEnd('\\');
                if (Name.EndsWith(CommuObject.LearnFileSubName))
                {
                    lstLearnFile.Items.Add(Name.Substring(0, Name.Length - CommuObject.LearnFileSubName.Length));
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a selection the click does nothing and the form stays open.
            if (lstLearnFile.SelectedItem == null)
            {
                return;
            }
            string FileName = lstLearnFile.SelectedItem.ToString();
            if (DeleteMode)
            {
                CommuObject.DeleteLearnFile(FileName);
            }
            else
            {
                CommuObject.LoadLearnFile(FileName);
            }
            // The form closes after either action, so one form handles at most one file.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
