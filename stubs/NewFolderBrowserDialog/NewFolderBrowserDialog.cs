// Stand-in for the NewFileBorserDialog folder-picker library the settings window uses: the
// members it calls, over WinForms' FolderBrowserDialog.
using System.Windows.Forms;

namespace NewFileBorserDialog
{
    public class NewFolderBrowserDialog
    {
        public string DirectoryPath { get; set; } = "";

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (FolderBrowserDialog Dialog = new FolderBrowserDialog())
            {
                Dialog.SelectedPath = DirectoryPath;
                DialogResult Result = Dialog.ShowDialog(owner);
                if (Result == DialogResult.OK)
                {
                    DirectoryPath = Dialog.SelectedPath;
                }
                return Result;
            }
        }
    }
}
