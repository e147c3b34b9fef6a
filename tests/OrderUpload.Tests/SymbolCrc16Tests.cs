/*
 * Checks the check word against known frames, high byte first.
 */
using BarcodeLibrary;
using Xunit;

namespace OrderUpload.Tests
{
    public class SymbolCrc16Tests
    {
        [Theory]
        [InlineData(new byte[] { 1, 2, 0 }, 0x9F, 0xDE)]
        [InlineData(new byte[] { 4, 2, 1, 1, 0 }, 215, 123)]
        public void CheckWordIsCrc16UsbHighByteFirst(byte[] frame, int hiByte, int loByte)
        {
            // The frame sits in a larger zero-filled buffer, so only the first numBytes bytes may
            // enter the CRC.
            var padded = new byte[7000];
            frame.CopyTo(padded, 0);

            CrcValue crc = new SymbolCrc16().CalcSymbolCrc16(padded, frame.Length);

            Assert.Equal(hiByte, crc.hiByte);
            Assert.Equal(loByte, crc.loByte);
        }
    }
}
