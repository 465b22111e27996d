/*
 * Decodes a zero-terminated byte buffer as ASCII and holds DebugMsg, the shared static log the
 * socket classes write to.
 */
using ObvoRo.Others;
using System.Text;
using System.Windows.Forms;

namespace ObvoRo.CommonDefine
{
    public class Common
    {
        public static string GetStringFormByteArray(byte[] Datas)
        {
            // Stops at the first zero: {65,66,0,67} gives "AB"; without a zero the whole array is
            // decoded.
            int RealStringEndIndex = 0;
            for (; RealStringEndIndex < Datas.Length; RealStringEndIndex++)
            {
                if (Datas[RealStringEndIndex] == 0)
                    break;
            }
            string result = new System.Text.ASCIIEncoding().GetString(Datas, 0, RealStringEndIndex);
            return result;
        }
        public static UtLog DebugMsg = new UtLog();
    }
}
