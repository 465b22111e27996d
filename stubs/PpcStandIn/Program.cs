// Stand-in for an inspection PC (--ppc N) or the local 3D-detector program (--local): it connects
// to the library, prints every frame it gets and answers as those programs do, using the
// library's own framing and structs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ObvoRo;
using ObvoRo.MessageCenter;

static class Program
{
    static UtMessageReceiveAndSend Link;
    static Dictionary<string, string> Options = new Dictionary<string, string>();
    static List<string> Values = new List<string>();
    static string LastCode = "";

    static string Option(string name, string def)
    {
        string value;
        return Options.TryGetValue(name, out value) ? value : def;
    }

    /// <summary>Sets the fields of the (boxed) struct that the Field=Value options name.</summary>
    static object Fill(object stru)
    {
        foreach (string entry in Values)
        {
            string[] pair = entry.Split('=');
            System.Reflection.FieldInfo field = stru.GetType().GetField(pair[0]);
            if (field != null)
                field.SetValue(stru, Convert.ChangeType(pair[1], field.FieldType));
        }
        return stru;
    }

    static void Send(int type, byte[] data)
    {
        Link.SendData((char)type, data, data.Length);
        Console.WriteLine("sent 0x" + type.ToString("X2") + " (" + data.Length + " bytes)");
        Thread.Sleep(20);
    }

    static void Send(int type, object stru)
    {
        Send(type, WelreLix.ByteConvert.StructToBytes(stru));
    }

    static void Send(int type, string text)
    {
        Send(type, WelreLix.MyString.ToASCIIByteArray(text));
    }

    static void OnPpcFrame(byte type, byte[] data)
    {
        switch (type)
        {
            case (byte)'D': Send('d', new byte[1]); break;
            case (byte)'I':
                Send(0xC8, new WelreLix.SendData { dData = 100 });
                Send('i', new byte[1]);
                if (Options.ContainsKey("top-and-back"))
                    Send('C', Fill(new WelreLix.ParamStru2()));
                else
                    Send('C', Fill(new WelreLix.ParamStru()));
                break;
            case (byte)'H':
                Send(0xC9, new WelreLix.SendData { dData = 100 });
                Send('h', new byte[1]);
                break;
            case (byte)'J': Send('j', new byte[1]); break;
            case (byte)'L': Send('l', new byte[1]); break;
            case 150:
                WelreLix.SendString code = (WelreLix.SendString)WelreLix.ByteConvert.BytesToStruct(data, typeof(WelreLix.SendString));
                LastCode = ObvoRo.CommonDefine.Common.GetStringFormByteArray(code.sData).TrimStart('&');
                Send(151, new byte[1]);
                break;
            case 0x82:
                Send(0x83, new byte[1]);
                Send('X', new WelreLix.CheckDefectNumStru { defectcount = int.Parse(Option("defects", "0")) });
                Send(0x96, LastCode);
                byte[] result = new byte[7];
                result[6] = byte.Parse(Option("result", "0"));
                Send('F', result);
                Send('9', new WelreLix.SendData { cDoJob = 6 });
                break;
            case 0xCA:
                string text = ObvoRo.CommonDefine.Common.GetStringFormByteArray(data);
                if (text.StartsWith("AskSendRecipeXmlToCpc,") && Options.ContainsKey("xml-source"))
                {
                    File.Copy(Option("xml-source", ""), Option("xml-target", ""), true);
                    Send(0xCA, "AskSendRecipeXmlToCpcOK");
                }
                break;
        }
    }

    static void OnLocalFrame(byte type, byte[] data)
    {
        switch (type)
        {
            case (byte)'3':
                string[] flags = Option("troughs", "1").Split(',');
                WelreLix.InMaterialDataSocket troughs = new WelreLix.InMaterialDataSocket { InMaterialTroughNumber = flags.Length, MaterialTroughHave = new bool[32], MaterialTroughSubHave = new bool[512] };
                for (int i = 0; i < flags.Length; i++)
                    troughs.MaterialTroughHave[i] = flags[i] == "1";
                Send('4', troughs);
                break;
            case 0xA2: Send(0xA3, new WelreLix.SendData { dData = 1 }); break;
            case 0xA5: Send(0xA6, new byte[1]); break;
        }
    }

    static int Main(string[] args)
    {
        for (int i = 0; i < args.Length; i++)
        {
            if (!args[i].StartsWith("--"))
                continue;
            bool hasValue = i + 1 < args.Length && !args[i + 1].StartsWith("--");
            string name = args[i].Substring(2), value = hasValue ? args[++i] : "";
            if (name == "param" || name == "camera")
                Values.Add(value);
            else
                Options[name] = value;
        }
        bool local = Options.ContainsKey("local");
        if (!local && !Options.ContainsKey("ppc"))
        {
            Console.WriteLine("usage: PpcStandIn.exe --ppc N [--port P] [--defects N] [--result 0|32|128] [--top-and-back] [--param Field=Value]... [--xml-source F --xml-target F]");
            Console.WriteLine("       PpcStandIn.exe --local [--port P] [--camera Field=Value]... [--troughs 1,0,1]");
            return 1;
        }
        string from = local ? "127.0.0.1" : "127.0.0." + (int.Parse(Options["ppc"]) + 1);
        int port = int.Parse(Option("port", local ? "6001" : "6000"));
        TcpClient client = new TcpClient(new IPEndPoint(IPAddress.Parse(from), 0));
        client.Connect(IPAddress.Parse(Option("host", "127.0.0.1")), port);
        Console.WriteLine("connected from " + from + " to port " + port);

        ManualResetEvent closed = new ManualResetEvent(false);
        Link = new UtMessageReceiveAndSend(0, client);
        Link.ClientCloseCallbackEvent += id => closed.Set();
        Link.ReceiveCallbackEvent += (id, frame) =>
        {
            Console.WriteLine("got 0x" + frame.cType.ToString("X2") + " '" + (char)frame.cType + "' len " + frame.nLen + ": " + ObvoRo.CommonDefine.Common.GetStringFormByteArray(frame.pDataBuf));
            if (frame.cType == (byte)SocketCommand.CloseConnect)
                closed.Set();
            else if (local)
                OnLocalFrame(frame.cType, frame.pDataBuf);
            else
                OnPpcFrame(frame.cType, frame.pDataBuf);
        };
        if (local)
            Send(0xA0, Fill(new WelreLix.sParam3DDectotInfo()));
        closed.WaitOne();
        Console.WriteLine("disconnected");
        return 0;
    }
}
