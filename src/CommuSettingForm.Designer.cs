namespace ObvoRo
{
    partial class CommuSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnShiftResetZero = new System.Windows.Forms.Button();
            this.tbxCCDBack11 = new System.Windows.Forms.TextBox();
            this.tbxTableBack11 = new System.Windows.Forms.TextBox();
            this.tbxCCDTop11 = new System.Windows.Forms.TextBox();
            this.tbxTableTop11 = new System.Windows.Forms.TextBox();
            this.labTrip11 = new System.Windows.Forms.Label();
            this.tbxCCDBack10 = new System.Windows.Forms.TextBox();
            this.tbxTableBack10 = new System.Windows.Forms.TextBox();
            this.tbxCCDTop10 = new System.Windows.Forms.TextBox();
            this.tbxTableTop10 = new System.Windows.Forms.TextBox();
            this.labTrip10 = new System.Windows.Forms.Label();
            this.tbxCCDBack9 = new System.Windows.Forms.TextBox();
            this.tbxTableBack9 = new System.Windows.Forms.TextBox();
            this.tbxCCDTop9 = new System.Windows.Forms.TextBox();
            this.tbxTableTop9 = new System.Windows.Forms.TextBox();
            this.labTrip9 = new System.Windows.Forms.Label();
            this.tbxCCDBack8 = new System.Windows.Forms.TextBox();
            this.tbxTableBack8 = new System.Windows.Forms.TextBox();
            this.tbxCCDTop8 = new System.Windows.Forms.TextBox();
            this.tbxTableTop8 = new System.Windows.Forms.TextBox();
            this.labTrip8 = new System.Windows.Forms.Label();
            this.tbxCCDBack7 = new System.Windows.Forms.TextBox();
            this.tbxTableBack7 = new System.Windows.Forms.TextBox();
            this.tbxCCDTop7 = new System.Windows.Forms.TextBox();
            this.tbxTableTop7 = new System.Windows.Forms.TextBox();
            this.labTrip7 = new System.Windows.Forms.Label();
            this.tbxCCDBack6 = new System.Windows.Forms.TextBox();
            this.tbxTableBack6 = new System.Windows.Forms.TextBox();
            this.tbxCCDTop6 = new System.Windows.Forms.TextBox();
            this.tbxTableTop6 = new System.Windows.Forms.TextBox();
            this.labTrip6 = new System.Windows.Forms.Label();
            this.tbxCCDBack5 = new System.Windows.Forms.TextBox();
            this.tbxTableBack5 = new System.Windows.Forms.TextBox();
            this.tbxCCDTop5 = new System.Windows.Forms.TextBox();
            this.tbxTableTop5 = new System.Windows.Forms.TextBox();
            this.labTrip5 = new System.Windows.Forms.Label();
            this.tbxCCDBack4 = new System.Windows.Forms.TextBox();
            this.tbxTableBack4 = new System.Windows.Forms.TextBox();
            this.tbxCCDTop4 = new System.Windows.Forms.TextBox();
            this.tbxTableTop4 = new System.Windows.Forms.TextBox();
            this.labTrip4 = new System.Windows.Forms.Label();
            this.tbxCCDBack3 = new System.Windows.Forms.TextBox();
            this.tbxTableBack3 = new System.Windows.Forms.TextBox();
            this.tbxCCDTop3 = new System.Windows.Forms.TextBox();
            this.tbxTableTop3 = new System.Windows.Forms.TextBox();
            this.labTrip3 = new System.Windows.Forms.Label();
            this.tbxCCDBack2 = new System.Windows.Forms.TextBox();
            this.tbxTableBack2 = new System.Windows.Forms.TextBox();
            this.tbxCCDTop2 = new System.Windows.Forms.TextBox();
            this.tbxTableTop2 = new System.Windows.Forms.TextBox();
            this.labTrip2 = new System.Windows.Forms.Label();
            this.tbxCCDBack1 = new System.Windows.Forms.TextBox();
            this.tbxTableBack1 = new System.Windows.Forms.TextBox();
            this.tbxCCDTop1 = new System.Windows.Forms.TextBox();
            this.tbxTableTop1 = new System.Windows.Forms.TextBox();
            this.labTrip1 = new System.Windows.Forms.Label();
            this.tbxCCDBack0 = new System.Windows.Forms.TextBox();
            this.tbxTableBack0 = new System.Windows.Forms.TextBox();
            this.labTableBack = new System.Windows.Forms.Label();
            this.labCCDBack = new System.Windows.Forms.Label();
            this.labCCDTop = new System.Windows.Forms.Label();
            this.labTableTop = new System.Windows.Forms.Label();
            this.tbxCCDTop0 = new System.Windows.Forms.TextBox();
            this.tbxTableTop0 = new System.Windows.Forms.TextBox();
            this.labTrip0 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labMSTripTableBack = new System.Windows.Forms.Label();
            this.labMSTripCCDBack = new System.Windows.Forms.Label();
            this.labMSTrip1 = new System.Windows.Forms.Label();
            this.labMSTrip0 = new System.Windows.Forms.Label();
            this.tbxCCDTripBack1 = new System.Windows.Forms.TextBox();
            this.tbxCCDTripBack0 = new System.Windows.Forms.TextBox();
            this.tbxTableTripBack0 = new System.Windows.Forms.TextBox();
            this.tbxTableTripBack1 = new System.Windows.Forms.TextBox();
            this.tbxCCDTripTop0 = new System.Windows.Forms.TextBox();
            this.tbxCCDTripTop1 = new System.Windows.Forms.TextBox();
            this.tbxTableTripTop1 = new System.Windows.Forms.TextBox();
            this.tbxTableTripTop0 = new System.Windows.Forms.TextBox();
            this.labMSTripCCDTop = new System.Windows.Forms.Label();
            this.labMSTripTableTop = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnMatBatOrderCheckExitPath4Ppc = new System.Windows.Forms.Button();
            this.btnMatBatOrderCheckExitPath2Ppc = new System.Windows.Forms.Button();
            this.btnPieceSequenceSavePath = new System.Windows.Forms.Button();
            this.labMatBatOrderCheckExitPath4Ppc = new System.Windows.Forms.Label();
            this.tbxMatBatOrderCheckExitPath4Ppc = new System.Windows.Forms.TextBox();
            this.labMatBatOrderCheckExitPath2Ppc = new System.Windows.Forms.Label();
            this.tbxMatBatOrderCheckExitPath2Ppc = new System.Windows.Forms.TextBox();
            this.labPieceSequenceSavePath = new System.Windows.Forms.Label();
            this.tbxPieceSequenceSavePath = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gpbReportSetting = new System.Windows.Forms.GroupBox();
            this.btnSpecialSetting = new System.Windows.Forms.Button();
            this.labCombineReportMBO = new System.Windows.Forms.Label();
            this.tbxCombineReportMBO = new System.Windows.Forms.TextBox();
            this.btnSetCombineReport = new System.Windows.Forms.Button();
            this.labReportType = new System.Windows.Forms.Label();
            this.cmbReportType = new System.Windows.Forms.ComboBox();
            this.gpbReportVsPath = new System.Windows.Forms.GroupBox();
            this.labReportVsPathPpc1 = new System.Windows.Forms.Label();
            this.chkbUsePpc1AsDefault = new System.Windows.Forms.CheckBox();
            this.tbxReportVsPathPpc1 = new System.Windows.Forms.TextBox();
            this.labReportVsPathPpc4 = new System.Windows.Forms.Label();
            this.btnReportVsPathPpc = new System.Windows.Forms.Button();
            this.tbxReportVsPathPpc4 = new System.Windows.Forms.TextBox();
            this.tbxReportVsPathPpc2 = new System.Windows.Forms.TextBox();
            this.labReportVsPathPpc3 = new System.Windows.Forms.Label();
            this.labReportVsPathPpc2 = new System.Windows.Forms.Label();
            this.tbxReportVsPathPpc3 = new System.Windows.Forms.TextBox();
            this.btnReportOutputPath = new System.Windows.Forms.Button();
            this.labReportOutputPath = new System.Windows.Forms.Label();
            this.tbxReportOutputPath = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkUseSimulateSendTwoDCode = new System.Windows.Forms.CheckBox();
            this.chkNewMultiScanBufferCheck = new System.Windows.Forms.CheckBox();
            this.chkSetMultiScanEnable = new System.Windows.Forms.CheckBox();
            this.chkEnableControlSetMultiScan = new System.Windows.Forms.CheckBox();
            this.cmbMultiScanGapMode = new System.Windows.Forms.ComboBox();
            this.labMultiScanGapMode = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.gpbSecsTest = new System.Windows.Forms.GroupBox();
            this.btnAddSecsEvent = new System.Windows.Forms.Button();
            this.labSecsEventId = new System.Windows.Forms.Label();
            this.tbxSecsEventId = new System.Windows.Forms.TextBox();
            this.btnTestSecsEvent = new System.Windows.Forms.Button();
            this.labSecsEventTime = new System.Windows.Forms.Label();
            this.tbxSecsEventTime = new System.Windows.Forms.TextBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnApplyParameter = new System.Windows.Forms.Button();
            this.btnCloseForm = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSaveLearnFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuLoadLearnFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDeleteLearnFile = new System.Windows.Forms.ToolStripMenuItem();
            this.labVer = new System.Windows.Forms.Label();
            this.labLock = new System.Windows.Forms.Label();
            this.tbxLock = new System.Windows.Forms.TextBox();
            this.btnLock = new System.Windows.Forms.Button();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.gpbReportSetting.SuspendLayout();
            this.gpbReportVsPath.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.gpbSecsTest.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(8, 152);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(533, 602);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(525, 576);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "掃描位移設置";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnShiftResetZero);
            this.groupBox2.Controls.Add(this.tbxCCDBack11);
            this.groupBox2.Controls.Add(this.tbxTableBack11);
            this.groupBox2.Controls.Add(this.tbxCCDTop11);
            this.groupBox2.Controls.Add(this.tbxTableTop11);
            this.groupBox2.Controls.Add(this.labTrip11);
            this.groupBox2.Controls.Add(this.tbxCCDBack10);
            this.groupBox2.Controls.Add(this.tbxTableBack10);
            this.groupBox2.Controls.Add(this.tbxCCDTop10);
            this.groupBox2.Controls.Add(this.tbxTableTop10);
            this.groupBox2.Controls.Add(this.labTrip10);
            this.groupBox2.Controls.Add(this.tbxCCDBack9);
            this.groupBox2.Controls.Add(this.tbxTableBack9);
            this.groupBox2.Controls.Add(this.tbxCCDTop9);
            this.groupBox2.Controls.Add(this.tbxTableTop9);
            this.groupBox2.Controls.Add(this.labTrip9);
            this.groupBox2.Controls.Add(this.tbxCCDBack8);
            this.groupBox2.Controls.Add(this.tbxTableBack8);
            this.groupBox2.Controls.Add(this.tbxCCDTop8);
            this.groupBox2.Controls.Add(this.tbxTableTop8);
            this.groupBox2.Controls.Add(this.labTrip8);
            this.groupBox2.Controls.Add(this.tbxCCDBack7);
            this.groupBox2.Controls.Add(this.tbxTableBack7);
            this.groupBox2.Controls.Add(this.tbxCCDTop7);
            this.groupBox2.Controls.Add(this.tbxTableTop7);
            this.groupBox2.Controls.Add(this.labTrip7);
            this.groupBox2.Controls.Add(this.tbxCCDBack6);
            this.groupBox2.Controls.Add(this.tbxTableBack6);
            this.groupBox2.Controls.Add(this.tbxCCDTop6);
            this.groupBox2.Controls.Add(this.tbxTableTop6);
            this.groupBox2.Controls.Add(this.labTrip6);
            this.groupBox2.Controls.Add(this.tbxCCDBack5);
            this.groupBox2.Controls.Add(this.tbxTableBack5);
            this.groupBox2.Controls.Add(this.tbxCCDTop5);
            this.groupBox2.Controls.Add(this.tbxTableTop5);
            this.groupBox2.Controls.Add(this.labTrip5);
            this.groupBox2.Controls.Add(this.tbxCCDBack4);
            this.groupBox2.Controls.Add(this.tbxTableBack4);
            this.groupBox2.Controls.Add(this.tbxCCDTop4);
            this.groupBox2.Controls.Add(this.tbxTableTop4);
            this.groupBox2.Controls.Add(this.labTrip4);
            this.groupBox2.Controls.Add(this.tbxCCDBack3);
            this.groupBox2.Controls.Add(this.tbxTableBack3);
            this.groupBox2.Controls.Add(this.tbxCCDTop3);
            this.groupBox2.Controls.Add(this.tbxTableTop3);
            this.groupBox2.Controls.Add(this.labTrip3);
            this.groupBox2.Controls.Add(this.tbxCCDBack2);
            this.groupBox2.Controls.Add(this.tbxTableBack2);
            this.groupBox2.Controls.Add(this.tbxCCDTop2);
            this.groupBox2.Controls.Add(this.tbxTableTop2);
            this.groupBox2.Controls.Add(this.labTrip2);
            this.groupBox2.Controls.Add(this.tbxCCDBack1);
            this.groupBox2.Controls.Add(this.tbxTableBack1);
            this.groupBox2.Controls.Add(this.tbxCCDTop1);
            this.groupBox2.Controls.Add(this.tbxTableTop1);
            this.groupBox2.Controls.Add(this.labTrip1);
            this.groupBox2.Controls.Add(this.tbxCCDBack0);
            this.groupBox2.Controls.Add(this.tbxTableBack0);
            this.groupBox2.Controls.Add(this.labTableBack);
            this.groupBox2.Controls.Add(this.labCCDBack);
            this.groupBox2.Controls.Add(this.labCCDTop);
            this.groupBox2.Controls.Add(this.labTableTop);
            this.groupBox2.Controls.Add(this.tbxCCDTop0);
            this.groupBox2.Controls.Add(this.tbxTableTop0);
            this.groupBox2.Controls.Add(this.labTrip0);
            this.groupBox2.Location = new System.Drawing.Point(6, 121);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(512, 449);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "趟位移設置";
            // 
            // btnShiftResetZero
            // 
            this.btnShiftResetZero.Location = new System.Drawing.Point(6, 18);
            this.btnShiftResetZero.Name = "btnShiftResetZero";
            this.btnShiftResetZero.Size = new System.Drawing.Size(68, 35);
            this.btnShiftResetZero.TabIndex = 6;
            this.btnShiftResetZero.Text = "設置0";
            this.btnShiftResetZero.UseVisualStyleBackColor = true;
            this.btnShiftResetZero.Click += new System.EventHandler(this.btnShiftResetZero_Click);
            // 
            // tbxCCDBack11
            // 
            this.tbxCCDBack11.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDBack11.Location = new System.Drawing.Point(296, 416);
            this.tbxCCDBack11.Name = "tbxCCDBack11";
            this.tbxCCDBack11.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDBack11.TabIndex = 82;
            this.tbxCCDBack11.Text = "0";
            this.tbxCCDBack11.WordWrap = false;
            // 
            // tbxTableBack11
            // 
            this.tbxTableBack11.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableBack11.Location = new System.Drawing.Point(402, 416);
            this.tbxTableBack11.Name = "tbxTableBack11";
            this.tbxTableBack11.Size = new System.Drawing.Size(100, 27);
            this.tbxTableBack11.TabIndex = 81;
            this.tbxTableBack11.Text = "0";
            this.tbxTableBack11.WordWrap = false;
            // 
            // tbxCCDTop11
            // 
            this.tbxCCDTop11.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTop11.Location = new System.Drawing.Point(84, 416);
            this.tbxCCDTop11.Name = "tbxCCDTop11";
            this.tbxCCDTop11.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTop11.TabIndex = 80;
            this.tbxCCDTop11.Text = "0";
            this.tbxCCDTop11.WordWrap = false;
            // 
            // tbxTableTop11
            // 
            this.tbxTableTop11.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTop11.Location = new System.Drawing.Point(190, 416);
            this.tbxTableTop11.Name = "tbxTableTop11";
            this.tbxTableTop11.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTop11.TabIndex = 78;
            this.tbxTableTop11.Text = "0";
            this.tbxTableTop11.WordWrap = false;
            // 
            // labTrip11
            // 
            this.labTrip11.AutoSize = true;
            this.labTrip11.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTrip11.Location = new System.Drawing.Point(6, 419);
            this.labTrip11.Name = "labTrip11";
            this.labTrip11.Size = new System.Drawing.Size(72, 16);
            this.labTrip11.TabIndex = 79;
            this.labTrip11.Text = "第十二趟";
            // 
            // tbxCCDBack10
            // 
            this.tbxCCDBack10.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDBack10.Location = new System.Drawing.Point(296, 383);
            this.tbxCCDBack10.Name = "tbxCCDBack10";
            this.tbxCCDBack10.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDBack10.TabIndex = 77;
            this.tbxCCDBack10.Text = "0";
            this.tbxCCDBack10.WordWrap = false;
            // 
            // tbxTableBack10
            // 
            this.tbxTableBack10.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableBack10.Location = new System.Drawing.Point(402, 383);
            this.tbxTableBack10.Name = "tbxTableBack10";
            this.tbxTableBack10.Size = new System.Drawing.Size(100, 27);
            this.tbxTableBack10.TabIndex = 76;
            this.tbxTableBack10.Text = "0";
            this.tbxTableBack10.WordWrap = false;
            // 
            // tbxCCDTop10
            // 
            this.tbxCCDTop10.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTop10.Location = new System.Drawing.Point(84, 383);
            this.tbxCCDTop10.Name = "tbxCCDTop10";
            this.tbxCCDTop10.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTop10.TabIndex = 75;
            this.tbxCCDTop10.Text = "0";
            this.tbxCCDTop10.WordWrap = false;
            // 
            // tbxTableTop10
            // 
            this.tbxTableTop10.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTop10.Location = new System.Drawing.Point(190, 383);
            this.tbxTableTop10.Name = "tbxTableTop10";
            this.tbxTableTop10.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTop10.TabIndex = 73;
            this.tbxTableTop10.Text = "0";
            this.tbxTableTop10.WordWrap = false;
            // 
            // labTrip10
            // 
            this.labTrip10.AutoSize = true;
            this.labTrip10.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTrip10.Location = new System.Drawing.Point(6, 386);
            this.labTrip10.Name = "labTrip10";
            this.labTrip10.Size = new System.Drawing.Size(72, 16);
            this.labTrip10.TabIndex = 74;
            this.labTrip10.Text = "第十一趟";
            // 
            // tbxCCDBack9
            // 
            this.tbxCCDBack9.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDBack9.Location = new System.Drawing.Point(297, 350);
            this.tbxCCDBack9.Name = "tbxCCDBack9";
            this.tbxCCDBack9.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDBack9.TabIndex = 72;
            this.tbxCCDBack9.Text = "0";
            this.tbxCCDBack9.WordWrap = false;
            // 
            // tbxTableBack9
            // 
            this.tbxTableBack9.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableBack9.Location = new System.Drawing.Point(403, 350);
            this.tbxTableBack9.Name = "tbxTableBack9";
            this.tbxTableBack9.Size = new System.Drawing.Size(100, 27);
            this.tbxTableBack9.TabIndex = 71;
            this.tbxTableBack9.Text = "0";
            this.tbxTableBack9.WordWrap = false;
            // 
            // tbxCCDTop9
            // 
            this.tbxCCDTop9.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTop9.Location = new System.Drawing.Point(85, 350);
            this.tbxCCDTop9.Name = "tbxCCDTop9";
            this.tbxCCDTop9.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTop9.TabIndex = 70;
            this.tbxCCDTop9.Text = "0";
            this.tbxCCDTop9.WordWrap = false;
            // 
            // tbxTableTop9
            // 
            this.tbxTableTop9.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTop9.Location = new System.Drawing.Point(191, 350);
            this.tbxTableTop9.Name = "tbxTableTop9";
            this.tbxTableTop9.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTop9.TabIndex = 68;
            this.tbxTableTop9.Text = "0";
            this.tbxTableTop9.WordWrap = false;
            // 
            // labTrip9
            // 
            this.labTrip9.AutoSize = true;
            this.labTrip9.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTrip9.Location = new System.Drawing.Point(7, 353);
            this.labTrip9.Name = "labTrip9";
            this.labTrip9.Size = new System.Drawing.Size(56, 16);
            this.labTrip9.TabIndex = 69;
            this.labTrip9.Text = "第十趟";
            // 
            // tbxCCDBack8
            // 
            this.tbxCCDBack8.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDBack8.Location = new System.Drawing.Point(297, 317);
            this.tbxCCDBack8.Name = "tbxCCDBack8";
            this.tbxCCDBack8.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDBack8.TabIndex = 67;
            this.tbxCCDBack8.Text = "0";
            this.tbxCCDBack8.WordWrap = false;
            // 
            // tbxTableBack8
            // 
            this.tbxTableBack8.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableBack8.Location = new System.Drawing.Point(403, 317);
            this.tbxTableBack8.Name = "tbxTableBack8";
            this.tbxTableBack8.Size = new System.Drawing.Size(100, 27);
            this.tbxTableBack8.TabIndex = 66;
            this.tbxTableBack8.Text = "0";
            this.tbxTableBack8.WordWrap = false;
            // 
            // tbxCCDTop8
            // 
            this.tbxCCDTop8.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTop8.Location = new System.Drawing.Point(85, 317);
            this.tbxCCDTop8.Name = "tbxCCDTop8";
            this.tbxCCDTop8.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTop8.TabIndex = 65;
            this.tbxCCDTop8.Text = "0";
            this.tbxCCDTop8.WordWrap = false;
            // 
            // tbxTableTop8
            // 
            this.tbxTableTop8.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTop8.Location = new System.Drawing.Point(191, 317);
            this.tbxTableTop8.Name = "tbxTableTop8";
            this.tbxTableTop8.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTop8.TabIndex = 63;
            this.tbxTableTop8.Text = "0";
            this.tbxTableTop8.WordWrap = false;
            // 
            // labTrip8
            // 
            this.labTrip8.AutoSize = true;
            this.labTrip8.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTrip8.Location = new System.Drawing.Point(7, 320);
            this.labTrip8.Name = "labTrip8";
            this.labTrip8.Size = new System.Drawing.Size(56, 16);
            this.labTrip8.TabIndex = 64;
            this.labTrip8.Text = "第九趟";
            // 
            // tbxCCDBack7
            // 
            this.tbxCCDBack7.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDBack7.Location = new System.Drawing.Point(296, 284);
            this.tbxCCDBack7.Name = "tbxCCDBack7";
            this.tbxCCDBack7.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDBack7.TabIndex = 62;
            this.tbxCCDBack7.Text = "0";
            this.tbxCCDBack7.WordWrap = false;
            // 
            // tbxTableBack7
            // 
            this.tbxTableBack7.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableBack7.Location = new System.Drawing.Point(402, 284);
            this.tbxTableBack7.Name = "tbxTableBack7";
            this.tbxTableBack7.Size = new System.Drawing.Size(100, 27);
            this.tbxTableBack7.TabIndex = 61;
            this.tbxTableBack7.Text = "0";
            this.tbxTableBack7.WordWrap = false;
            // 
            // tbxCCDTop7
            // 
            this.tbxCCDTop7.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTop7.Location = new System.Drawing.Point(84, 284);
            this.tbxCCDTop7.Name = "tbxCCDTop7";
            this.tbxCCDTop7.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTop7.TabIndex = 60;
            this.tbxCCDTop7.Text = "0";
            this.tbxCCDTop7.WordWrap = false;
            // 
            // tbxTableTop7
            // 
            this.tbxTableTop7.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTop7.Location = new System.Drawing.Point(190, 284);
            this.tbxTableTop7.Name = "tbxTableTop7";
            this.tbxTableTop7.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTop7.TabIndex = 58;
            this.tbxTableTop7.Text = "0";
            this.tbxTableTop7.WordWrap = false;
            // 
            // labTrip7
            // 
            this.labTrip7.AutoSize = true;
            this.labTrip7.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTrip7.Location = new System.Drawing.Point(6, 287);
            this.labTrip7.Name = "labTrip7";
            this.labTrip7.Size = new System.Drawing.Size(56, 16);
            this.labTrip7.TabIndex = 59;
            this.labTrip7.Text = "第八趟";
            // 
            // tbxCCDBack6
            // 
            this.tbxCCDBack6.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDBack6.Location = new System.Drawing.Point(296, 251);
            this.tbxCCDBack6.Name = "tbxCCDBack6";
            this.tbxCCDBack6.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDBack6.TabIndex = 57;
            this.tbxCCDBack6.Text = "0";
            this.tbxCCDBack6.WordWrap = false;
            // 
            // tbxTableBack6
            // 
            this.tbxTableBack6.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableBack6.Location = new System.Drawing.Point(402, 251);
            this.tbxTableBack6.Name = "tbxTableBack6";
            this.tbxTableBack6.Size = new System.Drawing.Size(100, 27);
            this.tbxTableBack6.TabIndex = 56;
            this.tbxTableBack6.Text = "0";
            this.tbxTableBack6.WordWrap = false;
            // 
            // tbxCCDTop6
            // 
            this.tbxCCDTop6.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTop6.Location = new System.Drawing.Point(84, 251);
            this.tbxCCDTop6.Name = "tbxCCDTop6";
            this.tbxCCDTop6.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTop6.TabIndex = 55;
            this.tbxCCDTop6.Text = "0";
            this.tbxCCDTop6.WordWrap = false;
            // 
            // tbxTableTop6
            // 
            this.tbxTableTop6.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTop6.Location = new System.Drawing.Point(190, 251);
            this.tbxTableTop6.Name = "tbxTableTop6";
            this.tbxTableTop6.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTop6.TabIndex = 53;
            this.tbxTableTop6.Text = "0";
            this.tbxTableTop6.WordWrap = false;
            // 
            // labTrip6
            // 
            this.labTrip6.AutoSize = true;
            this.labTrip6.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTrip6.Location = new System.Drawing.Point(6, 254);
            this.labTrip6.Name = "labTrip6";
            this.labTrip6.Size = new System.Drawing.Size(56, 16);
            this.labTrip6.TabIndex = 54;
            this.labTrip6.Text = "第七趟";
            // 
            // tbxCCDBack5
            // 
            this.tbxCCDBack5.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDBack5.Location = new System.Drawing.Point(296, 218);
            this.tbxCCDBack5.Name = "tbxCCDBack5";
            this.tbxCCDBack5.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDBack5.TabIndex = 52;
            this.tbxCCDBack5.Text = "0";
            this.tbxCCDBack5.WordWrap = false;
            // 
            // tbxTableBack5
            // 
            this.tbxTableBack5.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableBack5.Location = new System.Drawing.Point(402, 218);
            this.tbxTableBack5.Name = "tbxTableBack5";
            this.tbxTableBack5.Size = new System.Drawing.Size(100, 27);
            this.tbxTableBack5.TabIndex = 51;
            this.tbxTableBack5.Text = "0";
            this.tbxTableBack5.WordWrap = false;
            // 
            // tbxCCDTop5
            // 
            this.tbxCCDTop5.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTop5.Location = new System.Drawing.Point(84, 218);
            this.tbxCCDTop5.Name = "tbxCCDTop5";
            this.tbxCCDTop5.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTop5.TabIndex = 50;
            this.tbxCCDTop5.Text = "0";
            this.tbxCCDTop5.WordWrap = false;
            // 
            // tbxTableTop5
            // 
            this.tbxTableTop5.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTop5.Location = new System.Drawing.Point(190, 218);
            this.tbxTableTop5.Name = "tbxTableTop5";
            this.tbxTableTop5.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTop5.TabIndex = 48;
            this.tbxTableTop5.Text = "0";
            this.tbxTableTop5.WordWrap = false;
            // 
            // labTrip5
            // 
            this.labTrip5.AutoSize = true;
            this.labTrip5.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTrip5.Location = new System.Drawing.Point(6, 221);
            this.labTrip5.Name = "labTrip5";
            this.labTrip5.Size = new System.Drawing.Size(56, 16);
            this.labTrip5.TabIndex = 49;
            this.labTrip5.Text = "第六趟";
            // 
            // tbxCCDBack4
            // 
            this.tbxCCDBack4.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDBack4.Location = new System.Drawing.Point(296, 185);
            this.tbxCCDBack4.Name = "tbxCCDBack4";
            this.tbxCCDBack4.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDBack4.TabIndex = 47;
            this.tbxCCDBack4.Text = "0";
            this.tbxCCDBack4.WordWrap = false;
            // 
            // tbxTableBack4
            // 
            this.tbxTableBack4.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableBack4.Location = new System.Drawing.Point(402, 185);
            this.tbxTableBack4.Name = "tbxTableBack4";
            this.tbxTableBack4.Size = new System.Drawing.Size(100, 27);
            this.tbxTableBack4.TabIndex = 46;
            this.tbxTableBack4.Text = "0";
            this.tbxTableBack4.WordWrap = false;
            // 
            // tbxCCDTop4
            // 
            this.tbxCCDTop4.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTop4.Location = new System.Drawing.Point(84, 185);
            this.tbxCCDTop4.Name = "tbxCCDTop4";
            this.tbxCCDTop4.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTop4.TabIndex = 45;
            this.tbxCCDTop4.Text = "0";
            this.tbxCCDTop4.WordWrap = false;
            // 
            // tbxTableTop4
            // 
            this.tbxTableTop4.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTop4.Location = new System.Drawing.Point(190, 185);
            this.tbxTableTop4.Name = "tbxTableTop4";
            this.tbxTableTop4.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTop4.TabIndex = 43;
            this.tbxTableTop4.Text = "0";
            this.tbxTableTop4.WordWrap = false;
            // 
            // labTrip4
            // 
            this.labTrip4.AutoSize = true;
            this.labTrip4.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTrip4.Location = new System.Drawing.Point(6, 188);
            this.labTrip4.Name = "labTrip4";
            this.labTrip4.Size = new System.Drawing.Size(56, 16);
            this.labTrip4.TabIndex = 44;
            this.labTrip4.Text = "第五趟";
            // 
            // tbxCCDBack3
            // 
            this.tbxCCDBack3.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDBack3.Location = new System.Drawing.Point(296, 152);
            this.tbxCCDBack3.Name = "tbxCCDBack3";
            this.tbxCCDBack3.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDBack3.TabIndex = 42;
            this.tbxCCDBack3.Text = "0";
            this.tbxCCDBack3.WordWrap = false;
            // 
            // tbxTableBack3
            // 
            this.tbxTableBack3.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableBack3.Location = new System.Drawing.Point(402, 152);
            this.tbxTableBack3.Name = "tbxTableBack3";
            this.tbxTableBack3.Size = new System.Drawing.Size(100, 27);
            this.tbxTableBack3.TabIndex = 41;
            this.tbxTableBack3.Text = "0";
            this.tbxTableBack3.WordWrap = false;
            // 
            // tbxCCDTop3
            // 
            this.tbxCCDTop3.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTop3.Location = new System.Drawing.Point(84, 152);
            this.tbxCCDTop3.Name = "tbxCCDTop3";
            this.tbxCCDTop3.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTop3.TabIndex = 40;
            this.tbxCCDTop3.Text = "0";
            this.tbxCCDTop3.WordWrap = false;
            // 
            // tbxTableTop3
            // 
            this.tbxTableTop3.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTop3.Location = new System.Drawing.Point(190, 152);
            this.tbxTableTop3.Name = "tbxTableTop3";
            this.tbxTableTop3.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTop3.TabIndex = 38;
            this.tbxTableTop3.Text = "0";
            this.tbxTableTop3.WordWrap = false;
            // 
            // labTrip3
            // 
            this.labTrip3.AutoSize = true;
            this.labTrip3.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTrip3.Location = new System.Drawing.Point(6, 155);
            this.labTrip3.Name = "labTrip3";
            this.labTrip3.Size = new System.Drawing.Size(56, 16);
            this.labTrip3.TabIndex = 39;
            this.labTrip3.Text = "第四趟";
            // 
            // tbxCCDBack2
            // 
            this.tbxCCDBack2.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDBack2.Location = new System.Drawing.Point(296, 119);
            this.tbxCCDBack2.Name = "tbxCCDBack2";
            this.tbxCCDBack2.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDBack2.TabIndex = 37;
            this.tbxCCDBack2.Text = "0";
            this.tbxCCDBack2.WordWrap = false;
            // 
            // tbxTableBack2
            // 
            this.tbxTableBack2.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableBack2.Location = new System.Drawing.Point(402, 119);
            this.tbxTableBack2.Name = "tbxTableBack2";
            this.tbxTableBack2.Size = new System.Drawing.Size(100, 27);
            this.tbxTableBack2.TabIndex = 36;
            this.tbxTableBack2.Text = "0";
            this.tbxTableBack2.WordWrap = false;
            // 
            // tbxCCDTop2
            // 
            this.tbxCCDTop2.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTop2.Location = new System.Drawing.Point(84, 119);
            this.tbxCCDTop2.Name = "tbxCCDTop2";
            this.tbxCCDTop2.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTop2.TabIndex = 35;
            this.tbxCCDTop2.Text = "0";
            this.tbxCCDTop2.WordWrap = false;
            // 
            // tbxTableTop2
            // 
            this.tbxTableTop2.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTop2.Location = new System.Drawing.Point(190, 119);
            this.tbxTableTop2.Name = "tbxTableTop2";
            this.tbxTableTop2.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTop2.TabIndex = 33;
            this.tbxTableTop2.Text = "0";
            this.tbxTableTop2.WordWrap = false;
            // 
            // labTrip2
            // 
            this.labTrip2.AutoSize = true;
            this.labTrip2.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTrip2.Location = new System.Drawing.Point(6, 122);
            this.labTrip2.Name = "labTrip2";
            this.labTrip2.Size = new System.Drawing.Size(56, 16);
            this.labTrip2.TabIndex = 34;
            this.labTrip2.Text = "第三趟";
            // 
            // tbxCCDBack1
            // 
            this.tbxCCDBack1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDBack1.Location = new System.Drawing.Point(296, 86);
            this.tbxCCDBack1.Name = "tbxCCDBack1";
            this.tbxCCDBack1.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDBack1.TabIndex = 32;
            this.tbxCCDBack1.Text = "0";
            this.tbxCCDBack1.WordWrap = false;
            // 
            // tbxTableBack1
            // 
            this.tbxTableBack1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableBack1.Location = new System.Drawing.Point(402, 86);
            this.tbxTableBack1.Name = "tbxTableBack1";
            this.tbxTableBack1.Size = new System.Drawing.Size(100, 27);
            this.tbxTableBack1.TabIndex = 31;
            this.tbxTableBack1.Text = "0";
            this.tbxTableBack1.WordWrap = false;
            // 
            // tbxCCDTop1
            // 
            this.tbxCCDTop1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTop1.Location = new System.Drawing.Point(84, 86);
            this.tbxCCDTop1.Name = "tbxCCDTop1";
            this.tbxCCDTop1.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTop1.TabIndex = 30;
            this.tbxCCDTop1.Text = "0";
            this.tbxCCDTop1.WordWrap = false;
            // 
            // tbxTableTop1
            // 
            this.tbxTableTop1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTop1.Location = new System.Drawing.Point(190, 86);
            this.tbxTableTop1.Name = "tbxTableTop1";
            this.tbxTableTop1.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTop1.TabIndex = 28;
            this.tbxTableTop1.Text = "0";
            this.tbxTableTop1.WordWrap = false;
            // 
            // labTrip1
            // 
            this.labTrip1.AutoSize = true;
            this.labTrip1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTrip1.Location = new System.Drawing.Point(6, 89);
            this.labTrip1.Name = "labTrip1";
            this.labTrip1.Size = new System.Drawing.Size(56, 16);
            this.labTrip1.TabIndex = 29;
            this.labTrip1.Text = "第二趟";
            // 
            // tbxCCDBack0
            // 
            this.tbxCCDBack0.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDBack0.Location = new System.Drawing.Point(296, 53);
            this.tbxCCDBack0.Name = "tbxCCDBack0";
            this.tbxCCDBack0.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDBack0.TabIndex = 27;
            this.tbxCCDBack0.Text = "0";
            this.tbxCCDBack0.Visible = false;
            this.tbxCCDBack0.WordWrap = false;
            // 
            // tbxTableBack0
            // 
            this.tbxTableBack0.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableBack0.Location = new System.Drawing.Point(402, 53);
            this.tbxTableBack0.Name = "tbxTableBack0";
            this.tbxTableBack0.Size = new System.Drawing.Size(100, 27);
            this.tbxTableBack0.TabIndex = 26;
            this.tbxTableBack0.Text = "0";
            this.tbxTableBack0.Visible = false;
            this.tbxTableBack0.WordWrap = false;
            // 
            // labTableBack
            // 
            this.labTableBack.AutoSize = true;
            this.labTableBack.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTableBack.Location = new System.Drawing.Point(400, 34);
            this.labTableBack.Name = "labTableBack";
            this.labTableBack.Size = new System.Drawing.Size(105, 12);
            this.labTableBack.TabIndex = 25;
            this.labTableBack.Text = "背面Table位移(mm)";
            // 
            // labCCDBack
            // 
            this.labCCDBack.AutoSize = true;
            this.labCCDBack.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labCCDBack.Location = new System.Drawing.Point(294, 34);
            this.labCCDBack.Name = "labCCDBack";
            this.labCCDBack.Size = new System.Drawing.Size(103, 12);
            this.labCCDBack.TabIndex = 24;
            this.labCCDBack.Text = "背面CCD位移(mm)";
            // 
            // labCCDTop
            // 
            this.labCCDTop.AutoSize = true;
            this.labCCDTop.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labCCDTop.Location = new System.Drawing.Point(82, 34);
            this.labCCDTop.Name = "labCCDTop";
            this.labCCDTop.Size = new System.Drawing.Size(103, 12);
            this.labCCDTop.TabIndex = 23;
            this.labCCDTop.Text = "正面CCD位移(mm)";
            // 
            // labTableTop
            // 
            this.labTableTop.AutoSize = true;
            this.labTableTop.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTableTop.Location = new System.Drawing.Point(188, 34);
            this.labTableTop.Name = "labTableTop";
            this.labTableTop.Size = new System.Drawing.Size(105, 12);
            this.labTableTop.TabIndex = 22;
            this.labTableTop.Text = "正面Table位移(mm)";
            // 
            // tbxCCDTop0
            // 
            this.tbxCCDTop0.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTop0.Location = new System.Drawing.Point(84, 53);
            this.tbxCCDTop0.Name = "tbxCCDTop0";
            this.tbxCCDTop0.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTop0.TabIndex = 13;
            this.tbxCCDTop0.Text = "0";
            this.tbxCCDTop0.Visible = false;
            this.tbxCCDTop0.WordWrap = false;
            // 
            // tbxTableTop0
            // 
            this.tbxTableTop0.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTop0.Location = new System.Drawing.Point(190, 53);
            this.tbxTableTop0.Name = "tbxTableTop0";
            this.tbxTableTop0.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTop0.TabIndex = 11;
            this.tbxTableTop0.Text = "0";
            this.tbxTableTop0.Visible = false;
            this.tbxTableTop0.WordWrap = false;
            // 
            // labTrip0
            // 
            this.labTrip0.AutoSize = true;
            this.labTrip0.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labTrip0.Location = new System.Drawing.Point(6, 56);
            this.labTrip0.Name = "labTrip0";
            this.labTrip0.Size = new System.Drawing.Size(56, 16);
            this.labTrip0.TabIndex = 12;
            this.labTrip0.Text = "第一趟";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labMSTripTableBack);
            this.groupBox1.Controls.Add(this.labMSTripCCDBack);
            this.groupBox1.Controls.Add(this.labMSTrip1);
            this.groupBox1.Controls.Add(this.labMSTrip0);
            this.groupBox1.Controls.Add(this.tbxCCDTripBack1);
            this.groupBox1.Controls.Add(this.tbxCCDTripBack0);
            this.groupBox1.Controls.Add(this.tbxTableTripBack0);
            this.groupBox1.Controls.Add(this.tbxTableTripBack1);
            this.groupBox1.Controls.Add(this.tbxCCDTripTop0);
            this.groupBox1.Controls.Add(this.tbxCCDTripTop1);
            this.groupBox1.Controls.Add(this.tbxTableTripTop1);
            this.groupBox1.Controls.Add(this.tbxTableTripTop0);
            this.groupBox1.Controls.Add(this.labMSTripCCDTop);
            this.groupBox1.Controls.Add(this.labMSTripTableTop);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(512, 109);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "多片跨趟位移設置";
            // 
            // labMSTripTableBack
            // 
            this.labMSTripTableBack.AutoSize = true;
            this.labMSTripTableBack.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labMSTripTableBack.Location = new System.Drawing.Point(400, 18);
            this.labMSTripTableBack.Name = "labMSTripTableBack";
            this.labMSTripTableBack.Size = new System.Drawing.Size(105, 12);
            this.labMSTripTableBack.TabIndex = 21;
            this.labMSTripTableBack.Text = "背面Table位移(mm)";
            // 
            // labMSTripCCDBack
            // 
            this.labMSTripCCDBack.AutoSize = true;
            this.labMSTripCCDBack.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labMSTripCCDBack.Location = new System.Drawing.Point(294, 18);
            this.labMSTripCCDBack.Name = "labMSTripCCDBack";
            this.labMSTripCCDBack.Size = new System.Drawing.Size(103, 12);
            this.labMSTripCCDBack.TabIndex = 20;
            this.labMSTripCCDBack.Text = "背面CCD位移(mm)";
            // 
            // labMSTrip1
            // 
            this.labMSTrip1.AutoSize = true;
            this.labMSTrip1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labMSTrip1.Location = new System.Drawing.Point(6, 73);
            this.labMSTrip1.Name = "labMSTrip1";
            this.labMSTrip1.Size = new System.Drawing.Size(56, 16);
            this.labMSTrip1.TabIndex = 19;
            this.labMSTrip1.Text = "第二片";
            // 
            // labMSTrip0
            // 
            this.labMSTrip0.AutoSize = true;
            this.labMSTrip0.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labMSTrip0.Location = new System.Drawing.Point(6, 40);
            this.labMSTrip0.Name = "labMSTrip0";
            this.labMSTrip0.Size = new System.Drawing.Size(56, 16);
            this.labMSTrip0.TabIndex = 16;
            this.labMSTrip0.Text = "第一片";
            // 
            // tbxCCDTripBack1
            // 
            this.tbxCCDTripBack1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTripBack1.Location = new System.Drawing.Point(296, 70);
            this.tbxCCDTripBack1.Name = "tbxCCDTripBack1";
            this.tbxCCDTripBack1.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTripBack1.TabIndex = 18;
            this.tbxCCDTripBack1.Text = "0";
            this.tbxCCDTripBack1.WordWrap = false;
            // 
            // tbxCCDTripBack0
            // 
            this.tbxCCDTripBack0.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTripBack0.Location = new System.Drawing.Point(296, 37);
            this.tbxCCDTripBack0.Name = "tbxCCDTripBack0";
            this.tbxCCDTripBack0.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTripBack0.TabIndex = 16;
            this.tbxCCDTripBack0.Text = "0";
            this.tbxCCDTripBack0.Visible = false;
            this.tbxCCDTripBack0.WordWrap = false;
            // 
            // tbxTableTripBack0
            // 
            this.tbxTableTripBack0.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTripBack0.Location = new System.Drawing.Point(402, 37);
            this.tbxTableTripBack0.Name = "tbxTableTripBack0";
            this.tbxTableTripBack0.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTripBack0.TabIndex = 13;
            this.tbxTableTripBack0.Text = "0";
            this.tbxTableTripBack0.Visible = false;
            this.tbxTableTripBack0.WordWrap = false;
            // 
            // tbxTableTripBack1
            // 
            this.tbxTableTripBack1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTripBack1.Location = new System.Drawing.Point(402, 70);
            this.tbxTableTripBack1.Name = "tbxTableTripBack1";
            this.tbxTableTripBack1.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTripBack1.TabIndex = 17;
            this.tbxTableTripBack1.Text = "0";
            this.tbxTableTripBack1.WordWrap = false;
            // 
            // tbxCCDTripTop0
            // 
            this.tbxCCDTripTop0.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTripTop0.Location = new System.Drawing.Point(84, 37);
            this.tbxCCDTripTop0.Name = "tbxCCDTripTop0";
            this.tbxCCDTripTop0.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTripTop0.TabIndex = 10;
            this.tbxCCDTripTop0.Text = "0";
            this.tbxCCDTripTop0.Visible = false;
            this.tbxCCDTripTop0.WordWrap = false;
            // 
            // tbxCCDTripTop1
            // 
            this.tbxCCDTripTop1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxCCDTripTop1.Location = new System.Drawing.Point(84, 70);
            this.tbxCCDTripTop1.Name = "tbxCCDTripTop1";
            this.tbxCCDTripTop1.Size = new System.Drawing.Size(100, 27);
            this.tbxCCDTripTop1.TabIndex = 12;
            this.tbxCCDTripTop1.Text = "0";
            this.tbxCCDTripTop1.WordWrap = false;
            // 
            // tbxTableTripTop1
            // 
            this.tbxTableTripTop1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTripTop1.Location = new System.Drawing.Point(190, 70);
            this.tbxTableTripTop1.Name = "tbxTableTripTop1";
            this.tbxTableTripTop1.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTripTop1.TabIndex = 11;
            this.tbxTableTripTop1.Text = "0";
            this.tbxTableTripTop1.WordWrap = false;
            // 
            // tbxTableTripTop0
            // 
            this.tbxTableTripTop0.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxTableTripTop0.Location = new System.Drawing.Point(190, 37);
            this.tbxTableTripTop0.Name = "tbxTableTripTop0";
            this.tbxTableTripTop0.Size = new System.Drawing.Size(100, 27);
            this.tbxTableTripTop0.TabIndex = 6;
            this.tbxTableTripTop0.Text = "0";
            this.tbxTableTripTop0.Visible = false;
            this.tbxTableTripTop0.WordWrap = false;
            // 
            // labMSTripCCDTop
            // 
            this.labMSTripCCDTop.AutoSize = true;
            this.labMSTripCCDTop.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labMSTripCCDTop.Location = new System.Drawing.Point(82, 18);
            this.labMSTripCCDTop.Name = "labMSTripCCDTop";
            this.labMSTripCCDTop.Size = new System.Drawing.Size(103, 12);
            this.labMSTripCCDTop.TabIndex = 8;
            this.labMSTripCCDTop.Text = "正面CCD位移(mm)";
            // 
            // labMSTripTableTop
            // 
            this.labMSTripTableTop.AutoSize = true;
            this.labMSTripTableTop.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labMSTripTableTop.Location = new System.Drawing.Point(188, 18);
            this.labMSTripTableTop.Name = "labMSTripTableTop";
            this.labMSTripTableTop.Size = new System.Drawing.Size(105, 12);
            this.labMSTripTableTop.TabIndex = 6;
            this.labMSTripTableTop.Text = "正面Table位移(mm)";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage3.Controls.Add(this.btnMatBatOrderCheckExitPath4Ppc);
            this.tabPage3.Controls.Add(this.btnMatBatOrderCheckExitPath2Ppc);
            this.tabPage3.Controls.Add(this.btnPieceSequenceSavePath);
            this.tabPage3.Controls.Add(this.labMatBatOrderCheckExitPath4Ppc);
            this.tabPage3.Controls.Add(this.tbxMatBatOrderCheckExitPath4Ppc);
            this.tabPage3.Controls.Add(this.labMatBatOrderCheckExitPath2Ppc);
            this.tabPage3.Controls.Add(this.tbxMatBatOrderCheckExitPath2Ppc);
            this.tabPage3.Controls.Add(this.labPieceSequenceSavePath);
            this.tabPage3.Controls.Add(this.tbxPieceSequenceSavePath);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(525, 576);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "路徑設定";
            // 
            // btnMatBatOrderCheckExitPath4Ppc
            // 
            this.btnMatBatOrderCheckExitPath4Ppc.Location = new System.Drawing.Point(414, 124);
            this.btnMatBatOrderCheckExitPath4Ppc.Name = "btnMatBatOrderCheckExitPath4Ppc";
            this.btnMatBatOrderCheckExitPath4Ppc.Size = new System.Drawing.Size(68, 35);
            this.btnMatBatOrderCheckExitPath4Ppc.TabIndex = 25;
            this.btnMatBatOrderCheckExitPath4Ppc.Text = "設置";
            this.btnMatBatOrderCheckExitPath4Ppc.UseVisualStyleBackColor = true;
            this.btnMatBatOrderCheckExitPath4Ppc.Click += new System.EventHandler(this.btnMatBatOrderCheckExitPath4Ppc_Click);
            // 
            // btnMatBatOrderCheckExitPath2Ppc
            // 
            this.btnMatBatOrderCheckExitPath2Ppc.Location = new System.Drawing.Point(414, 75);
            this.btnMatBatOrderCheckExitPath2Ppc.Name = "btnMatBatOrderCheckExitPath2Ppc";
            this.btnMatBatOrderCheckExitPath2Ppc.Size = new System.Drawing.Size(68, 35);
            this.btnMatBatOrderCheckExitPath2Ppc.TabIndex = 24;
            this.btnMatBatOrderCheckExitPath2Ppc.Text = "設置";
            this.btnMatBatOrderCheckExitPath2Ppc.UseVisualStyleBackColor = true;
            this.btnMatBatOrderCheckExitPath2Ppc.Click += new System.EventHandler(this.btnMatBatOrderCheckExitPath2Ppc_Click);
            // 
            // btnPieceSequenceSavePath
            // 
            this.btnPieceSequenceSavePath.Location = new System.Drawing.Point(414, 26);
            this.btnPieceSequenceSavePath.Name = "btnPieceSequenceSavePath";
            this.btnPieceSequenceSavePath.Size = new System.Drawing.Size(68, 35);
            this.btnPieceSequenceSavePath.TabIndex = 23;
            this.btnPieceSequenceSavePath.Text = "設置";
            this.btnPieceSequenceSavePath.UseVisualStyleBackColor = true;
            this.btnPieceSequenceSavePath.Click += new System.EventHandler(this.btnPieceSequenceSavePath_Click);
            // 
            // labMatBatOrderCheckExitPath4Ppc
            // 
            this.labMatBatOrderCheckExitPath4Ppc.AutoSize = true;
            this.labMatBatOrderCheckExitPath4Ppc.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labMatBatOrderCheckExitPath4Ppc.Location = new System.Drawing.Point(8, 113);
            this.labMatBatOrderCheckExitPath4Ppc.Name = "labMatBatOrderCheckExitPath4Ppc";
            this.labMatBatOrderCheckExitPath4Ppc.Size = new System.Drawing.Size(176, 16);
            this.labMatBatOrderCheckExitPath4Ppc.TabIndex = 22;
            this.labMatBatOrderCheckExitPath4Ppc.Text = "4站料批序重複檢查路徑";
            // 
            // tbxMatBatOrderCheckExitPath4Ppc
            // 
            this.tbxMatBatOrderCheckExitPath4Ppc.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxMatBatOrderCheckExitPath4Ppc.Location = new System.Drawing.Point(11, 132);
            this.tbxMatBatOrderCheckExitPath4Ppc.Name = "tbxMatBatOrderCheckExitPath4Ppc";
            this.tbxMatBatOrderCheckExitPath4Ppc.Size = new System.Drawing.Size(397, 27);
            this.tbxMatBatOrderCheckExitPath4Ppc.TabIndex = 21;
            this.tbxMatBatOrderCheckExitPath4Ppc.WordWrap = false;
            // 
            // labMatBatOrderCheckExitPath2Ppc
            // 
            this.labMatBatOrderCheckExitPath2Ppc.AutoSize = true;
            this.labMatBatOrderCheckExitPath2Ppc.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labMatBatOrderCheckExitPath2Ppc.Location = new System.Drawing.Point(8, 64);
            this.labMatBatOrderCheckExitPath2Ppc.Name = "labMatBatOrderCheckExitPath2Ppc";
            this.labMatBatOrderCheckExitPath2Ppc.Size = new System.Drawing.Size(176, 16);
            this.labMatBatOrderCheckExitPath2Ppc.TabIndex = 20;
            this.labMatBatOrderCheckExitPath2Ppc.Text = "2站料批序重複檢查路徑";
            // 
            // tbxMatBatOrderCheckExitPath2Ppc
            // 
            this.tbxMatBatOrderCheckExitPath2Ppc.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxMatBatOrderCheckExitPath2Ppc.Location = new System.Drawing.Point(11, 83);
            this.tbxMatBatOrderCheckExitPath2Ppc.Name = "tbxMatBatOrderCheckExitPath2Ppc";
            this.tbxMatBatOrderCheckExitPath2Ppc.Size = new System.Drawing.Size(397, 27);
            this.tbxMatBatOrderCheckExitPath2Ppc.TabIndex = 19;
            this.tbxMatBatOrderCheckExitPath2Ppc.WordWrap = false;
            // 
            // labPieceSequenceSavePath
            // 
            this.labPieceSequenceSavePath.AutoSize = true;
            this.labPieceSequenceSavePath.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labPieceSequenceSavePath.Location = new System.Drawing.Point(8, 15);
            this.labPieceSequenceSavePath.Name = "labPieceSequenceSavePath";
            this.labPieceSequenceSavePath.Size = new System.Drawing.Size(136, 16);
            this.labPieceSequenceSavePath.TabIndex = 18;
            this.labPieceSequenceSavePath.Text = "出料順序檔案路徑";
            // 
            // tbxPieceSequenceSavePath
            // 
            this.tbxPieceSequenceSavePath.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxPieceSequenceSavePath.Location = new System.Drawing.Point(11, 34);
            this.tbxPieceSequenceSavePath.Name = "tbxPieceSequenceSavePath";
            this.tbxPieceSequenceSavePath.Size = new System.Drawing.Size(397, 27);
            this.tbxPieceSequenceSavePath.TabIndex = 17;
            this.tbxPieceSequenceSavePath.WordWrap = false;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage4.Controls.Add(this.gpbReportSetting);
            this.tabPage4.Controls.Add(this.gpbReportVsPath);
            this.tabPage4.Controls.Add(this.btnReportOutputPath);
            this.tabPage4.Controls.Add(this.labReportOutputPath);
            this.tabPage4.Controls.Add(this.tbxReportOutputPath);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(525, 576);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "報表設定";
            // 
            // gpbReportSetting
            // 
            this.gpbReportSetting.Controls.Add(this.btnSpecialSetting);
            this.gpbReportSetting.Controls.Add(this.labCombineReportMBO);
            this.gpbReportSetting.Controls.Add(this.tbxCombineReportMBO);
            this.gpbReportSetting.Controls.Add(this.btnSetCombineReport);
            this.gpbReportSetting.Controls.Add(this.labReportType);
            this.gpbReportSetting.Controls.Add(this.cmbReportType);
            this.gpbReportSetting.Location = new System.Drawing.Point(6, 289);
            this.gpbReportSetting.Name = "gpbReportSetting";
            this.gpbReportSetting.Size = new System.Drawing.Size(515, 188);
            this.gpbReportSetting.TabIndex = 38;
            this.gpbReportSetting.TabStop = false;
            this.gpbReportSetting.Text = "報表設定";
            // 
            // btnSpecialSetting
            // 
            this.btnSpecialSetting.Location = new System.Drawing.Point(9, 63);
            this.btnSpecialSetting.Name = "btnSpecialSetting";
            this.btnSpecialSetting.Size = new System.Drawing.Size(89, 44);
            this.btnSpecialSetting.TabIndex = 42;
            this.btnSpecialSetting.Text = "特殊設定";
            this.btnSpecialSetting.UseVisualStyleBackColor = true;
            this.btnSpecialSetting.Click += new System.EventHandler(this.btnSpecialSetting_Click);
            // 
            // labCombineReportMBO
            // 
            this.labCombineReportMBO.AutoSize = true;
            this.labCombineReportMBO.Location = new System.Drawing.Point(328, 18);
            this.labCombineReportMBO.Name = "labCombineReportMBO";
            this.labCombineReportMBO.Size = new System.Drawing.Size(89, 12);
            this.labCombineReportMBO.TabIndex = 41;
            this.labCombineReportMBO.Text = "手動合併料批序";
            // 
            // tbxCombineReportMBO
            // 
            this.tbxCombineReportMBO.Location = new System.Drawing.Point(330, 33);
            this.tbxCombineReportMBO.Name = "tbxCombineReportMBO";
            this.tbxCombineReportMBO.Size = new System.Drawing.Size(179, 22);
            this.tbxCombineReportMBO.TabIndex = 40;
            // 
            // btnSetCombineReport
            // 
            this.btnSetCombineReport.Location = new System.Drawing.Point(330, 61);
            this.btnSetCombineReport.Name = "btnSetCombineReport";
            this.btnSetCombineReport.Size = new System.Drawing.Size(89, 44);
            this.btnSetCombineReport.TabIndex = 39;
            this.btnSetCombineReport.Text = "合併報表";
            this.btnSetCombineReport.UseVisualStyleBackColor = true;
            this.btnSetCombineReport.Click += new System.EventHandler(this.btnSetCombineReport_Click);
            // 
            // labReportType
            // 
            this.labReportType.AutoSize = true;
            this.labReportType.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labReportType.Location = new System.Drawing.Point(6, 18);
            this.labReportType.Name = "labReportType";
            this.labReportType.Size = new System.Drawing.Size(72, 16);
            this.labReportType.TabIndex = 26;
            this.labReportType.Text = "報表模式";
            // 
            // cmbReportType
            // 
            this.cmbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportType.FormattingEnabled = true;
            this.cmbReportType.Location = new System.Drawing.Point(9, 37);
            this.cmbReportType.Name = "cmbReportType";
            this.cmbReportType.Size = new System.Drawing.Size(202, 20);
            this.cmbReportType.TabIndex = 0;
            this.cmbReportType.SelectedIndexChanged += new System.EventHandler(this.cmbReportType_SelectedIndexChanged);
            // 
            // gpbReportVsPath
            // 
            this.gpbReportVsPath.Controls.Add(this.labReportVsPathPpc1);
            this.gpbReportVsPath.Controls.Add(this.chkbUsePpc1AsDefault);
            this.gpbReportVsPath.Controls.Add(this.tbxReportVsPathPpc1);
            this.gpbReportVsPath.Controls.Add(this.labReportVsPathPpc4);
            this.gpbReportVsPath.Controls.Add(this.btnReportVsPathPpc);
            this.gpbReportVsPath.Controls.Add(this.tbxReportVsPathPpc4);
            this.gpbReportVsPath.Controls.Add(this.tbxReportVsPathPpc2);
            this.gpbReportVsPath.Controls.Add(this.labReportVsPathPpc3);
            this.gpbReportVsPath.Controls.Add(this.labReportVsPathPpc2);
            this.gpbReportVsPath.Controls.Add(this.tbxReportVsPathPpc3);
            this.gpbReportVsPath.Location = new System.Drawing.Point(6, 62);
            this.gpbReportVsPath.Name = "gpbReportVsPath";
            this.gpbReportVsPath.Size = new System.Drawing.Size(515, 221);
            this.gpbReportVsPath.TabIndex = 37;
            this.gpbReportVsPath.TabStop = false;
            this.gpbReportVsPath.Text = "報表來源路徑";
            // 
            // labReportVsPathPpc1
            // 
            this.labReportVsPathPpc1.AutoSize = true;
            this.labReportVsPathPpc1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labReportVsPathPpc1.Location = new System.Drawing.Point(6, 19);
            this.labReportVsPathPpc1.Name = "labReportVsPathPpc1";
            this.labReportVsPathPpc1.Size = new System.Drawing.Size(142, 16);
            this.labReportVsPathPpc1.TabIndex = 28;
            this.labReportVsPathPpc1.Text = "PPC1 報表來源路徑";
            // 
            // chkbUsePpc1AsDefault
            // 
            this.chkbUsePpc1AsDefault.AutoSize = true;
            this.chkbUsePpc1AsDefault.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.chkbUsePpc1AsDefault.Location = new System.Drawing.Point(217, 12);
            this.chkbUsePpc1AsDefault.Name = "chkbUsePpc1AsDefault";
            this.chkbUsePpc1AsDefault.Size = new System.Drawing.Size(189, 20);
            this.chkbUsePpc1AsDefault.TabIndex = 36;
            this.chkbUsePpc1AsDefault.Text = "使用PPC1作為預設路徑";
            this.chkbUsePpc1AsDefault.UseVisualStyleBackColor = true;
            this.chkbUsePpc1AsDefault.Click += new System.EventHandler(this.chkbUsePpc1AsDefault_Click);
            // 
            // tbxReportVsPathPpc1
            // 
            this.tbxReportVsPathPpc1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxReportVsPathPpc1.Location = new System.Drawing.Point(9, 38);
            this.tbxReportVsPathPpc1.Name = "tbxReportVsPathPpc1";
            this.tbxReportVsPathPpc1.Size = new System.Drawing.Size(397, 27);
            this.tbxReportVsPathPpc1.TabIndex = 27;
            this.tbxReportVsPathPpc1.WordWrap = false;
            // 
            // labReportVsPathPpc4
            // 
            this.labReportVsPathPpc4.AutoSize = true;
            this.labReportVsPathPpc4.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labReportVsPathPpc4.Location = new System.Drawing.Point(6, 166);
            this.labReportVsPathPpc4.Name = "labReportVsPathPpc4";
            this.labReportVsPathPpc4.Size = new System.Drawing.Size(142, 16);
            this.labReportVsPathPpc4.TabIndex = 35;
            this.labReportVsPathPpc4.Text = "PPC4 報表來源路徑";
            // 
            // btnReportVsPathPpc
            // 
            this.btnReportVsPathPpc.Location = new System.Drawing.Point(412, 38);
            this.btnReportVsPathPpc.Name = "btnReportVsPathPpc";
            this.btnReportVsPathPpc.Size = new System.Drawing.Size(68, 35);
            this.btnReportVsPathPpc.TabIndex = 29;
            this.btnReportVsPathPpc.Text = "設置";
            this.btnReportVsPathPpc.UseVisualStyleBackColor = true;
            this.btnReportVsPathPpc.Click += new System.EventHandler(this.btnReportVsPathPpc_Click);
            // 
            // tbxReportVsPathPpc4
            // 
            this.tbxReportVsPathPpc4.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxReportVsPathPpc4.Location = new System.Drawing.Point(9, 185);
            this.tbxReportVsPathPpc4.Name = "tbxReportVsPathPpc4";
            this.tbxReportVsPathPpc4.Size = new System.Drawing.Size(397, 27);
            this.tbxReportVsPathPpc4.TabIndex = 34;
            this.tbxReportVsPathPpc4.WordWrap = false;
            // 
            // tbxReportVsPathPpc2
            // 
            this.tbxReportVsPathPpc2.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxReportVsPathPpc2.Location = new System.Drawing.Point(9, 87);
            this.tbxReportVsPathPpc2.Name = "tbxReportVsPathPpc2";
            this.tbxReportVsPathPpc2.Size = new System.Drawing.Size(397, 27);
            this.tbxReportVsPathPpc2.TabIndex = 30;
            this.tbxReportVsPathPpc2.WordWrap = false;
            // 
            // labReportVsPathPpc3
            // 
            this.labReportVsPathPpc3.AutoSize = true;
            this.labReportVsPathPpc3.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labReportVsPathPpc3.Location = new System.Drawing.Point(6, 117);
            this.labReportVsPathPpc3.Name = "labReportVsPathPpc3";
            this.labReportVsPathPpc3.Size = new System.Drawing.Size(142, 16);
            this.labReportVsPathPpc3.TabIndex = 33;
            this.labReportVsPathPpc3.Text = "PPC3 報表來源路徑";
            // 
            // labReportVsPathPpc2
            // 
            this.labReportVsPathPpc2.AutoSize = true;
            this.labReportVsPathPpc2.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labReportVsPathPpc2.Location = new System.Drawing.Point(6, 68);
            this.labReportVsPathPpc2.Name = "labReportVsPathPpc2";
            this.labReportVsPathPpc2.Size = new System.Drawing.Size(142, 16);
            this.labReportVsPathPpc2.TabIndex = 31;
            this.labReportVsPathPpc2.Text = "PPC2 報表來源路徑";
            // 
            // tbxReportVsPathPpc3
            // 
            this.tbxReportVsPathPpc3.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxReportVsPathPpc3.Location = new System.Drawing.Point(9, 136);
            this.tbxReportVsPathPpc3.Name = "tbxReportVsPathPpc3";
            this.tbxReportVsPathPpc3.Size = new System.Drawing.Size(397, 27);
            this.tbxReportVsPathPpc3.TabIndex = 32;
            this.tbxReportVsPathPpc3.WordWrap = false;
            // 
            // btnReportOutputPath
            // 
            this.btnReportOutputPath.Location = new System.Drawing.Point(418, 20);
            this.btnReportOutputPath.Name = "btnReportOutputPath";
            this.btnReportOutputPath.Size = new System.Drawing.Size(68, 35);
            this.btnReportOutputPath.TabIndex = 26;
            this.btnReportOutputPath.Text = "設置";
            this.btnReportOutputPath.UseVisualStyleBackColor = true;
            this.btnReportOutputPath.Click += new System.EventHandler(this.btnReportOutputPath_Click);
            // 
            // labReportOutputPath
            // 
            this.labReportOutputPath.AutoSize = true;
            this.labReportOutputPath.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labReportOutputPath.Location = new System.Drawing.Point(12, 9);
            this.labReportOutputPath.Name = "labReportOutputPath";
            this.labReportOutputPath.Size = new System.Drawing.Size(136, 16);
            this.labReportOutputPath.TabIndex = 25;
            this.labReportOutputPath.Text = "合併報表輸出路徑";
            // 
            // tbxReportOutputPath
            // 
            this.tbxReportOutputPath.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxReportOutputPath.Location = new System.Drawing.Point(15, 28);
            this.tbxReportOutputPath.Name = "tbxReportOutputPath";
            this.tbxReportOutputPath.Size = new System.Drawing.Size(397, 27);
            this.tbxReportOutputPath.TabIndex = 24;
            this.tbxReportOutputPath.WordWrap = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage2.Controls.Add(this.chkUseSimulateSendTwoDCode);
            this.tabPage2.Controls.Add(this.chkNewMultiScanBufferCheck);
            this.tabPage2.Controls.Add(this.chkSetMultiScanEnable);
            this.tabPage2.Controls.Add(this.chkEnableControlSetMultiScan);
            this.tabPage2.Controls.Add(this.cmbMultiScanGapMode);
            this.tabPage2.Controls.Add(this.labMultiScanGapMode);
            this.tabPage2.Controls.Add(this.textBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(525, 576);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "特殊設定";
            // 
            // chkUseSimulateSendTwoDCode
            // 
            this.chkUseSimulateSendTwoDCode.AutoSize = true;
            this.chkUseSimulateSendTwoDCode.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.chkUseSimulateSendTwoDCode.Location = new System.Drawing.Point(9, 146);
            this.chkUseSimulateSendTwoDCode.Name = "chkUseSimulateSendTwoDCode";
            this.chkUseSimulateSendTwoDCode.Size = new System.Drawing.Size(208, 20);
            this.chkUseSimulateSendTwoDCode.TabIndex = 6;
            this.chkUseSimulateSendTwoDCode.Text = "UseSimulateSendTwoDCode";
            this.chkUseSimulateSendTwoDCode.UseVisualStyleBackColor = true;
            this.chkUseSimulateSendTwoDCode.Visible = false;
            // 
            // chkNewMultiScanBufferCheck
            // 
            this.chkNewMultiScanBufferCheck.AutoSize = true;
            this.chkNewMultiScanBufferCheck.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.chkNewMultiScanBufferCheck.Location = new System.Drawing.Point(9, 120);
            this.chkNewMultiScanBufferCheck.Name = "chkNewMultiScanBufferCheck";
            this.chkNewMultiScanBufferCheck.Size = new System.Drawing.Size(199, 20);
            this.chkNewMultiScanBufferCheck.TabIndex = 5;
            this.chkNewMultiScanBufferCheck.Text = "NewMultiScanBufferCheck";
            this.chkNewMultiScanBufferCheck.UseVisualStyleBackColor = true;
            this.chkNewMultiScanBufferCheck.Visible = false;
            // 
            // chkSetMultiScanEnable
            // 
            this.chkSetMultiScanEnable.AutoSize = true;
            this.chkSetMultiScanEnable.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.chkSetMultiScanEnable.Location = new System.Drawing.Point(9, 94);
            this.chkSetMultiScanEnable.Name = "chkSetMultiScanEnable";
            this.chkSetMultiScanEnable.Size = new System.Drawing.Size(152, 20);
            this.chkSetMultiScanEnable.TabIndex = 4;
            this.chkSetMultiScanEnable.Text = "SetMultiScanEnable";
            this.chkSetMultiScanEnable.UseVisualStyleBackColor = true;
            this.chkSetMultiScanEnable.Visible = false;
            // 
            // chkEnableControlSetMultiScan
            // 
            this.chkEnableControlSetMultiScan.AutoSize = true;
            this.chkEnableControlSetMultiScan.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.chkEnableControlSetMultiScan.Location = new System.Drawing.Point(9, 68);
            this.chkEnableControlSetMultiScan.Name = "chkEnableControlSetMultiScan";
            this.chkEnableControlSetMultiScan.Size = new System.Drawing.Size(199, 20);
            this.chkEnableControlSetMultiScan.TabIndex = 3;
            this.chkEnableControlSetMultiScan.Text = "EnableControlSetMultiScan";
            this.chkEnableControlSetMultiScan.UseVisualStyleBackColor = true;
            this.chkEnableControlSetMultiScan.Visible = false;
            // 
            // cmbMultiScanGapMode
            // 
            this.cmbMultiScanGapMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMultiScanGapMode.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cmbMultiScanGapMode.FormattingEnabled = true;
            this.cmbMultiScanGapMode.Items.AddRange(new object[] {
            "0:原本的方法",
            "1:第一片起始點做基準"});
            this.cmbMultiScanGapMode.Location = new System.Drawing.Point(9, 38);
            this.cmbMultiScanGapMode.Name = "cmbMultiScanGapMode";
            this.cmbMultiScanGapMode.Size = new System.Drawing.Size(199, 24);
            this.cmbMultiScanGapMode.TabIndex = 2;
            this.cmbMultiScanGapMode.Visible = false;
            // 
            // labMultiScanGapMode
            // 
            this.labMultiScanGapMode.AutoSize = true;
            this.labMultiScanGapMode.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labMultiScanGapMode.Location = new System.Drawing.Point(6, 19);
            this.labMultiScanGapMode.Name = "labMultiScanGapMode";
            this.labMultiScanGapMode.Size = new System.Drawing.Size(133, 16);
            this.labMultiScanGapMode.TabIndex = 1;
            this.labMultiScanGapMode.Text = "MultiScanGapMode";
            this.labMultiScanGapMode.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.textBox1.Location = new System.Drawing.Point(283, 206);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 27);
            this.textBox1.TabIndex = 0;
            this.textBox1.Visible = false;
            this.textBox1.WordWrap = false;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage5.Controls.Add(this.gpbSecsTest);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(525, 576);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "測試頁面";
            // 
            // gpbSecsTest
            // 
            this.gpbSecsTest.Controls.Add(this.btnAddSecsEvent);
            this.gpbSecsTest.Controls.Add(this.labSecsEventId);
            this.gpbSecsTest.Controls.Add(this.tbxSecsEventId);
            this.gpbSecsTest.Controls.Add(this.btnTestSecsEvent);
            this.gpbSecsTest.Controls.Add(this.labSecsEventTime);
            this.gpbSecsTest.Controls.Add(this.tbxSecsEventTime);
            this.gpbSecsTest.Location = new System.Drawing.Point(3, 3);
            this.gpbSecsTest.Name = "gpbSecsTest";
            this.gpbSecsTest.Size = new System.Drawing.Size(519, 211);
            this.gpbSecsTest.TabIndex = 0;
            this.gpbSecsTest.TabStop = false;
            this.gpbSecsTest.Text = "Secs測試";
            this.gpbSecsTest.Visible = false;
            // 
            // btnAddSecsEvent
            // 
            this.btnAddSecsEvent.Location = new System.Drawing.Point(430, 13);
            this.btnAddSecsEvent.Name = "btnAddSecsEvent";
            this.btnAddSecsEvent.Size = new System.Drawing.Size(89, 44);
            this.btnAddSecsEvent.TabIndex = 46;
            this.btnAddSecsEvent.Text = "加入/移除測試事件";
            this.btnAddSecsEvent.UseVisualStyleBackColor = true;
            this.btnAddSecsEvent.Click += new System.EventHandler(this.btnAddSecsEvent_Click);
            // 
            // labSecsEventId
            // 
            this.labSecsEventId.AutoSize = true;
            this.labSecsEventId.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labSecsEventId.Location = new System.Drawing.Point(6, 26);
            this.labSecsEventId.Name = "labSecsEventId";
            this.labSecsEventId.Size = new System.Drawing.Size(53, 16);
            this.labSecsEventId.TabIndex = 45;
            this.labSecsEventId.Text = "事件Id";
            // 
            // tbxSecsEventId
            // 
            this.tbxSecsEventId.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxSecsEventId.Location = new System.Drawing.Point(65, 23);
            this.tbxSecsEventId.Name = "tbxSecsEventId";
            this.tbxSecsEventId.Size = new System.Drawing.Size(54, 27);
            this.tbxSecsEventId.TabIndex = 44;
            this.tbxSecsEventId.Text = "0";
            this.tbxSecsEventId.WordWrap = false;
            // 
            // btnTestSecsEvent
            // 
            this.btnTestSecsEvent.Location = new System.Drawing.Point(338, 13);
            this.btnTestSecsEvent.Name = "btnTestSecsEvent";
            this.btnTestSecsEvent.Size = new System.Drawing.Size(89, 44);
            this.btnTestSecsEvent.TabIndex = 43;
            this.btnTestSecsEvent.Text = "觸發事件";
            this.btnTestSecsEvent.UseVisualStyleBackColor = true;
            this.btnTestSecsEvent.Click += new System.EventHandler(this.btnTestSecsEvent_Click);
            // 
            // labSecsEventTime
            // 
            this.labSecsEventTime.AutoSize = true;
            this.labSecsEventTime.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labSecsEventTime.Location = new System.Drawing.Point(123, 26);
            this.labSecsEventTime.Name = "labSecsEventTime";
            this.labSecsEventTime.Size = new System.Drawing.Size(104, 16);
            this.labSecsEventTime.TabIndex = 2;
            this.labSecsEventTime.Text = "事件觸發時間";
            // 
            // tbxSecsEventTime
            // 
            this.tbxSecsEventTime.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxSecsEventTime.Location = new System.Drawing.Point(233, 23);
            this.tbxSecsEventTime.Name = "tbxSecsEventTime";
            this.tbxSecsEventTime.Size = new System.Drawing.Size(100, 27);
            this.tbxSecsEventTime.TabIndex = 1;
            this.tbxSecsEventTime.Text = "0";
            this.tbxSecsEventTime.WordWrap = false;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(252, 29);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(112, 57);
            this.btnTest.TabIndex = 3;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnApplyParameter
            // 
            this.btnApplyParameter.Location = new System.Drawing.Point(16, 29);
            this.btnApplyParameter.Name = "btnApplyParameter";
            this.btnApplyParameter.Size = new System.Drawing.Size(112, 57);
            this.btnApplyParameter.TabIndex = 1;
            this.btnApplyParameter.Text = "應用設定";
            this.btnApplyParameter.UseVisualStyleBackColor = true;
            this.btnApplyParameter.Click += new System.EventHandler(this.btnApplyParameter_Click);
            // 
            // btnCloseForm
            // 
            this.btnCloseForm.Location = new System.Drawing.Point(134, 29);
            this.btnCloseForm.Name = "btnCloseForm";
            this.btnCloseForm.Size = new System.Drawing.Size(112, 57);
            this.btnCloseForm.TabIndex = 2;
            this.btnCloseForm.Text = "關閉";
            this.btnCloseForm.UseVisualStyleBackColor = true;
            this.btnCloseForm.Click += new System.EventHandler(this.btnCloseForm_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(473, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "weldelia";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSetting});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(551, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuSetting
            // 
            this.MenuSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSaveLearnFile,
            this.MenuLoadLearnFile,
            this.MenuDeleteLearnFile});
            this.MenuSetting.Name = "MenuSetting";
            this.MenuSetting.Size = new System.Drawing.Size(55, 20);
            this.MenuSetting.Text = "設定檔";
            // 
            // MenuSaveLearnFile
            // 
            this.MenuSaveLearnFile.Name = "MenuSaveLearnFile";
            this.MenuSaveLearnFile.Size = new System.Drawing.Size(134, 22);
            this.MenuSaveLearnFile.Text = "儲存設定檔";
            this.MenuSaveLearnFile.Click += new System.EventHandler(this.MenuSaveLearnFile_Click);
            // 
            // MenuLoadLearnFile
            // 
            this.MenuLoadLearnFile.Name = "MenuLoadLearnFile";
            this.MenuLoadLearnFile.Size = new System.Drawing.Size(134, 22);
            this.MenuLoadLearnFile.Text = "載入設定檔";
            this.MenuLoadLearnFile.Click += new System.EventHandler(this.MenuLoadLearnFile_Click);
            // 
            // MenuDeleteLearnFile
            // 
            this.MenuDeleteLearnFile.Name = "MenuDeleteLearnFile";
            this.MenuDeleteLearnFile.Size = new System.Drawing.Size(134, 22);
            this.MenuDeleteLearnFile.Text = "刪除設定檔";
            this.MenuDeleteLearnFile.Click += new System.EventHandler(this.MenuDeleteLearnFile_Click);
            // 
            // labVer
            // 
            this.labVer.AutoSize = true;
            this.labVer.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labVer.Location = new System.Drawing.Point(9, 757);
            this.labVer.Name = "labVer";
            this.labVer.Size = new System.Drawing.Size(31, 16);
            this.labVer.TabIndex = 5;
            this.labVer.Text = "Ver";
            // 
            // labLock
            // 
            this.labLock.AutoSize = true;
            this.labLock.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labLock.Location = new System.Drawing.Point(134, 100);
            this.labLock.Name = "labLock";
            this.labLock.Size = new System.Drawing.Size(88, 16);
            this.labLock.TabIndex = 6;
            this.labLock.Text = "鎖定參數中";
            // 
            // tbxLock
            // 
            this.tbxLock.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbxLock.Location = new System.Drawing.Point(134, 119);
            this.tbxLock.Name = "tbxLock";
            this.tbxLock.PasswordChar = '*';
            this.tbxLock.Size = new System.Drawing.Size(147, 27);
            this.tbxLock.TabIndex = 11;
            this.tbxLock.WordWrap = false;
            // 
            // btnLock
            // 
            this.btnLock.Location = new System.Drawing.Point(16, 89);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(112, 57);
            this.btnLock.TabIndex = 12;
            this.btnLock.Text = "解除鎖定/鎖定";
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // CommuSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 782);
            this.Controls.Add(this.btnLock);
            this.Controls.Add(this.tbxLock);
            this.Controls.Add(this.labLock);
            this.Controls.Add(this.labVer);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCloseForm);
            this.Controls.Add(this.btnApplyParameter);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "CommuSettingForm";
            this.Text = "CommuSettingForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommunicationSettingForm_FormClosing);
            this.Load += new System.EventHandler(this.CommuSettingForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.gpbReportSetting.ResumeLayout(false);
            this.gpbReportSetting.PerformLayout();
            this.gpbReportVsPath.ResumeLayout(false);
            this.gpbReportVsPath.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.gpbSecsTest.ResumeLayout(false);
            this.gpbSecsTest.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnApplyParameter;
        private System.Windows.Forms.Button btnCloseForm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label labMultiScanGapMode;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox cmbMultiScanGapMode;
        private System.Windows.Forms.CheckBox chkEnableControlSetMultiScan;
        private System.Windows.Forms.CheckBox chkSetMultiScanEnable;
        private System.Windows.Forms.CheckBox chkNewMultiScanBufferCheck;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labMSTripCCDTop;
        private System.Windows.Forms.Label labMSTripTableTop;
        private System.Windows.Forms.TextBox tbxCCDTripTop1;
        private System.Windows.Forms.TextBox tbxTableTripTop1;
        private System.Windows.Forms.TextBox tbxCCDTripTop0;
        private System.Windows.Forms.TextBox tbxTableTripTop0;
        private System.Windows.Forms.TextBox tbxCCDTripBack1;
        private System.Windows.Forms.TextBox tbxTableTripBack1;
        private System.Windows.Forms.TextBox tbxCCDTripBack0;
        private System.Windows.Forms.TextBox tbxTableTripBack0;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbxCCDTop0;
        private System.Windows.Forms.TextBox tbxTableTop0;
        private System.Windows.Forms.Label labTrip0;
        private System.Windows.Forms.Label labMSTripTableBack;
        private System.Windows.Forms.Label labMSTripCCDBack;
        private System.Windows.Forms.Label labMSTrip1;
        private System.Windows.Forms.Label labMSTrip0;
        private System.Windows.Forms.Label labTableBack;
        private System.Windows.Forms.Label labCCDBack;
        private System.Windows.Forms.Label labCCDTop;
        private System.Windows.Forms.Label labTableTop;
        private System.Windows.Forms.TextBox tbxCCDBack0;
        private System.Windows.Forms.TextBox tbxTableBack0;
        private System.Windows.Forms.TextBox tbxCCDBack9;
        private System.Windows.Forms.TextBox tbxTableBack9;
        private System.Windows.Forms.TextBox tbxCCDTop9;
        private System.Windows.Forms.TextBox tbxTableTop9;
        private System.Windows.Forms.Label labTrip9;
        private System.Windows.Forms.TextBox tbxCCDBack8;
        private System.Windows.Forms.TextBox tbxTableBack8;
        private System.Windows.Forms.TextBox tbxCCDTop8;
        private System.Windows.Forms.TextBox tbxTableTop8;
        private System.Windows.Forms.Label labTrip8;
        private System.Windows.Forms.TextBox tbxCCDBack7;
        private System.Windows.Forms.TextBox tbxTableBack7;
        private System.Windows.Forms.TextBox tbxCCDTop7;
        private System.Windows.Forms.TextBox tbxTableTop7;
        private System.Windows.Forms.Label labTrip7;
        private System.Windows.Forms.TextBox tbxCCDBack6;
        private System.Windows.Forms.TextBox tbxTableBack6;
        private System.Windows.Forms.TextBox tbxCCDTop6;
        private System.Windows.Forms.TextBox tbxTableTop6;
        private System.Windows.Forms.Label labTrip6;
        private System.Windows.Forms.TextBox tbxCCDBack5;
        private System.Windows.Forms.TextBox tbxTableBack5;
        private System.Windows.Forms.TextBox tbxCCDTop5;
        private System.Windows.Forms.TextBox tbxTableTop5;
        private System.Windows.Forms.Label labTrip5;
        private System.Windows.Forms.TextBox tbxCCDBack4;
        private System.Windows.Forms.TextBox tbxTableBack4;
        private System.Windows.Forms.TextBox tbxCCDTop4;
        private System.Windows.Forms.TextBox tbxTableTop4;
        private System.Windows.Forms.Label labTrip4;
        private System.Windows.Forms.TextBox tbxCCDBack3;
        private System.Windows.Forms.TextBox tbxTableBack3;
        private System.Windows.Forms.TextBox tbxCCDTop3;
        private System.Windows.Forms.TextBox tbxTableTop3;
        private System.Windows.Forms.Label labTrip3;
        private System.Windows.Forms.TextBox tbxCCDBack2;
        private System.Windows.Forms.TextBox tbxTableBack2;
        private System.Windows.Forms.TextBox tbxCCDTop2;
        private System.Windows.Forms.TextBox tbxTableTop2;
        private System.Windows.Forms.Label labTrip2;
        private System.Windows.Forms.TextBox tbxCCDBack1;
        private System.Windows.Forms.TextBox tbxTableBack1;
        private System.Windows.Forms.TextBox tbxCCDTop1;
        private System.Windows.Forms.TextBox tbxTableTop1;
        private System.Windows.Forms.Label labTrip1;
        private System.Windows.Forms.TextBox tbxCCDBack11;
        private System.Windows.Forms.TextBox tbxTableBack11;
        private System.Windows.Forms.TextBox tbxCCDTop11;
        private System.Windows.Forms.TextBox tbxTableTop11;
        private System.Windows.Forms.Label labTrip11;
        private System.Windows.Forms.TextBox tbxCCDBack10;
        private System.Windows.Forms.TextBox tbxTableBack10;
        private System.Windows.Forms.TextBox tbxCCDTop10;
        private System.Windows.Forms.TextBox tbxTableTop10;
        private System.Windows.Forms.Label labTrip10;
        private System.Windows.Forms.Button btnShiftResetZero;
        private System.Windows.Forms.CheckBox chkUseSimulateSendTwoDCode;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label labPieceSequenceSavePath;
        private System.Windows.Forms.TextBox tbxPieceSequenceSavePath;
        private System.Windows.Forms.Label labMatBatOrderCheckExitPath4Ppc;
        private System.Windows.Forms.TextBox tbxMatBatOrderCheckExitPath4Ppc;
        private System.Windows.Forms.Label labMatBatOrderCheckExitPath2Ppc;
        private System.Windows.Forms.TextBox tbxMatBatOrderCheckExitPath2Ppc;
        private System.Windows.Forms.Button btnMatBatOrderCheckExitPath4Ppc;
        private System.Windows.Forms.Button btnMatBatOrderCheckExitPath2Ppc;
        private System.Windows.Forms.Button btnPieceSequenceSavePath;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnReportOutputPath;
        private System.Windows.Forms.Label labReportOutputPath;
        private System.Windows.Forms.TextBox tbxReportOutputPath;
        private System.Windows.Forms.Label labReportVsPathPpc4;
        private System.Windows.Forms.TextBox tbxReportVsPathPpc4;
        private System.Windows.Forms.Label labReportVsPathPpc3;
        private System.Windows.Forms.TextBox tbxReportVsPathPpc3;
        private System.Windows.Forms.Label labReportVsPathPpc2;
        private System.Windows.Forms.TextBox tbxReportVsPathPpc2;
        private System.Windows.Forms.Button btnReportVsPathPpc;
        private System.Windows.Forms.Label labReportVsPathPpc1;
        private System.Windows.Forms.TextBox tbxReportVsPathPpc1;
        private System.Windows.Forms.CheckBox chkbUsePpc1AsDefault;
        private System.Windows.Forms.GroupBox gpbReportVsPath;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuSetting;
        private System.Windows.Forms.ToolStripMenuItem MenuSaveLearnFile;
        private System.Windows.Forms.ToolStripMenuItem MenuLoadLearnFile;
        private System.Windows.Forms.ToolStripMenuItem MenuDeleteLearnFile;
        private System.Windows.Forms.GroupBox gpbReportSetting;
        private System.Windows.Forms.Label labReportType;
        private System.Windows.Forms.ComboBox cmbReportType;
        private System.Windows.Forms.Label labCombineReportMBO;
        private System.Windows.Forms.TextBox tbxCombineReportMBO;
        private System.Windows.Forms.Button btnSetCombineReport;
        private System.Windows.Forms.Button btnSpecialSetting;
        private System.Windows.Forms.Label labVer;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox gpbSecsTest;
        private System.Windows.Forms.Button btnTestSecsEvent;
        private System.Windows.Forms.Label labSecsEventTime;
        private System.Windows.Forms.TextBox tbxSecsEventTime;
        private System.Windows.Forms.Label labSecsEventId;
        private System.Windows.Forms.TextBox tbxSecsEventId;
        private System.Windows.Forms.Button btnAddSecsEvent;
        private System.Windows.Forms.Label labLock;
        private System.Windows.Forms.TextBox tbxLock;
        private System.Windows.Forms.Button btnLock;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
    }
}
