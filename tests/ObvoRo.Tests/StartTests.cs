/*
 * Checks what a started WelreLix does on the wire and in its settings. The first test follows a
 * PPC connection into the log and the connection flags. It also confirms that a visitor from an
 * unknown address is hung up on, and that two code frames written in three uneven chunks are
 * rebuilt. The second test drives the settings window's private controls by reflection: Apply does
 * nothing while the window is locked, and a box holding no number keeps the stored value. A path
 * saved there is then read back by a WelreLix built after the harness is gone.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ObvoRo.MessageCenter;
using Xunit;

namespace ObvoRo.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensLogAndTracksPpcConnection()
        {
            using (Harness h = new Harness())
            {
                // The log file is opened under the log folder named in the settings.
                Assert.StartsWith(h.Dir + "log/", h.Lix.GetLogFileName());
                Assert.False(h.Lix.GetPpcIsConnect(0));
                Peer ppc = h.Ppc(1);
                Assert.Contains("Visitor IP:127.0.0.2", File.ReadAllText(h.Lix.GetLogFileName()));
                // Only PPC 1's zero-based slot 0 is set; slot 1 belongs to PPC 2.
                Assert.False(h.Lix.GetPpcIsConnect(1));
                ppc.Dispose();
                Harness.Wait(() => !h.Lix.GetPpcIsConnect(0));

                // A visitor whose address is not a PPC's is hung up on.
                using (TcpClient stranger = Connect("127.0.0.9", h.PpcPort))
                {
                    stranger.ReceiveTimeout = 5000;
                    // A read of 0 bytes means the library closed the connection; if the connection
                    // stayed open, the 5-second timeout would throw instead.
                    Assert.Equal(0, stranger.GetStream().Read(new byte[1], 0, 1));
                }

                // Frames split across reads, and a read that ends inside the next frame, are put
                // back together.
                using (TcpClient raw = Connect("127.0.0.2", h.PpcPort))
                {
                    Harness.Wait(() => h.Lix.GetPpcIsConnect(0));
                    // Each frame is 4103 bytes as built here: a start byte, type 0x96, a length of
                    // 2 at offset 2, "C1" or "C2" at offset 6, and the end byte last.
                    byte[] frames = new byte[2 * 4103];
                    foreach (int at in new[] { 0, 4103 })
                    {
                        frames[at] = SocketPackageStru.StartByte;
                        frames[at + 1] = 0x96;
                        frames[at + 2] = 2;
                        frames[at + 6] = (byte)'C';
                        frames[at + 7] = (byte)(at == 0 ? '1' : '2');
                        frames[at + 4102] = SocketPackageStru.EndByte;
                    }
                    // The writes send bytes 0-2, then bytes 2 up to 5103 (the rest of frame one
                    // and the first 1000 bytes of frame two), then the rest, with 100 ms between
                    // writes.
                    foreach (int[] part in new[] { new[] { 0, 2 }, new[] { 2, 4103 + 1000 }, new[] { 4103 + 1000, 2 * 4103 } })
                    {
                        raw.GetStream().Write(frames, part[0], part[1] - part[0]);
                        Thread.Sleep(100);
                    }
                    // Waiting on the second code confirms that both frames were rebuilt.
                    Harness.Wait(() => h.Lix.ReadTwoDCode(1) != "");
                    Assert.Equal("C1", h.Lix.ReadTwoDCode(0));
                    Assert.Equal("C2", h.Lix.ReadTwoDCode(1));
                    raw.Client.Shutdown(SocketShutdown.Both);
                    Harness.Wait(() => !h.Lix.GetPpcIsConnect(0));
                }
            }
        }

        private static TcpClient Connect(string from, int port)
        {
            TcpClient client = new TcpClient(new IPEndPoint(IPAddress.Parse(from), 0));
            client.Connect(IPAddress.Loopback, port);
            return client;
        }
    
        private static T Control<T>(Form form, string name)
        {
            // Reads a private instance field of the form by name; an unknown name makes GetField
            // return null and the GetValue call throw.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void SettingsWindowAppliesOnlyWhenUnlockedAndNextStartReadsIt()
        {
            string seqPath;
            using (Harness h = new Harness())
            {
                seqPath = h.Dir + "newseq/";
                CommuSettingForm form = new CommuSettingForm(h.Lix);
                form.Show();
                TabControl tabs = Control<TabControl>(form, "tabControl1");
                // A wrong password keeps the tabs hidden, and Apply then leaves CCDShiftTop1 at 0.
                Control<TextBox>(form, "tbxLock").Text = "wrong";
                Control<Button>(form, "btnLock").PerformClick();
                Assert.False(tabs.Visible);
                Control<TextBox>(form, "tbxCCDTop1").Text = "1.25";
                Control<Button>(form, "btnApplyParameter").PerformClick();
                Assert.Equal(0f, h.Lix.iniScanShift.ReadFloat("Trip", "CCDShiftTop1", 0f));

                Control<TextBox>(form, "tbxLock").Text = "pw";
                Control<Button>(form, "btnLock").PerformClick();
                Assert.True(tabs.Visible);
                h.Lix.iniScanShift.WriteValue("Trip", "TableShiftTop1", 2.5f);
                Control<TextBox>(form, "tbxCCDTop1").Text = "1.25";
                // Text that is not a number keeps the stored 2.5, and the box is rewritten as
                // 2.5000.
                Control<TextBox>(form, "tbxTableTop1").Text = "not a number";
                Control<TextBox>(form, "tbxPieceSequenceSavePath").Text = seqPath;
                Control<Button>(form, "btnApplyParameter").PerformClick();
                Assert.Equal(1.25f, h.Lix.iniScanShift.ReadFloat("Trip", "CCDShiftTop1", 0f));
                Assert.Equal(2.5f, h.Lix.iniScanShift.ReadFloat("Trip", "TableShiftTop1", 0f));
                Assert.Equal("2.5000", Control<TextBox>(form, "tbxTableTop1").Text);
                // The path is saved with a backslash added, and the folder is created.
                Assert.True(Directory.Exists(seqPath + "\\"));

                Control<Button>(form, "btnLock").PerformClick();
                form.Close();
                // These values are reset to 0 so that the earlier check, which expects 0, holds
                // again on a later run.
                h.Lix.iniScanShift.WriteValue("Trip", "CCDShiftTop1", 0f);
                h.Lix.iniScanShift.WriteValue("Trip", "TableShiftTop1", 0f);
            }
            // The settings file stays at its fixed path after the harness is disposed, so a fresh
            // WelreLix reads the saved path. Its message controls are disposed at once because no
            // Harness owns them.
            WelreLix next = new WelreLix();
            WelreLix.GlobalVar.MessageControl.Dispose();
            WelreLix.GlobalVar.LocalMessageControl.Dispose();
            Assert.Equal(seqPath + "\\", next.PieceSequenceSavePath);
        }
    }
}
