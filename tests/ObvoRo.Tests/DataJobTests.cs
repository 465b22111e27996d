/*
 * Drives the library through a Harness whose Peer objects play the inspection PCs. The tests check
 * motion values derived from received scan parameters, recipe parameters read from and written to
 * the PPCs' XML files, sample SECS events, learn files, merged reports and the log. Several tests
 * wait on a library flag or a peer message before asserting, because frames from a peer are
 * handled after Send returns. The scan test writes ini files at fixed paths under D:\AOI and
 * removes them in its finally block.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using ObvoRo.CommonDefine;
using Xunit;

namespace ObvoRo.Tests
{
    /// <summary>Scan parameters, recipe parameters, SECS events, learn files, reports and logging.</summary>
    public class DataJobTests
    {
        [Fact]
        public void ScanParametersFillMotionGettersWithMultiScanAndShifts()
        {
            // These absolute paths lie outside the harness folder. The finally block deletes them
            // even when an assertion fails, so no settings are left for a later run.
            const string multiScan = @"D:\AOI\CMultiScan.ini";
            const string backMultiScan = @"D:\AOI\SMultiScan.ini";
            const string scanShift = @"D:\AOI\Communication\ScanShift.ini";
            const string topShift = @"D:\AOI\Communication\TopCCDShift.ini";
            try
            {
                using (Harness h = new Harness())
                {
                    Peer p1 = h.Ppc(1), p2 = h.Ppc(2);
                    WelreLix.ParamStru param = new WelreLix.ParamStru { nVView = 3, nHNum = 2, fUnitHPitch = 10, fTable2StartPoint = 5, fCCD2StartPoint = 100, CCDActivePixel = 1000, fPixelmm = 0.01f, fCheckWidth = 27, fSubstrateHeight = 1.5f };
                    // Written before the first parameters go out, so both shift values are in
                    // place when the motion values are computed.
                    new IniOper(scanShift).WriteValue("Trip", "CCDShiftTop1", 0.5f);
                    new IniOper(topShift).WriteValue("Top", "2", 0.25f);
                    SendParameters(h, p1, 1, param);
                    Assert.Equal(3, h.Lix.GetMotionScanNumberInt(0));
                    Assert.Equal(5f, h.Lix.GetMotionTable_Start(0));
                    Assert.Equal(25f, h.Lix.GetMotionTable_End(0));
                    Assert.Equal(1.5f, h.Lix.GetMontionZHeight(0));
                    Assert.Equal(0, h.Lix.GetMotionPPCNum(0));
                    float[] ccd = h.Lix.GetMotionCCD_Shift(0);
                    // Values are rounded to three places before comparing. The expected 91.5 and
                    // 82.25 sit 0.5 and 0.25 above the back side's even steps of 91 and 82, the
                    // two values written to the shift files above.
                    Assert.Equal(new[] { 100f, 91.5f, 82.25f }, ccd.Select(v => (float)System.Math.Round(v, 3)).ToArray());

                    // Turning multi-scan on and resending the same parameters changes the front
                    // side's results: the scan count goes from 3 to 6 and the table end from 25 to
                    // 55.
                    IniOper ms = new IniOper(multiScan);
                    ms.WriteValue("ScanInfo", "Enable", true);
                    ms.WriteValue("ScanInfo", "ScanHeight", 50f);
                    ms.WriteValue("ScanInfo", "scanTripRegions", 2);
                    ms.WriteValue("ScanInfo", "PcsNumber", 2);
                    new IniOper(scanShift).WriteValue("MSTrip", "TableShiftTop1", 0.75f);
                    SendParameters(h, p1, 1, param);
                    // A single-pass back side with no trip regions still takes the view overlap.
                    new IniOper(backMultiScan).WriteValue("ScanInfo", "scanTripRegions", 0);
                    SendParameters(h, p2, 2, new WelreLix.ParamStru { nVView = 4, fTableStartPoint = 7, fCCDStartPoint = 100, CCDActivePixel = 1000, fPixelmm = 0.01f, fCheckWidth = 36 });
                    Assert.Equal(new[] { 100f, 91f, 82f, 73f }, h.Lix.GetMotionCCD_Shift(1).Select(v => (float)System.Math.Round(v, 3)).ToArray());
                    Assert.Equal(6, h.Lix.GetMotionScanNumberInt(0));
                    Assert.Equal(55f, h.Lix.GetMotionTable_End(0));
                    // 55.75 is the table end of 55 plus the 0.75 TableShiftTop1 written to the
                    // MSTrip section.
                    Assert.Equal(55.75f, h.Lix.GetMotionTable_End_Array(0)[4]);
                    Assert.Equal(4, h.Lix.GetMotionScanNumberInt(1));
                    Assert.Equal(7f, h.Lix.GetMotionTable_Start(1));
                    // PPCs are numbered from 1 while motion and flag indexes start at 0, so PPC 2
                    // reports index 1.
                    Assert.Equal(1, h.Lix.GetMotionPPCNum(1));
                }
            }
            finally
            {
                File.Delete(multiScan);
                File.Delete(backMultiScan);
                File.Delete(scanShift);
                File.Delete(topShift);
            }
        }

        /// <summary>
        /// A PPC's frames are handled in turn and the parameters take a while (they rewrite the
        /// shift files), so a defect count sent behind them marks when they are in.
        /// </summary>
        private static void SendParameters(Harness h, Peer p, int ppc, WelreLix.ParamStru param)
        {
            // Clearing the flags first keeps the wait below from passing on a flag left from an
            // earlier round.
            h.Lix.ResetDefectNumberFlag();
            p.Send('C', param);
            p.Send('X', new WelreLix.CheckDefectNumStru());
            Harness.Wait(() => h.Lix.CheckDefectNumberFlagAll(ppc - 1));
        }

        [Fact]
        public async Task RecipeParametersComeFromCommonXmlAndAreWrittenBack()
        {
            using (Harness h = new Harness())
            {
                // The eighth column is 0 for Length, which comes from top.xml via PPC 1, and 1 for
                // UseX, which comes from back.xml via PPC 2. The fifth column holds the default,
                // and the last column is the node path. Gap appears in neither XML file.
                File.WriteAllText(h.Dir + "recipe.csv", "No,Item,Desc,Type,Default,a,b,File,c,Path\r\n"
                    + "1,Length,d,I4,10,,,0,,/Root/Length\r\n2,UseX,d,BOOLEAN,FALSE,,,1,,/Root/UseX\r\n3,Gap,d,I4,5,,,0,,/Root/Gap\r\n");
                Peer p1 = h.Ppc(1), p2 = h.Ppc(2);
                // GetRecipeParameter runs on another task so this thread can play both peers while
                // the call waits for their answers.
                Task<string> asked = Task.Run(() => h.Lix.GetRecipeParameter("NAME"));
                Assert.Equal("AskSendRecipeXmlToCpc,NAME", p1.Next(0xCA).Text);
                // Each XML file is written before its OK is sent, so it exists when the library
                // reads it.
                File.WriteAllText(h.Dir + "top.xml", "<Root><Length Text=\"25\" Tag=\"t\" /></Root>");
                p1.Send(0xCA, "AskSendRecipeXmlToCpcOK");
                p2.Next(0xCA);
                File.WriteAllText(h.Dir + "back.xml", "<Root><UseX Text=\"x\" Checked=\"true\" /></Root>");
                p2.Send(0xCA, "AskSendRecipeXmlToCpcOK");
                XmlDocument reply = new XmlDocument();
                reply.LoadXml(await asked);
                // Values come back in table order. Length gives 25 from top.xml's Text. UseX gives
                // TRUE from back.xml's Checked, not its Text of x. Gap, which neither file holds,
                // gives its default of 5.
                Assert.Equal(new[] { "25", "TRUE", "5" }, reply.SelectNodes("/PPARMList/PPARM").Cast<XmlNode>().Select(n => n.InnerText));

                // Writing values sends LoadCommonXmlFromCPC to both PPCs. The new value replaces
                // Text and other attributes such as Tag are kept, while the boolean goes into
                // Checked.
                h.Lix.SetRecipeParameter("<PPARMList><Length>30</Length><UseX>false</UseX><Gap>9</Gap></PPARMList>");
                Assert.Equal("LoadCommonXmlFromCPC", p1.Next(0xCA).Text);
                Assert.Equal("LoadCommonXmlFromCPC", p2.Next(0xCA).Text);
                XmlDocument top = new XmlDocument();
                top.Load(h.Dir + "topToAoi.xml");
                Assert.Equal("30", top.SelectSingleNode("/Root/Length/@Text").Value);
                Assert.Equal("t", top.SelectSingleNode("/Root/Length/@Tag").Value);
                Assert.Contains("Checked=\"false\"", File.ReadAllText(h.Dir + "backToAoi.xml"));

                // A count that does not match the table saves nothing but still tells the PPCs.
                File.Delete(h.Dir + "topToAoi.xml");
                h.Lix.SetRecipeParameter("<PPARMList><Length>31</Length></PPARMList>");
                p1.Next(0xCA);
                Assert.False(File.Exists(h.Dir + "topToAoi.xml"));
            }
        }

        [Fact]
        public void DefaultRecipeParametersNeedFiveColumns()
        {
            using (Harness h = new Harness())
            {
                // The header line is skipped, and the fifth column of each row becomes that row's
                // default.
                File.WriteAllText(h.Dir + "full.csv", "head\r\n1,A,d,I4,10\r\n2,B,d,I4,20\r\n");
                h.Lix.LoadRecipeParameterSetting(h.Dir + "full.csv");
                string[] values;
                h.Lix.GetDefaultRecipeParameterList(out values);
                Assert.Equal(new[] { "10", "20" }, values);
                // A row with four columns: reloading replaces the whole table, so B is gone and
                // the row gives one empty default.
                File.WriteAllText(h.Dir + "short.csv", "head\r\n1,A,d,I4\r\n");
                h.Lix.LoadRecipeParameterSetting(h.Dir + "short.csv");
                h.Lix.GetDefaultRecipeParameterList(out values);
                Assert.Equal(new[] { "" }, values);
                Assert.Equal(-1, h.Lix.GetIndexRecipeParameterList("B"));
            }
        }

        [Fact]
        public void SecsTestTriggerRaisesSamplePayloadEvenWhenEventsAreOff()
        {
            // Event 1 carries the sample QR code and event 11 carries 70.0, even though
            // bEnableSecsEvent is False.
            using (Harness h = new Harness(2, "Setting/bEnableSecsEvent=False"))
            {
                Peer p1 = h.Ppc(1), p2 = h.Ppc(2);
                h.Lix.SetSendVSFile();
                p1.Send('l', new byte[1]);
                p2.Send('l', new byte[1]);
                h.Lix.TestOnSecsCommonEvent(1, 10);
                h.Lix.TestOnSecsCommonEvent(11);
                Assert.Contains("<QRCode>QRCode</QRCode>", h.Event(1));
                Assert.Equal("70.0", h.Event(11));
                Assert.DoesNotContain(h.Events, e => e.StartsWith("20|"));
            }
        }

        [Fact]
        public void LearnFileSaveLoadDelete()
        {
            using (Harness h = new Harness())
            {
                // special is the live settings object, so the changes made after saving set up
                // values that only loading can bring back.
                WelreLix.SpecialSettingH4MiniLed special = h.Lix.m_reportSetting.specialH4MiniLed;
                h.Lix.m_reportSetting.reportType = WelreLix.ReportType.H4MiniLed;
                special.GetOutputItemFromString("1,3,");
                special.SortLedOrder.Add(new PointF(1.5f, 2.5f));
                h.Lix.SaveLearnFile("L1");
                // Resetting to other values means the assertions after loading prove the file
                // restored them.
                h.Lix.m_reportSetting.reportType = WelreLix.ReportType.None;
                special.GetOutputItemFromString("0,");
                special.SortLedOrder.Clear();

                frmLoadLearnFile form = new frmLoadLearnFile(h.Lix);
                // The list is private, so it is read by reflection. The constructor has already
                // filled it, and L1 is the only entry.
                ListBox list = (ListBox)typeof(frmLoadLearnFile).GetField("lstLearnFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(new object[] { "L1" }, list.Items.Cast<object>());
                form.Dispose();

                h.Lix.LoadLearnFile("L1");
                Assert.Equal(WelreLix.ReportType.H4MiniLed, h.Lix.m_reportSetting.reportType);
                Assert.Equal(new[] { 1, 3 }, special.OutputItem);
                Assert.Equal(new PointF(1.5f, 2.5f), special.SortLedOrder.Single());

                h.Lix.DeleteLearnFile("L1");
                h.Lix.m_reportSetting.reportType = WelreLix.ReportType.None;
                // After the delete, loading L1 changes nothing and reportType stays None.
                h.Lix.LoadLearnFile("L1");
                Assert.Equal(WelreLix.ReportType.None, h.Lix.m_reportSetting.reportType);
            }
        }

        [Fact]
        public void CombinedReportsMergeTheBatchFiles()
        {
            using (Harness h = new Harness())
            {
                foreach (string d in new[] { "C1/", "S1/", "C2/", "S2/", "out/" })
                {
                    Directory.CreateDirectory(h.Dir + d);
                }
                const string mbo = "M&B-001";
                // The GL files share two header lines. The merge keeps them once and then takes
                // rows from C1 and C2 in turn: a1, b1, a2.
                File.WriteAllText(h.Dir + "C1/" + mbo + "_GL.csv", "h1\r\nh2\r\na1\r\na2\r\n");
                File.WriteAllText(h.Dir + "C2/" + mbo + "_GL.csv", "h1\r\nh2\r\nb1\r\n");
                // The C1 and S1 rows are filled column by column, so "1," and ",2" merge into
                // "1,2,".
                File.WriteAllText(h.Dir + "C1/" + mbo + "_OutputReslut.csv", "X,Y\r\n1,\r\n");
                File.WriteAllText(h.Dir + "S1/" + mbo + "_OutputReslut.csv", "X,Y\r\n,2\r\n");
                // {0} and {1} fill the tenth and eleventh fields, giving rows (1,1) and (9,9).
                string row = "Q,0,1,3,4,5,6,7,8,{0},{1},OK,12,13,";
                File.WriteAllText(h.Dir + "C1/P1_" + mbo + "_MiniLEDFullSizeV2.csv", string.Format(row, 1, 1) + "\r\n" + string.Format(row, 9, 9) + "\r\n");
                WelreLix.SpecialSettingH4MiniLed special = h.Lix.m_reportSetting.specialH4MiniLed;
                special.SortLedOrderLoadCsvFile(h.Dir + "C1/P1_" + mbo + "_MiniLEDFullSizeV2.csv", special.ItemName.Length, WelreLix.SpecialSettingH4MiniLed.ItemXIndex, WelreLix.SpecialSettingH4MiniLed.ItemYIndex);
                // Loading the order from the file gives (1,1) then (9,9), and reversing it makes
                // the merged rows 9 then 1. Output items 9 and 11 pick the tenth and twelfth
                // fields, so each merged row is its X value followed by OK.
                special.SortLedOrder.Reverse();
                special.GetOutputItemFromString("9,11,");
                h.Lix.m_reportSetting.reportType = WelreLix.ReportType.H4MiniLed;

                h.Lix.SetReportMatBatOrder(mbo);
                h.Lix.SetCombineReportDirect();
                Assert.Equal(0, h.Lix.ReadCombineReportStatus());
                Assert.Equal("h1\r\nh2\r\na1\r\nb1\r\na2\r\n", File.ReadAllText(h.Dir + "out/" + mbo + "_GL_merge.csv"));
                Assert.Equal("X,Y\r\n1,2,\r\n", File.ReadAllText(h.Dir + "out/" + mbo + "_OutputReslut_merge.csv"));
                Assert.Equal("PadToFIDIX,OK/NG,\r\n9,OK,\r\n1,OK,\r\n", File.ReadAllText(h.Dir + "out/" + mbo + "_MiniLEDFullSizeV2_merge.csv"));

                // An empty order makes the merge fail with status -1 and a message that the merge
                // failed because the material batch order is wrong.
                h.Lix.SetReportMatBatOrder("");
                h.Lix.SetCombineReportDirect();
                Assert.Equal(-1, h.Lix.ReadCombineReportStatus());
                Assert.Contains("脹縮報表合併失敗 料批序不正確", h.Lix.ReadCombineReportInfo());
            }
        }

        [Fact]
        public void LogWritesTimeStampedLinesToTheDayFileAndPingReachesLoopback()
        {
            using (Harness h = new Harness())
            {
                // The log path ends in today's date in yyyyMMdd form followed by the fixed suffix.
                Assert.EndsWith(System.DateTime.Now.ToString("yyyyMMdd") + "_UtPG02Commu.txt", h.Lix.GetLogFileName());
                h.Lix.Test1();
                WelreLix.GlobalVar.DebugMsg.Add("Cat", "Cls", "Fn", "second");
                // Each entry is one tab-separated line ending in category, class, method and
                // message. Test1's entry comes directly before the one added here.
                string[] lines = File.ReadAllLines(h.Lix.GetLogFileName());
                Assert.EndsWith("\tLogDebug\tObvoRo.WelreLix\tTest1\tTest Log1", lines[lines.Length - 2]);
                Assert.EndsWith("\tCat\tCls\tFn\tsecond", lines[lines.Length - 1]);
                Assert.True(RemoteConnect.TryPingRemote("127.0.0.1", 1000));
                // A label over 63 characters cannot be resolved, and no name server is asked.
                Assert.False(RemoteConnect.TryPingRemote(new string('a', 70), 1000));
            }
        }
    }
}
