namespace ObvoRo.MessageCenter
{
    /// <summary>
    /// One frame: start byte, type byte, 4-byte length, fixed data buffer, end byte.
    /// </summary>
    public class SocketPackageStru
    {
        public const byte StartByte = 0x02;
        public const byte EndByte = 0x03;

        public byte cStartByte;
        public byte cType;
        public int nLen;
        public byte[] pDataBuf = new byte[4096];
        public byte cEndByte;
    }

    /// <summary>
    /// Connection notifications, handled as the '1' and '0' socket types.
    /// </summary>
    public enum SocketCommand
    {
        CloseConnect = 48,
        OpenConnect = 49,
    }
}
