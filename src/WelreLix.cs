/*
 * Coordinates a set of PPC stations for an inspection run. It keeps the log settings in an ini
 * file and loads, saves and deletes learn-file folders on disk. Commands go to each PPC through
 * GlobalVar.MessageControl, and several follow one pattern: a Reset routine clears a per-PPC flag
 * array, the command is sent to PPC indices 0 to PpcMaxNumber-1, and a Check...AllRespond method
 * reports whether every slot has turned true. 2D codes are queued by side, read back per piece
 * from TwoDCodeRecoed, and written to or loaded from comma-separated files. The in-material check
 * hands the wait to a background thread that ends on a response flag or after 7 seconds.
 */
namespace ObvoRo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Sockets;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class WelreLix
    {
        private bool bUseStationNumber;
        /// <summary>
        /// Each per-PPC array here is indexed 0 to PpcMaxNumber-1 by the reset and check loops
        /// below, so each must hold at least PpcMaxNumber entries.
        /// </summary>
        private bool[] _PPCConnent;
        private bool[] _SendVSFileStatic;
        private bool[] _TwoDCodeNumFlag;
        private bool[] _CheckDFNFlag;
        private bool[] _AutoRunOKFlag;
        private bool[] _StartLiveOKFlag;
        private bool[] _LoadFileOKFlag;
        private bool[] _DeleteFileOKFlag;
        private bool[] _SaveFileOKFlag;
        private bool[] _SocketConnect;
        private double[] _LoadLearnFilePercent;
        private double[] _SaveLearnFilePercent;
        private int[] _iPPCImageBuffer;
        private bool[,] m_ErrorResult;
        private byte[,] m_ErrorPPCNum;
        private int[] m_ErrorNum;
        private int iPPC1Times;
        private int iPPC2Times;
        private int iPPC3Times;
        private int iPPC4Times;
        /// <summary>
        /// Completed-piece count that ReadIsAutoRunFinish compares against and
        /// ReadTotalInspDonePiece returns.
        /// </summary>
        private int nTotalInspDone;
        private int[] PortDefectNum;
        private int iSumDefectNum;
        private List<int> DefectNumPort1;
        private List<int> DefectNumPort2;
        private List<int> DefectNumPort3;
        private List<int> DefectNumPort4;
        /// <summary>
        /// Set back to false at the start of every SetAutoRun.
        /// </summary>
        private bool bNoCountBuffer;
        private float[] TopCCDShift;
        private float[] BackCCDShift;
        private UTModule.IniFile iniSystem;
        private UTModule.IniFile iniTopCCDShift;
        private UTModule.IniFile iniBackCCDShift;
        internal UTModule.IniFile iniScanShift;
        public float[] MSTripCCDShiftTop;
        public float[] MSTripTableShiftTop;
        public float[] MSTripCCDShiftBack;
        public float[] MSTripTableShiftBack;
        public float[] CCDShiftTop;
        public float[] TableShiftTop;
        public float[] CCDShiftBack;
        public float[] TableShiftBack;
        private DelegateRunOnce m_DelegateRunOnce;
        private Delegate3dDetectorRunOnce m_Delegate3dDetectorRunOnce;
        private bool WaitStartInMaterialRespond;
        /// <summary>
        /// Stays null until a result arrives. The timeout path and the no-connection path also set
        /// it to null.
        /// </summary>
        private List<InMaterialData> _InMaterialDataResult;
        /// <summary>
        /// Goes true when the in-material check has finished. This covers a real completion, the
        /// timeout path and the no-local-connection path, so a true flag alone does not mean data
        /// is present.
        /// </summary>
        private bool _StartInMaterialCheckFlag;
        internal bool UseSimulateSendTwoDCode;
        private int FrontLastStartLivePiece;
        private int FrontLastStartLivePieceCount;
        private int BackLastStartLivePiece;
        private int BackLastStartLivePieceCount;
        /// <summary>
        /// When true, SetTwoDCodeNum drops empty and "ERROR" codes instead of queuing the
        /// replacement value.
        /// </summary>
        private bool bGetEmptyStringNoSendTwo;
        private int iTopStarLiveTimes;
        private int iBackStarLiveTimes;
        private bool bRecordSetLoadFileSocket;
        private bool bRecordSetSaveFileSocket;
        /// <summary>
        /// Formatted with "D3" in the 2D-code and sequence file names, so order 7 becomes "007".
        /// </summary>
        private int SendOrderNo;
        private bool bOrderNoByDate;
        internal bool NewMultiScanBufferCheck;
        private bool DisableLocalMessage;
        private bool TopAndBack;
        private SecsCommonEventHandler m_SecsCommonEventHandler;
        private bool bEnableSecsEvent;
        private bool AskTopRecipeXmlRespond;
        private bool AskBackRecipeXmlRespond;
        private bool _CombineReportFlag;
        private int _CombineReportStatus;
        internal bool EnableControlSetMultiScan;
        private int MultiScanGapMode;
        private bool CalculateTotalPieceIndexFormZero;

        /// <summary>
        /// Reads the log folder and enable switch from CommunicationIniFile, using defaults when
        /// the keys are missing. It writes both values back, so the defaults appear in the file
        /// after the first run.
        /// </summary>
        private void SetLogFileAuto()
        {
            ObvoRo.CommonDefine.IniOper oper = new ObvoRo.CommonDefine.IniOper(this.CommunicationIniFile);
            this.LogPath = oper.ReadValue("Log", "Logpath", @"D:\AOI\Communication\Log\");
            // The folder is later joined to a bare file name by string concatenation, so it must
            // end with a slash.
            CheckPathEndWithSlash(ref this.LogPath);
            oper.WriteValue("Log", "Logpath", this.LogPath);
            this.EnableLog = oper.ReadValue("Log", "EnableLog", true);
            oper.WriteValue("Log", "EnableLog", this.EnableLog);
            if (this.EnableLog)
            {
                if (!Directory.Exists(this.LogPath))
                {
                    Directory.CreateDirectory(this.LogPath);
                }
                // One log file per day: the date in yyyyMMdd form is prefixed to a fixed suffix.
                // Calling this again on a later day switches to a new file.
                string logFileName = DateTime.Now.ToString("yyyyMMdd") + "_UtPG02Commu.txt";
                logFileName = this.LogPath + logFileName;
                this.SetLogFileName(logFileName);
            }
        }

        public void SetLogFileName(string FileName)
        {
            GlobalVar.DebugMsg.SetLogFileName(FileName);
        }

        public string GetLogFileName()
        {
            return GlobalVar.DebugMsg.GetLogFileName();
        }

        /// <summary>
        /// Writes one debug entry and pauses for 10 ms. It touches no state.
        /// </summary>
        public void Test1()
        {
            ObvoRo.CommonDefine.Common.DebugMsg.Add(ObvoRo.CommonDefine.LogType.LogDebug, this.ToString(), "Test1", "Test Log1");
            Thread.Sleep(10);
        }

        /// <summary>
        /// Write-only. Each assignment replaces the delegate stored before it.
        /// </summary>
        public virtual WelreLix.DelegateRunOnce OnRunOnce
        {
            set
            {
                this.m_DelegateRunOnce = value;
            }
        }

        public virtual WelreLix.Delegate3dDetectorRunOnce On3dDetectorRunOnce
        {
            set
            {
                this.m_Delegate3dDetectorRunOnce = value;
            }
        }

        /// <summary>
        /// A learn file is a folder, not a single file. If the folder does not exist, the call does
        /// nothing beyond the log entry.
        /// </summary>
        public void LoadLearnFile(string FileName)
        {
            GlobalVar.DebugMsg.Add("LearnFile", "", "LoadLearnFile", "FileName:" + FileName);
            // For example, FileName "P1" with LearnFileSubName "_S" gives
            // CommunicationDll_LearnFile + "P1_S\".
            string PathName = this.CommunicationDll_LearnFile + FileName + this.LearnFileSubName + @"\";
            if (Directory.Exists(PathName))
            {
                this.InternalLoadLearnFile(PathName);
            }
        }

        private void InternalLoadLearnFile(string PathName)
        {
            // Checked again because this private entry point can be reached without the public
            // check.
            if (Directory.Exists(PathName))
            {
                this.LoadReportSettingFile(PathName);
            }
        }

        /// <summary>
        /// The same dialog class serves both loading and deleting; the mode set before ShowDialog
        /// selects which. ShowDialog blocks until the form closes.
        /// </summary>
        public void ShowLoadLearnFileForm()
        {
            frmLoadLearnFile file = new frmLoadLearnFile(this);
            file.SetLoadFileMode();
            file.ShowDialog();
        }

        public void ShowSaveLearnFileForm()
        {
            frmSaveLearnFile file = new frmSaveLearnFile(this);
            file.ShowDialog();
        }

        /// <summary>
        /// Saving replaces the whole folder: an existing one is deleted recursively, then recreated
        /// empty, so files left over from an earlier save do not survive.
        /// </summary>
        public void SaveLearnFile(string FileName)
        {
            GlobalVar.DebugMsg.Add("LearnFile", "", "SaveLearnFile", "FileName:" + FileName);
            string PathName = this.CommunicationDll_LearnFile + FileName + this.LearnFileSubName + @"\";
            if (Directory.Exists(PathName))
            {
                this.DeleteLearnFile(FileName);
            }
            this.InternalSaveLearnFile(PathName);
        }

        private void InternalSaveLearnFile(string PathName)
        {
            // Recreates the folder that SaveLearnFile may just have removed, then writes the
            // report settings into it.
            if (!Directory.Exists(PathName))
            {
                Directory.CreateDirectory(PathName);
            }
            this.SaveReportSettingFile(PathName);
        }

        public void DeleteLearnFile(string FileName)
        {
            GlobalVar.DebugMsg.Add("LearnFile", "", "DeleteLearnFile", "FileName:" + FileName);
            string path = this.CommunicationDll_LearnFile + FileName + this.LearnFileSubName + @"\";
            if (Directory.Exists(path))
            {
                // The true argument deletes the folder together with all its contents.
                Directory.Delete(path, true);
            }
        }

        public void ShowDeleteLearnFileForm()
        {
            frmLoadLearnFile file = new frmLoadLearnFile(this);
            file.SetDeleteFileMode();
            file.ShowDialog();
        }

        /// <summary>
        /// Prefixes "&amp;" and packs the code as ASCII into a fixed 40-byte field. If the
        /// converted bytes are longer than 40, CopyTo throws before anything is sent.
        /// </summary>
        public void SetTwoDCodeNum(string Code)
        {
            Code = "&" + Code;
            this.CheckTwoDCodeNumFlagAllRespond();
            SendString ss = new SendString();
            ss.sData = new byte[40];
            MyString.ToASCIIByteArray(Code).CopyTo(ss.sData, 0);
            ss.cDoJob = 150;
            byte[] udpData = ByteConvert.StructToBytes(ss);
            // The same packet goes to every PPC index from 0 to PpcMaxNumber-1.
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                GlobalVar.MessageControl.SendData(i, (char)150, udpData, udpData.Length);
            }
        }

        /// <summary>
        /// Clears the reply flag of each PPC so that CheckTwoDCodeNumFlagAllRespond reports false
        /// until every PPC answers again.
        /// </summary>
        public void ResetTwoDCodeNumFlag()
        {
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                this._TwoDCodeNumFlag[i] = false;
            }
        }

        /// <summary>
        /// Returns true only if every slot from 0 to PpcMaxNumber-1 is true. It stops at the first
        /// false slot, and with PpcMaxNumber 0 it returns true.
        /// </summary>
        public bool CheckTwoDCodeNumFlagAllRespond()
        {
            bool bRespond = true;
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                if (!this._TwoDCodeNumFlag[i])
                {
                    bRespond = false;
                    break;
                }
            }
            return bRespond;
        }

        /// <summary>
        /// Builds an 18-digit timestamp down to ten-thousandths of a second, for example 2-digit
        /// fields after a 4-digit year.
        /// </summary>
        private string GetSimulateTwoDCode()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssffff");
        }

        /// <summary>
        /// Queues the code on the front or back queue instead of sending it at once. Empty and
        /// "ERROR" inputs are logged and either replaced by "65535" or dropped, depending on
        /// bGetEmptyStringNoSendTwo.
        /// </summary>
        public void SetTwoDCodeNum(string Code, int _Side = 0)
        {
            if (Code == "")
            {
                GlobalVar.DebugMsg.Add("2D Code", "", "SetTwoDCodeNum", "Find Set \"\"string\tSide: " + _Side);
                Code = "65535";
                if (this.bGetEmptyStringNoSendTwo)
                {
                    return;
                }
            }
            if (Code == "ERROR")
            {
                GlobalVar.DebugMsg.Add("2D Code", "", "SetTwoDCodeNum", "Find Set \"ERROR\"string\tSide: " + _Side);
                Code = "65535";
                if (this.bGetEmptyStringNoSendTwo)
                {
                    return;
                }
            }
            // The "&" prefix is added after any replacement, so a replaced code is queued as
            // "&65535".
            Code = "&" + Code;
            GlobalVar.DebugMsg.Add("2D Code", "", "SetTwoDCodeNum", "Code: " + Code + "\tSide: " + _Side);
            // Side parity chooses the queue: sides 0 and 2 go to the front queue, sides 1 and 3 to
            // the back queue.
            if ((_Side % 2) == 0)
            {
                GlobalVar.DebugMsg.Add("2D Code", "", "SetTwoDCodeNum", "Fornt Queue Count: " + this.FrontTwoDCodeTempPass.Count);
                this.FrontTwoDCodeTempPass.Enqueue(Code);
            }
            else
            {
                GlobalVar.DebugMsg.Add("2D Code", "", "SetTwoDCodeNum", "Back Queue Count: " + this.BackTwoDCodeTempPass.Count);
                this.BackTwoDCodeTempPass.Enqueue(Code);
            }
        }

        /// <summary>
        /// Empties each inner list but keeps the outer list, so the number of PPC slots stays the
        /// same.
        /// </summary>
        public void TwoDCodeRecoedListClear()
        {
            for (int i = 0; i < this.TwoDCodeRecoed.Count; i++)
            {
                this.TwoDCodeRecoed[i].Clear();
            }
        }

        /// <summary>
        /// Returns the stored 2D code for a zero-based piece. A negative piece, an index past the
        /// end of the list or any exception gives "".
        /// </summary>
        public string ReadTwoDCode(int piece)
        {
            string result = "";
            if (piece < 0)
            {
                return "";
            }
            try
            {
                int iPpcStation = 0;
                int iPpcStationIndex = 0;
                // With one or two PPCs the piece number is used directly as the index into list 0.
                if (this.PpcMaxNumber == 2 || this.PpcMaxNumber == 1)
                {
                    // Bounds check: with 5 stored codes, pieces 0 to 4 return a code and piece 5
                    // returns "".
                    if (this.TwoDCodeRecoed[0].Count > piece)
                    {
                        result = this.TwoDCodeRecoed[0][piece];
                        GlobalVar.DebugMsg.Add("", "", "ReadTwoDCode", "piece/station/index/2D: " + piece + "/0/" + piece + "/" + result);
                        return result;
                    }
                    return "";
                }
                // With more than two PPCs, the piece is first mapped to a station and an index
                // within that station's list.
                this.PieceIdToPpcStation(piece, ref iPpcStation, ref iPpcStationIndex);
                // Even stations read list 0 and odd stations read list 2. For example, station 3
                // with index 5 reads TwoDCodeRecoed[2][5].
                if ((iPpcStation % 2) == 0)
                {
                    if (this.TwoDCodeRecoed[0].Count > iPpcStationIndex)
                    {
                        result = this.TwoDCodeRecoed[0][iPpcStationIndex];
                        GlobalVar.DebugMsg.Add("", "", "ReadTwoDCode", "piece/station/index/2D: " + piece + "/0/" + iPpcStationIndex + "/" + result);
                        return result;
                    }
                    return "";
                }
                if (this.TwoDCodeRecoed[2].Count > iPpcStationIndex)
                {
                    result = this.TwoDCodeRecoed[2][iPpcStationIndex];
                    GlobalVar.DebugMsg.Add("", "", "ReadTwoDCode", "piece/station/index/2D: " + piece + "/2/" + iPpcStationIndex + "/" + result);
                    return result;
                }
                return "";
            }
            catch (Exception ex)
            {
                // Errors, such as a missing list at index 2, are logged and turned into an empty
                // result.
                GlobalVar.DebugMsg.Add("", "", "ReadTwoDCode", "Error:" + ex.Message);
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Appends dataCount entries of the form "list_row_timestamp" to every list without
        /// clearing first, so repeated calls add more rows.
        /// </summary>
        public void TwoDCodeRecoedListSetTestData(int dataCount = 10)
        {
            for (int i = 0; i < this.TwoDCodeRecoed.Count; i++)
            {
                for (int j = 0; j < dataCount; j++)
                {
                    string tempStr = i.ToString() + "_" + j + "_" + DateTime.Now.ToString("yyyyMMddHHmmssffff");
                    this.TwoDCodeRecoed[i].Add(tempStr);
                }
            }
        }

        /// <summary>
        /// Loads a comma-separated file in the format TwoDCodeRecoedListSaveFunction writes,
        /// filling lists 0 to 3 from columns 1 to 4. A missing file leaves the current data
        /// untouched.
        /// </summary>
        public void TwoDCodeRecoedListLoadTestData(string FileName)
        {
            if (!File.Exists(FileName))
            {
                return;
            }
            // The clear happens only after the file is found to exist, so a bad path keeps the old
            // records.
            this.TwoDCodeRecoedListClear();
            // Row 0 is the header line, so reading starts at row 1.
            int SStart = 1;
            string[] strs = null;
            StreamReader reader = new StreamReader(FileName, Encoding.Default);
            // Splitting on CRLF with empty entries removed drops blank lines, including the one
            // after the last row.
            strs = reader.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            reader.Close();
            try
            {
                // A row such as "3,a,b,c,d," splits into six fields; field 0 is the row number and
                // the empty last field is ignored.
                for (int i = SStart; i < strs.Length; i++)
                {
                    string[] strs2 = strs[i].Split(',');
                    this.TwoDCodeRecoed[0].Add(strs2[1]);
                    this.TwoDCodeRecoed[1].Add(strs2[2]);
                    this.TwoDCodeRecoed[2].Add(strs2[3]);
                    this.TwoDCodeRecoed[3].Add(strs2[4]);
                }
            }
            catch (System.Exception)
            {
                // A short row or fewer than four lists stops the load here, keeping the rows added
                // before the failure.
                return;
            }
        }

        /// <summary>
        /// Same parsing as the overload above, but it fills four new lists for the caller. The ref
        /// list is replaced only when the file exists; otherwise the caller's reference is
        /// unchanged.
        /// </summary>
        public void TwoDCodeRecoedListLoadTestData(string FileName, ref List<List<string>> TwoDCodeData)
        {
            if (!File.Exists(FileName))
            {
                return;
            }
            TwoDCodeData = new List<List<string>>();
            for (int i = 0; i < 4; i++)
            {
                TwoDCodeData.Add(new List<string>());
            }
            int SStart = 1;
            string[] strs = null;
            StreamReader reader = new StreamReader(FileName, Encoding.Default);
            strs = reader.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            reader.Close();
            try
            {
                for (int i = SStart; i < strs.Length; i++)
                {
                    string[] strs2 = strs[i].Split(',');
                    TwoDCodeData[0].Add(strs2[1]);
                    TwoDCodeData[1].Add(strs2[2]);
                    TwoDCodeData[2].Add(strs2[3]);
                    TwoDCodeData[3].Add(strs2[4]);
                }
            }
            catch (System.Exception)
            {
                return;
            }
        }

        public void TwoDCodeRecoedListSave()
        {
            // Runs the save on a background thread, so the caller is not blocked. Because the
            // thread is a background thread, it does not keep the process alive if the application
            // exits during the write.
            Thread ReadTempIDDataThread = new Thread(new ThreadStart(this.TwoDCodeRecoedListSaveFunction));
            ReadTempIDDataThread.IsBackground = true;
            ReadTempIDDataThread.Name = "TwoDCodeRecoedListSaveFunction";
            ReadTempIDDataThread.Start();
        }

        /// <summary>
        /// Writes one row per index. Rows run up to the length of the longest list, and shorter
        /// lists are padded with "65535".
        /// </summary>
        public void TwoDCodeRecoedListSaveFunction()
        {
            try
            {
                if (!Directory.Exists(WelreLix.CommuDll_DataPath))
                {
                    Directory.CreateDirectory(WelreLix.CommuDll_DataPath);
                }
                // For example, SendMatNo "M1", SendBatNo "B2" and order 7 give CommuDll_DataPath +
                // "M1&B2-007" + TwoDCodeRecoedFileName.
                string FileName = WelreLix.CommuDll_DataPath + this.SendMatNo + "&" + this.SendBatNo + "-" + this.SendOrderNo.ToString("D3") + this.TwoDCodeRecoedFileName;
                string tempStr = "";
                StreamWriter sw = null;
                GlobalVar.DebugMsg.Add("", "", "TwoDCodeRecoedListSave", "FileName:" + FileName);
                try
                {
                    sw = new StreamWriter(FileName, false, Encoding.Default);
                    // The loader splits on CRLF, so the lines end with CRLF on every platform.
                    sw.NewLine = "\r\n";
                    tempStr = "";
                    // The header names four PPC columns, whatever the number of lists.
                    sw.WriteLine("No,PPC1,PPC2,PPC3,PPC4,");
                    // With list lengths 3, 5, 5 and 4, maxCount is 5; row 3 then holds "65535" for
                    // list 0, and row 4 holds it for lists 0 and 3.
                    int maxCount = 0;
                    for (int j = 0; j < this.TwoDCodeRecoed.Count; j++)
                    {
                        if (this.TwoDCodeRecoed[j].Count > maxCount)
                        {
                            maxCount = this.TwoDCodeRecoed[j].Count;
                        }
                    }
                    for (int i = 0; i < maxCount; i++)
                    {
                        tempStr = i.ToString() + ",";
                        for (int j = 0; j < this.TwoDCodeRecoed.Count; j++)
                        {
                            string sPPC = "";
                            if (this.TwoDCodeRecoed[j].Count > i)
                            {
                                sPPC = this.TwoDCodeRecoed[j][i];
                            }
                            else
                            {
                                sPPC = "65535";
                            }
                            tempStr = tempStr + sPPC + ",";
                        }
                        sw.WriteLine(tempStr);
                    }
                }
                catch (Exception e)
                {
                    GlobalVar.DebugMsg.Add("", "", "TwoDCodeRecoedListSave", "Fail FileName:" + FileName + "\t" + e.Message);
                }
                finally
                {
                    // Closing in finally flushes what was written even if a later row threw.
                    if (sw != null)
                    {
                        sw.Close();
                        sw = null;
                    }
                }
            }
            catch (Exception e)
            {
                GlobalVar.DebugMsg.Add("", "", "TwoDCodeRecoedListSave", e.Message);
            }
        }

        /// <summary>
        /// Writes two files named after the material, batch and order number. The first holds the
        /// piece sequence; the second holds a single count that depends on the MS scan setting.
        /// </summary>
        public void SetPieceSequence(List<int> data)
        {
            if (!Directory.Exists(this.PieceSequenceSavePath))
            {
                Directory.CreateDirectory(this.PieceSequenceSavePath);
            }
            string tempFileName = this.SendMatNo + "&" + this.SendBatNo + "-" + this.SendOrderNo.ToString("D3");
            string FileName = this.PieceSequenceSavePath + tempFileName + "_sequence.txt";
            GlobalVar.DebugMsg.Add("", "", "SetPieceSequence", "Save SequenceFile: " + FileName + "\t DataCount: " + data.Count);
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(FileName, false, Encoding.Default);
                // One value per line with no line break after the last. For example, [3, 1, 2]
                // becomes three lines ending in "2".
                for (int i = 0; i < data.Count; i++)
                {
                    if (i != (data.Count - 1))
                    {
                        sw.WriteLine(data[i].ToString());
                    }
                    else
                    {
                        sw.Write(data[i].ToString());
                    }
                }
                sw.Close();
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Dispose();
                }
            }
            string sInfoFile = this.PieceSequenceSavePath + tempFileName + "_info.txt";
            sw = null;
            try
            {
                sw = new StreamWriter(sInfoFile, false, Encoding.Default);
                string sMsData = "";
                // The info file gets the configured piece count when the MS scan option is on, and
                // "1" when it is off.
                if (GlobalVar.ProductInfo.PPCData.bMSScanCEnable)
                {
                    sMsData = GlobalVar.ProductInfo.PPCData.nMSScanCPcsNumber.ToString();
                }
                else
                {
                    sMsData = "1";
                }
                sw.Write(sMsData);
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Dispose();
                }
            }
        }

        /// <summary>
        /// Sends the total piece count to every PPC. No reply flag is reset or checked here.
        /// </summary>
        public void SetCheckVs(int totalPiece)
        {
            CheckVsDataStru ss = new CheckVsDataStru();
            ss.nTotalNum = totalPiece;
            byte[] udpData = ByteConvert.StructToBytes(ss);
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                GlobalVar.MessageControl.SendData(i, 'Y', udpData, udpData.Length);
                GlobalVar.DebugMsg.Add(ObvoRo.CommonDefine.LogType.LogPPCSocket, "", "", "Send SOCKET_CheckVs To PPC:" + (i + 1).ToString() + " totalPiece:" + totalPiece.ToString());
            }
        }

        /// <summary>
        /// True once the completed count has reached Piece. Piece 0 returns true even before any
        /// piece is done.
        /// </summary>
        public bool ReadIsAutoRunFinish(int Piece)
        {
            if (this.nTotalInspDone >= Piece)
            {
                GlobalVar.DebugMsg.Add("", "", "ReadIsAutoRunFinish", "Return True");
                return true;
            }
            return false;
        }

        public int ReadTotalInspDonePiece()
        {
            return this.nTotalInspDone;
        }

        /// <summary>
        /// Clears the reply flags, asks every PPC to send its file, then starts the 2D-code save
        /// thread. The save runs whether or not any PPC has replied.
        /// </summary>
        public void SetSendVSFile()
        {
            this.ResetSendVSFileStatic();
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                GlobalVar.MessageControl.SendData(i, (char)76, new byte[1], 1);
                GlobalVar.DebugMsg.Add(ObvoRo.CommonDefine.LogType.LogPPCSocket, "", "", "Send SOCKET_SendVSFile To PPC:" + (i + 1).ToString());
            }
            this.TwoDCodeRecoedListSave();
        }

        /// <summary>
        /// ID is not range-checked, so an index outside the array throws IndexOutOfRangeException.
        /// </summary>
        private bool ReadSendVSFileStatic(int ID)
        {
            return this._SendVSFileStatic[ID];
        }

        private void ResetSendVSFileStatic()
        {
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                this._SendVSFileStatic[i] = false;
            }
        }

        /// <summary>
        /// True only when every PPC from 0 to PpcMaxNumber-1 has its flag set since the last reset.
        /// </summary>
        public bool CheckSendVSFileAllRespond()
        {
            bool bRespond = true;
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                if (!this._SendVSFileStatic[i])
                {
                    bRespond = false;
                    break;
                }
            }
            return bRespond;
        }

        /// <summary>
        /// The flags are cleared before sending, so CheckAutoRunOKFlagAllRespond cannot report an
        /// old completion for this run.
        /// </summary>
        public void SetAutoRun()
        {
            this.ResetAutoRunOKFlag();
            this.bNoCountBuffer = false;
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                GlobalVar.MessageControl.SendData(i, (char)68, new byte[1], 1);
                GlobalVar.DebugMsg.Add(ObvoRo.CommonDefine.LogType.LogPPCSocket, "", "", "Send SOCKET_AutoRun To PPC:" + (i + 1).ToString());
            }
        }

        private void ResetAutoRunOKFlag()
        {
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                this._AutoRunOKFlag[i] = false;
            }
        }

        /// <summary>
        /// Stops at the first PPC that has not confirmed.
        /// </summary>
        public bool CheckAutoRunOKFlagAllRespond()
        {
            bool bRespond = true;
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                if (!this._AutoRunOKFlag[i])
                {
                    bRespond = false;
                    break;
                }
            }
            return bRespond;
        }

        /// <summary>
        /// Show is non-modal, so this returns at once and each call opens another form.
        /// </summary>
        public void ShowSettingForm()
        {
            GlobalVar.DebugMsg.Add("", "", "ShowSettingForm", "");
            CommuSettingForm file = new CommuSettingForm(this);
            file.Show();
        }

        /// <summary>
        /// Resets the result and flag, then sends the mode name, padded into a 40-byte field, to
        /// the local peer. The caller should poll ReadStartInMaterialCheckFlag and then read
        /// GetInMaterialDataResult.
        /// </summary>
        public void SetStartInMaterialCheck(InMaterialDataMode mode)
        {
            this.ResetStartInMaterialCheckFlag();
            SendString ss = new SendString();
            ss.sData = new byte[40];
            MyString.ToASCIIByteArray(mode.ToString()).CopyTo(ss.sData, 0);
            ss.cDoJob = 51;
            byte[] udpData = ByteConvert.StructToBytes(ss);
            // A waiting thread is started only when a local connection exists, so only that path
            // can end by timeout.
            if (GlobalVar.LocalMessageControl.Local_Connecting)
            {
                GlobalVar.DebugMsg.Add("InMaterialCheck", "", "SetStartInMaterialCheck", "Send SOCKET_StartInMaterial \t Mode: " + mode);
                GlobalVar.LocalMessageControl.SendDataLocal(0, '3', udpData, udpData.Length);
                Thread thread = new Thread(new ThreadStart(this.WaitStartInMaterialOKFunction));
                thread.IsBackground = true;
                thread.Name = "WaitStartInMaterialOKThread";
                this.WaitStartInMaterialRespond = false;
                thread.Start();
            }
            else
            {
                // With no local connection, the check completes at once with no data, so pollers
                // do not hang.
                this._InMaterialDataResult = null;
                this._StartInMaterialCheckFlag = true;
            }
        }

        /// <summary>
        /// Polls every 10 ms until a completion or response flag is set. If neither appears, it
        /// marks the check finished with a null result.
        /// </summary>
        private void WaitStartInMaterialOKFunction()
        {
            int maxTimes = 7000;
            int SleepValue = 10;
            int times = 0;
            bool bTimeOut = true;
            // Ends after 700 sleeps of 10 ms, about 7000 ms, unless a flag ends it sooner.
            while (times * SleepValue < maxTimes)
            {
                if (this._StartInMaterialCheckFlag || this.WaitStartInMaterialRespond)
                {
                    bTimeOut = false;
                    break;
                }
                times++;
                Thread.Sleep(SleepValue);
            }
            // The flags are read again so that a reply arriving just after the last poll is not
            // overwritten as a timeout.
            if (bTimeOut && (!this._StartInMaterialCheckFlag && !this.WaitStartInMaterialRespond))
            {
                GlobalVar.DebugMsg.Add("InMaterialCheck", "", "WaitStartInMaterialOKFunction", "Time Out");
                this._InMaterialDataResult = null;
                this._StartInMaterialCheckFlag = true;
            }
        }

        /// <summary>
        /// Returns the shared list itself. A later ResetStartInMaterialCheckFlag clears this same
        /// list, which empties any copy of the reference a caller kept.
        /// </summary>
        public List<InMaterialData> GetInMaterialDataResult()
        {
            return this._InMaterialDataResult;
        }

        public bool ReadStartInMaterialCheckFlag()
        {
            return this._StartInMaterialCheckFlag;
        }

        public void ResetStartInMaterialCheckFlag()
        {
            // The old list is emptied before the field is dropped, so earlier holders of the
            // reference see it empty too.
            if (this._InMaterialDataResult != null)
            {
                this._InMaterialDataResult.Clear();
            }
            this._InMaterialDataResult = null;
            this._StartInMaterialCheckFlag = false;
        }
    }
}
