using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ObvoRo.CommonDefine;

namespace ObvoRo.MessageCenter
{
    public class UtMessageControl
    {
        private Thread ConnectThread;
        /// <summary>
        /// Indexed by slot. An entry is null until a matching visitor connects, and becomes null
        /// again after its close callback runs.
        /// </summary>
        private UtMessageReceiveAndSend[] ReceiveClass;
        private UtMessageReceiveAndSend LocalReceiveClass;
        private UtMessageReceiveAndSend ThreeDReceiveClass;

        private TcpListener ServerSocket;
        private IPAddress IP;
        private int Port;
        private string[] PpcIp;
        /// <summary>
        /// Cleared by Dispose to end the accept loop.
        /// </summary>
        private bool ConnectThreadContinuous = true;

        private string SocketControlName;

        private int PpcIpStart = 6;

        public event SocketCallbackHandler SocketCallbackEvent;

        public int Socket_Connect_Max_Number { get; private set; }

        public bool[] PPC_Connecting { get; private set; }
        public bool Local_Connecting { get; private set; }
        private int CallBackKindLocal = 1;

        public bool SetPpcIp(int ID,string Ip)
        {
            // Only the upper bound is checked here; a negative ID throws on the array inside the
            // try and also returns false.
            if (ID >= Socket_Connect_Max_Number)
                return false;

            try
            {
                byte[] HostNumber = { 192, 168, 3, 0 };//168.3.xx <- xx is device number
                HostNumber[3] = (byte)(PpcIpStart + ID);
                IPAddress PartialIp = new IPAddress(HostNumber);
                if (IPAddress.TryParse(Ip, out PartialIp))
                {
                    PpcIp[ID] = Ip;
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public UtMessageControl(string SocketControlName, int MaxPpcNumber = 4, int MaxSpecialPcNumber = 1)
        {
            this.SocketControlName = SocketControlName;
            // MaxPpcNumber fixes the slot count and the size of every per-slot array; the arrays
            // are not resized later.
            Socket_Connect_Max_Number = MaxPpcNumber;
            ReceiveClass = new UtMessageReceiveAndSend[Socket_Connect_Max_Number];
            PPC_Connecting = new bool[Socket_Connect_Max_Number];

            this.PpcIp = new string[Socket_Connect_Max_Number];
            for (int I = 0; I < Socket_Connect_Max_Number; I++)
            {
                PpcIp[I] = "192.168.3." + (PpcIpStart + I).ToString();
            }
        }
        /// <summary>
        /// 關閉全部連線資料
        /// </summary>
        public void Dispose()
        {
            if (ServerSocket != null)
                ServerSocket.Stop();
            if (ConnectThread != null)
            {
                ConnectThreadContinuous = false;
                ConnectThread.Abort();
                ConnectThread.Join();
            }
            // Only slots flagged as connecting are closed, and each is sent a CloseConnect frame
            // first.
            for (int I = 0; I < Socket_Connect_Max_Number; I++)
            {
                if (PPC_Connecting[I])
                {
                    CloseConnect(I);
                }
            }
            CloseConnectLocal();
        }
        /// <summary>
        /// 註冊Socket連線執行續
        /// </summary>
        /// <returns></returns>
        public bool Connect(string ip, int port)
        {
            try
            {
                IP = IPAddress.Parse(ip);
                Port = port;
                // The listener binds to the given local address, so visitors must reach that
                // interface. A bad address or a busy port lands in the catch and returns false.
                ServerSocket = new TcpListener(IP, Port);
                ServerSocket.Start();
                // A background thread does not keep the process alive on exit.
                ConnectThread = new Thread(ContinueConnect)
                {
                    IsBackground = true
                };
                ConnectThread.Start();
                return true;
            }
            catch (Exception e)
            {
                Common.DebugMsg.Add(LogType.LogPPCSocket, "", "Connect ", "Connect Error:" + e.Message);
                return false;
            }
        }
        private void ContinueConnect()
        {
            //等待連線，有連線就建立進行收發接收端
            while (ConnectThreadContinuous)
            {
                try
                {
                    // Pending avoids blocking in AcceptTcpClient, so the loop can recheck
                    // ConnectThreadContinuous. With the one-second sleep, a visitor may wait up to
                    // about a second to be accepted.
                    if (ServerSocket.Pending())
                    {
                        TcpClient visitor = ServerSocket.AcceptTcpClient();
                        if (visitor.Connected == true)
                        {
                            //會產生 IP:Port ，但只要IP就好
                            string Key = visitor.Client.RemoteEndPoint.ToString();
                            string VisitorIP = Key.Split(':')[0];

                            Common.DebugMsg.Add(LogType.LogPPCSocket, "", "ContinueConnect", "Connect Success, Visitor IP:" + VisitorIP);
                            bool Find = false;

                            for (int I = 0; I < Socket_Connect_Max_Number; I++)
                            {
                                if (VisitorIP == PpcIp[I])
                                {
                                    // A second connection from the same address replaces the
                                    // first. CloseConnect sends the old client a CloseConnect
                                    // frame, and its close callback clears the slot before the new
                                    // client is stored.
                                    if (ReceiveClass[I] != null)
                                    {
                                        CloseConnect(I);
                                    }
                                    ReceiveClass[I] = new UtMessageReceiveAndSend(I, visitor);
                                    ReceiveClass[I].ReceiveCallbackEvent += OnReceiveData;
                                    ReceiveClass[I].ClientCloseCallbackEvent += OnCloseConnect;
                                    PPC_Connecting[I] = true;
                                    // The main form gets an OpenConnect command in an otherwise
                                    // empty package for this slot.
                                    SendMainFormPPCConnect(I, (byte)(SocketCommand.OpenConnect));
                                    Find = true;
                                    break;
                                }
                            }
                            if (!Find)
                            {
                                // Only a loopback visitor that matched no slot becomes the local
                                // client, and it always uses ID 10.
                                if (VisitorIP == "127.0.0.1")
                                {
                                    if (LocalReceiveClass != null)
                                    {
                                        CloseConnectLocal();
                                    }
                                    LocalReceiveClass = new UtMessageReceiveAndSend(10, visitor);
                                    LocalReceiveClass.ReceiveCallbackEvent += OnReceiveDataLocal;
                                    LocalReceiveClass.ClientCloseCallbackEvent += OnCloseConnectLocal;
                                    Local_Connecting = true;
                                    SendMainFormPPCConnectLocal(10, (byte)(SocketCommand.OpenConnect));
                                    Find = true;
                                }
                            }

                            if (!Find)
                            {
                                Common.DebugMsg.Add(LogType.LogPPCSocket, "", "ContinueConnect", "UnKnowed Visitor IP, Connect Cancel!");
                                // Any other address is refused by closing the client.
                                visitor.Close();
                                continue;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors are logged and the loop keeps polling.
                    Common.DebugMsg.Add(LogType.LogPPCSocket, "", "ContinueConnect", "Socket Connect Error When Building Connection. ERROR MESSAGE:" + e.Message);
                }
                Thread.Sleep(1000);
            }
        }

        private void OnReceiveData(int Index, SocketPackageStru RMTInfo)
        {
            if (SocketCallbackEvent != null)
            {
                // Runs on the connection's receive thread. Subscribers see every frame, including
                // a CloseConnect, before the slot is closed.
                SocketCallbackEvent(Index, RMTInfo);
            }
            if (RMTInfo.cType == (byte)SocketCommand.CloseConnect)
            {
                // A CloseConnect from the remote side is answered with a CloseConnect frame before
                // this side closes.
                CloseConnect(Index);
            }
        }

        private void OnReceiveDataLocal(int Index, SocketPackageStru RMTInfo)
        {
            if (SocketCallbackEvent != null)
            {
                // CallBackKindLocal (1) tells subscribers the frame came from the local client;
                // slot frames use the default 0.
                SocketCallbackEvent(Index, RMTInfo, CallBackKindLocal);
            }
            if (RMTInfo.cType == (byte)SocketCommand.CloseConnect)
            {
                CloseConnectLocal(Index);
            }
        }

        /// <summary>
        /// 傳送資料到電腦端
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="cType"></param>
        /// <param name="pData"></param>
        /// <param name="nSize"></param>
        public void SendData(int ID, char cType, byte[] pData, int nSize)
        {
            try
            {
                // A slot with no client throws NullReferenceException, which is logged, and
                // nothing is sent.
                ReceiveClass[ID].SendData(cType, pData, nSize);
            }
            catch (Exception e)
            {
                Common.DebugMsg.Add(LogType.LogPPCSocket, "", "SendData", e.Message);
            }
        }
        /// <summary>
        /// 傳送資料到電腦端
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="cType"></param>
        /// <param name="pData"></param>
        /// <param name="nSize"></param>
        public void SendDataLocal(int ID, char cType, byte[] pData, int nSize)
        {
            try
            {
                // ID is not used; data always goes to the single local client.
                LocalReceiveClass.SendData(cType, pData, nSize);
            }
            catch (Exception e)
            {
                Common.DebugMsg.Add(LogType.LogPPCSocket, "", "SendData", e.Message);
            }
        }
        /// <summary>
        /// 關閉連線
        /// </summary>
        /// <param name="CloseID"></param>
        public void CloseConnect(int CloseID, bool SendDisconectToRemote = true)
        {
            if (ReceiveClass[CloseID] != null)
            {
                if (SendDisconectToRemote)
                    SendData(CloseID, (char)SocketCommand.CloseConnect, new byte[1], 1);
                // CloseConnection raises OnCloseConnect, which nulls this slot and clears its
                // connecting flag.
                ReceiveClass[CloseID].CloseConnection();
            }
        }
        /// <summary>
        /// 關閉連線
        /// </summary>
        /// <param name="CloseID"></param>
        public void CloseConnectLocal(int CloseID = 0, bool SendDisconectToRemote = true)
        {
            if (LocalReceiveClass != null)
            {
                if (SendDisconectToRemote)
                    SendDataLocal(CloseID, (char)SocketCommand.CloseConnect, new byte[1], 1);
                LocalReceiveClass.CloseConnection();
            }
        }

        public bool SelfSendDisconnect = false;

        public bool SelfSendDisconnectLocal = false;

        private void OnCloseConnect(int CloseID)
        {
            // SelfSendDisconnect is true only while the close notification is being raised, so a
            // subscriber that reads it inside that callback sees true.
            SelfSendDisconnect = true;
            SendMainFormPPCConnect(CloseID, (byte)SocketCommand.CloseConnect);
            SelfSendDisconnect = false;
            PPC_Connecting[CloseID] = false;
            Common.DebugMsg.Add(LogType.LogPPCSocket, "", "OnCloseConnect", "Detect ID: " + CloseID.ToString() + " disconnect");
            // Dropping the reference lets the next visitor from this address take the slot without
            // closing anything first.
            ReceiveClass[CloseID] = null;
        }

        private void OnCloseConnectLocal(int CloseID)
        {
            SelfSendDisconnectLocal = true;
            SendMainFormPPCConnectLocal(CloseID, (byte)SocketCommand.CloseConnect);
            SelfSendDisconnectLocal = false;
            Local_Connecting = false;
            LocalReceiveClass = null;
        }

        private void SendMainFormPPCConnect(int ID, byte Cmd)
        {
            SocketPackageStru InternalCmd = new SocketPackageStru();
            InternalCmd.cType = Cmd;
            if (SocketCallbackEvent != null)
            {
                SocketCallbackEvent(ID, InternalCmd);
            }
        }
        private void SendMainFormPPCConnectLocal(int ID, byte Cmd)
        {
            SocketPackageStru InternalCmd = new SocketPackageStru();
            InternalCmd.cType = Cmd;
            if (SocketCallbackEvent != null)
            {
                SocketCallbackEvent(ID, InternalCmd, CallBackKindLocal);
            }
        }
        /// <summary>
        /// CallBackKind defaults to 0 for slot events; local events pass 1.
        /// </summary>
        public delegate void SocketCallbackHandler(int Index, SocketPackageStru RMTInfo, int CallBackKind = 0);
    }
}
