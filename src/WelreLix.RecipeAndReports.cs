/*
 * Reads and writes recipe parameters stored in two common XML documents, a top one and a back one,
 * and merges H4MiniLed report CSV files for one batch. Rows of RecipeParameterSettingData drive
 * the recipe side: column 9 is an XPath into the document picked by column 7, column 4 is a
 * default value, column 1 is an item name, and column 3 is a type. GetRecipeParameter deletes the
 * local common files, sends a request on paths 0 and 1, and waits up to one second. It then
 * reloads the files through LoadRecipeParameter and returns a PPARMList XML string.
 * SetRecipeParameter applies a PPARMList string back onto the documents by position, saves them,
 * and broadcasts a reload command. Report merging reads per-batch files from the ReportVsPathPpc
 * folders, writes "_merge.csv" files to ReportOutputPath, and records failures in
 * _CombineReportStatus and _CombineReportStatusInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using ObvoRo.CommonDefine;
using ObvoRo.SpecialForm;

namespace ObvoRo
{
    public partial class WelreLix
    {
        #region 配方DLL輸出寬度欄位
        /// <summary>
        /// 取得預設提供配方寬度欄位
        /// </summary>
        /// <param name="value"></param>
        public void GetDefaultRecipeParameterList(out string[] value)
        {
            // The output holds one entry per settings row, so zero rows give an empty array.
            value = new string[RecipeParameterSettingData.Count];

            // Only the first row's length is checked. If it has fewer than five entries, column 4
            // cannot be read, so every entry becomes an empty string and the method returns early.
            // Example: three rows whose first row has four entries give {"", "", ""}.
            if (RecipeParameterSettingData.Count > 0 && RecipeParameterSettingData[0].Count < 5)
            {
                for (int i = 0; i < value.Length; i++)
                {
                    value[i] = "";
                }
                return;
            }
            for (int i = 0; i < value.Length; i++)
            {
                // Column 4 of each row is the default value, the same column LoadRecipeParameter
                // falls back to when a node cannot be read.
                value[i] = RecipeParameterSettingData[i][4];
            }
        }
        /// <summary>
        /// 取得指定料號參數所需寬度欄位List的Index
        /// </summary>
        /// <param name="ItemName"></param>
        /// <returns></returns>
        public int GetIndexRecipeParameterList(string ItemName)
        {
            // -1 means no row's column 1 equals ItemName. When names repeat, the first matching
            // row wins.
            int index = -1;
            try
            {
                for (int i = 0; i < RecipeParameterSettingData.Count; i++)
                {
                    if (ItemName == RecipeParameterSettingData[i][1])
                    {
                        index = i;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // An exception during the scan, such as a row too short to have column 1, is
                // reported as not found instead of being rethrown.
                index = -1;
                return index;
            }

            return index;
        }
        #endregion

        #region 料號DLL
        /// <summary>
        /// 讀取料號參數:共用檔案
        /// </summary>
        private void LoadCommonXmlFile()
        {
            // Each file gets up to five load attempts with 30 ms between them. A retry happens
            // only when Load throws, for example on a file that is locked or only partly written.
            int loadTimes = 5;
            int interval = 30;  //ms

            // Both documents are emptied first, so a file that is missing or never loads leaves an
            // empty document. SelectSingleNode on it then returns null, and callers fall back to
            // defaults or skip the write.
            TopCommonXml.RemoveAll();
            BackCommonXml.RemoveAll();

            //Load Top Common File
            bool loadFileSuccess = false;
            int n = 0;
            while (!loadFileSuccess && n < loadTimes)
            {
                try
                {
                    // When the file does not exist, control reaches the break below with no retry.
                    // Only a thrown exception increments n and loops again.
                    if (System.IO.File.Exists(TopCommonXmlFileName))
                    {
                        TopCommonXml.Load(TopCommonXmlFileName);
                        loadFileSuccess = true;
                        break;
                    }
                }
                catch (Exception)
                {
                    n++;
                    System.Threading.Thread.Sleep(interval);
                    continue;
                }
                // Reached only when the file is absent, and ends the loop without waiting.
                break;
            }

            //Load Back Common File
            loadFileSuccess = false;
            n = 0;
            // The same retry rule as the top file, applied on its own, so a failure on one side
            // does not affect the other.
            while (!loadFileSuccess && n < loadTimes)
            {
                try
                {
                    if (System.IO.File.Exists(BackCommonXmlFileName))
                    {
                        BackCommonXml.Load(BackCommonXmlFileName);
                        loadFileSuccess = true;
                        break;
                    }
                }
                catch (Exception)
                {
                    n++;
                    System.Threading.Thread.Sleep(interval);
                    continue;
                }
                break;
            }
        }
        /// <summary>
        /// 存取料號參數:共用檔案
        /// </summary>
        private void SaveCommonXmlFile()
        {
            try
            {
                // Saves go to the ToAoi file names, not the names LoadCommonXmlFile reads. Each
                // side is tried separately, so a failed top save still lets the back save run, and
                // failures are only logged.
                TopCommonXml.Save(TopCommonXmlFileNameToAoi);
            }
            catch (Exception)
            {
                GlobalVar.DebugMsg.Add("", "", "SaveCommonXmlFile", "TopCommonXmlFileNameToAoi Save Fail");
            }

            try
            {
                BackCommonXml.Save(BackCommonXmlFileNameToAoi);
            }
            catch (Exception)
            {
                GlobalVar.DebugMsg.Add("", "", "SaveCommonXmlFile", "BackCommonXmlFileNameToAoi Save Fail");
            }
        }
        /// <summary>
        /// 從配方XML檔中讀取參數
        /// </summary>
        private void LoadRecipeParameter()
        {
            // The settings table is loaded on first use only. Once it has rows, it is not read
            // again here.
            if (RecipeParameterSettingData.Count == 0)
            {
                LoadRecipeParameterSetting(RecipeParameterSettingFile);
            }

            // The list is rebuilt with exactly one entry per settings row, in row order.
            // GetRecipeParameter relies on this when it reads RecipeParameterList[i] next to
            // RecipeParameterSettingData[i].
            RecipeParameterList.Clear();
            LoadCommonXmlFile();

            for (int i = 0; i < RecipeParameterSettingData.Count; i++)
            {
                XmlDocument readXml = null;
                // Column 7 picks the document: "0" selects the top common XML, and any other value
                // selects the back one.
                if (RecipeParameterSettingData[i][7] == "0")
                {
                    readXml = TopCommonXml;
                }
                else
                {
                    readXml = BackCommonXml;
                }

                string Name = "";
                // Column 9 is evaluated as an XPath from the document node, so it has to start at
                // the root element name.
                Name = RecipeParameterSettingData[i][9];
                XmlNode GetParameterNode = readXml.SelectSingleNode(Name);
                if (GetParameterNode != null)
                {
                    XmlNodeDataType Type = XmlNodeDataType.None;
                    List<string> p = new List<string>();
                    CheckXmlNode(GetParameterNode, ref Type, ref p);
                    if (Type == XmlNodeDataType.TextBox)
                    {
                        // For a TextBox node, p holds {Text, Tag}, so p[0] is the Text attribute
                        // value.
                        RecipeParameterList.Add(p[0]);
                    }
                    else if (Type == XmlNodeDataType.CheckBox)
                    {
                        // For a CheckBox node, p holds {Text, Checked}, so p[1] is the upper-cased
                        // Checked value. Example: Checked="true" adds "TRUE".
                        RecipeParameterList.Add(p[1]);
                    }
                    else
                    {
                        // A node without a recognised attribute pattern still adds an entry, the
                        // column 4 default, which keeps the list aligned with the settings rows.
                        RecipeParameterList.Add(RecipeParameterSettingData[i][4]);
                        GlobalVar.DebugMsg.Add("", "", "LoadRecipeParameter", "Error");
                    }
                }
                else
                {
                    // A missing node falls back to the default as well, including when the common
                    // file could not be loaded at all.
                    RecipeParameterList.Add(RecipeParameterSettingData[i][4]);
                    GlobalVar.DebugMsg.Add("", "", "LoadRecipeParameter", "Error");
                }
            }
        }
        /// <summary>
        /// 確認XML Nodes的類型
        /// </summary>
        /// <param name="node"></param>
        /// <param name="type"></param>
        /// <param name="data"></param>
        private void CheckXmlNode(XmlNode node, ref XmlNodeDataType type, ref List<string> data)
        {
            //檢查有無"Text"、"Checked"、"Tag"，有的話則為有效參數，
            //有"Text"和"Checked"表示為Checkbox
            //有"Text"和"Tag"表示為文字框

            type = XmlNodeDataType.None;
            // data is replaced with a new list, so the caller's list is overwritten rather than
            // appended to. It stays empty on every None result.
            data = new List<string>();
            try
            {
                // 讀取指定元素節點屬性
                XmlAttributeCollection Attris = node.Attributes;
                if (Attris != null && Attris.Count > 0)
                {
                    bool HAVE_TEXT = false;
                    bool HAVE_CHECKED = false;
                    bool HAVE_TAG = false;

                    string textData = "";
                    string checkedData = "";
                    string tagEncodeData = "";

                    for (int i = 0; i < Attris.Count; i++)
                    {
                        XmlAttribute Att = (XmlAttribute)Attris.Item(i);
                        if (Att.Name == "Text")
                        {
                            HAVE_TEXT = true;
                            textData = Att.InnerText;
                        }
                        else if (Att.Name == "Checked")
                        {
                            HAVE_CHECKED = true;
                            // Checked is upper-cased so callers see one spelling whatever case the
                            // file used.
                            checkedData = Att.InnerText.ToUpper();
                        }
                        else if (Att.Name == "Tag")
                        {
                            HAVE_TAG = true;
                            tagEncodeData = Att.InnerText;

                        }
                    }

                    // Tag is tested before Checked, so a node with Text, Checked and Tag counts as
                    // a TextBox. Example: Text="12" Tag="x" gives TextBox with data {"12", "x"}.
                    if (HAVE_TEXT == true && HAVE_TAG != false)
                    {
                        type = XmlNodeDataType.TextBox;
                        data.Add(textData);
                        data.Add(tagEncodeData);
                    }
                    else if (HAVE_TEXT == true && HAVE_CHECKED != false)
                    {
                        type = XmlNodeDataType.CheckBox;
                        data.Add(textData);
                        data.Add(checkedData);
                    }
                    else
                    {
                        type = XmlNodeDataType.None;
                    }
                }
                else
                {
                    type = XmlNodeDataType.None;
                }
            }
            catch (Exception)
            {
                // Any exception while reading attributes yields None, with data left empty.
                type = XmlNodeDataType.None;
            }
        }

        /// <summary>
        /// 讀取配方XML參數
        /// </summary>
        /// <param name="RecipeName"></param>
        /// <param name="UseItemName"></param>
        /// <returns></returns>
        public string GetRecipeParameter(string RecipeName, bool UseItemName = false)
        {
            // Delete XML File
            if (System.IO.File.Exists(TopCommonXmlFileName))
            {
                // The old common files are deleted before asking for new ones, so the load below
                // only finds files that arrived after this request. A failed delete is ignored,
                // and the old file may then be read.
                try
                {
                    System.IO.File.Delete(TopCommonXmlFileName);
                }
                catch (Exception) { }
            }
            if (System.IO.File.Exists(BackCommonXmlFileName))
            {
                try
                {
                    System.IO.File.Delete(BackCommonXmlFileName);
                }
                catch (Exception) { }
            }

            // A path for which GetPpcIsConnect returns false is marked as already answered. This
            // stops the wait loop below from spending its full time on a side that cannot reply.
            AskTopRecipeXmlRespond = !GetPpcIsConnect(0);
            AskBackRecipeXmlRespond = !GetPpcIsConnect(1);

            // 向PG軟體請求新配方XML檔 [AskSendRecipeXmlToCpc + 同部機台料號名]
            string cmd = "AskSendRecipeXmlToCpc," + RecipeName;
            // The request is the command text, a comma, and the recipe name, sent as an ASCII byte
            // array.
            byte[] buffer = MyString.ToASCIIByteArray(cmd);
            int sendPath;
            // The request goes only to paths 0 and 1, matching the two answered flags.
            // SetRecipeParameter, by contrast, notifies every index below PpcMaxNumber.
            for (sendPath = 0; sendPath < 2; sendPath++)
            {
                int index = sendPath;
                GlobalVar.MessageControl.SendData(index, (char)0xCA, buffer, buffer.Length);
                GlobalVar.DebugMsg.Add(LogType.LogPPCSocket, "", "SetRecipeParameter", "Send SOCKET_CommuDllExpand To PPC:" + (index + 1) + " Command:" + cmd);
            }

            //送出AskSendRecipeXml後會期待網路傳來回應，若兩邊都回傳訊息
            //則執行Load 料號參數檔
            int MAX_WAIT_TIMES = 1 * 1000;
            // The loop polls every 10 ms for at most 1000 ms and ends early once both flags are
            // true. When the time runs out, execution continues anyway and whatever common files
            // exist are loaded.
            int WAIT_INTERVAL = 10;
            int passTime = 0;
            while ((!AskTopRecipeXmlRespond || !AskBackRecipeXmlRespond) && passTime < MAX_WAIT_TIMES)
            {
                System.Threading.Thread.Sleep(WAIT_INTERVAL);
                passTime += WAIT_INTERVAL;
            }

            //若Recipe檔成功傳入，則回傳正確字串，若無，則回傳預設字串
            LoadRecipeParameter();

            string ReturnData = "";

            //生整成Xml字串
            //原本Xml自動插入的節點
            string XmlDocName = "PPARMList";

            // The result has root PPARMList with one child per settings row. Each child is named
            // by column 1 when UseItemName is true, or PPARM otherwise, and holds the loaded or
            // default value. Example: two rows with values "5" and "TRUE" give two PPARM children
            // with those texts.
            XmlDocument CloneXml = new XmlDocument();
            CloneXml.AppendChild(CloneXml.CreateElement(XmlDocName));

            XmlNode xnode = CloneXml.SelectSingleNode(XmlDocName);
            for (int i = 0; i < RecipeParameterSettingData.Count; i++)
            {
                XmlElement xel = null;
                if (UseItemName)
                {
                    xel = CloneXml.CreateElement(RecipeParameterSettingData[i][1]);
                }
                else
                {
                    xel = CloneXml.CreateElement("PPARM");
                }

                // Index i is in range because LoadRecipeParameter added exactly one value per
                // settings row.
                xel.InnerText = RecipeParameterList[i];
                xnode.AppendChild(xel);
            }

            ReturnData = XmlExpand.ConvertXmlToString(CloneXml, true);

            return ReturnData;
        }
        /// <summary>
        /// 寫配方XML參數
        /// </summary>
        /// <param name="XmlData"></param>
        public void SetRecipeParameter(string XmlData)
        {
            bool convertSuccess = false;
            //將配方參數寫進Xml
            XmlDocument ReceiveXml = null;
            try
            {
                //從PG端收來的XML字串
                ReceiveXml = new XmlDocument();
                // An unparsable string is logged, and the method returns without touching the
                // common files or sending anything.
                ReceiveXml.LoadXml(XmlData);
                convertSuccess = true;
            }
            catch (Exception ex)
            {
                GlobalVar.DebugMsg.Add("", "", "SetRecipeParameter", "xml string error:" + ex.Message);
                convertSuccess = false;
            }

            if (!convertSuccess)
            {
                return;
            }

            List<string> ReceiveNameList = new List<string>();
            List<string> ReceiveDataList = new List<string>();
            try
            {
                // The names and values of the PPARMList children are read into two parallel lists.
                // Only the values are used below.
                XmlExpand.XmlNodeReadChild(ReceiveXml.SelectSingleNode("PPARMList"), ref ReceiveNameList, ref ReceiveDataList);

                // The common files are reloaded so the received values are applied onto their
                // latest contents before saving.
                LoadCommonXmlFile();

                bool SomethingWrong = false;

                // Values are matched to settings rows purely by position, so the sender must send
                // exactly one value per row, in the same order. Any count mismatch skips every
                // update and the save.
                if (ReceiveDataList.Count == RecipeParameterSettingData.Count)
                {
                    for (int i = 0; i < ReceiveDataList.Count; i++)
                    {
                        // Column 3 decides which attribute receives the value: BOOLEAN writes
                        // Checked, I4 writes Text, and any other type leaves the node unchanged.
                        string Type = RecipeParameterSettingData[i][3];
                        string Name = RecipeParameterSettingData[i][9];
                        XmlDocument setXml = null;
                        if (RecipeParameterSettingData[i][7] == "0")
                        {
                            setXml = TopCommonXml;
                        }
                        else
                        {
                            setXml = BackCommonXml;
                        }

                        // A row whose XPath finds no node, or finds a node that is not an element,
                        // is skipped without setting SomethingWrong, so the save still happens.
                        XmlNode node = setXml.SelectSingleNode(Name);
                        if (node != null)
                        {
                            XmlElement el = null;
                            if (node.NodeType == XmlNodeType.Element)
                            {
                                el = (XmlElement)node;

                                if (Type == "BOOLEAN")
                                {
                                    el.SetAttribute("Checked", ReceiveDataList[i]);
                                }
                                else if (Type == "I4")
                                {
                                    el.SetAttribute("Text", ReceiveDataList[i]);
                                }
                            }
                        }
                    }
                }
                else
                {
                    SomethingWrong = true;
                    GlobalVar.DebugMsg.Add("", "", "SetRecipeParameter", "FindSomethingWrong");
                }

                if (!SomethingWrong)
                {
                    // Saving happens only when the counts matched. Rows skipped individually above
                    // do not block it.
                    SaveCommonXmlFile();
                }

                //告知PG端(兩端機都會收到對方寫入檔案的消息)
                string cmd = "LoadCommonXmlFromCPC";
                // The reload notice goes to every index below PpcMaxNumber, even when the count
                // mismatched and nothing was saved.
                byte[] buffer = MyString.ToASCIIByteArray(cmd);
                for (int index = 0; index < PpcMaxNumber; index++)
                {
                    GlobalVar.MessageControl.SendData(index, (char)0xCA, buffer, buffer.Length);
                    GlobalVar.DebugMsg.Add(LogType.LogPPCSocket, "", "SetRecipeParameter", "Send SOCKET_CommuDllExpand To PPC:" + (index + 1) + " Command:" + cmd);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from reading, updating, saving or sending are logged here. A throwing
                // SendData stops the notices to later indexes.
                GlobalVar.DebugMsg.Add("", "", "SetRecipeParameter", "Error:" + ex.Message);
            }
        }


        /// <summary>
        /// 讀取配方參數:需要給Item名稱
        /// </summary>
        /// <param name="ItemName"></param>
        /// <returns></returns>
        public bool X_GetRecipeParameterString(string ItemName)
        {
            // Always returns false and reads nothing. ItemName is not used.
            bool GetSuccess = false;
            return GetSuccess;
        }
        /// <summary>
        /// 讀取配方參數:不需要給Item名稱，全部拿回來
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool X_GetRecipeParameterListString(out string[] parameter)
        {
            // Always reports success. The array is empty unless the report type is H4MiniLed, in
            // which case it holds the per-row defaults from GetDefaultRecipeParameterList.
            bool GetSuccess = true;
            parameter = new string[] { };

            if (m_reportSetting.reportType == ReportType.H4MiniLed)
            {
                GetDefaultRecipeParameterList(out parameter);
            }

            return GetSuccess;
        }
        #endregion

        #region Report
        /// <summary>
        /// 於程式啟動時指定批料號，加速報表更新
        /// </summary>
        /// <param name="MatBatOrder"></param>
        public void SetReportMatBatOrder(string MatBatOrder)
        {
            // Only stores the value; no report work happens here.
            ReportMatBatOrder = MatBatOrder;
        }
        /// <summary>
        /// 顯示特殊設定視窗
        /// </summary>
        public void ShowSepcialSettingForm()
        {
            // Nothing is shown for None or for any type other than H4MiniLed. The H4MiniLed form
            // is shown modally, so the call blocks until the form closes.
            if (m_reportSetting.reportType == ReportType.None)
            {
                return;
            }

            if (m_reportSetting.reportType == ReportType.H4MiniLed)
            {
                frmSpecialSettingH4MiniLed frm = new frmSpecialSettingH4MiniLed(this);
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// 存取報表設定值
        /// </summary>
        /// <param name="PathName"></param>
        public void SaveReportSettingFile(string PathName)
        {
            // ReportSettingDireName is appended with no separator, and the result is joined to the
            // file name the same way. Separators therefore have to come from PathName and
            // ReportSettingDireName themselves.
            PathName += ReportSettingDireName;
            if (!Directory.Exists(PathName)) { Directory.CreateDirectory(PathName); }
            string FileName = "ReportSetting.ini";
            IniOper Ini = new IniOper(PathName + FileName);

            string IniData = "";
            // The report type is stored by its enum name, which LoadReportSettingFile parses back
            // with Enum.Parse.
            Ini.WriteValue("ReportMain", "ReportType", m_reportSetting.reportType.ToString());

            IniData = m_reportSetting.specialH4MiniLed.GetOutputItemSaveString();
            Ini.WriteValue("H4MiniLed", "OutputItem", IniData);

            // The LED order table goes to its own CSV in the same folder as the INI file.
            m_reportSetting.specialH4MiniLed.SortLedOrderSaveCsvFile(PathName + SpecialSettingH4MiniLed.SortLedOrderFileName);
        }
        /// <summary>
        /// 讀取報表設定值
        /// </summary>
        /// <param name="PathName"></param>
        public void LoadReportSettingFile(string PathName)
        {
            PathName += ReportSettingDireName;
            if (!Directory.Exists(PathName))
            {
                // A missing folder leaves every current setting as it is.
                return;
            }
            string FileName = "ReportSetting.ini";
            IniOper Ini = new IniOper(PathName + FileName);

            string IniData = "";
            // The current values serve as read defaults, so a missing key keeps what is already
            // set.
            IniData = Ini.ReadValue("ReportMain", "ReportType", m_reportSetting.reportType.ToString());
            try
            {
                // An unknown or malformed name sets the type to None instead of throwing.
                m_reportSetting.reportType = (ReportType)Enum.Parse(typeof(ReportType), IniData);
            }
            catch (Exception)
            {
                m_reportSetting.reportType = ReportType.None;
            }

            IniData = Ini.ReadValue("H4MiniLed", "OutputItem", m_reportSetting.specialH4MiniLed.GetOutputItemSaveString());
            m_reportSetting.specialH4MiniLed.GetOutputItemFromString(IniData);


            // Reads the same CSV file name that SaveReportSettingFile writes.
            m_reportSetting.specialH4MiniLed.SortLedOrderLoadCsvFile(PathName + SpecialSettingH4MiniLed.SortLedOrderFileName, 2, 0, 1);

        }
        /// <summary>
        /// 實作H4MiniLed的合併報表
        /// </summary>
        /// <param name="MatBatOrder"></param>
        private void CombineReport_H4MiniLed(string MatBatOrder)
        {
            // The reports run in this fixed order. Each of the first four Call methods catches its
            // own errors into the status fields, so a failure there does not stop the reports that
            // follow.
            GlobalVar.DebugMsg.Add("", "", "CombineReport_H4MiniLed", "");

            CallReportGL_H4MiniLed(MatBatOrder);        //脹縮報表
            CallReportFullLed_H4MiniLed(MatBatOrder);   //全燈珠報表
            CallReportFullSize_H4MiniLed(MatBatOrder);    //全尺寸報表
            CallReportLedFullSize_H4MiniLed(MatBatOrder);    //燈珠報表
            CallReportFlatness_H4MiniLed(MatBatOrder);
        }
        #region 脹縮報表
        private void CallReportGL_H4MiniLed(string MatBatOrder)
        {
            GlobalVar.DebugMsg.Add("", "", "CallReportGL_H4MiniLed", "Start");
            try
            {
                // An empty batch name marks the combine as failed (-1) and appends a message. The
                // status is not reset here, so failures accumulate across reports.
                if (string.IsNullOrEmpty(MatBatOrder))
                {
                    _CombineReportStatus = -1;
                    _CombineReportStatusInfo += "脹縮報表合併失敗 料批序不正確 \r\n";
                    return;
                }
                string FileName = "_GL.csv";
                // The sources are batch + "_GL.csv" in the ReportVsPathPpc1 and ReportVsPathPpc3
                // folders. The Ppc1 file is required; the Ppc3 file is optional.
                string fileNameC1 = ReportVsPathPpc1 + MatBatOrder + FileName;
                string fileNameC2 = ReportVsPathPpc3 + MatBatOrder + FileName;

                // C1
                if (File.Exists(fileNameC1))
                {
                    MergeGL_H4MiniLed(fileNameC1, fileNameC2);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from merging, such as a locked or too-short file, become the failure
                // status plus a message instead of propagating.
                _CombineReportStatus = -1;
                _CombineReportStatusInfo += "錯誤 脹縮報表合併失敗: " + MatBatOrder + "\r\n" + ex.Message + "\r\n";
            }
        }
        private void MergeGL_H4MiniLed(string FileNameC1, string FileNameC2)
        {
            // Init Var
            int Head = 2;
            // The output goes to ReportOutputPath under the first file's base name plus
            // "_merge.csv". Example: "B01_GL.csv" becomes "B01_GL_merge.csv".
            string mergeFileName = ReportOutputPath + Path.GetFileNameWithoutExtension(FileNameC1) + "_merge.csv";

            // Read File1
            string[] SourceString1 = null;
            string[] SourceString2 = null;

            List<string> HeadList = new List<string>();
            List<string> DataList = new List<string>();

            StreamReader sr_SourceString1 = null;

            if (!File.Exists(FileNameC1))
            {
                return;
            }
            // Without a second file, the first file is copied as the merge result, overwriting any
            // earlier merge.
            if (string.IsNullOrEmpty(FileNameC2) || !File.Exists(FileNameC2))
            {
                if (File.Exists(FileNameC1))
                {
                    File.Copy(FileNameC1, mergeFileName, true);
                }
                return;
            }

            // 不需要直接合併需要讀取的
            sr_SourceString1 = new StreamReader(FileNameC1, Encoding.Default);
            // Splitting on CRLF with empty entries removed drops blank lines. A file that uses
            // bare LF line endings becomes a single element.
            SourceString1 = sr_SourceString1.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            sr_SourceString1.Close();

            // 不需要直接合併需要讀取的
            sr_SourceString1 = new StreamReader(FileNameC2, Encoding.Default);
            SourceString2 = sr_SourceString1.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            sr_SourceString1.Close();

            // Init Var
            for (int index = 0; index < Head; index++)
            {
                // The first two lines of the first file form the header, and the second file's
                // first two lines are dropped. The first file needs at least two non-empty lines;
                // otherwise this indexing throws and the caller records a failure.
                HeadList.Add(SourceString1[index]);
            }

            int Boardmax = 0;
            if (SourceString1.Length > SourceString2.Length)
            {
                Boardmax = SourceString1.Length;
            }
            else
            {
                Boardmax = SourceString2.Length;
            }

            // Data rows are interleaved line by line from index 2, first file then second, and the
            // longer file's extra rows are appended alone. Example: files of 5 and 4 lines give
            // A0, A1, A2, B2, A3, B3, A4.
            for (int i = Head; i < Boardmax; i++)
            {
                if (SourceString1.Length > i)
                {
                    DataList.Add(SourceString1[i]);
                }
                if (SourceString2.Length > i)
                {
                    DataList.Add(SourceString2[i]);
                }
            }

            // The writer overwrites any existing merge file and uses Encoding.Default, the same
            // encoding used to read the sources.
            StreamWriter sw = new StreamWriter(mergeFileName, false, System.Text.Encoding.Default);

            // H4MiniLed報表用

            for (int i = 0; i < HeadList.Count; i++)
            {
                sw.Write(HeadList[i] + "\r\n");
            }

            for (int i = 0; i < DataList.Count; i++)
            {
                sw.Write(DataList[i] + "\r\n");
            }
            sw.Close();
        }
        #endregion
        #region 燈珠報表
        private void CallReportFullLed_H4MiniLed(string MatBatOrder)
        {
            GlobalVar.DebugMsg.Add("", "", "CallReportFullLed_H4MiniLed", "Start");
            try
            {
                // The same batch-name check as the GL report, with its own message.
                if (string.IsNullOrEmpty(MatBatOrder))
                {
                    _CombineReportStatus = -1;
                    _CombineReportStatusInfo += "全燈珠報表合併失敗 料批序不正確 \r\n";
                    return;
                }
                string FileName = "_Location_MiniLEDFullSize.csv";
                // -1 tells the merge to detect the column group width from the header.
                int Item = -1;

                string fileNameC1 = ReportVsPathPpc1 + MatBatOrder + FileName;
                string fileNameC2 = ReportVsPathPpc3 + MatBatOrder + FileName;


                // C1
                if (File.Exists(fileNameC1))
                {
                    // As with the GL report, the merge runs only when the Ppc1 file exists.
                    MergeFullLed_H4MiniLed2(fileNameC1, fileNameC2, Item);
                }
            }
            catch (Exception ex)
            {
                _CombineReportStatus = -1;
                _CombineReportStatusInfo += "錯誤 全燈珠報表合併失敗: " + MatBatOrder + "\r\n" + ex.Message + "\r\n";
            }
        }
        private void MergeFullLed_H4MiniLed2(string FileNameC1, string FileNameC2, int item)
        {
            string mergeFileName = ReportOutputPath + Path.GetFileNameWithoutExtension(FileNameC1) + "_merge.csv";


            //不需要直接合併需要讀取的
            if (!File.Exists(FileNameC1))
            {
                return;
            }
            // Without a second file, the first file is copied unchanged as the merge result.
            if (string.IsNullOrEmpty(FileNameC2) || !File.Exists(FileNameC2))
            {
                if (File.Exists(FileNameC1))
                {
                    File.Copy(FileNameC1, mergeFileName, true);
                }
                return;
            }

            string[] sourceTop = null;
            string[] sourceBack = null;
            StreamReader sr_SourceString1 = new StreamReader(FileNameC1, Encoding.Default);
            sourceTop = sr_SourceString1.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            sr_SourceString1.Close();

            //不需要直接合併需要讀取的
            sr_SourceString1 = new StreamReader(FileNameC2, Encoding.Default);
            sourceBack = sr_SourceString1.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            sr_SourceString1.Close();

            int longNum = 0;
            if (sourceTop.Length < sourceBack.Length) { longNum = sourceBack.Length; }
            else { longNum = sourceTop.Length; }

            string[] merge = new string[longNum];
            

            // The merged header is the top header followed by the back header. A comma is inserted
            // only when the top header does not already end with one. Example: "A,B" and "C,D"
            // give "A,B,C,D".
            merge[0] = (sourceTop[0].EndsWith(",")) ? sourceTop[0] + sourceBack[0] : sourceTop[0] + "," + sourceBack[0];

            // With item -1, the group width is the first position j ≥ 1 where a merged header
            // field equals field 0. Example: header "X,Y,Z,X,Y,Z" gives item 3. A header with at
            // most two fields, or with no repeat, leaves item at -1.
            if (item == -1)
            {
                string[] a1 = merge[0].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (a1.Length > 2)
                {
                    string temp = a1[0];
                    for (int j = 1; j < a1.Length; j++)
                    {
                        if (a1[j] == temp)
                        {
                            item = j;
                            break;
                        }
                    }
                }
            }
            // Any width still below 1 becomes 1, so each column then forms its own group.
            if (item <= 0) { item = 1; }

            int row1 = sourceTop[0].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Length;
            int row2 = sourceBack[0].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Length;
            // total is the number of column groups across both files, counting only non-empty
            // header fields. Example: 6 top and 6 back header fields with item 3 give total 4.
            int total = (row1 + row2) / item;

            // The writer is closed in finally, even when a row throws.
            StreamWriter sw = new StreamWriter(mergeFileName, false, System.Text.Encoding.Default);
            try
            {
                // The header is written as built, without the trailing comma that data rows get.
                sw.WriteLine(merge[0]);


                // Rows are paired by index. A file with fewer rows contributes an array of nulls
                // sized to its header field count, which writes as empty fields.
                for (int i = 1; i < longNum; i++)
                {
                    string[] line1 = null;
                    string[] line2 = null;

                    if (sourceTop.Length > i)
                    {
                        line1 = sourceTop[i].Split(',');
                    }
                    else
                    {
                        line1 = new string[row1];
                    }

                    if (sourceBack.Length > i)
                    {
                        line2 = sourceBack[i].Split(',');
                    }
                    else
                    {
                        line2 = new string[row2];
                    }


                    // Groups alternate top and back: an even j takes group j/2 from the top row,
                    // and an odd j takes the same group from the back row. Example with item 3 and
                    // total 4: top columns 0–2, back 0–2, top 3–5, back 3–5.
                    for (int j = 0; j < total; j++)
                    {
                        string[] line = null;

                        if (j % 2 == 0)
                        {
                            line = line1;
                        }
                        else
                        {
                            line = line2;
                        }

                        int step = j / 2;
                        for (int k = 0; k < item; k++)
                        {
                            // Every field is followed by a comma, so each data row ends with one.
                            // A row with fewer fields than the group positions it is asked for
                            // throws, and the caller records a failure.
                            sw.Write(line[(step * item) + k] + ",");
                        }
                    }
                    sw.WriteLine();
                }
            }
            finally
            {
                sw.Close();
            }
        }
        #endregion
        #region 全尺寸報表
        private void CallReportFullSize_H4MiniLed(string MatBatOrder)
        {
            GlobalVar.DebugMsg.Add("", "", "CallReportFullSize_H4MiniLed", "Start");
            try
            {
                // The same batch-name check as the other reports.
                if (string.IsNullOrEmpty(MatBatOrder))
                {
                    _CombineReportStatus = -1;
                    _CombineReportStatusInfo += "全尺寸報表合併失敗 料批序不正確 \r\n";
                    return;
                }
                // There is one source file per ReportVsPathPpc folder. No existence check happens
                // here, because the pair merge handles missing files.
                string FileName = "_OutputReslut.csv";
                string fileNameC1 = ReportVsPathPpc1 + MatBatOrder + FileName;
                string fileNameS1 = ReportVsPathPpc2 + MatBatOrder + FileName;
                string fileNameC2 = ReportVsPathPpc3 + MatBatOrder + FileName;
                string fileNameS2 = ReportVsPathPpc4 + MatBatOrder + FileName;

                MergeFullSize_H4MiniLed(fileNameC1, fileNameS1, fileNameC2, fileNameS2);
            }
            catch (Exception ex)
            {
                _CombineReportStatus = -1;
                _CombineReportStatusInfo += "錯誤 全尺寸報表合併失敗: " + MatBatOrder + "\r\n" + ex.Message + "\r\n";
            }
        }
        private void MergeFullSize_H4MiniLed(string FileNameC1, string FileNameS1, string FileNameC2, string FileNameS2)
        {
            // Init Var

            string mergeFileName = ReportOutputPath + Path.GetFileNameWithoutExtension(FileNameC1) + "_merge.csv";


            // C1
            List<string> HeadC1 = new List<string>();
            List<string> DataC1 = new List<string>();
            List<string> HeadC2 = new List<string>();
            List<string> DataC2 = new List<string>();
            // Each pair is first combined field by field, and the two combined results are then
            // interleaved below.
            MergeFullSizeTopBack_H4MiniLed(FileNameC1, FileNameS1, ref DataC1, ref HeadC1);
            MergeFullSizeTopBack_H4MiniLed(FileNameC2, FileNameS2, ref DataC2, ref HeadC2);

            StreamWriter sw = new StreamWriter(mergeFileName, false, System.Text.Encoding.Default);

            // H4MiniLed報表用
            for (int i = 0; i < HeadC1.Count; i++)
            {
                // Only the header from the first pair is written, and none at all if both of its
                // files are missing. The entries already end in CRLF, so they are written back to
                // back.
                sw.Write(HeadC1[i]);
            }

            int rowNum = 0;
            if (DataC1.Count > DataC2.Count)
            {
                rowNum = DataC1.Count;
            }
            else
            {
                rowNum = DataC2.Count;
            }
            // Rows alternate: first-pair row i, then second-pair row i. The longer list's extra
            // rows are written alone.
            for (int i = 0; i < rowNum; i++)
            {
                if (i < DataC1.Count)
                {
                    sw.Write(DataC1[i]);
                }
                if (i < DataC2.Count)
                {
                    sw.Write(DataC2[i]);
                }
            }
            // The merge file is created even when all four sources are missing; it is then empty.
            sw.Close();
        }
        private void MergeFullSizeTopBack_H4MiniLed(string FileNameC, string FileNameS, ref List<string> mergeTopBack, ref List<string> Head)
        {
            // With neither file present, both ref lists are left unchanged.
            if (!File.Exists(FileNameC) && !File.Exists(FileNameS))
            {
                return;
            }

            // Read File
            string[] SourceC = null;
            string[] SourceS = null;

            StreamReader sr_Source = null;

            if (File.Exists(FileNameC))
            {
                sr_Source = new StreamReader(FileNameC, Encoding.Default);
                SourceC = sr_Source.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                sr_Source.Close();
            }
            else
            {
                SourceC = new string[0];
            }

            if (File.Exists(FileNameS))
            {
                sr_Source = new StreamReader(FileNameS, Encoding.Default);
                SourceS = sr_Source.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                sr_Source.Close();
            }
            else
            {
                SourceS = new string[0];
            }

            List<string> NormalData = new List<string>();

            int CSVFieldCount = 0;

            if (SourceC.Length > 0)
            {
                // The header comes from the C file when it has any line, otherwise from the S
                // file. Its count of non-empty fields fixes how many fields every merged row gets.
                Head.Add(SourceC[0] + "\r\n");
                CSVFieldCount = SourceC[0].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Length;
            }
            else if (SourceS.Length > 0)
            {
                Head.Add(SourceS[0] + "\r\n");
                CSVFieldCount = SourceS[0].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Length;
            }

            int Boardmax = 0;
            if (SourceC.Length > SourceS.Length)
            {
                Boardmax = SourceC.Length;
            }
            else
            {
                Boardmax = SourceS.Length;
            }


            // Head.Count is 1 when a header was taken, so the loop starts at the first data row.
            // This relies on the caller passing an empty Head each time.
            for (int i = Head.Count; i < Boardmax; i++)
            {
                string[] LineC, LineS;
                //判斷是否為合併欄位Item(沒有數值)
                if (i < SourceC.Length)
                {
                    LineC = SourceC[i].Split(',');
                }
                else
                {
                    LineC = new string[0];
                }
                if (i < SourceS.Length)
                {
                    LineS = SourceS[i].Split(',');
                }
                else
                {
                    LineS = new string[0];
                }

                string NextItem = "";
                // For each field, the C value wins when it exists and is non-empty; otherwise the
                // S value is used, or an empty field when neither has one. Example with three
                // fields: C "1,,3" and S "9,8,7" give "1,8,3,". Fields beyond CSVFieldCount are
                // dropped.
                for (int j = 0; j < CSVFieldCount; j++)
                {
                    //優先找index小的欄位(C)
                    if (j < LineC.Length && LineC[j] != "")
                    {
                        NextItem += LineC[j] + ",";
                    }
                    else if (j < LineS.Length)
                    {
                        NextItem += LineS[j] + ",";
                    }
                    else
                    {
                        NextItem += ",";
                    }
                }
                // Each row ends with a trailing comma and CRLF, which MergeFullSize relies on when
                // it writes rows back to back.
                NextItem += "\r\n";
                NormalData.Add(NextItem);
            }
            for (int i = 0; i < NormalData.Count; i++)
            {
                mergeTopBack.Add(NormalData[i]);
            }
        }
        #endregion
        #region 燈珠報表
        private void CallReportLedFullSize_H4MiniLed(string MatBatOrder)
        {
            GlobalVar.DebugMsg.Add("", "", "CallReportLedFullSize_H4MiniLed", "Start");
            try
            {
                if (string.IsNullOrEmpty(MatBatOrder))
                {
                    _CombineReportStatus = -1;
                    _CombineReportStatusInfo += "燈珠報表合併失敗 料批序不正確 \r\n";
                    return;
                }

                // LED files are matched by a wildcard search rather than by one fixed name.
                string FileName = "_MiniLEDFullSizeV2.csv";
                List<string> MergeAllFile = new List<string>();


                List<string> C1_FileName = new List<string>();
                List<string> C2_FileName = new List<string>();

                string[] folderFile = null;
                

                // This collects every file in ReportVsPathPpc1 whose name contains the batch name
                // and ends with the suffix. A missing folder makes GetFiles throw, which is
                // recorded as a failure.
                folderFile = Directory.GetFiles(ReportVsPathPpc1, "*" + MatBatOrder + "*" + FileName);
                if (folderFile != null)
                {
                    for (int i = 0; i < folderFile.Length; i++)
                    {
                        C1_FileName.Add(folderFile[i]);
                    }
                }

                folderFile = Directory.GetFiles(ReportVsPathPpc3, "*" + MatBatOrder + "*" + FileName);
                if (folderFile != null)
                {
                    for (int i = 0; i < folderFile.Length; i++)
                    {
                        C2_FileName.Add(folderFile[i]);
                    }
                }


                int maxNumber = 0;
                if (C1_FileName.Count > C2_FileName.Count)
                {
                    maxNumber = C1_FileName.Count;
                }
                else
                {
                    maxNumber = C2_FileName.Count;
                }
                // Files are paired by their position in the two GetFiles results, alternating Ppc1
                // then Ppc3, so the pairing depends on the order GetFiles returns. Example: C1 {a,
                // b} and C2 {c} give a, c, b.
                for (int i = 0; i < maxNumber; i++)
                {
                    if (C1_FileName.Count > i)
                    {
                        MergeAllFile.Add(C1_FileName[i]);
                    }
                    if (C2_FileName.Count > i)
                    {
                        MergeAllFile.Add(C2_FileName[i]);
                    }

                }
                // The interleaved list, which may be empty, is passed as a whole to
                // MergeLedFullSize_H4MiniLed.
                MergeLedFullSize_H4MiniLed(MergeAllFile);
            }
            catch (Exception ex)
            {
                _CombineReportStatus = -1;
                _CombineReportStatusInfo += "錯誤 燈珠報表合併失敗: " + MatBatOrder + "\r\n" + ex.Message + "\r\n";
            }
        }
        #endregion
        #endregion
    }
}
