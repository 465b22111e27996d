/*
 * Holds the WelreLix settings, shared state and fixed-layout structs, plus the report-merge
 * helpers. The constructor reads Communication.ini over the field defaults, sizes each per-PPC
 * array for four PPC ids and creates the GlobalVar objects. It then connects a PPC message control
 * and a local one, both reporting to OnReceiveSocketCommand. Merging starts at
 * SetCombineReportDirect, which resets a status and info text that failing steps such as the
 * flatness merge set to -1 and append to. The LED merge writes selected CSV columns, ordering rows
 * by the nearest LED sort point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ObvoRo.CommonDefine;
using ObvoRo.MessageCenter;
using ObvoRo.Others;

namespace ObvoRo
{
    public partial class WelreLix
    {
        #region Delegates and enums
        public delegate void DelegateRunOnce(int ID);
        public delegate void Delegate3dDetectorRunOnce(int ID);
        public delegate void SecsCommonEventHandler(int commandID, string data);

        public enum GetDefectNumberType
        {
            Front,
            Back,
            FrontAndBack,
        }

        public enum ReportType
        {
            None = 0,
            H4MiniLed = 1,
        }

        public enum XmlNodeDataType
        {
            None,
            TextBox,
            CheckBox,
        }

        /// <summary>
        /// The name of the mode is sent as text to the 3D program.
        /// </summary>
        public enum InMaterialDataMode
        {
            Trough,
            TroughAndSubRegion,
        }

        public enum EnumCommunicationCmmonFunctionId
        {
            DefectList = 1,
            RecordSetLoadName = 10,
            RecordSetLoadPercent = 11,
            RecordSetSaveName = 12,
            RecordSetSavePercent = 13,
            SendTestResult = 30,
            ReciveTestResult = 31,
        }
        #endregion

        #region Socket structs
        /// <summary>
        /// Pack = 1 leaves no padding, so this struct marshals to 41 bytes: cDoJob followed by
        /// sData, which is marshalled inline as exactly 40 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SendString
        {
            public byte cDoJob;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public byte[] sData;
        }

        /// <summary>
        /// Packed to 9 bytes, with the double directly after the byte; with default packing the
        /// double would sit at offset 8 and the struct would take 16 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SendData
        {
            public byte cDoJob;
            public double dData;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CheckDefectNumStru
        {
            public int defectcount;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CheckVsDataStru
        {
            public int nTotalNum;
        }

        /// <summary>
        /// Each bool is marshalled as one byte (U1) instead of the default 4-byte BOOL, so the
        /// struct is 4 + 4 + 32 + 512 = 552 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct InMaterialDataSocket
        {
            public int InMaterialTroughNumber;
            public int InMaterialTroughSubNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U1)]
            public bool[] MaterialTroughHave;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512, ArraySubType = UnmanagedType.U1)]
            public bool[] MaterialTroughSubHave;
        }

        /// <summary>
        /// U1 keeps the bool to one byte, giving 5 bytes with JumpPieces at offset 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct s3dCameraJumpPieceInspInfo
        {
            [MarshalAs(UnmanagedType.U1)]
            public bool IsJumpPiecesInsp;
            public int JumpPieces;
        }

        /// <summary>
        /// Three ints then six floats, 36 bytes in all, in the same order as the ThreeD_* values of
        /// Ut3dDetectorControl, with CameraStartZ in the place of ThreeD_CameraZPos.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct sParam3DDectotInfo
        {
            public int DataView;
            public int ScanNumber;
            public int OverLapPixels;
            public float ViewPitch;
            public float ViewLength;
            public float CameraStartX;
            public float CameraStartY;
            public float CameraStartZ;
            public float CameraResolution;
        }

        /// <summary>
        /// Holds managed strings and has no StructLayout, so unlike the structs around it, it has
        /// no fixed byte form.
        /// </summary>
        public struct s3dCameraMat_Bat_Serial
        {
            public string sMat;
            public string sBat;
            public string Serial;
            public string sOrderNo;
        }

        /// <summary>
        /// 19 four-byte fields with no padding, 76 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ParamStru
        {
            public int bAreaScan;
            public int CCDActivePixel;
            public float fCCD2StartPoint;
            public float fCCDStartPoint;
            public float fCheckWidth;
            public float fGroupPitch;
            public float fHorOverPixels;
            public float fPixelmm;
            public float fSubstrateHeight;
            public float fTable2StartPoint;
            public float fTableStartPoint;
            public float fUnitHPitch;
            public float fUnitVPitch;
            public int nGroupNum;
            public int nHNum;
            public int nOverPixels;
            public int nSingleRun;
            public int nVNum;
            public int nVView;
        }

        /// <summary>
        /// Same as ParamStru but with fSubstrateHeight2 inserted after fSubstrateHeight. It is
        /// therefore 80 bytes, and every field from fTable2StartPoint on sits 4 bytes later, so the
        /// two structs are not interchangeable.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ParamStru2
        {
            public int bAreaScan;
            public int CCDActivePixel;
            public float fCCD2StartPoint;
            public float fCCDStartPoint;
            public float fCheckWidth;
            public float fGroupPitch;
            public float fHorOverPixels;
            public float fPixelmm;
            public float fSubstrateHeight;
            public float fSubstrateHeight2;
            public float fTable2StartPoint;
            public float fTableStartPoint;
            public float fUnitHPitch;
            public float fUnitVPitch;
            public int nGroupNum;
            public int nHNum;
            public int nOverPixels;
            public int nSingleRun;
            public int nVNum;
            public int nVView;
        }
        #endregion

        public partial class MyString
        {
            /// <summary>
            /// Encoding.ASCII turns any character above 0x7F into '?', one byte per character.
            /// </summary>
            public static byte[] ToASCIIByteArray(string bufstr)
            {
                return System.Text.Encoding.ASCII.GetBytes(bufstr);
            }
            /// <summary>
            /// Each byte becomes one character; bytes above 0x7F come back as '?', and zero bytes
            /// stay in the string as '\0' characters.
            /// </summary>
            public static string FromASCIIByteArray(byte[] buf)
            {
                return System.Text.Encoding.ASCII.GetString(buf);
            }
        }

        #region Settings and state
        /// <summary>
        /// These are the values used when Communication.ini gives no PpcMaxNumber or StationNumber.
        /// PpcMaxNumber sets how many PPC addresses are read and is passed to the GlobalVar
        /// objects, while the per-PPC arrays are sized for four ids regardless.
        /// </summary>
        private int PpcMaxNumber = 2;
        private int StationNumber = 2;
        /// <summary>
        /// Second dimension of the per-strip error tables and length of m_ErrorNum, so strip
        /// indices run from 0 to 999.
        /// </summary>
        private int MaxStripNum = 1000;
        /// <summary>
        /// Length of the four MSTrip shift arrays.
        /// </summary>
        private int MSTripNumber = 2;
        /// <summary>
        /// Length of the CCDShift and TableShift arrays for top and back.
        /// </summary>
        private int TripShiftItemCount = 12;
        private int FrontMulteNumber = 1;
        private int BackMulteNumber = 1;
        private int Wait2DCodeSend = 100;

        /// <summary>
        /// The outer index is the PPC id; the constructor adds one empty list for each of the four
        /// ids, as it does for DataGL and DataGLOutRange.
        /// </summary>
        private List<List<string>> TwoDCodeRecoed = new List<List<string>>();
        private List<List<List<string>>> DataGL = new List<List<List<string>>>();
        private List<List<List<string>>> DataGLOutRange = new List<List<List<string>>>();
        private Queue<string> FrontTwoDCodeTempPass = new Queue<string>();
        private Queue<string> BackTwoDCodeTempPass = new Queue<string>();

        private string SendMatNo = "";
        private string SendBatNo = "";
        private string ReportMatBatOrder = "";
        private string RecordSetLoadFileName = "";
        private string RecordSetSaveFileName = "";

        /// <summary>
        /// Fixed path, read at the start of the constructor; many of the paths below are read from
        /// it, with these values as defaults.
        /// </summary>
        internal string CommunicationIniFile = @"D:\AOI\Communication\Communication.ini";
        private string LogPath = @"D:\AOI\Communication\Log\";
        private bool EnableLog = true;
        internal string CommunicationDll_LearnFile = @"D:\AOI\Communication\LearnFile\";
        internal string LearnFileSubName = "_Commu";
        private string TwoDCodeRecoedFileName = "_2DCode.csv";
        internal string PieceSequenceSavePath = @"D:\AOI\Communication\PieceSequence\";
        internal string MatBatOrderCheckExitPath2Ppc = @"D:\AOI\Communication\VSName2Ppc\";
        internal string MatBatOrderCheckExitPath4Ppc = @"D:\AOI\Communication\VSName4Ppc\";
        private string MatBatOrderRecordFile = @"D:\AOI\Communication\MatBatOrderRecord.csv";
        private List<MatBatOrderRecordUnit> MatBatOrderRecordData = new List<MatBatOrderRecordUnit>();

        internal string ReportOutputPath = @"D:\AOI\Communication\Report\";
        internal string ReportVsPathPpc1 = @"D:\AOI\VSData\C1\";
        internal string ReportVsPathPpc2 = @"D:\AOI\VSData\S1\";
        internal string ReportVsPathPpc3 = @"D:\AOI\VSData\C2\";
        internal string ReportVsPathPpc4 = @"D:\AOI\VSData\S2\";
        internal bool bUsePpc1AsDefault = false;
        internal string PROCESS_PC1 = "PROCESS_PC1";
        private string ReportSettingDireName = @"ReportSetting\";
        /// <summary>
        /// Created with the object; frmSpecialSettingH4MiniLed edits its specialH4MiniLed part,
        /// which the LED merge reads.
        /// </summary>
        internal ReportSetting m_reportSetting = new ReportSetting();
        private string _CombineReportStatusInfo = "";

        private string RecipeParameterSettingFile = @"D:\AOI\Communication\RecipeParameterSetting.csv";
        private int RecipeParameterListHeadLine = 1;
        private List<List<string>> RecipeParameterSettingData = new List<List<string>>();
        private List<string> RecipeParameterList = new List<string>();
        private XmlDocument TopCommonXml = new XmlDocument();
        private XmlDocument BackCommonXml = new XmlDocument();
        private string TopCommonXmlFileName = @"D:\AOI\Communication\TopCommon.xml";
        private string BackCommonXmlFileName = @"D:\AOI\Communication\BackCommon.xml";
        private string TopCommonXmlFileNameToAoi = @"D:\AOI\Communication\TopCommonToAoi.xml";
        private string BackCommonXmlFileNameToAoi = @"D:\AOI\Communication\BackCommonToAoi.xml";

        /// <summary>
        /// Element names of the DefectList event, one per value in the order they are added.
        /// </summary>
        private string[] SecsDataItemName_H4MiniLed = new string[] { "MatNo", "BatNo", "OrderNo", "QRCode", "Result", "GL1", "GL2", "GL3", "GL4" };

        /// <summary>
        /// Null when the settings file names no password, so the settings window stays locked.
        /// </summary>
        internal string AccessPassword = null;
        #endregion

        /// <summary>
        /// Reads the settings, creates the shared objects and starts listening for the PPCs and
        /// the local 3D-detector program.
        /// </summary>
        public WelreLix()
        {
            // Each read passes the field's current value or a literal as the default, so the
            // initialisers above are the values used when the file gives none.
            UTModule.IniFile ini = new UTModule.IniFile(CommunicationIniFile);
            PpcMaxNumber = ini.ReadInt("Communication", "PpcMaxNumber", PpcMaxNumber);
            StationNumber = ini.ReadInt("Communication", "StationNumber", StationNumber);
            string PpcServerIp = ini.ReadValue("Communication", "PpcServerIp", "0.0.0.0");
            int PpcServerPort = ini.ReadInt("Communication", "PpcServerPort", 6000);
            string LocalServerIp = ini.ReadValue("Communication", "LocalServerIp", "127.0.0.1");
            int LocalServerPort = ini.ReadInt("Communication", "LocalServerPort", 6001);
            PROCESS_PC1 = ini.ReadValue("Communication", "PROCESS_PC1", PROCESS_PC1);
            AccessPassword = ini.ReadValue("Communication", "AccessPassword", AccessPassword);

            TopAndBack = ini.ReadBool("Setting", "TopAndBack", false);
            bEnableSecsEvent = ini.ReadBool("Setting", "bEnableSecsEvent", true);
            bOrderNoByDate = ini.ReadBool("Setting", "bOrderNoByDate", false);
            bGetEmptyStringNoSendTwo = ini.ReadBool("Setting", "bGetEmptyStringNoSendTwo", false);
            CalculateTotalPieceIndexFormZero = ini.ReadBool("Setting", "CalculateTotalPieceIndexFormZero", false);
            Wait2DCodeSend = ini.ReadInt("Setting", "Wait2DCodeSend", Wait2DCodeSend);
            PieceSequenceSavePath = ini.ReadValue("Setting", "PieceSequenceSavePath", PieceSequenceSavePath);
            MatBatOrderCheckExitPath2Ppc = ini.ReadValue("Setting", "MatBatOrderCheckExitPath2Ppc", MatBatOrderCheckExitPath2Ppc);
            MatBatOrderCheckExitPath4Ppc = ini.ReadValue("Setting", "MatBatOrderCheckExitPath4Ppc", MatBatOrderCheckExitPath4Ppc);
            // Read here because it is copied into ProductInfo right after ProductInfo is created
            // below.
            MultiScanGapMode = ini.ReadInt("Setting", "MultiScanGapMode", 0);
            EnableControlSetMultiScan = ini.ReadBool("Setting", "EnableControlSetMultiScan", false);
            NewMultiScanBufferCheck = ini.ReadBool("Setting", "NewMultiScanBufferCheck", false);
            UseSimulateSendTwoDCode = ini.ReadBool("Setting", "UseSimulateSendTwoDCode", false);
            CommunicationDll_LearnFile = ini.ReadValue("Setting", "LearnFilePath", CommunicationDll_LearnFile);
            RecipeParameterSettingFile = ini.ReadValue("Setting", "RecipeParameterSettingFile", RecipeParameterSettingFile);
            TopCommonXmlFileName = ini.ReadValue("Setting", "TopCommonXmlFileName", TopCommonXmlFileName);
            BackCommonXmlFileName = ini.ReadValue("Setting", "BackCommonXmlFileName", BackCommonXmlFileName);
            TopCommonXmlFileNameToAoi = ini.ReadValue("Setting", "TopCommonXmlFileNameToAoi", TopCommonXmlFileNameToAoi);
            BackCommonXmlFileNameToAoi = ini.ReadValue("Setting", "BackCommonXmlFileNameToAoi", BackCommonXmlFileNameToAoi);

            ReportOutputPath = ini.ReadValue("ReportSetting", "ReportOutputPath", ReportOutputPath);
            bUsePpc1AsDefault = ini.ReadBool("ReportSetting", "bUsePpc1AsDefault", bUsePpc1AsDefault);
            ReportVsPathPpc1 = ini.ReadValue("ReportSetting", "ReportVsPathPpc1", ReportVsPathPpc1);
            ReportVsPathPpc2 = ini.ReadValue("ReportSetting", "ReportVsPathPpc2", ReportVsPathPpc2);
            ReportVsPathPpc3 = ini.ReadValue("ReportSetting", "ReportVsPathPpc3", ReportVsPathPpc3);
            ReportVsPathPpc4 = ini.ReadValue("ReportSetting", "ReportVsPathPpc4", ReportVsPathPpc4);

            // Per-PPC state is indexed by PPC id 0-3; the piece tables by PPC id and piece.
            int PpcSlots = 4;
            // Sized for four ids whatever PpcMaxNumber is; for example, with PpcMaxNumber 2, ids 2
            // and 3 still index within bounds.
            _PPCConnent = new bool[PpcSlots];
            _SendVSFileStatic = new bool[PpcSlots];
            _TwoDCodeNumFlag = new bool[PpcSlots];
            _CheckDFNFlag = new bool[PpcSlots];
            _AutoRunOKFlag = new bool[PpcSlots];
            _StartLiveOKFlag = new bool[PpcSlots];
            _LoadFileOKFlag = new bool[PpcSlots];
            _DeleteFileOKFlag = new bool[PpcSlots];
            _SaveFileOKFlag = new bool[PpcSlots];
            _SocketConnect = new bool[PpcSlots];
            _LoadLearnFilePercent = new double[PpcSlots];
            _SaveLearnFilePercent = new double[PpcSlots];
            _iPPCImageBuffer = new int[PpcSlots];
            // Indexed by PPC and strip: a [4, 1000] table with the default MaxStripNum.
            m_ErrorResult = new bool[PpcSlots, MaxStripNum];
            m_ErrorPPCNum = new byte[PpcSlots, MaxStripNum];
            m_ErrorNum = new int[MaxStripNum];
            // Each strip's count starts at -1 rather than the 0 a new int array holds.
            for (int i = 0; i < MaxStripNum; i++)
            {
                m_ErrorNum[i] = -1;
            }
            // At least four entries: a StationNumber of 2 gives 4, and a StationNumber of 6 gives
            // 6.
            PortDefectNum = new int[Math.Max(StationNumber, PpcSlots)];
            DefectNumPort1 = new List<int>();
            DefectNumPort2 = new List<int>();
            DefectNumPort3 = new List<int>();
            DefectNumPort4 = new List<int>();
            // One entry per PPC id, created before any data arrives so that indexing by id works
            // from the start.
            for (int i = 0; i < PpcSlots; i++)
            {
                TwoDCodeRecoed.Add(new List<string>());
                DataGL.Add(new List<List<string>>());
                DataGLOutRange.Add(new List<List<string>>());
            }

            // Fifteen entries each, a fixed count not tied to the settings above.
            TopCCDShift = new float[15];
            BackCCDShift = new float[15];
            MSTripCCDShiftTop = new float[MSTripNumber];
            MSTripTableShiftTop = new float[MSTripNumber];
            MSTripCCDShiftBack = new float[MSTripNumber];
            MSTripTableShiftBack = new float[MSTripNumber];
            CCDShiftTop = new float[TripShiftItemCount];
            TableShiftTop = new float[TripShiftItemCount];
            CCDShiftBack = new float[TripShiftItemCount];
            TableShiftBack = new float[TripShiftItemCount];
            // Fixed paths, not read from Communication.ini.
            iniTopCCDShift = new UTModule.IniFile(@"D:\AOI\Communication\TopCCDShift.ini");
            iniBackCCDShift = new UTModule.IniFile(@"D:\AOI\Communication\BackCCDShift.ini");
            iniScanShift = new UTModule.IniFile(@"D:\AOI\Communication\ScanShift.ini");

            // ProductInfo must exist before its PPCData.MultiScanGapMode is assigned just below.
            GlobalVar.FlowController = new UtFlowControl(PpcMaxNumber);
            GlobalVar.ProductInfo = new UtProductInfo(PpcMaxNumber);
            GlobalVar.ThreeDDectorControl = new Ut3dDetectorControl();
            GlobalVar.ProductInfo.PPCData.MultiScanGapMode = MultiScanGapMode;
            SetMutliscanTable(0);
            SetMutliscanTable(1);

            SetLogFileAuto();

            GlobalVar.MessageControl = new UtMessageControl("PPC", PpcMaxNumber);
            // Addresses are read as PpcIp1, PpcIp2 and so on, for indices 0 to PpcMaxNumber - 1.
            for (int i = 0; i < PpcMaxNumber; i++)
            {
                // A missing key leaves the control's own default address.
                GlobalVar.MessageControl.SetPpcIp(i, ini.ReadValue("Communication", "PpcIp" + (i + 1), ""));
            }
            GlobalVar.LocalMessageControl = new UtMessageControl("Local", PpcMaxNumber);
            // Both controls report to the same handler, attached before Connect so that any event
            // raised once connecting starts already has a receiver.
            GlobalVar.MessageControl.SocketCallbackEvent += OnReceiveSocketCommand;
            GlobalVar.LocalMessageControl.SocketCallbackEvent += OnReceiveSocketCommand;
            GlobalVar.MessageControl.Connect(PpcServerIp, PpcServerPort);
            GlobalVar.LocalMessageControl.Connect(LocalServerIp, LocalServerPort);
        }

        #region Helpers
        /// <summary>
        /// Adds the trailing backslash a path needs before file names are appended. An empty path
        /// is left as it is.
        /// </summary>
        public static void CheckPathEndWithSlash(ref string sPath)
        {
            // For example, "D:\AOI" becomes "D:\AOI\", while "D:\AOI\" stays as it is; a null path
            // throws on Length.
            if (sPath.Length > 0 && sPath[sPath.Length - 1] != '\\')
            {
                sPath += '\\';
            }
        }

        /// <summary>
        /// Creates the folder when it is missing. When that fails the message is shown and false
        /// is returned.
        /// </summary>
        public static bool CheckAndCreateDirectory(string path, string message)
        {
            if (Directory.Exists(path))
            {
                return true;
            }
            try
            {
                Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception)
            {
                // Only the caller's message is shown; the exception's own text is dropped.
                MessageBox.Show(message);
                return false;
            }
        }

        /// <summary>
        /// Valid ids are 0 to 3, the length of _SocketConnect; any other id throws
        /// IndexOutOfRangeException.
        /// </summary>
        public bool GetPpcIsConnect(int ID)
        {
            return _SocketConnect[ID];
        }
        #endregion

        #region 合併報表
        /// <summary>
        /// Clears the status and info, then merges the reports of ReportMatBatOrder for the current
        /// report type.
        /// </summary>
        public void SetCombineReportDirect()
        {
            // Reset first so the status and info describe only this merge; a report type other
            // than H4MiniLed leaves them at 0 and empty.
            _CombineReportStatus = 0;
            _CombineReportStatusInfo = "";
            if (m_reportSetting.reportType == ReportType.H4MiniLed)
            {
                CombineReport_H4MiniLed(ReportMatBatOrder);
            }
        }

        /// <summary>
        /// Below zero when a report of the last merge failed.
        /// </summary>
        public int ReadCombineReportStatus()
        {
            return _CombineReportStatus;
        }

        public string ReadCombineReportInfo()
        {
            return _CombineReportStatusInfo;
        }

        private void CallReportFlatness_H4MiniLed(string MatBatOrder)
        {
            // An empty category and class are passed, so those two fields of the logged line are
            // blank.
            GlobalVar.DebugMsg.Add("", "", "CallReportFlatness_H4MiniLed", "Start");
            try
            {
                // A null or empty MatBatOrder sets the status to -1 and adds a line to the info
                // without touching any file.
                if (string.IsNullOrEmpty(MatBatOrder))
                {
                    _CombineReportStatus = -1;
                    _CombineReportStatusInfo += "平整度報表合併失敗 料批序不正確 \r\n";
                    return;
                }
                // Both folders use the same file name; for example, MatBatOrder "M_B_O" gives
                // "M_B_O_Flatness.csv" under ReportVsPathPpc1 and under ReportVsPathPpc3.
                string FileName = "_Flatness.csv";
                // Like the GL report: C1 from PPC1's folder, C2 from PPC3's, rows interleaved.
                string fileNameC1 = ReportVsPathPpc1 + MatBatOrder + FileName;
                string fileNameC2 = ReportVsPathPpc3 + MatBatOrder + FileName;
                // Only the C1 file is checked; when it is missing, nothing is merged and the
                // status and info are left unchanged.
                if (File.Exists(fileNameC1))
                {
                    MergeGL_H4MiniLed(fileNameC1, fileNameC2);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the merge becomes status -1, with the order and the exception
                // message added to the info; it is not rethrown.
                _CombineReportStatus = -1;
                _CombineReportStatusInfo += "錯誤 平整度報表合併失敗: " + MatBatOrder + "\r\n" + ex.Message + "\r\n";
            }
        }

        /// <summary>
        /// Writes the LED rows of all files, in file order, to one file under ReportOutputPath. The
        /// rows of a file have their columns in ItemName order and no header line; only the
        /// OutputItem columns are written, under a header of their names. When a sort order is
        /// set, the rows of each file follow it: a row goes to the nearest sort point by its
        /// ItemXIndex/ItemYIndex values, and rows without numbers there come last.
        /// </summary>
        private void MergeLedFullSize_H4MiniLed(List<string> MergeAllFile)
        {
            // An empty list returns before the output file is opened, so no merge file is created
            // or overwritten.
            if (MergeAllFile.Count == 0)
            {
                return;
            }
            SpecialSettingH4MiniLed Special = m_reportSetting.specialH4MiniLed;
            // For example, ReportMatBatOrder "M_B_O" gives ReportOutputPath +
            // "M_B_O_MiniLEDFullSizeV2_merge.csv"; passing false for append replaces an existing
            // file.
            string mergeFileName = ReportOutputPath + ReportMatBatOrder + "_MiniLEDFullSizeV2_merge.csv";
            StreamWriter sw = new StreamWriter(mergeFileName, false, Encoding.Default);
            string Line = "";
            // Each name is followed by a comma, and an OutputItem index past the end of ItemName
            // gives an empty name, so the column count still matches. For example, ItemName {A, B,
            // C} and OutputItem {0, 2} give the header "A,C,".
            for (int i = 0; i < Special.OutputItem.Count; i++)
            {
                Line += (Special.OutputItem[i] < Special.ItemName.Length ? Special.ItemName[Special.OutputItem[i]] : "") + ",";
            }
            sw.Write(Line + "\r\n");

            for (int f = 0; f < MergeAllFile.Count; f++)
            {
                StreamReader sr = new StreamReader(MergeAllFile[f], Encoding.Default);
                // Text is split into rows on CRLF with empty lines dropped, then into cells on
                // commas with no quote handling, so a value containing a comma spreads over two
                // cells.
                List<string[]> Rows = sr.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Split(',')).ToList();
                sr.Close();
                if (Special.SortLedOrder.Count > 0)
                {
                    // OrderBy is stable, so rows nearest the same sort point keep their file
                    // order, and rows scored int.MaxValue go after all others.
                    Rows = Rows.OrderBy(r => NearestSortLedIndex(Special.SortLedOrder, r)).ToList();
                }
                foreach (string[] Row in Rows)
                {
                    Line = "";
                    for (int i = 0; i < Special.OutputItem.Count; i++)
                    {
                        // A row shorter than an output index gets an empty cell there, keeping
                        // each line as wide as the header.
                        Line += (Special.OutputItem[i] < Row.Length ? Row[Special.OutputItem[i]] : "") + ",";
                    }
                    sw.Write(Line + "\r\n");
                }
            }
            sw.Close();
        }

        private static int NearestSortLedIndex(List<PointF> SortLedOrder, string[] Row)
        {
            float x, y;
            // A row too short to hold both columns, or whose X or Y does not parse as a float in
            // the current culture, gets int.MaxValue.
            if (Row.Length <= Math.Max(SpecialSettingH4MiniLed.ItemXIndex, SpecialSettingH4MiniLed.ItemYIndex)
                || !float.TryParse(Row[SpecialSettingH4MiniLed.ItemXIndex], out x) || !float.TryParse(Row[SpecialSettingH4MiniLed.ItemYIndex], out y))
            {
                return int.MaxValue;
            }
            // Linear search for the smallest squared distance; the strict < keeps the lower index
            // on a tie. For example, with points (0,0) and (10,0), a row at (6,0) compares 16 < 36
            // and gets index 1, while a row at (5,0) gives 25, not below 25, so it keeps index 0.
            int Nearest = 0;
            for (int i = 1; i < SortLedOrder.Count; i++)
            {
                float dx = SortLedOrder[i].X - x, dy = SortLedOrder[i].Y - y;
                float nx = SortLedOrder[Nearest].X - x, ny = SortLedOrder[Nearest].Y - y;
                if (dx * dx + dy * dy < nx * nx + ny * ny)
                {
                    Nearest = i;
                }
            }
            return Nearest;
        }
        #endregion
    }
}
