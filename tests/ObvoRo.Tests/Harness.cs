/*
 * Sets up one WelreLix per test on fresh loopback ports, with a temporary folder for every path it
 * writes and a settings file built from defaults plus the test's overrides. Peers connect from
 * chosen loopback addresses, because the library tells PPCs apart by source address. Each peer
 * queues every frame it receives for the test thread to take with Next or NextAny. Events keeps
 * the library's SecsCommonEvent calls as "id|data" strings. Dispose hangs up the peers, waits for
 * every connection flag on the static GlobalVar controls to clear, then disposes those controls
 * and the folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ObvoRo.MessageCenter;
using Xunit;

namespace ObvoRo.Tests
{
    /// <summary>
    /// A WelreLix started from a settings file the test writes, with its files in a temporary
    /// folder, and the peers that connect to it.
    /// </summary>
    internal sealed class Harness : IDisposable
    {
        /// <summary>
        /// This is a fixed path rather than a file inside Dir, and each Harness rewrites it, so
        /// only one Harness should be alive at a time.
        /// </summary>
        public const string IniFile = @"D:\AOI\Communication\Communication.ini";
        public readonly string Dir;
        public readonly int PpcPort;
        public readonly int LocalPort;
        public readonly WelreLix Lix;
        /// <summary>
        /// The event handler appends to this list on whatever thread raises the event, so every
        /// reader locks the list first.
        /// </summary>
        public readonly List<string> Events = new List<string>();
        private readonly List<Peer> Peers = new List<Peer>();

        /// <param name="settings">"Section/Key=Value" entries written over the defaults.</param>
        public Harness(int ppcCount = 2, params string[] settings)
        {
            // Format "N" gives the Guid without dashes, and the trailing slash lets the settings
            // below write Dir + "log/" and the like directly.
            Dir = Path.Combine(Path.GetTempPath(), "obvoro_" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(Dir);
            PpcPort = FreePort();
            LocalPort = FreePort();
            // ppcCount sets both the PPC count and the station count. PpcIp1-4 match the addresses
            // Ppc(n) binds to (n+1 in the last byte), and AccessPassword is the word that unlocks
            // the settings window.
            File.WriteAllText(IniFile, string.Join("\r\n", new[] {
                "[Communication]", "PpcMaxNumber=" + ppcCount, "StationNumber=" + ppcCount,
                "PpcServerIp=127.0.0.1", "PpcServerPort=" + PpcPort, "LocalServerIp=127.0.0.1", "LocalServerPort=" + LocalPort,
                "PpcIp1=127.0.0.2", "PpcIp2=127.0.0.3", "PpcIp3=127.0.0.4", "PpcIp4=127.0.0.5", "AccessPassword=pw",
                "[Log]", "Logpath=" + Dir + "log/",
                "[Setting]", "Wait2DCodeSend=0", "PieceSequenceSavePath=" + Dir + "seq/",
                "MatBatOrderCheckExitPath2Ppc=" + Dir + "vs/", "MatBatOrderCheckExitPath4Ppc=" + Dir + "vs4/",
                "LearnFilePath=" + Dir + "learn/", "RecipeParameterSettingFile=" + Dir + "recipe.csv",
                "TopCommonXmlFileName=" + Dir + "top.xml", "BackCommonXmlFileName=" + Dir + "back.xml",
                "TopCommonXmlFileNameToAoi=" + Dir + "topToAoi.xml", "BackCommonXmlFileNameToAoi=" + Dir + "backToAoi.xml",
                "[ReportSetting]", "ReportOutputPath=" + Dir + "out/", "ReportVsPathPpc1=" + Dir + "C1/",
                "ReportVsPathPpc2=" + Dir + "S1/", "ReportVsPathPpc3=" + Dir + "C2/", "ReportVsPathPpc4=" + Dir + "S2/", "" }));
            foreach (string s in settings)
            {
                // The entry is split at the first '/' and the first '='. For example,
                // "Setting/CalculateTotalPieceIndexFormZero=True" gives section Setting, key
                // CalculateTotalPieceIndexFormZero and value True. An entry missing either
                // character, or with '=' before '/', makes Substring throw.
                int slash = s.IndexOf('/'), equal = s.IndexOf('=');
                new CommonDefine.IniOper(IniFile).WriteValue(s.Substring(0, slash), s.Substring(slash + 1, equal - slash - 1), s.Substring(equal + 1));
            }
            Lix = new WelreLix();
            Lix.SecsCommonEvent += (id, data) => { lock (Events) Events.Add(id + "|" + data); };
        }

        private static int FreePort()
        {
            // Port 0 makes the OS pick an unused port, and stopping the listener frees that port
            // for the library to bind.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>PPC n (1-4) connecting from 127.0.0.(n+1), once the library has it.</summary>
        public Peer Ppc(int n)
        {
            Peer p = new Peer("127.0.0." + (n + 1), PpcPort);
            Peers.Add(p);
            // The library counts PPCs from zero, so PPC n is slot n-1. Waiting here keeps the
            // caller's first Send from racing the accept.
            Wait(() => Lix.GetPpcIsConnect(n - 1));
            return p;
        }

        public Peer Local()
        {
            Peer p = new Peer("127.0.0.1", LocalPort);
            Peers.Add(p);
            Wait(() => WelreLix.GlobalVar.LocalMessageControl.Local_Connecting);
            return p;
        }

        public string Event(int id)
        {
            string found = null;
            // The "|" in the prefix keeps Event(1) from matching "11|40.0". The match stays in
            // Events, so asking again returns the same entry.
            Wait(() => { lock (Events) found = Events.Find(e => e.StartsWith(id + "|")); return found != null; });
            return found.Substring(found.IndexOf('|') + 1);
        }

        public static void Wait(Func<bool> condition, int ms = 5000)
        {
            // Polls every 10 ms and fails the test through Assert once the deadline passes; the
            // condition is always tried at least once.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The peers hang up first, so every connection is closed by its own receive thread; then
        /// the listeners stop.
        /// </summary>
        public void Dispose()
        {
            foreach (Peer p in Peers)
            {
                p.Dispose();
            }
            // The connections are closed on the library's receive threads, so the listeners are
            // disposed only after the local flag and every PPC flag read false.
            Wait(() => !WelreLix.GlobalVar.LocalMessageControl.Local_Connecting && !Array.Exists(WelreLix.GlobalVar.MessageControl.PPC_Connecting, c => c));
            // These controls are reached through the static GlobalVar rather than through Lix, so
            // each test disposes them itself.
            WelreLix.GlobalVar.MessageControl.Dispose();
            WelreLix.GlobalVar.LocalMessageControl.Dispose();
            // An IOException, such as one from a file still held open, leaves the folder behind
            // instead of failing the test.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    internal sealed class Frame
    {
        public byte Type;
        public byte[] Data;
        /// <summary>
        /// This is the count reported with the packet; Text and TextFrom ignore it and read up to
        /// the NUL instead.
        /// </summary>
        public int Length;
        public string Text { get { return TextFrom(0); } }

        /// <summary>The NUL-ended text from this offset, such as 1 for a SendString's sData.</summary>
        public string TextFrom(int offset)
        {
            // An offset equal to Data.Length gives empty text, and a larger offset throws.
            byte[] rest = new byte[Data.Length - offset];
            Array.Copy(Data, offset, rest, 0, rest.Length);
            return CommonDefine.Common.GetStringFormByteArray(rest);
        }
    }

    /// <summary>A PPC or the local program, speaking the library's own framing.</summary>
    internal sealed class Peer : IDisposable
    {
        private readonly UtMessageReceiveAndSend Link;
        /// <summary>
        /// The link's receive callback fills this collection and the test thread drains it, so the
        /// two need no other locking.
        /// </summary>
        private readonly BlockingCollection<Frame> Frames = new BlockingCollection<Frame>();
        private bool HungUp;

        public Peer(string localIp, int port)
        {
            // Binding the local address first is what makes the library see this peer as that PPC
            // or as the local program.
            TcpClient client = new TcpClient(new IPEndPoint(IPAddress.Parse(localIp), 0));
            client.Connect(IPAddress.Loopback, port);
            Link = new UtMessageReceiveAndSend(0, client);
            // The buffer is cloned so that each Frame keeps its own bytes, whatever the link later
            // does with the buffer.
            Link.ReceiveCallbackEvent += (i, p) => Frames.Add(new Frame { Type = p.cType, Data = (byte[])p.pDataBuf.Clone(), Length = p.nLen });
            Link.ClientCloseCallbackEvent += i => { };
        }

        public void Send(int type, byte[] data)
        {
            // The 50 ms pause gives the library time to handle the frame, which lets a test assert
            // on the library's state right after a Send.
            Link.SendData((char)type, data, data.Length);
            Thread.Sleep(50);
        }

        public void Send(int type, object stru)
        {
            Send(type, WelreLix.ByteConvert.StructToBytes(stru));
        }

        public void Send(int type, string text)
        {
            Send(type, WelreLix.MyString.ToASCIIByteArray(text));
        }

        /// <summary>The next frame of this type; frames of other types before it are passed over.</summary>
        public Frame Next(int type)
        {
            Frame f;
            do
            {
                // Skipped frames are dropped, so frames must be awaited in the order they were
                // sent: after Next(0x82), an earlier 0x96 frame is gone.
                f = NextAny();
            } while (f.Type != type);
            return f;
        }

        public Frame NextAny()
        {
            Frame f;
            // Waits up to five seconds; on timeout the test fails here instead of getting a null
            // frame.
            Assert.True(Frames.TryTake(out f, 5000), "no frame");
            return f;
        }

        /// <summary>Hangs up; the receive thread then reads the end and closes the link itself.</summary>
        public void Dispose()
        {
            // Harness.Dispose disposes every peer, including peers a test has already hung up, so
            // a second call does nothing.
            if (!HungUp)
            {
                HungUp = true;
                // Shutdown rather than Close leaves the socket to the receive thread, which reads
                // the end of the stream and closes the socket.
                Link.Client.Client.Shutdown(SocketShutdown.Both);
            }
        }
    }
}
