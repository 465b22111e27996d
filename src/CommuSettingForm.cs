/*
 * Edits the settings held by a shared WelreLix object and writes them to disk: scan shift offsets
 * for two multi-piece rows and twelve trips, output and report source directories, the report
 * type, and a set of hidden multi-scan and test options. On load, the four per-trip arrays are
 * filled with the designer text boxes, and then LoadParameter copies values from iniScanShift and
 * the object into the controls. Applying, from the button or by answering Yes on close, runs
 * SaveParameter only while unlocked. SaveParameter writes the parsed values back, creates missing
 * directories, persists them through the ini file named by CommunicationIniFile, and reloads the
 * controls so they show what was stored. A password toggles the lock, which also shows or hides
 * the tab control, and a right click on label1 toggles the hidden controls, including the SECS
 * test group.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace ObvoRo
{
    public partial class CommuSettingForm : Form
    {
        /// <summary>
        /// The form opens locked, which matches the tab control being hidden in the designer, so no
        /// setting can be edited or saved until the password is entered.
        /// </summary>
        private bool LockParameter = true;
        public CommuSettingForm(WelreLix CommunicationObject)
        {
            // The controls must exist before anything else runs, but the shift arrays are only
            // built in the Load handler.
            InitializeComponent();
            this.CommuObject = CommunicationObject;
        }
        /// <summary>
        /// The object is shared with the rest of the program and passed in by the caller. The form
        /// reads from it, writes to it and subscribes to its event, but never disposes it.
        /// </summary>
        private WelreLix CommuObject;
        /// <summary>
        /// This must equal the number of trip rows in the designer (twelve, indexes 0 to 11).
        /// Raising it without adding text boxes and array assignments in the Load handler leaves
        /// null slots that LoadParameter dereferences.
        /// </summary>
        private int TripShiftItemCount = 12;
        /// <summary>
        /// Index i holds the box for trip i+1 as labelled on screen, so index 0 is the row
        /// captioned as the first trip, whose boxes are hidden by default.
        /// </summary>
        private TextBox[] CCDShiftTop;
        private TextBox[] TableShiftTop;
        private TextBox[] CCDShiftBack;
        private TextBox[] TableShiftBack;

        /// <summary>
        /// When locked, the form closes without asking. Yes applies and then closes, No closes and
        /// discards the edits, and Cancel keeps the form open.
        /// </summary>
        private void CommunicationSettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.LockParameter)
            {
                return;
            }
            DialogResult result = MessageBox.Show("是否要改變設定?", "", MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Yes)
            {
                // The handler ignores its arguments, so passing nulls is enough. It still checks
                // the lock, which is false at this point.
                this.btnApplyParameter_Click(null, null);
            }
            else if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        private void btnCloseForm_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CommuSettingForm_Load(object sender, EventArgs e)
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            labVer.Text = "Ver:" + version.ToString();
            // The arrays have to be filled before LoadParameter, which indexes all four of them.
            CCDShiftTop = new TextBox[TripShiftItemCount];
            CCDShiftTop[0] = tbxCCDTop0;
            CCDShiftTop[1] = tbxCCDTop1;
            CCDShiftTop[2] = tbxCCDTop2;
            CCDShiftTop[3] = tbxCCDTop3;
            CCDShiftTop[4] = tbxCCDTop4;
            CCDShiftTop[5] = tbxCCDTop5;
            CCDShiftTop[6] = tbxCCDTop6;
            CCDShiftTop[7] = tbxCCDTop7;
            CCDShiftTop[8] = tbxCCDTop8;
            CCDShiftTop[9] = tbxCCDTop9;
            CCDShiftTop[10] = tbxCCDTop10;
            CCDShiftTop[11] = tbxCCDTop11;

            TableShiftTop = new TextBox[TripShiftItemCount];
            TableShiftTop[0] = tbxTableTop0;
            TableShiftTop[1] = tbxTableTop1;
            TableShiftTop[2] = tbxTableTop2;
            TableShiftTop[3] = tbxTableTop3;
            TableShiftTop[4] = tbxTableTop4;
            TableShiftTop[5] = tbxTableTop5;
            TableShiftTop[6] = tbxTableTop6;
            TableShiftTop[7] = tbxTableTop7;
            TableShiftTop[8] = tbxTableTop8;
            TableShiftTop[9] = tbxTableTop9;
            TableShiftTop[10] = tbxTableTop10;
            TableShiftTop[11] = tbxTableTop11;

            CCDShiftBack = new TextBox[TripShiftItemCount];
            CCDShiftBack[0] = tbxCCDBack0;
            CCDShiftBack[1] = tbxCCDBack1;
            CCDShiftBack[2] = tbxCCDBack2;
            CCDShiftBack[3] = tbxCCDBack3;
            CCDShiftBack[4] = tbxCCDBack4;
            CCDShiftBack[5] = tbxCCDBack5;
            CCDShiftBack[6] = tbxCCDBack6;
            CCDShiftBack[7] = tbxCCDBack7;
            CCDShiftBack[8] = tbxCCDBack8;
            CCDShiftBack[9] = tbxCCDBack9;
            CCDShiftBack[10] = tbxCCDBack10;
            CCDShiftBack[11] = tbxCCDBack11;

            TableShiftBack = new TextBox[TripShiftItemCount];
            TableShiftBack[0] = tbxTableBack0;
            TableShiftBack[1] = tbxTableBack1;
            TableShiftBack[2] = tbxTableBack2;
            TableShiftBack[3] = tbxTableBack3;
            TableShiftBack[4] = tbxTableBack4;
            TableShiftBack[5] = tbxTableBack5;
            TableShiftBack[6] = tbxTableBack6;
            TableShiftBack[7] = tbxTableBack7;
            TableShiftBack[8] = tbxTableBack8;
            TableShiftBack[9] = tbxTableBack9;
            TableShiftBack[10] = tbxTableBack10;
            TableShiftBack[11] = tbxTableBack11;

            // These items must be added before LoadParameter, because it sets SelectedIndex
            // straight from the enum value. That only works while item position equals enum value:
            // None is 0 and H4MiniLed is 1.
            cmbReportType.Items.Add(WelreLix.ReportType.None);
            cmbReportType.Items.Add(WelreLix.ReportType.H4MiniLed);

            LoadParameter();

            // When the authority file exists, the form unlocks itself by typing the stored
            // password and pressing the lock button. LockParameter starts true, so the toggle
            // makes it false.
            if (File.Exists(WelreLix.RdAuthority))
            {
                tbxLock.Text = CommuObject.AccessPassword;
                btnLock_Click(null, null);
                // The simulated right click flips IsControlItemVisible from false to true and
                // reveals the hidden controls. Index 4 is the fifth page added to the tab control,
                // the test page.
                MouseEventArgs me = new MouseEventArgs(MouseButtons.Right, 0, 0, 0, 0);
                label1_MouseDown(null, me);
                tabControl1.SelectedIndex = 4;
            }
        }

        private void btnApplyParameter_Click(object sender, EventArgs e)
        {
            // The debug entry is logged before the lock check, so every click is recorded,
            // including clicks that save nothing.
            WelreLix.GlobalVar.DebugMsg.Add("SettingForm", "", "ApplyParameter", "");
            if (this.LockParameter)
            {
                return;
            }
            this.SaveParameter();
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
            // Only a matching password flips the state, so the same password both unlocks and
            // relocks. A wrong entry leaves the state as it was but still refreshes the label and
            // the tab visibility below.
            if (tbxLock.Text == this.CommuObject.AccessPassword)
            {
                this.LockParameter = !this.LockParameter;
            }
            if (this.LockParameter)
            {
                labLock.Text = "鎖定參數中";
                tabControl1.Visible = false;
            }
            else
            {
                labLock.Text = "可修改參數";
                tabControl1.Visible = true;
            }
        }

        private void LoadParameter()
        {
            //MSTrip
            tbxCCDTripTop0.Text = this.CommuObject.iniScanShift.ReadFloat("MSTrip", "CCDShiftTop0", 0).ToString("F4");
            tbxTableTripTop0.Text = this.CommuObject.iniScanShift.ReadFloat("MSTrip", "TableShiftTop0", 0).ToString("F4");
            tbxCCDTripBack0.Text = this.CommuObject.iniScanShift.ReadFloat("MSTrip", "CCDShiftBack0", 0).ToString("F4");
            tbxTableTripBack0.Text = this.CommuObject.iniScanShift.ReadFloat("MSTrip", "TableShiftBack0", 0).ToString("F4");

            tbxCCDTripTop1.Text = this.CommuObject.iniScanShift.ReadFloat("MSTrip", "CCDShiftTop1", 0).ToString("F4");
            tbxTableTripTop1.Text = this.CommuObject.iniScanShift.ReadFloat("MSTrip", "TableShiftTop1", 0).ToString("F4");
            tbxCCDTripBack1.Text = this.CommuObject.iniScanShift.ReadFloat("MSTrip", "CCDShiftBack1", 0).ToString("F4");
            tbxTableTripBack1.Text = this.CommuObject.iniScanShift.ReadFloat("MSTrip", "TableShiftBack1", 0).ToString("F4");
            //總計12趟
            for (int i = 0; i < TripShiftItemCount; i++)
            {
                // Keys are built by appending the index, so trip 3 reads "CCDShiftTop3" from
                // section "Trip". Each value goes through ReadFloat with 0 as the fallback
                // argument and is formatted to four decimals, so 1.5 becomes "1.5000".
                CCDShiftTop[i].Text = this.CommuObject.iniScanShift.ReadFloat("Trip", "CCDShiftTop" + i.ToString(), 0).ToString("F4");
                TableShiftTop[i].Text = this.CommuObject.iniScanShift.ReadFloat("Trip", "TableShiftTop" + i.ToString(), 0).ToString("F4");
                CCDShiftBack[i].Text = this.CommuObject.iniScanShift.ReadFloat("Trip", "CCDShiftBack" + i.ToString(), 0).ToString("F4");
                TableShiftBack[i].Text = this.CommuObject.iniScanShift.ReadFloat("Trip", "TableShiftBack" + i.ToString(), 0).ToString("F4");
            }
            tbxPieceSequenceSavePath.Text = CommuObject.PieceSequenceSavePath;
            tbxMatBatOrderCheckExitPath2Ppc.Text = CommuObject.MatBatOrderCheckExitPath2Ppc;
            tbxMatBatOrderCheckExitPath4Ppc.Text = CommuObject.MatBatOrderCheckExitPath4Ppc;

            tbxReportOutputPath.Text = CommuObject.ReportOutputPath;

            // This enable and disable block mirrors chkbUsePpc1AsDefault_Click, and the two must
            // stay in step. The text is filled afterwards, so disabled boxes still show the stored
            // paths.
            chkbUsePpc1AsDefault.Checked = CommuObject.bUsePpc1AsDefault;
            if (chkbUsePpc1AsDefault.Checked == true)
            {
                btnReportVsPathPpc.Enabled = false;
                tbxReportVsPathPpc1.Enabled = false;
                tbxReportVsPathPpc2.Enabled = false;
                tbxReportVsPathPpc3.Enabled = false;
                tbxReportVsPathPpc4.Enabled = false;
            }
            else
            {
                btnReportVsPathPpc.Enabled = true;
                tbxReportVsPathPpc1.Enabled = true;
                tbxReportVsPathPpc2.Enabled = true;
                tbxReportVsPathPpc3.Enabled = true;
                tbxReportVsPathPpc4.Enabled = true;
            }
            tbxReportVsPathPpc1.Text = CommuObject.ReportVsPathPpc1;
            tbxReportVsPathPpc2.Text = CommuObject.ReportVsPathPpc2;
            tbxReportVsPathPpc3.Text = CommuObject.ReportVsPathPpc3;
            tbxReportVsPathPpc4.Text = CommuObject.ReportVsPathPpc4;

            // Setting SelectedIndex raises cmbReportType_SelectedIndexChanged, which writes the
            // same value back to the object.
            cmbReportType.SelectedIndex = Convert.ToInt32(CommuObject.m_reportSetting.reportType);

            // The combo box has exactly two items, so the mode from GetMultiScanGapMode must be 0
            // or 1 for the assignment to be accepted.
            cmbMultiScanGapMode.SelectedIndex = CommuObject.GetMultiScanGapMode();
            chkEnableControlSetMultiScan.Checked = CommuObject.EnableControlSetMultiScan;
            chkSetMultiScanEnable.Checked = CommuObject.GetMultiScanEnable();
            chkNewMultiScanBufferCheck.Checked = CommuObject.NewMultiScanBufferCheck;

            chkUseSimulateSendTwoDCode.Checked = CommuObject.UseSimulateSendTwoDCode;
        }

        private void SaveParameter()
        {
            WelreLix.GlobalVar.DebugMsg.Add("SettingForm", "", "SaveParameter", "");
            float a = 0;
            string sPath = "";
            int b;

            bool bPathValid;
            
            // The path and option settings go to this ini file. The shift values below go through
            // iniScanShift instead, so the two groups are stored separately.
            UTModule.IniFile IniObj = new UTModule.IniFile(CommuObject.CommunicationIniFile);

            //MSTrip
            if (float.TryParse(tbxCCDTripTop0.Text, out a))
            {
                this.CommuObject.iniScanShift.WriteValue("MSTrip", "CCDShiftTop0", a);
            }
            if (float.TryParse(tbxTableTripTop0.Text, out a))
            {
                this.CommuObject.iniScanShift.WriteValue("MSTrip", "TableShiftTop0", a);
            }
            if (float.TryParse(tbxCCDTripBack0.Text, out a))
            {
                this.CommuObject.iniScanShift.WriteValue("MSTrip", "CCDShiftBack0", a);
            }
            if (float.TryParse(tbxTableTripBack0.Text, out a))
            {
                this.CommuObject.iniScanShift.WriteValue("MSTrip", "TableShiftBack0", a);
            }
            if (float.TryParse(tbxCCDTripTop1.Text, out a))
            {
                this.CommuObject.iniScanShift.WriteValue("MSTrip", "CCDShiftTop1", a);
            }
            if (float.TryParse(tbxTableTripTop1.Text, out a))
            {
                this.CommuObject.iniScanShift.WriteValue("MSTrip", "TableShiftTop1", a);
            }
            if (float.TryParse(tbxCCDTripBack1.Text, out a))
            {
                this.CommuObject.iniScanShift.WriteValue("MSTrip", "CCDShiftBack1", a);
            }
            if (float.TryParse(tbxTableTripBack1.Text, out a))
            {
                this.CommuObject.iniScanShift.WriteValue("MSTrip", "TableShiftBack1", a);
            }
            //總計12趟
            for (int i = 0; i < TripShiftItemCount; i++)
            {
                // Each trip's four values are handled on their own. An invalid entry in one box
                // does not stop the others from being saved.
                if (float.TryParse(CCDShiftTop[i].Text, out a))
                {
                    this.CommuObject.iniScanShift.WriteValue("Trip", "CCDShiftTop" + i.ToString(), a);
                    // The index and value are joined with no separator, so trip 3 with 0.5 logs
                    // "TripCCDShiftTop30.5".
                    WelreLix.GlobalVar.DebugMsg.Add("SettingForm", "", "SaveParameter", "TripCCDShiftTop" + i.ToString() + a); 
                }
                if (float.TryParse(TableShiftTop[i].Text, out a))
                {
                    this.CommuObject.iniScanShift.WriteValue("Trip", "TableShiftTop" + i.ToString(), a);
                    WelreLix.GlobalVar.DebugMsg.Add("SettingForm", "", "SaveParameter", "TripTableShiftTop" + i.ToString() + a); 
                }
                if (float.TryParse(CCDShiftBack[i].Text, out a))
                {
                    this.CommuObject.iniScanShift.WriteValue("Trip", "CCDShiftBack" + i.ToString(), a);
                    WelreLix.GlobalVar.DebugMsg.Add("SettingForm", "", "SaveParameter", "TripCCDShiftBack" + i.ToString() + a); 
                }
                if (float.TryParse(TableShiftBack[i].Text, out a))
                {
                    this.CommuObject.iniScanShift.WriteValue("Trip", "TableShiftBack" + i.ToString(), a);
                    WelreLix.GlobalVar.DebugMsg.Add("SettingForm", "", "SaveParameter", "TripTableShiftBack" + i.ToString() + a); 
                }
            }

            // This runs only after every shift key has been written, so the object refreshes from
            // the complete new set.
            this.CommuObject.RefreshScanParameter();

            //路徑皆需以\\結尾
            sPath = tbxPieceSequenceSavePath.Text;
            // The path is normalised before the existence check, so the stored value and the ini
            // entry always carry the trailing separator.
            WelreLix.CheckPathEndWithSlash(ref sPath);
            // A directory that is missing is created first, and the path is stored only if that
            // succeeds. If creation throws, the user sees a message and neither the object nor the
            // ini changes, so the reload restores the old path in the box.
            if (Directory.Exists(sPath) == false)
            {
                try
                {
                    Directory.CreateDirectory(sPath);
                    CommuObject.PieceSequenceSavePath = sPath;
                    IniObj.WriteValue("Setting", "PieceSequenceSavePath", CommuObject.PieceSequenceSavePath);
                }
                catch (Exception)
                {
                    MessageBox.Show("料片順序檔 遠端路徑無法建立，請確認:" + sPath);
                }
            }
            else
            {
                CommuObject.PieceSequenceSavePath = sPath;
                IniObj.WriteValue("Setting", "PieceSequenceSavePath", CommuObject.PieceSequenceSavePath);
            }

            sPath = tbxMatBatOrderCheckExitPath2Ppc.Text;
            WelreLix.CheckPathEndWithSlash(ref sPath);
            if (Directory.Exists(sPath) == false)
            {
                try
                {
                    Directory.CreateDirectory(sPath);
                    CommuObject.MatBatOrderCheckExitPath2Ppc = sPath;
                    IniObj.WriteValue("Setting", "MatBatOrderCheckExitPath2Ppc", sPath);
                }
                catch (Exception)
                {
                    MessageBox.Show("2站 遠端路徑無法建立，請確認:" + sPath);
                }
            }
            else
            {
                CommuObject.MatBatOrderCheckExitPath2Ppc = sPath;
                IniObj.WriteValue("Setting", "MatBatOrderCheckExitPath2Ppc", sPath);
            }

            sPath = tbxMatBatOrderCheckExitPath4Ppc.Text;
            WelreLix.CheckPathEndWithSlash(ref sPath);
            if (Directory.Exists(sPath) == false)
            {
                try
                {
                    Directory.CreateDirectory(sPath);
                    CommuObject.MatBatOrderCheckExitPath4Ppc = sPath;
                    IniObj.WriteValue("Setting", "MatBatOrderCheckExitPath4Ppc", sPath);
                }
                catch (Exception)
                {
                    MessageBox.Show("4站 遠端路徑無法建立，請確認:" + sPath);
                }
            }
            else
            {
                CommuObject.MatBatOrderCheckExitPath4Ppc = sPath;
                IniObj.WriteValue("Setting", "MatBatOrderCheckExitPath4Ppc", sPath);
            }


            sPath = tbxReportOutputPath.Text;
            WelreLix.CheckPathEndWithSlash(ref sPath);
            // The report paths use the shared helper instead of the inline try/catch. When it
            // returns false the path is not stored, and the old value comes back on reload.
            bPathValid = WelreLix.CheckAndCreateDirectory(sPath, "報表輸出路徑無法建立，請確認:" + sPath);
            if (bPathValid)
            {
                CommuObject.ReportOutputPath = sPath;
                IniObj.WriteValue("ReportSetting", "ReportOutputPath", sPath);
            }


            // The checkbox state is stored and persisted before the path checks, whether or not
            // the paths below turn out to be valid.
            CommuObject.bUsePpc1AsDefault = chkbUsePpc1AsDefault.Checked;
            IniObj.WriteValue("ReportSetting", "bUsePpc1AsDefault", CommuObject.bUsePpc1AsDefault);
            // When the checkbox is ticked, the four source boxes are overwritten with UNC paths on
            // PROCESS_PC1 before validation, so anything typed there is discarded. With host H the
            // first box becomes \\H\d\VSData\C1\.
            if (CommuObject.bUsePpc1AsDefault == true)
            {
                tbxReportVsPathPpc1.Text = "\\\\"+CommuObject.PROCESS_PC1 +"\\d\\VSData\\C1\\";
                tbxReportVsPathPpc2.Text = "\\\\" + CommuObject.PROCESS_PC1 + "\\d\\VSData\\S1\\";
                tbxReportVsPathPpc3.Text = "\\\\" + CommuObject.PROCESS_PC1 + "\\d\\VSData\\C2\\";
                tbxReportVsPathPpc4.Text = "\\\\" + CommuObject.PROCESS_PC1 + "\\d\\VSData\\S2\\";
            }

            sPath = tbxReportVsPathPpc1.Text;
            WelreLix.CheckPathEndWithSlash(ref sPath);
            bPathValid = WelreLix.CheckAndCreateDirectory(sPath, "PPC1報表路徑無法建立，請確認:" + sPath);
            if (bPathValid)
            {
                CommuObject.ReportVsPathPpc1 = sPath;
                IniObj.WriteValue("ReportSetting", "ReportVsPathPpc1", sPath);
            }
            sPath = tbxReportVsPathPpc2.Text;
            WelreLix.CheckPathEndWithSlash(ref sPath);
            bPathValid = WelreLix.CheckAndCreateDirectory(sPath, "PPC2報表路徑無法建立，請確認:" + sPath);
            if (bPathValid)
            {
                CommuObject.ReportVsPathPpc2 = sPath;
                IniObj.WriteValue("ReportSetting", "ReportVsPathPpc2", sPath);
            }
            sPath = tbxReportVsPathPpc3.Text;
            WelreLix.CheckPathEndWithSlash(ref sPath);
            bPathValid = WelreLix.CheckAndCreateDirectory(sPath, "PPC3報表路徑無法建立，請確認:" + sPath);
            if (bPathValid)
            {
                CommuObject.ReportVsPathPpc3 = sPath;
                IniObj.WriteValue("ReportSetting", "ReportVsPathPpc3", sPath);
            }
            sPath = tbxReportVsPathPpc4.Text;
            WelreLix.CheckPathEndWithSlash(ref sPath);
            bPathValid = WelreLix.CheckAndCreateDirectory(sPath, "PPC4報表路徑無法建立，請確認:" + sPath);
            if (bPathValid)
            {
                CommuObject.ReportVsPathPpc4 = sPath;
                IniObj.WriteValue("ReportSetting", "ReportVsPathPpc4", sPath);
            }

            //報表模式
            if (cmbReportType.SelectedIndex != -1)
            {
                CommuObject.m_reportSetting.reportType = (WelreLix.ReportType)cmbReportType.SelectedIndex;
            }

            //特殊
            b = cmbMultiScanGapMode.SelectedIndex;
            // Only indexes 0 and 1 are accepted. The ini value is then taken from the getter
            // rather than the combo box, so an index of -1 leaves the previous mode both in the
            // object and on disk.
            if (b >= 0 && b <= 1)
            {
                CommuObject.SetMultiScanGapMode(cmbMultiScanGapMode.SelectedIndex);
            }
            IniObj.WriteValue("Setting", "MultiScanGapMode", CommuObject.GetMultiScanGapMode());

            CommuObject.EnableControlSetMultiScan = chkEnableControlSetMultiScan.Checked;
            IniObj.WriteValue("Setting", "EnableControlSetMultiScan", CommuObject.EnableControlSetMultiScan);

            // The multi-scan enable flag is passed only to the object's setter; no ini key is
            // written for it here.
            CommuObject.SetMultiScanEnable(chkSetMultiScanEnable.Checked);

            CommuObject.NewMultiScanBufferCheck = chkNewMultiScanBufferCheck.Checked;
            IniObj.WriteValue("Setting", "NewMultiScanBufferCheck", CommuObject.NewMultiScanBufferCheck);

            CommuObject.UseSimulateSendTwoDCode = chkUseSimulateSendTwoDCode.Checked;
            IniObj.WriteValue("Setting", "UseSimulateSendTwoDCode", CommuObject.UseSimulateSendTwoDCode);


            // The reload shows what was actually stored: "1.5" comes back as "1.5000", paths gain
            // the trailing separator, and rejected entries revert to their saved values.
            this.LoadParameter();
        }

        /// <summary>
        /// A true argument shows these controls and false hides them. The list covers the row-0
        /// shift boxes, the Test button, the multi-scan options and the SECS test group, all of
        /// which start hidden in the designer.
        /// </summary>
        private void ControlItemHide(bool Visible)
        {
            tbxCCDTripTop0.Visible = Visible;
            tbxCCDTripBack0.Visible = Visible;
            tbxTableTripTop0.Visible = Visible;
            tbxTableTripBack0.Visible = Visible;
            tbxCCDTop0.Visible = Visible;
            tbxTableTop0.Visible = Visible;
            tbxCCDBack0.Visible = Visible;
            tbxTableBack0.Visible = Visible;
            btnTest.Visible = Visible;
            labMultiScanGapMode.Visible = Visible;
            cmbMultiScanGapMode.Visible = Visible;
            chkEnableControlSetMultiScan.Visible = Visible;
            chkSetMultiScanEnable.Visible = Visible;
            chkNewMultiScanBufferCheck.Visible = Visible;
            chkUseSimulateSendTwoDCode.Visible = Visible;
            gpbSecsTest.Visible = Visible;
        }

        /// <summary>
        /// This starts false to match the designer, where every control in ControlItemHide is
        /// initially hidden.
        /// </summary>
        bool IsControlItemVisible = false;
        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button toggles, so an ordinary left click on the label does nothing.
            if (e.Button == MouseButtons.Right)
            {
                IsControlItemVisible = !IsControlItemVisible;
                ControlItemHide(IsControlItemVisible);
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the twelve trip rows are cleared, including the hidden row 0; the multi-piece boxes
        /// are left alone. Nothing is persisted until the settings are applied.
        /// </summary>
        private void btnShiftResetZero_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("確定將參數歸零?", "", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                //總計12趟
                for (int i = 0; i < TripShiftItemCount; i++)
                {
                    CCDShiftTop[i].Text = "0";
                    TableShiftTop[i].Text = "0";
                    CCDShiftBack[i].Text = "0";
                    TableShiftBack[i].Text = "0";
                }
            }
        }

        /// <summary>
        /// This is shared by several path buttons. Cancelling the dialog leaves the box unchanged.
        /// The chosen path is only placed in the text box; SaveParameter later checks it and
        /// creates the directory if needed.
        /// </summary>
        private void SelectDirectoryPath(TextBox textBox)
        {
            NewFileBorserDialog.NewFolderBrowserDialog fb = new NewFileBorserDialog.NewFolderBrowserDialog();
            if (fb.ShowDialog(this) == DialogResult.OK)
            {
                string sPath = fb.DirectoryPath;
                WelreLix.CheckPathEndWithSlash(ref sPath);
                textBox.Text = sPath;
            }
        }

        private void btnPieceSequenceSavePath_Click(object sender, EventArgs e)
        {
            SelectDirectoryPath(tbxPieceSequenceSavePath);
        }

        private void btnMatBatOrderCheckExitPath2Ppc_Click(object sender, EventArgs e)
        {
            SelectDirectoryPath(tbxMatBatOrderCheckExitPath2Ppc);
        }

        private void btnMatBatOrderCheckExitPath4Ppc_Click(object sender, EventArgs e)
        {
            SelectDirectoryPath(tbxMatBatOrderCheckExitPath4Ppc);
        }

        private void btnReportOutputPath_Click(object sender, EventArgs e)
        {
            SelectDirectoryPath(tbxReportOutputPath);
        }

        private void btnReportVsPathPpc_Click(object sender, EventArgs e)
        {
            NewFileBorserDialog.NewFolderBrowserDialog fb = new NewFileBorserDialog.NewFolderBrowserDialog();
            if (fb.ShowDialog(this) == DialogResult.OK)
            {
                // One chosen folder fills all four boxes with fixed subfolders. Picking D:\Data
                // gives D:\Data\C1\, S1\, C2\ and S2\ for PPC1 to PPC4, the same order that
                // SaveParameter uses for the PROCESS_PC1 defaults.
                string sPath = fb.DirectoryPath;
                WelreLix.CheckPathEndWithSlash(ref sPath);
                tbxReportVsPathPpc1.Text = sPath + @"C1\";
                tbxReportVsPathPpc2.Text = sPath + @"S1\";
                tbxReportVsPathPpc3.Text = sPath + @"C2\";
                tbxReportVsPathPpc4.Text = sPath + @"S2\";
            }
        }

        private void chkbUsePpc1AsDefault_Click(object sender, EventArgs e)
        {
            // For a CheckBox, Checked has already changed when Click fires, so this reads the new
            // state. Only the enabled state changes here; the flag is persisted on apply.
            if (chkbUsePpc1AsDefault.Checked == true)
            {
                btnReportVsPathPpc.Enabled = false;
                tbxReportVsPathPpc1.Enabled = false;
                tbxReportVsPathPpc2.Enabled = false;
                tbxReportVsPathPpc3.Enabled = false;
                tbxReportVsPathPpc4.Enabled = false;
            }
            else
            {
                btnReportVsPathPpc.Enabled = true;
                tbxReportVsPathPpc1.Enabled = true;
                tbxReportVsPathPpc2.Enabled = true;
                tbxReportVsPathPpc3.Enabled = true;
                tbxReportVsPathPpc4.Enabled = true;
            }
        }

        private void btnSetCombineReport_Click(object sender, EventArgs e)
        {
            // The material batch order has to be set before the combine is triggered, and the
            // status is read afterwards. A negative status counts as failure and zero or above as
            // success, while the info text is shown in both cases.
            CommuObject.SetReportMatBatOrder(this.tbxCombineReportMBO.Text);
            CommuObject.SetCombineReportDirect();

            string sMsg = "";
            if (CommuObject.ReadCombineReportStatus() < 0)
            {
                sMsg = "失敗";
            }
            else
            {
                sMsg = "成功";
            }
            string sInfo = CommuObject.ReadCombineReportInfo();
            MessageBox.Show("合併報表狀態: " + "\r\nStatus: " + sMsg + "\r\nInfo: " + sInfo);
        }

        private void btnSpecialSetting_Click(object sender, EventArgs e)
        {
            CommuObject.ShowSepcialSettingForm();
        }

        private void cmbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type is applied to the object as soon as the selection changes, without pressing
            // apply. The control can only be reached while unlocked, because its tab is hidden
            // otherwise.
            if (cmbReportType.SelectedIndex != -1)
            {
                CommuObject.m_reportSetting.reportType = (WelreLix.ReportType)cmbReportType.SelectedIndex;
            }
        }

        private void MenuSaveLearnFile_Click(object sender, EventArgs e)
        {
            CommuObject.ShowSaveLearnFileForm();
        }

        private void MenuLoadLearnFile_Click(object sender, EventArgs e)
        {
            // The controls are reloaded afterwards so they show the loaded settings, which
            // replaces any unsaved edits. The menu sits outside the tab control, so it works even
            // while the form is locked.
            CommuObject.ShowLoadLearnFileForm();
            this.LoadParameter();
        }

        private void MenuDeleteLearnFile_Click(object sender, EventArgs e)
        {
            CommuObject.ShowDeleteLearnFileForm();
        }

        private void btnTestSecsEvent_Click(object sender, EventArgs e)
        {
            int iId = 0;
            // Non-numeric input is replaced by 0, and the box is reset so the user sees the value
            // that was sent. For example, "12a" sends 0.
            if (!int.TryParse(tbxSecsEventId.Text, out iId))
            {
                iId = 0;
                tbxSecsEventId.Text = iId.ToString();
            }

            int iTime = 0;
            if (!int.TryParse(tbxSecsEventTime.Text, out iTime))
            {
                iTime = 0;
                tbxSecsEventTime.Text = iTime.ToString();
            }
            CommuObject.TestOnSecsCommonEvent(iId, iTime);
        }

        bool HaveAddTestEvent = false;
        private void btnAddSecsEvent_Click(object sender, EventArgs e)
        {
            // The flag ensures at most one subscription. Removal works because a new delegate for
            // the same method and instance compares equal to the one that was added.
            if (HaveAddTestEvent)
            {
                CommuObject.SecsCommonEvent -= new WelreLix.SecsCommonEventHandler(this.SecsCommonEventFunction);
                HaveAddTestEvent = false;
            }
            else
            {
                CommuObject.SecsCommonEvent += new WelreLix.SecsCommonEventHandler(this.SecsCommonEventFunction);
                HaveAddTestEvent = true;
            }
        }

        /// <summary>
        /// A test handler still attached when the window closes is taken off the shared object.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (HaveAddTestEvent)
            {
                // The flag is true here, so the toggle takes its removal branch and also clears
                // the flag.
                btnAddSecsEvent_Click(null, null);
            }
            base.OnFormClosed(e);
        }

        private void SecsCommonEventFunction(int commandID, string data)
        {
            // The message is assembled in memory. Id 5 with data "ABC" gives "CommandId:", then
            // "5", a blank line from the extra NewLine, and then "ABC".
            System.IO.MemoryStream mem = new System.IO.MemoryStream(1000);
            System.IO.StreamWriter writer = new System.IO.StreamWriter(mem);

            writer.WriteLine("CommandId:");
            writer.WriteLine(commandID.ToString() + Environment.NewLine);
            writer.WriteLine(data);
            // Flushing and resetting the position are both needed before reading: without them,
            // buffered text is missing or the reader starts at the end and returns nothing.
            writer.Flush();
            string recString = "";
            System.IO.StreamReader reader = new System.IO.StreamReader(mem);
            mem.Position = 0;
            recString = reader.ReadToEnd();
            writer.Close();
            reader.Close();
            mem.Close();
            ObvoRo.Others.frmShowMessage form = new ObvoRo.Others.frmShowMessage();
            form.SetShowText(recString);
            // The dialog is modal, so the event handler does not return until the message window
            // is closed.
            form.ShowDialog();

        }
    }
}
