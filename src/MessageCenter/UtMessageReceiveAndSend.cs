/*
 * Owns one accepted TCP client. A background thread reads bytes, cuts them into fixed-size frames
 * and hands each one to ReceiveCallbackEvent, while SendData packs a package into the same frame
 * layout and writes it. A frame is a start byte, a type byte, a 4-byte length, the full pDataBuf
 * and an end byte, and every frame on the wire has the length of m_bufSend. CloseConnection shuts
 * the stream and client, raises ClientCloseCallbackEvent and aborts the reader thread.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using ObvoRo.CommonDefine;
using System.Runtime.InteropServices;

namespace ObvoRo.MessageCenter
{
    class UtMessageReceiveAndSend
    {
        public TcpClient Client;
        private Thread ReceiveThread;
        private NetworkStream m_NetStream;
        public int ID { get; private set; }
        public string IP { get; private set; }
        public ReceiveCallbackHandler ReceiveCallbackEvent;
        public ClientCloseCallbackHandler ClientCloseCallbackEvent;


        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr memcpy(IntPtr dest, IntPtr src, int count);
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr memset(IntPtr dest, int value, int count);


        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="Client"></param>
        public UtMessageReceiveAndSend(int ID, TcpClient Client)
        {
            this.ID = ID;
            this.Client = Client;
            // The endpoint text is address:port; only the address part is kept in IP.
            string key = Client.Client.RemoteEndPoint.ToString();
            IP = key.Split(':')[0];
            ReceiveThread = new Thread(ReceiveData)
            {
                IsBackground = true
            };
            ReceiveThread.Start();
        }
        /// <summary>
        /// 接收資料
        /// </summary>
        private void ReceiveData()
        {
            try
            {
                while (true)
                {
                    if (Client.Connected)
                    {
                        m_NetStream = Client.GetStream();

                        int nReceiveSize = 0;
                        int nRead = 0;
                        int i = 0;
                        if (m_NetStream.CanRead)
                        {
                            // Zeroes the buffer after the kept bytes so nothing from an earlier
                            // read remains beyond the new data.
                            Array.Clear(m_bufRcv, m_nKeepSize, m_bufRcv.Length - m_nKeepSize);
                            try
                            {
                                // The bytes of an unfinished frame kept from the last read stay
                                // at the front, and the new bytes are read in behind them.
                                nRead = m_NetStream.Read(m_bufRcv, m_nKeepSize, m_bufRcv.Length - m_nKeepSize);
                            }
                            catch (Exception ex)
                            {
                                Common.DebugMsg.Add(LogType.LogPPCSocket, "", "ReceiveData", "Detect Connect Fail :" + ex.Message);
                                CloseConnection();
                            }

                            // nReceiveSize counts the unprocessed bytes: the kept partial frame
                            // plus this read.
                            nReceiveSize = m_nKeepSize + nRead;
                            i = 0;
                            // Read returns 0 only once the peer has closed.
                            if (nRead == 0)
                            {
                                Console.WriteLine("Loss Connect");
                                Common.DebugMsg.Add(LogType.LogPPCSocket, "", "ReceiveData", "Loss Connect");
                                CloseConnection();
                                continue;
                            }
                            else
                            {
                                // Frames are taken while at least one full frame length
                                // (m_bufSend.Length) of bytes remains.
                                while (nReceiveSize >= m_bufSend.Length)
                                {
                                    if (i >= m_bufRcv.Length - 1)
                                        break;
                                    // ToChar reads two bytes and the cast keeps the low one, which
                                    // on a little-endian machine is m_bufRcv[i]. Bytes that are
                                    // not the start byte are skipped one at a time.
                                    if ((byte)(BitConverter.ToChar(m_bufRcv, i)) == SocketPackageStru.StartByte)
                                    {
                                        // A frame needs 6 header bytes, the data buffer and 1 end
                                        // byte.
                                        if (i + 6 + m_ReceiveCommand.pDataBuf.Length + 1 > m_bufRcv.Length)
                                            break;
                                        m_ReceiveCommand.cStartByte = (byte)(BitConverter.ToChar(m_bufRcv, i));
                                        i++;
                                        // The type is likewise the low byte of a 4-byte read at i,
                                        // that is m_bufRcv[i] on little-endian machines. The
                                        // length is 4 bytes in machine byte order.
                                        m_ReceiveCommand.cType = (byte)(BitConverter.ToInt32(m_bufRcv, i));
                                        i++;
                                        m_ReceiveCommand.nLen = BitConverter.ToInt32(m_bufRcv, i);
                                        i += 4;
                                        // The whole pDataBuf is copied regardless of nLen.
                                        Array.Copy(m_bufRcv, i, m_ReceiveCommand.pDataBuf, 0, m_ReceiveCommand.pDataBuf.Length);
                                        i += m_ReceiveCommand.pDataBuf.Length;
                                        m_ReceiveCommand.cEndByte = m_bufRcv[i];
                                        i++;
                                        // Only the start byte decides acceptance; cEndByte is
                                        // recorded but not compared.
                                        if (m_ReceiveCommand.cStartByte == SocketPackageStru.StartByte)
                                        {
                                            // nReceiveSize drops by one frame length here and by
                                            // one byte for each skipped byte. For example, 0 kept
                                            // bytes plus a 5000-byte read give 5000; one 4103-byte
                                            // frame is consumed, and the remaining 897 bytes are
                                            // kept for the next read.
                                            nReceiveSize -= m_bufSend.Length;
                                            if (ReceiveCallbackEvent != null)
                                            {
                                                // The same m_ReceiveCommand field is refilled for
                                                // every frame before the handler is called.
                                                ReceiveCallbackEvent(ID, m_ReceiveCommand);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        i++;
                                        nReceiveSize--;
                                    }
                                }
                                // A partial frame at the end is moved to the front and finished
                                // by the next read.
                                Array.Copy(m_bufRcv, i, m_bufRcv, 0, nReceiveSize);
                                m_nKeepSize = nReceiveSize;
                            }
                        }
                        else
                        {
                            Common.DebugMsg.Add(LogType.LogPPCSocket, "", "ReceiveData", "m_NetStream.CanRead Fail");
                            CloseConnection();
                        }
                        Thread.Sleep(10);
                        Console.WriteLine("ReceiveData Continue");
                    }
                }
            }
            catch (SocketException ex)
            {
                Common.DebugMsg.Add(LogType.LogPPCSocket, "", "ReceiveData", ex.ErrorCode.ToString());
                CloseConnection();
            }
        }

        //傳送資料
        public byte[] m_bufSend = new byte[4103];
        /// <summary>
        /// 40960 bytes leaves room for a kept partial frame plus about nine whole 4103-byte frames
        /// from one read.
        /// </summary>
        public byte[] m_bufRcv = new byte[40960];
        /// <summary>
        /// Holds the count of bytes of an unfinished frame carried from one read to the next; those
        /// bytes sit at the start of m_bufRcv.
        /// </summary>
        private int m_nKeepSize = 0;
        public SocketPackageStru m_ReceiveCommand = new SocketPackageStru();
        /// <summary>
        /// 傳送資料到電腦端
        /// </summary>
        /// <param name="cType"></param>
        /// <param name="pData"></param>
        /// <param name="nSize"></param>
        public void SendData(char cType, byte[] pData, int nSize)
        {
            SocketPackageStru Pkg = new SocketPackageStru();
            Pkg.cStartByte = SocketPackageStru.StartByte;
            Pkg.cEndByte = SocketPackageStru.EndByte;
            Pkg.nLen = nSize;
            Pkg.cType = (byte)cType;
            if (nSize != 0)
            {
                // Copies at most the smallest of nSize, pData.Length and pDataBuf.Length. For
                // example, nSize 10 with a 4-byte pData copies 4, and nLen still records 10.
                int nCopySize = Math.Min(nSize, Math.Min(pData.Length, Pkg.pDataBuf.Length));
                unsafe
                {
                    fixed (byte* p_Src = pData)
                    fixed (byte* p_Dest = Pkg.pDataBuf)
                    {
                        memcpy((IntPtr)p_Dest, (IntPtr)p_Src, nCopySize);
                    }
                }
            }

            Array.Clear(m_bufSend, 0, m_bufSend.Length);
            int nIndex = 0;
            // GetBytes of a short gives two bytes and only the first is copied, which is the low
            // byte on little-endian machines. The length at offset 2 is 4 bytes in machine byte
            // order.
            Array.Copy(BitConverter.GetBytes((short)Pkg.cStartByte), 0, m_bufSend, nIndex, 1); nIndex++;
            Array.Copy(BitConverter.GetBytes((short)Pkg.cType), 0, m_bufSend, nIndex, 1); nIndex++;
            Array.Copy(BitConverter.GetBytes(Pkg.nLen), 0, m_bufSend, nIndex, 4); nIndex += 4;
            // The whole pDataBuf is sent, so every frame is m_bufSend.Length bytes whatever nSize
            // is. With 4103 bytes, this holds when pDataBuf has 4096 bytes.
            Array.Copy(Pkg.pDataBuf, 0, m_bufSend, nIndex, Pkg.pDataBuf.Length); nIndex += Pkg.pDataBuf.Length;
            Array.Copy(BitConverter.GetBytes((short)Pkg.cEndByte), 0, m_bufSend, nIndex, 1);
            TcpClient client = Client;
            try
            {
                m_NetStream = client.GetStream();
                if (m_NetStream.CanWrite)
                {
                    // Write failures are only logged; the connection is not closed here.
                    m_NetStream.Write(m_bufSend, 0, m_bufSend.Length);
                    m_NetStream.Flush();
                }

            }
            catch (Exception e)
            {
                Common.DebugMsg.Add(LogType.LogPPCSocket, "", "SendData", "Delete Client" + e.Message);
            }
        }
        /// <summary>
        /// 關閉連線
        /// </summary>
        public void CloseConnection()
        {
            // ClientCloseCallbackEvent is invoked without a null check, so a handler must be
            // attached before the connection closes.
            m_NetStream.Close();
            Client.Close();
            ClientCloseCallbackEvent(ID);
            if (ReceiveThread != null)
            {
                ReceiveThread.Abort();
                // With the buffers released, this object can no longer send or receive.
                m_bufSend = null;
                m_bufRcv = null;
            }
        }
        /// <summary>
        /// Index is the ID given to the constructor.
        /// </summary>
        public delegate void ReceiveCallbackHandler(int Index, SocketPackageStru RMTInfo);
        public delegate void ClientCloseCallbackHandler(int CloseID);
    }
}
