namespace BarcodeLibrary
{
    /// <summary>
    /// A check word split into the two bytes that follow a frame, high byte first.
    /// </summary>
    internal class CrcValue
    {
        public byte hiByte;
        public byte loByte;
    }

}
