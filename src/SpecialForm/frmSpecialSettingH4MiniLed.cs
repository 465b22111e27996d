/*
 * Edits the H4MiniLed report setting of a WelreLix object. The constructor lists every ItemName
 * and checks those whose index is in OutputItem; OK replaces OutputItem with the checked indices.
 * Loading a CSV hands the file to the setting's own loader and then shows how many sort points it
 * holds.
 */
using System;
using System.Windows.Forms;

namespace ObvoRo.SpecialForm
{
    /// <summary>
    /// H4MiniLed report settings: which ItemName columns the LED report outputs, and the LED sort
    /// order loaded from a report CSV.
    /// </summary>
    public partial class frmSpecialSettingH4MiniLed : Form
    {
        private WelreLix.SpecialSettingH4MiniLed Setting;

        public frmSpecialSettingH4MiniLed(WelreLix CommunicationObject)
        {
            InitializeComponent();
            this.Setting = CommunicationObject.m_reportSetting.specialH4MiniLed;
            for (int i = 0; i < Setting.ItemName.Length; i++)
            {
                // Items are added in ItemName order, so a list index equals the item's ItemName
                // index, which OK relies on when it stores CheckedIndices.
                clbOutputItem.Items.Add(Setting.ItemName[i], Setting.OutputItem.Contains(i));
            }
            ShowSortLedOrderCount();
        }

        private void ShowSortLedOrderCount()
        {
            labSortLedOrder.Text = "LED: " + Setting.SortLedOrder.Count.ToString();
        }

        private void btnLoadSortLedOrder_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "CSV|*.csv";
            if (fd.ShowDialog(this) == DialogResult.OK)
            {
                Setting.SortLedOrderLoadCsvFile(fd.FileName, Setting.ItemName.Length, WelreLix.SpecialSettingH4MiniLed.ItemXIndex, WelreLix.SpecialSettingH4MiniLed.ItemYIndex);
                ShowSortLedOrderCount();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OutputItem is cleared first so that unchecked items drop out; closing the form any
            // other way leaves OutputItem as it was.
            Setting.OutputItem.Clear();
            foreach (int Index in clbOutputItem.CheckedIndices)
            {
                Setting.OutputItem.Add(Index);
            }
            this.Close();
        }
    }
}
