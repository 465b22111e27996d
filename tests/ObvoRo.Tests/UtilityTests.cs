/*
 * These xUnit tests check the project's helpers for INI files, byte-counted strings, XML children,
 * labelled timestamps and byte-array decoding. Each test builds its own input and asserts on the
 * returned values. The assembly attribute runs all tests one at a time.
 */
using System;
using System.IO;
using System.Xml;
using ObvoRo;
using ObvoRo.CommonDefine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObvoRo.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void IniRoundTripThroughKernel32Replacement()
        {
            // A GUID in "N" format (32 hex digits, no hyphens) gives each run its own temp file.
            string file = Path.Combine(Path.GetTempPath(), "obvoro_ini_" + Guid.NewGuid().ToString("N") + ".ini");
            UTModule.IniFile ini = new UTModule.IniFile(file);
            ini.WriteValue("Main", "Name", "abc");
            ini.WriteValue("Main", "Count", 42);
            ini.WriteValue("Other", "Ratio", 1.5f);
            ini.WriteValue("Main", "Flag", true);
            // Name is written a second time so the test can check that its value is replaced and
            // not appended.
            ini.WriteValue("Main", "Name", "replaced");

            // The section and key are given in a different case from the writes, so this expects
            // lookups to ignore case.
            Assert.Equal("replaced", ini.ReadValue("main", "NAME", "def"));
            Assert.Equal(42, ini.ReadInt("Main", "Count", 0));
            Assert.Equal(1.5f, ini.ReadFloat("Other", "Ratio", 0f));
            Assert.True(ini.ReadBool("Main", "Flag", false));
            Assert.Equal("def", ini.ReadValue("Main", "Missing", "def"));
            Assert.Equal(7, ini.ReadInt("NoSection", "Count", 7));
            // This file was never written, so the read must fall back to the default.
            Assert.Equal("def", new IniOper(file + ".none").ReadValue("Main", "Name", "def"));
            // The value is replaced in place: one Name line, sections kept apart.
            string[] lines = File.ReadAllLines(file);
            Assert.Single(lines, l => l.StartsWith("Name="));
            Assert.Equal("[Other]", lines[Array.FindIndex(lines, l => l.StartsWith("Ratio=")) - 1]);
            File.Delete(file);
        }

        [Fact]
        public void MyStringCountsBig5Bytes()
        {
            // "中文AB" is 2 + 2 + 1 + 1 bytes in code page 950.
            Assert.Equal(6, WelreLix.MyString.Length("中文AB"));
            // With bytes 1–2 for 中 and 3–4 for 文, start 3 with length 2 returns 文, so the start is
            // a 1-based byte position.
            Assert.Equal("文", WelreLix.MyString.SubString("中文AB", 3, 2));
            Assert.Equal("AB", WelreLix.MyString.Right("中文AB", 2));
            Assert.Equal("中", WelreLix.MyString.Left("中文AB", 2));
            Assert.Equal("文AB", WelreLix.MyString.CutLeft("中文AB", 2));
            Assert.Equal("中文", WelreLix.MyString.CutRight("中文AB", 2));
            // A start beyond the 2-byte length returns an empty string, not an exception.
            Assert.Equal("", WelreLix.MyString.SubString("AB", 5, 1));
            Assert.Equal("", WelreLix.MyString.Trim(null));
            // The round trip must keep the embedded NUL character.
            Assert.Equal("A\0", WelreLix.MyString.FromASCIIByteArray(WelreLix.MyString.ToASCIIByteArray("A\0")));
        }

        [Fact]
        public void XmlExpandWritesAndReadsChildren()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("Data"));
            // The names and values lists are paired by index, giving children A=1 and B=2.
            XmlExpand.XmlNodeAddChild(doc.DocumentElement, new System.Collections.Generic.List<string> { "A", "B" }, new System.Collections.Generic.List<string> { "1", "2" });
            var names = new System.Collections.Generic.List<string>();
            var values = new System.Collections.Generic.List<string>();
            XmlExpand.XmlNodeReadChild(doc.DocumentElement, ref names, ref values);
            Assert.Equal(new[] { "A", "B" }, names);
            Assert.Equal(new[] { "1", "2" }, values);

            string text = XmlExpand.ConvertXmlToString(doc);
            Assert.Contains("<A>1</A>", text);
            // The expected output has no XML declaration.
            Assert.DoesNotContain("<?xml", text);
            Assert.Contains("<B>2</B>", XmlExpand.ConvertXmlToString_1(doc));
        }

        [Fact]
        public void TimerObjectMeasuresBetweenLabels()
        {
            TimerObject timer = new TimerObject();
            timer.SetTime("start");
            System.Threading.Thread.Sleep(20);
            timer.SetTime("end");
            // The 15 ms bound sits below the 20 ms sleep to allow for timer slack.
            Assert.True(timer.GetTimeSpan("start", "end").TotalMilliseconds >= 15);
            Assert.Equal(TimeSpan.Zero, timer.GetTimeSpan("start", "none"));
            // Labels are indexed from 0 in the order they were set, so "end" is 1.
            Assert.Equal(1, timer.GetTimeIndex("end"));
            // Two labels are expected to produce exactly one text entry.
            Assert.Single(timer.GetAllTimeToShowText());
            timer.Clear();
            Assert.Equal(-1, timer.GetTimeIndex("start"));
        }

        [Fact]
        public void CommonDecodesUpToFirstNul()
        {
            // Decoding stops at the 0 byte, so the trailing 67 is dropped.
            Assert.Equal("AB", Common.GetStringFormByteArray(new byte[] { 65, 66, 0, 67 }));
            Assert.Equal("ABC", Common.GetStringFormByteArray(new byte[] { 65, 66, 67 }));
            Assert.Equal("", Common.GetStringFormByteArray(new byte[0]));
        }
    }
}
