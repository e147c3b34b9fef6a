/*
 * Holds one barcode reading as public fields: time, code text, type name.
 */
using System;
using System.Xml.Serialization;

namespace BarcodeLibrary
{

    public class BarcodeDataResponse
    {
        public DateTime Timestamp;
        public string Code;
        public string CodeType;
    }

}
