/*
 * Drives a device over a serial port. The constructor sets up the port and a table mapping type
 * bytes to barcode type names. Open must come before Send or Receive. Send adds a two-byte CRC to
 * each outgoing frame. Receive gathers reply bytes into a PortData. Each call blocks the thread
 * for a fixed delay.
 */
using System.Collections.Generic;
using System.IO.Ports;

namespace BarcodeLibrary
{
    internal class SymbolCommunication
    {
        /// <summary>
        /// Suffixed variants are a base code plus 64 or 128, e.g. 75 = 11 + 64 (EAN-13+2) and 139 =
        /// 11 + 128 (EAN-13+5); a repeated key would make Add throw.
        /// </summary>
        public Dictionary<byte, string> CodeTypes = new Dictionary<byte, string>();
        SymbolCrc16 Crc16 = new SymbolCrc16();
        SerialPort port = null;

        public SymbolCommunication(string portName)
        {

            // 9600 baud, odd parity, 8 data bits, one stop bit; DTR is raised once the port opens.
            port = new SerialPort(portName, 9600, Parity.Odd, 8, StopBits.One);
            port.ReadTimeout = 2000;
            port.DtrEnable = true;

            CodeTypes.Add(22, "Bookland");
            CodeTypes.Add(2, "Codabar");
            CodeTypes.Add(12, "Code 11");
            CodeTypes.Add(32, "Code 32");
            CodeTypes.Add(3, "Code 128");
            CodeTypes.Add(1, "Code 39");
            CodeTypes.Add(19, "Code 39 Full ASCII");
            CodeTypes.Add(7, "Code 93");
            CodeTypes.Add(29, "Composite");
            CodeTypes.Add(23, "Coupon");
            CodeTypes.Add(4, "D25");
            CodeTypes.Add(27, "Data Matrix");
            CodeTypes.Add(15, "EAN-128");
            CodeTypes.Add(11, "EAN-13");
            CodeTypes.Add(75, "EAN-13+2");
            CodeTypes.Add(139, "EAN-13+5");
            CodeTypes.Add(10, "EAN-8");
            CodeTypes.Add(74, "EAN-8+2");
            CodeTypes.Add(138, "EAN-8+5");
            CodeTypes.Add(5, "IATA");
            CodeTypes.Add(25, "ISBT-128");
            CodeTypes.Add(33, "ISBT-128 Concatenated");
            CodeTypes.Add(6, "ITF");
            CodeTypes.Add(40, "Macro PDF");
            CodeTypes.Add(14, "MSI");
            CodeTypes.Add(17, "PDF-417");
            CodeTypes.Add(38, "Postbar (Canada)");
            CodeTypes.Add(30, "Postnet (US)");
            CodeTypes.Add(35, "Postal (Australia)");
            CodeTypes.Add(34, "Postal (Japan)");
            CodeTypes.Add(39, "Postal (UK)");
            CodeTypes.Add(28, "QR Code");
            CodeTypes.Add(49, "RSS Limited");
            CodeTypes.Add(48, "RSS-14");
            CodeTypes.Add(50, "RSS Expanded");
            CodeTypes.Add(36, "Signature");
            CodeTypes.Add(21, "Trioptic Code 39");
            CodeTypes.Add(8, "UPCA");
            CodeTypes.Add(72, "UPCA+2");
            CodeTypes.Add(136, "UPCA+5");
            CodeTypes.Add(9, "UPCE");
            CodeTypes.Add(73, "UPCE+2");
            CodeTypes.Add(137, "UPCE+5");
            CodeTypes.Add(16, "UPCE1");
            CodeTypes.Add(80, "UPCE1+2");
            CodeTypes.Add(144, "UPCE1+5");
        }

        public void Open()
        {
            port.Open();
            // Waits 500 ms after opening before returning.
            System.Threading.Thread.Sleep(500);
        }

        public void Close()
        {
            port.Close();
        }

        public void Send(PortData portData)
        {
            // Drops leftover bytes both ways, so a later Receive sees only data arriving after
            // this frame.
            port.DiscardInBuffer();
            port.DiscardOutBuffer();

            byte[] data = new byte[portData.NumBytes + 2];
            for (int i = 0; i < portData.NumBytes; i++)
                data[i] = portData.Bytes[i];
            // The CRC covers only the NumBytes payload bytes and goes high byte first, e.g. a
            // 5-byte payload becomes a 7-byte frame with the CRC at indexes 5 and 6.
            CrcValue crcValue = Crc16.CalcSymbolCrc16(portData.Bytes, portData.NumBytes);
            data[portData.NumBytes] = crcValue.hiByte;
            data[portData.NumBytes + 1] = crcValue.loByte;

            port.Write(data, 0, portData.NumBytes + 2);
            // Blocks 500 ms after writing before returning.
            System.Threading.Thread.Sleep(500);
        }

        public PortData Receive()
        {
            // The count 7000 only fills the constructor argument; the first Read replaces NumBytes
            // with the bytes actually read.
            PortData retData = new PortData(new byte[7000], 7000);
            // Read returns once any bytes arrive, so a long reply comes in several pieces: reading
            // goes on while more bytes follow within 100 ms, up to the 7000-byte buffer. No data
            // within 2000 ms throws TimeoutException.
            retData.NumBytes = port.Read(retData.Bytes, 0, retData.Bytes.Length);
            System.Threading.Thread.Sleep(100);
            // Stops once the buffer is full even if bytes remain; those stay queued until the next
            // Send discards them.
            while (port.BytesToRead > 0 && retData.NumBytes < retData.Bytes.Length)
            {
                retData.NumBytes += port.Read(retData.Bytes, retData.NumBytes, retData.Bytes.Length - retData.NumBytes);
                System.Threading.Thread.Sleep(100);
            }
            return retData;
        }
    }

}
