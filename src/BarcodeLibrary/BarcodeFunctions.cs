/*
 * Talks to a barcode scanner through one serial-port communicator. Each command method opens the
 * port, sends a command byte array (with parameters written into some bytes), reads a reply and
 * closes the port in a finally block; the barcode download repeats the send up to five times.
 * Replies are used only when their first byte is 6 and they are long enough. They are then decoded
 * from fixed offsets into a serial number and version, a device clock value, or a list of scanned
 * codes with packed timestamps. No port stays open between calls, so calls on one instance can
 * follow each other in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BarcodeLibrary
{
    public class BarcodeFunctions
    {
        /// <summary>
        /// The single communicator for this instance; every command opens it and closes it again,
        /// so its open state never outlives one method call.
        /// </summary>
        private SymbolCommunication symbolBaseComm = null;

        /// <summary>
        /// Only builds the communicator for the named port; nothing is opened or sent until a
        /// command method runs.
        /// </summary>
        public BarcodeFunctions(string portName)
        {
            symbolBaseComm = new SymbolCommunication(portName);
        }

        /// <summary>
        /// Returns the serial number and software version, or null when the reply is shorter than
        /// 22 bytes or does not start with 6; exceptions from Open, Send or Receive propagate after
        /// the port is closed.
        /// </summary>
        public InterrogateResponse Interrogate()
        {
            symbolBaseComm.Open();
            byte[] interrogateCommand = new byte[] { 1, 2, 0 }; //interrogate command w/length
            PortData data;
            // The port is closed even when the device does not answer and Receive throws, so
            // the next command can open it again.
            try
            {
                symbolBaseComm.Send(new PortData(interrogateCommand, interrogateCommand.Length));
                data = symbolBaseComm.Receive();
            }
            finally
            {
                symbolBaseComm.Close();
            }

            // Reply layout: serial number in bytes 4 to 11 and software version in bytes 12 to 19,
            // so a reply of at least 22 bytes covers both.
            const int serialNumberStartIndex = 4;
            const int serialNumberLength = 8;
            const int softwareVersionStartIndex = serialNumberStartIndex + serialNumberLength;
            const int softwareVersionLength = 8;

            if (data.NumBytes > 21 && data.Bytes[0] == 6)
            {
                var retVal = new InterrogateResponse();

                for (var index = serialNumberStartIndex; index < serialNumberStartIndex + serialNumberLength; index++)
                {
                    // Each serial byte becomes two lowercase hex digits, so bytes 0x0A and 0xFF
                    // give "0aff", and the eight bytes give 16 characters.
                    retVal.SerialNumber += String.Format("{0:x2}", data.Bytes[index]);
                }

                // The version is the 8 bytes read as ASCII, with any padding bytes left in the
                // string.
                retVal.SoftwareVersion = Encoding.ASCII.GetString(data.Bytes, softwareVersionStartIndex, softwareVersionLength);
                return retVal;
            }
            else
                return null;
        }

        /// <summary>
        /// The reply is read and discarded, so success means only that no exception was raised.
        /// </summary>
        public void PowerDown()
        {
            symbolBaseComm.Open();
            byte[] powerDown = new byte[] { 5, 2, 0 }; //power down command w/length
            try
            {
                symbolBaseComm.Send(new PortData(powerDown, powerDown.Length));
                symbolBaseComm.Receive();
            }
            finally
            {
                symbolBaseComm.Close();
            }
        }

        /// <summary>
        /// As with PowerDown, the reply is discarded and only an exception signals failure.
        /// </summary>
        public void ClearBarcodes()
        {
            symbolBaseComm.Open();
            byte[] clearBarcodes = new byte[] { 2, 2, 0 }; //clearbarcodes command w/length
            try
            {
                symbolBaseComm.Send(new PortData(clearBarcodes, clearBarcodes.Length));
                symbolBaseComm.Receive();
            }
            finally
            {
                symbolBaseComm.Close();
            }
        }

        /// <summary>
        /// Sets the device clock to the computer's local time.
        /// </summary>
        public void SyncClock()
        {
            SetTime(DateTime.Now);
        }

        public void SetTime(DateTime timeToSet)
        {
            symbolBaseComm.Open();
            // Bytes 3 to 8 carry second, minute, hour, day, month and year minus 2000, one byte
            // each, so a year of 2031 is sent as 31; only years 2000 to 2255 fit the year byte.
            byte[] baseSetTime = new byte[] { 9, 2, 6, 0, 0, 0, 0, 0, 0, 0 }; //setTime command w/length
            baseSetTime[3] = (byte)timeToSet.Second;
            baseSetTime[4] = (byte)timeToSet.Minute;
            baseSetTime[5] = (byte)timeToSet.Hour;
            baseSetTime[6] = (byte)timeToSet.Day;
            baseSetTime[7] = (byte)timeToSet.Month;
            baseSetTime[8] = (byte)(timeToSet.Year - 2000);
            try
            {
                symbolBaseComm.Send(new PortData(baseSetTime, baseSetTime.Length));
                symbolBaseComm.Receive();
            }
            finally
            {
                symbolBaseComm.Close();
            }
        }

        /// <summary>
        /// Returns the device clock, or null when the reply is under 10 bytes or does not start
        /// with 6; bytes 3 to 8 are read in the order SetTime writes them, and an impossible value
        /// such as month 0 makes the DateTime constructor throw.
        /// </summary>
        public DateTime? GetTime()
        {
            symbolBaseComm.Open();
            byte[] baseGetTime = new byte[] { 10, 2, 0 }; //getTime command w/length
            PortData data;
            try
            {
                symbolBaseComm.Send(new PortData(baseGetTime, baseGetTime.Length));
                data = symbolBaseComm.Receive();
            }
            finally
            {
                symbolBaseComm.Close();
            }

            if (data.NumBytes > 9 && data.Bytes[0] == 6)
            {
                return new DateTime(2000 + data.Bytes[8], data.Bytes[7], data.Bytes[6], data.Bytes[5], data.Bytes[4], data.Bytes[3]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when no valid reply came, an empty list when a valid reply holds no
        /// records, and otherwise one entry per record with a nonzero type.
        /// </summary>
        public List<BarcodeDataResponse> GetBarcodes()
        {
            symbolBaseComm.Open();
            List<BarcodeDataResponse> retVal = new List<BarcodeDataResponse>();
            byte[] getBarcodes = new byte[] { 7, 2, 0 }; //getSpecificData command w/length
            bool responded = false;
            PortData data = null;

            try
            {
                // The command is resent up to five times until a reply of at least 10 bytes
                // starting with 6 arrives, waiting 200 ms after each rejected reply, including the
                // last one.
                for (int tryCnt = 0; tryCnt < 5 && !responded; tryCnt++)
                {
                    symbolBaseComm.Send(new PortData(getBarcodes, getBarcodes.Length));
                    data = symbolBaseComm.Receive();
                    if (data.NumBytes >= 10 && data.Bytes[0] == 6)
                    {
                        responded = true;
                    }
                    else
                    {
                        Thread.Sleep(200);
                    }
                }
            }
            finally
            {
                symbolBaseComm.Close();
            }

            if (data != null && data.NumBytes > 9 && data.Bytes[0] == 6)
            {
                // Records begin after a 10-byte header, and the loop ends when pos reaches
                // NumBytes - 10, so the final 10 bytes never start a record.
                int pos = 10;

                while (pos < data.NumBytes - 10)
                {
                    // A record is a length byte L followed by L bytes: type at pos+1, code text in
                    // the L-5 bytes from pos+2, and a 4-byte packed timestamp ending at pos+L; for
                    // L = 13 the code is 8 characters at pos+2 to pos+9, the timestamp is pos+10
                    // to pos+13, and the next record starts at pos+14.
                    int recordLength = data.Bytes[pos];
                    if (recordLength > 0)
                    {
                        // Records whose last byte would lie past the 7000-byte buffer (index 6999)
                        // are dropped with a warning, while the records already parsed are still
                        // returned.
                        if (recordLength + pos >= 7000)
                        {
                            MessageBox.Show("The device has recorded more items than are available for storage. All items available have been uploaded. Additional items may need to be re-uploaded.", "Maximum Items Reached",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        int barCodeType = data.Bytes[pos + 1];
                        // Records with type 0 are stepped over without being returned.
                        if (barCodeType > 0)
                        {
                            var code = new BarcodeDataResponse();
                            code.Timestamp = ExtractPackedTimestamp(data.Bytes[pos + recordLength - 3], data.Bytes[pos + recordLength - 2], data.Bytes[pos + recordLength - 1], data.Bytes[pos + recordLength]);
                            code.Code = Encoding.ASCII.GetString(data.Bytes, pos + 2, recordLength - 5);
                            // The type byte is looked up in the communicator's CodeTypes table.
                            code.CodeType = symbolBaseComm.CodeTypes[(byte)barCodeType];
                            retVal.Add(code);
                        }

                        pos += recordLength + 1;
                    }
                    else
                    {
                        // A zero length byte is skipped one byte at a time.
                        pos++;
                    }
                }
            }
            else
            {
                return null;
            }

            return retVal;
        }

        /// <summary>
        /// The four bytes are joined most significant first into a 32-bit value; low six bits of 24
        /// and bits 6 to 9 of 3 give year 2024 and month 3, and a zero month or day makes the
        /// DateTime constructor throw.
        /// </summary>
        private static DateTime ExtractPackedTimestamp(byte b1, byte b2, byte b3, byte b4)
        {
            // The least significant 6 bits (bits 0-5) are year offset from 2000
            // The next 4 bits (6-9) are the month
            // The next 5 bits (10-14) are the day
            // The next 5 bits (15-19) are the hour
            // The next 6 bits (20-25) are the minute
            // The remaining 6 bits (26-31) are the second
            long packed = ((long)b1 << 24) | ((long)b2 << 16) | ((long)b3 << 8) | b4;
            return new DateTime((int)((packed & 0x3f) + 2000), (int)((packed >>6) & 0xf), (int)((packed >> 10) & 0x1f), (int)((packed >> 15) & 0x1f), (int)((packed >> 20) & 0x3f), (int)((packed >> 26) & 0x3f));
        }

        /// <summary>
        /// Writes the parameter number and value into bytes 3 and 4; the byte casts keep only the
        /// low 8 bits in the default unchecked context, so 300 is sent as 44, and the reply is
        /// discarded.
        /// </summary>
        public void SetParameter(int parameterNumber, int value)
        {
            symbolBaseComm.Open();
            byte[] baseSetParam = new byte[] { 3, 2, 3, 0, 0, 0, 0 }; //setParam command w/length
            baseSetParam[3] = (byte)parameterNumber;
            baseSetParam[4] = (byte)value;
            try
            {
                symbolBaseComm.Send(new PortData(baseSetParam, baseSetParam.Length));
                symbolBaseComm.Receive();
            }
            finally
            {
                symbolBaseComm.Close();
            }
        }

        /// <summary>
        /// Sends a fixed command array and discards the reply.
        /// </summary>
        public void SetDefaults()
        {
            symbolBaseComm.Open();
            byte[] restoreFactoryDefaults = new byte[] { 4, 2, 1, 1, 0, 215, 123 }; //factory defaults and hardware reset command w/length
            try
            {
                symbolBaseComm.Send(new PortData(restoreFactoryDefaults, restoreFactoryDefaults.Length));
                symbolBaseComm.Receive();
            }
            finally
            {
                symbolBaseComm.Close();
            }
        }
    }
}
