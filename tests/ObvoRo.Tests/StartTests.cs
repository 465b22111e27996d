using System.IO;
using System.Reflection;
using System.Windows.Forms;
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
                Assert.StartsWith(h.Dir + "log/", h.Lix.GetLogFileName());
                Assert.False(h.Lix.GetPpcIsConnect(0));
                Peer ppc = h.Ppc(1);
                Assert.Contains("Visitor IP:127.0.0.2", File.ReadAllText(h.Lix.GetLogFileName()));
                Assert.False(h.Lix.GetPpcIsConnect(1));
                ppc.Dispose();
                Harness.Wait(() => !h.Lix.GetPpcIsConnect(0));
            }
        }
    
        private static T Control<T>(Form form, string name)
        {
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
                Control<TextBox>(form, "tbxTableTop1").Text = "not a number";
                Control<TextBox>(form, "tbxPieceSequenceSavePath").Text = seqPath;
                Control<Button>(form, "btnApplyParameter").PerformClick();
                Assert.Equal(1.25f, h.Lix.iniScanShift.ReadFloat("Trip", "CCDShiftTop1", 0f));
                Assert.Equal(2.5f, h.Lix.iniScanShift.ReadFloat("Trip", "TableShiftTop1", 0f));
                Assert.Equal("2.5000", Control<TextBox>(form, "tbxTableTop1").Text);
                Assert.True(Directory.Exists(seqPath + "\\"));

                Control<Button>(form, "btnLock").PerformClick();
                form.Close();
                h.Lix.iniScanShift.WriteValue("Trip", "CCDShiftTop1", 0f);
                h.Lix.iniScanShift.WriteValue("Trip", "TableShiftTop1", 0f);
            }
            WelreLix next = new WelreLix();
            WelreLix.GlobalVar.MessageControl.Dispose();
            WelreLix.GlobalVar.LocalMessageControl.Dispose();
            Assert.Equal(seqPath + "\\", next.PieceSequenceSavePath);
        }
    }
}
