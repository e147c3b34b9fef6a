/*
 * Keeps a fixed 7000-byte buffer plus a used count; the constructor copies the first numBytes,
 * throwing if numBytes exceeds either array.
 */
namespace BarcodeLibrary
{
    internal class PortData
    {
        public byte[] Bytes = new byte[7000];
        public int NumBytes = 0;

        public PortData(byte[] bytes, int numBytes)
        {
            for (int i = 0; i < numBytes; i++)
                Bytes[i] = bytes[i];
            NumBytes = numBytes;
        }
    }

}
