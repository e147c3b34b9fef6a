namespace BarcodeLibrary
{
    /// <summary>
    /// The scanner's check word: the 16-bit CRC with the reflected polynomial 0xA001, starting at
    /// 0xFFFF and complemented at the end. The frame 1, 2, 0 gives 0x9FDE.
    /// </summary>
    internal class SymbolCrc16
    {
        public CrcValue CalcSymbolCrc16(byte[] bytes, int numBytes)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < numBytes; i++)
            {
                crc ^= bytes[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            crc ^= 0xFFFF;
            return new CrcValue { hiByte = (byte)(crc >> 8), loByte = (byte)crc };
        }
    }

}
