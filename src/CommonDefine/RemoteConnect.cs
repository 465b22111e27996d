using System;
using System.Net.NetworkInformation;
using System.Text;
using System.IO;

namespace ObvoRo.CommonDefine
{
    public class RemoteConnect
    {

        /// <summary>
        /// 嘗試偵測Ping
        /// </summary>
        /// <param name="IP"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static bool TryPingRemote(string IP, int timeout = 1000)
        {
            bool Status = false;

            //Ping Remote
            Ping pingSender = new Ping();

            PingOptions options = new PingOptions();
            options.DontFragment = true;

            // Create a buffer of 32 bytes of data to be transmitted. 
            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);

            // Send the request. A name that cannot be resolved or a network error means no reply.
            PingReply reply;
            try
            {
                reply = pingSender.Send(IP, timeout, buffer, options);
            }
            catch (Exception e) when (e is PingException || e is System.Net.Sockets.SocketException)
            {
                return false;
            }
            finally
            {
                pingSender.Dispose();
            }

            if (reply.Status == IPStatus.Success)
            {
                Status = true;
            }

            return Status;
        }
        /// <summary>
        /// 嘗試偵測Ping，並確認共享目錄是否存在
        /// </summary>
        /// <param name="IP"></param>
        /// <param name="PublicDirectory"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static bool TryPingRemote(string IP, string PublicDirectory = "", int timeout = 1000)
        {
            bool Status = false;

            //Ping Remote
            Ping pingSender = new Ping();

            PingOptions options = new PingOptions();
            options.DontFragment = true;

            // Create a buffer of 32 bytes of data to be transmitted. 
            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);

            // Send the request. A name that cannot be resolved or a network error means no reply.
            PingReply reply;
            try
            {
                reply = pingSender.Send(IP, timeout, buffer, options);
            }
            catch (Exception e) when (e is PingException || e is System.Net.Sockets.SocketException)
            {
                return false;
            }
            finally
            {
                pingSender.Dispose();
            }

            if (reply.Status == IPStatus.Success)
            {
                Status = true;

                // The folder check runs only after a successful ping, so a firewall that blocks
                // ICMP reports false even when the share is reachable.
                if (!string.IsNullOrEmpty(PublicDirectory))
                {
                    if (Directory.Exists(PublicDirectory))
                        Status = true;
                    else
                        Status = false;
                }
            }

            return Status;
        }
    }
}
