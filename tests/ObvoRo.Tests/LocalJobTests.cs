/*
 * Drives the local 3D-detector peer alongside one PPC. The first test covers the scan start and
 * finish handshake, the table shifts derived from camera info, and auto-run. It also checks the
 * material text and jump-piece struct sent to the detector, and run-once callbacks from both
 * sides. The second test covers the in-material check with no local connection, with a reply, and
 * with no reply until the library gives up.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Xunit;

namespace ObvoRo.Tests
{
    /// <summary>Jobs with the local 3D-detector program.</summary>
    public class LocalJobTests
    {
        [Fact]
        public void ThreeDDetectorScanAutoRunCameraInfoAndRunOnce()
        {
            using (Harness h = new Harness())
            {
                List<string> runOnce = new List<string>();
                // Both callbacks may run on receive threads, so the shared list is locked.
                h.Lix.OnRunOnce = id => { lock (runOnce) runOnce.Add("ppc" + id); };
                h.Lix.On3dDetectorRunOnce = id => { lock (runOnce) runOnce.Add("3d" + id); };
                Peer local = h.Local();
                Peer p2 = h.Ppc(2);

                h.Lix.Set3DScanStart();
                local.Next(0xA2);
                // Before any 0xA3 reply the check is false; a reply with dData 1 makes it true,
                // and one with dData 2 makes it false again.
                Assert.False(h.Lix.Check3dDectorStartEnd());
                local.Send(0xA3, new WelreLix.SendData { dData = 1 });
                Assert.True(h.Lix.Check3dDectorStartEnd());
                local.Send(0xA3, new WelreLix.SendData { dData = 2 });
                Assert.False(h.Lix.Check3dDectorStartEnd());
                h.Lix.Set3DScanFinish();
                local.Next(0xA1);

                local.Send(0xA0, new WelreLix.sParam3DDectotInfo { ScanNumber = 3, CameraStartX = 100, OverLapPixels = 50, CameraResolution = 0.01f });
                // There is one shift per scan, three here, each 31 above the one before.
                Assert.Equal(new[] { 1f, 32f, 63f }, WelreLix.GlobalVar.ThreeDDectorControl.TableShift);

                h.Lix.SetSend3dCameraAutoRun();
                local.Next(0xA5);
                local.Send(0xA6, new byte[1]);
                // The 0xA6 reply sets the flag, and the 0xA7 finish clears it.
                Assert.True(WelreLix.GlobalVar.ThreeDDectorControl.AutoRunFlag);
                h.Lix.SetSend3dCameraAutoRunFinish();
                local.Next(0xA7);
                Assert.False(WelreLix.GlobalVar.ThreeDDectorControl.AutoRunFlag);

                WelreLix.GlobalVar.ThreeDDectorControl.ThreeD_MaterialNo = "M";
                WelreLix.GlobalVar.ThreeDDectorControl.ThreeD_BatNo = "B";
                WelreLix.GlobalVar.ThreeDDectorControl.ThreeD_SerialNo = "S";
                WelreLix.GlobalVar.ThreeDDectorControl.ThreeD_OrderNo = "001";
                h.Lix.SetSend3dCameraMat_Bat_Serial();
                // The text is built as material&batch-serial_order.
                Assert.Equal("M&B-S_001", local.Next(0xA8).Text);
                h.Lix.SetSend3dJumpPiecesInspInfo(true, 3);
                // The 0xA9 payload is the struct in marshalled bytes, read back here to check both
                // fields.
                WelreLix.s3dCameraJumpPieceInspInfo jump = (WelreLix.s3dCameraJumpPieceInspInfo)WelreLix.ByteConvert.BytesToStruct(local.Next(0xA9).Data, typeof(WelreLix.s3dCameraJumpPieceInspInfo));
                Assert.True(jump.IsJumpPiecesInsp);
                Assert.Equal(3, jump.JumpPieces);

                // PPC 2 reports run-once as id 1, since ids are zero-based, and the local program
                // reports as 0. The expected order holds because each Send pauses 50 ms.
                p2.Send('E', new byte[1]);
                local.Send(0xA4, new byte[1]);
                Harness.Wait(() => { lock (runOnce) return runOnce.Count == 2; });
                Assert.Equal(new[] { "ppc1", "3d0" }, runOnce);
            }
        }

        [Fact]
        public void InMaterialCheckResultTimeOutAndNoConnection()
        {
            using (Harness h = new Harness())
            {
                // With no local peer connected, the flag reads true straight away and the result
                // is null.
                h.Lix.SetStartInMaterialCheck(WelreLix.InMaterialDataMode.TroughAndSubRegion);
                Assert.True(h.Lix.ReadStartInMaterialCheckFlag());
                Assert.Null(h.Lix.GetInMaterialDataResult());

                Peer local = h.Local();
                h.Lix.SetStartInMaterialCheck(WelreLix.InMaterialDataMode.TroughAndSubRegion);
                // The mode's name follows one leading byte.
                Assert.Equal("TroughAndSubRegion", local.Next('3').TextFrom(1));
                Assert.False(h.Lix.ReadStartInMaterialCheckFlag());
                // Two troughs with two sub-regions each: trough flag 1 marks the second trough,
                // and sub flag 3 is that trough's second sub-region (1 × 2 + 1). This gives
                // [false, true] below.
                WelreLix.InMaterialDataSocket data = new WelreLix.InMaterialDataSocket { InMaterialTroughNumber = 2, InMaterialTroughSubNumber = 2, MaterialTroughHave = new bool[32], MaterialTroughSubHave = new bool[512] };
                data.MaterialTroughHave[1] = true;
                data.MaterialTroughSubHave[3] = true;
                local.Send('4', data);
                Assert.True(h.Lix.ReadStartInMaterialCheckFlag());
                List<WelreLix.InMaterialData> result = h.Lix.GetInMaterialDataResult();
                Assert.Equal(2, result.Count);
                Assert.False(result[0].HaveMaterial);
                Assert.True(result[1].HaveMaterial);
                Assert.Equal(new[] { false, true }, result[1].SubRegionHaveMaterial);

                // Without a reply, the flag comes back on its own between 6.5 and 9 seconds, so
                // Wait is given 10 seconds, and the result stays null.
                Stopwatch watch = Stopwatch.StartNew();
                h.Lix.SetStartInMaterialCheck(WelreLix.InMaterialDataMode.Trough);
                Harness.Wait(h.Lix.ReadStartInMaterialCheckFlag, 10000);
                Assert.InRange(watch.ElapsedMilliseconds, 6500, 9000);
                Assert.Null(h.Lix.GetInMaterialDataResult());
            }
        }
    }
}
