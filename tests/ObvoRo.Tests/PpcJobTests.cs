/*
 * Drives the host's commands to connected PPC peers and checks how their replies are gathered.
 * Most commands go out as an upper-case type and are answered with the lower-case one. The
 * matching AllRespond check stays false after the first of two replies and turns true with the
 * second. Results, 2D codes and defect counts sent by the PPCs are paired into pieces and
 * stations. The tests read these back through the library's getters, its raised events and the
 * files it writes into the harness folder.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace ObvoRo.Tests
{
    /// <summary>Jobs driven by the host's calls to the PPCs and their replies.</summary>
    public class PpcJobTests
    {
        /// <summary>
        /// Builds a seven-byte 'F' payload with the result code in the last byte and the rest zero.
        /// </summary>
        private static byte[] Result(byte code)
        {
            byte[] data = new byte[7];
            data[6] = code;
            return data;
        }

        [Fact]
        public void RecipeLoadSaveDeleteWaitForEveryPpc()
        {
            using (Harness h = new Harness())
            {
                Peer p1 = h.Ppc(1), p2 = h.Ppc(2);
                h.Lix.SetLoadFile("RCP");
                Assert.Equal("RCP", p1.Next('I').Text);
                Assert.Equal("RCP", p2.Next('I').Text);
                // With 100 from PPC 1 and 40 from PPC 2, the library reports 40, and event 11
                // later carries "40.0".
                p1.Send(0xC8, new WelreLix.SendData { dData = 100 });
                p2.Send(0xC8, new WelreLix.SendData { dData = 40 });
                Assert.Equal(40, h.Lix.ReadLoadLearnFilePercent());
                p1.Send('i', new byte[1]);
                Assert.False(h.Lix.CheckLoadFileOKFlagAllRespond());
                p2.Send('i', new byte[1]);
                Assert.True(h.Lix.CheckLoadFileOKFlagAllRespond());
                // Event 10 carries the recipe name once every PPC has loaded.
                Assert.Equal("RCP", h.Event(10));
                Harness.Wait(() => h.Events.Contains("11|40.0"));

                h.Lix.SetSaveFile("SAVED");
                // Unlike the load name, the save and delete names follow one leading byte.
                Assert.Equal("SAVED", p1.Next('H').TextFrom(1));
                p2.Next('H');
                p1.Send('h', new byte[1]);
                Assert.False(h.Lix.CheckSaveFileOKFlagAllRespond());
                p2.Send('h', new byte[1]);
                Assert.True(h.Lix.CheckSaveFileOKFlagAllRespond());
                Assert.Equal("SAVED", h.Event(12));

                h.Lix.SetDeleteFile("OLD");
                Assert.Equal("OLD", p2.Next('J').TextFrom(1));
                // Replies in any order complete the job: PPC 2 answers the delete first here.
                p2.Send('j', new byte[1]);
                Assert.False(h.Lix.CheckDeleteFileOKFlagAllRespond());
                p1.Send('j', new byte[1]);
                Assert.True(h.Lix.CheckDeleteFileOKFlagAllRespond());
            }
        }

        [Fact]
        public void AutoRunWaitsForAllAndResetClearsCounters()
        {
            using (Harness h = new Harness())
            {
                Peer p1 = h.Ppc(1), p2 = h.Ppc(2);
                h.Lix.SetAutoRun();
                p1.Next('D');
                p1.Send('d', new byte[1]);
                Assert.False(h.Lix.CheckAutoRunOKFlagAllRespond());
                p2.Send('d', new byte[1]);
                Assert.True(h.Lix.CheckAutoRunOKFlagAllRespond());

                // The counters are filled before the reset: 4 defects and a code from PPC 1, a
                // result pair for piece 1, and a code queued for PPC 1.
                p1.Send('X', new WelreLix.CheckDefectNumStru { defectcount = 4 });
                p1.Send(0x96, "CODE");
                p1.Send('F', Result(0));
                p2.Send('F', Result(0));
                Assert.Equal(0, h.Lix.GetInspectResult(1));
                h.Lix.SetTwoDCodeNum("QUEUED", 0);

                h.Lix.SetResetCount();
                p1.Next('N');
                p2.Next('N');
                // After the reset, the sums read 0, per-piece and per-station values read -1, and
                // codes read empty.
                Assert.Equal(0, h.Lix.GetSumDefectNum());
                Assert.Equal(0, h.Lix.GetPpcDefectNum(0));
                Assert.Equal(-1, h.Lix.GetDefectNumber(0));
                Assert.Equal(-1, h.Lix.GetInspectResult(1));
                Assert.Equal(0, h.Lix.ReadTotalInspDonePiece());
                Assert.Equal("", h.Lix.ReadTwoDCode(0));
                // The queued code was dropped: start-live goes out with no code before it.
                h.Lix.SetStartLive(1, 0);
                Assert.Equal(0x82, p1.NextAny().Type);
            }
        }

        [Fact]
        public void StartLiveSendsQueuedCodeToMappedPpcAndCountsBuffers()
        {
            // Four PPCs are configured but only PPCs 1 and 3 connect.
            using (Harness h = new Harness(4))
            {
                Peer p1 = h.Ppc(1), p3 = h.Ppc(3);
                // The second argument picks the queue by zero-based PPC: FRONT2, queued at 2,
                // reaches PPC 3.
                h.Lix.SetTwoDCodeNum("FRONT1", 0);
                h.Lix.SetTwoDCodeNum("FRONT2", 2);
                h.Lix.SetStartLive(1, 0);
                // The queued code goes out as "&" plus the code after one leading byte, ahead of
                // the 0x82 start-live.
                Assert.Equal("&FRONT1", p1.Next(0x96).TextFrom(1));
                p1.Next(0x82);
                Assert.False(h.Lix.CheckStartLiveOKFlagAllRespond(1, 0));
                p1.Send(0x83, new byte[1]);
                Assert.True(h.Lix.CheckStartLiveOKFlagAllRespond(1, 0));

                // Piece 2 on the front side maps to PPC 3 when there are four.
                h.Lix.SetStartLive(2, 0);
                Assert.Equal("&FRONT2", p3.Next(0x96).TextFrom(1));
                p3.Next(0x82);

                // Front start-lives are counted together; every second one (port 1 scans twice)
                // adds an image buffer to the PPC it went to.
                Assert.Equal(0, h.Lix.CheckImageBufferNum(1, 0));
                // Traced: start-lives 1 (to PPC 1) and 2 (to PPC 3) leave PPC 1 at 0 and PPC 3 at
                // 1, and the next two start-lives to PPC 1 bring it to 1.
                Assert.Equal(1, h.Lix.CheckImageBufferNum(2, 0));
                h.Lix.SetStartLive(1, 0);
                h.Lix.SetStartLive(1, 0);
                Assert.Equal(1, h.Lix.CheckImageBufferNum(1, 0));
                // A '9' frame with cDoJob 5 leaves the count alone; one with cDoJob 6 takes it
                // back to 0.
                p1.Send('9', new WelreLix.SendData { cDoJob = 5 });
                Assert.Equal(1, h.Lix.CheckImageBufferNum(1, 0));
                p1.Send('9', new WelreLix.SendData { cDoJob = 6 });
                Assert.Equal(0, h.Lix.CheckImageBufferNum(1, 0));
            }
        }

        [Fact]
        public void InspectionResultOfPairRaisesDefectListEvent()
        {
            using (Harness h = new Harness())
            {
                Peer p1 = h.Ppc(1), p2 = h.Ppc(2);
                // The names are set first so that the XML carries MatNo MAT and OrderNo 001.
                h.Lix.SetSendVSNameFile("MAT", "BAT");
                p1.Send(0x96, "QR01");
                // GL values arrive as comma text after the SendDataGL tag, and the fourth value
                // becomes GL4.
                p1.Send(0xCA, "SendDataGL,1.1,1.2,1.3,1.4,False,False,False,False");
                // A piece's result waits for both PPCs: with only PPC 1's 32 in, the piece is
                // unfinished and reads -1. PPC 2's 0 completes it with result 1.
                p1.Send('F', Result(32));
                Assert.False(h.Lix.ReadIsAutoRunFinish(1));
                Assert.Equal(-1, h.Lix.GetInspectResult(1));
                p2.Send('F', Result(0));
                Assert.True(h.Lix.ReadIsAutoRunFinish(1));
                Assert.Equal(1, h.Lix.GetInspectResult(1));
                string xml = h.Event(1);
                Assert.Contains("<MatNo>MAT</MatNo>", xml);
                Assert.Contains("<OrderNo>001</OrderNo>", xml);
                Assert.Contains("<QRCode>QR01</QRCode>", xml);
                Assert.Contains("<Result>1</Result>", xml);
                Assert.Contains("<GL4>1.4</GL4>", xml);
            }
        }

        [Fact]
        public void ResultRulesNotFoundBeatsNgAndOutOfRangeRaisesTestResult()
        {
            // The override numbers pieces from zero, so the first pair is piece 0.
            using (Harness h = new Harness(2, "Setting/CalculateTotalPieceIndexFormZero=True"))
            {
                Peer p1 = h.Ppc(1), p2 = h.Ppc(2);
                // For piece 0, codes 128 and 32 give result 2.
                p1.Send('F', Result(128));
                p1.Send(0xCA, "SendDataGL,1,2,3,4,False,False,False,False");
                p2.Send('F', Result(32));
                // Waiting for event 1 makes sure piece 0 is complete before piece 1's pair starts.
                h.Event(1);
                // For piece 1, PPC 2 reports first, both PPCs send 0 and the result is 0. Only
                // this piece's GL text has a True flag, and event 31 is expected exactly once.
                p2.Send('F', Result(0));
                p1.Send(0xCA, "SendDataGL,1,2,3,4,False,True,False,False");
                p1.Send('F', Result(0));
                Assert.Equal(2, h.Lix.GetInspectResult(0));
                Assert.Equal(0, h.Lix.GetInspectResult(1));
                Assert.Equal(2, h.Lix.ReadTotalInspDonePiece());
                h.Event(31);
                Assert.Single(h.Events.FindAll(e => e.StartsWith("31|")));
            }
        }

        [Fact]
        public void OnePpcKeepsEveryPieceInItsOwnList()
        {
            using (Harness h = new Harness(1))
            {
                // With one PPC, its consecutive codes become pieces 0 and 1, so piece 1 reads A2.
                Peer p1 = h.Ppc(1);
                p1.Send(0x96, "A1");
                p1.Send(0x96, "A2");
                Assert.Equal("A2", h.Lix.ReadTwoDCode(1));
                List<List<List<string>>> gl = new List<List<List<string>>> { new List<List<string>> { new List<string> { "1" }, new List<string> { "2" } } };
                // The call returns {"2"}, the second list under gl[0].
                Assert.Equal(new[] { "2" }, h.Lix.ReadDataByStation(1, ref gl, "0", 1));
            }
        }

        [Fact]
        public void DefectCountsFeedStationsSumsAndFlags()
        {
            using (Harness h = new Harness(4))
            {
                Peer[] p = { h.Ppc(1), h.Ppc(2), h.Ppc(3), h.Ppc(4) };
                // PPCs 1-3 send 1, 2 and 3. PPC 4 has not answered yet, so the all-respond check
                // is false and station 1 reads -1.
                for (int i = 0; i < 3; i++)
                {
                    p[i].Send('X', new WelreLix.CheckDefectNumStru { defectcount = i + 1 });
                }
                Assert.False(h.Lix.CheckDefectNumberFlagAllRespond());
                Assert.Equal(-1, h.Lix.GetDefectNumber(1, WelreLix.GetDefectNumberType.FrontAndBack));
                p[3].Send('X', new WelreLix.CheckDefectNumStru { defectcount = 4 });
                p[0].Send('X', new WelreLix.CheckDefectNumStru { defectcount = 10 });
                Assert.True(h.Lix.CheckDefectNumberFlagAllRespond());
                Assert.True(h.Lix.CheckDefectNumberFlagAll(2));
                // PPC 1's counts add up to 1 + 10 = 11, and the sum of all five counts is 1 + 2 +
                // 3 + 4 + 10 = 20.
                Assert.Equal(11, h.Lix.GetPpcDefectNum(0));
                Assert.Equal(4, h.Lix.GetPpcDefectNum(3));
                Assert.Equal(20, h.Lix.GetSumDefectNum());
                // Even pieces are station group 0 (ports 1 and 2), odd ones group 1 (ports 3 and 4).
                Assert.Equal(1, h.Lix.GetDefectNumber(0, WelreLix.GetDefectNumberType.Front));
                Assert.Equal(2, h.Lix.GetDefectNumber(0, WelreLix.GetDefectNumberType.Back));
                // Station 1 is PPC 3 plus PPC 4, so 3 + 4 = 7, and station 0 on both sides is 1 +
                // 2 = 3.
                Assert.Equal(7, h.Lix.GetDefectNumber(1, WelreLix.GetDefectNumberType.FrontAndBack));
                Assert.Equal(3, h.Lix.GetDefectNumber(0));
                // PPC 1's second count, 10, starts station 2 on the front side; no back count has
                // come for it, so the back reads -1.
                Assert.Equal(10, h.Lix.GetDefectNumber(2, WelreLix.GetDefectNumberType.Front));
                Assert.Equal(-1, h.Lix.GetDefectNumber(2, WelreLix.GetDefectNumberType.Back));
                Assert.Equal(-1, h.Lix.GetDefectNumber(-1, WelreLix.GetDefectNumberType.Front));
                h.Lix.ResetDefectNumberFlag();
                Assert.False(h.Lix.CheckDefectNumberFlagAll(2));
            }
        }

        [Fact]
        public void TwoDCodesBroadcastQueueRecordAndSequence()
        {
            using (Harness h = new Harness())
            {
                Peer p1 = h.Ppc(1), p2 = h.Ppc(2);
                // Without a PPC index, the code is broadcast as type 150, and every PPC answers
                // with 151.
                h.Lix.SetTwoDCodeNum("ALL");
                Assert.Equal("&ALL", p2.Next(150).TextFrom(1));
                p1.Send(151, new byte[1]);
                Assert.False(h.Lix.CheckTwoDCodeNumFlagAllRespond());
                p2.Send(151, new byte[1]);
                Assert.True(h.Lix.CheckTwoDCodeNumFlagAllRespond());

                // With an empty code and then "ERROR" queued for PPC 2, the start-live sends
                // "&65535".
                h.Lix.SetTwoDCodeNum("", 1);
                h.Lix.SetTwoDCodeNum("ERROR", 1);
                h.Lix.SetStartLive(1, 1);
                Assert.Equal("&65535", p2.Next(0x96).TextFrom(1));

                p1.Send(0x96, "A1");
                // An empty 0x96 payload is stored as "65535". PPC 1's two codes fill pieces 0 and
                // 1, and piece 2 stays empty.
                p1.Send(0x96, new byte[0]);
                p2.Send(0x96, "B1");
                Assert.Equal("A1", h.Lix.ReadTwoDCode(0));
                Assert.Equal("65535", h.Lix.ReadTwoDCode(1));
                Assert.Equal("", h.Lix.ReadTwoDCode(2));

                h.Lix.SetSendVSNameFile("M2D", "B2D");
                // The CSV is named from material, batch and order and sits outside Dir, so it is
                // deleted before the save and again afterwards.
                string csv = @"D:\AOI\Communication\Data\M2D&B2D-001_2DCode.csv";
                File.Delete(csv);
                h.Lix.TwoDCodeRecoedListSave();
                // Waiting on the file's content, not just on the file existing, covers a save that
                // finishes after the call returns.
                Harness.Wait(() => File.Exists(csv) && File.ReadAllText(csv).Contains("65535,65535,"));
                List<List<string>> loaded = null;
                h.Lix.TwoDCodeRecoedListLoadTestData(csv, ref loaded);
                // The loaded rows hold PPC 1's codes first, then PPC 2's, starting with B1.
                Assert.Equal(new[] { "A1", "65535" }, loaded[0]);
                Assert.Equal(new[] { "B1", "65535" }, loaded[1]);
                File.Delete(csv);

                h.Lix.SetPieceSequence(new List<int> { 3, 1, 2 });
                // The file holds one index per line, and carriage returns are stripped so the
                // check does not depend on the line ending.
                Assert.Equal("3\n1\n2", File.ReadAllText(h.Dir + "seq/M2D&B2D-001_sequence.txt").Replace("\r", ""));
                Assert.Equal("1", File.ReadAllText(h.Dir + "seq/M2D&B2D-001_info.txt"));
            }
        }

        [Fact]
        public void VsNamesNumberOrdersAndVsFileAnswersAllPpcs()
        {
            using (Harness h = new Harness())
            {
                Peer p1 = h.Ppc(1), p2 = h.Ppc(2);
                h.Lix.SetSendVSNameFile("MAT", "BAT");
                // The first name for a material and batch gets order 001.
                Assert.Equal("MAT&BAT-001", p1.Next('K').Text);
                Assert.Equal("001", h.Lix.ReadOrderNo());
                File.WriteAllText(h.Dir + "vs/MAT&BAT-003.vs", "");
                // With MAT&BAT-003.vs already in the vs folder, the next order is 002, and the one
                // after that skips 003 to 004, as PPC 2's three names show.
                h.Lix.SetSendVSNameFile("MAT", "BAT");
                Assert.Equal("002", h.Lix.ReadOrderNo());
                h.Lix.SetSendVSNameFile("MAT", "BAT");
                Assert.Equal("MAT&BAT-001", p2.Next('K').Text);
                Assert.Equal("MAT&BAT-002", p2.Next('K').Text);
                Assert.Equal("MAT&BAT-004", p2.Next('K').Text);
                // A new batch restarts at order 001 and gets its own record file.
                h.Lix.SetSendVSNameFile("MAT", "BAT2");
                Assert.Equal("001", h.Lix.ReadOrderNo());
                Assert.True(File.Exists(h.Dir + "vs/MAT&BAT2-001_record.txt"));

                h.Lix.SetSendVSFile();
                p1.Next('L');
                p1.Send('l', new byte[1]);
                Assert.False(h.Lix.CheckSendVSFileAllRespond());
                p2.Send('l', new byte[1]);
                Assert.True(h.Lix.CheckSendVSFileAllRespond());
                h.Event(20);

                h.Lix.SetCheckVs(12);
                // The check-VS frame carries the total in the struct's nTotalNum field.
                Assert.Equal(12, ((WelreLix.CheckVsDataStru)WelreLix.ByteConvert.BytesToStruct(p2.Next('Y').Data, typeof(WelreLix.CheckVsDataStru))).nTotalNum);
                h.Lix.SetEncoder("1234");
                // The encoder text follows one leading byte.
                Assert.Equal("1234", p1.Next(0xA0).TextFrom(1));
            }
        }
    }
}
