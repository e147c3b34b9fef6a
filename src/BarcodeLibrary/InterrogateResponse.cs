/*
 * Plain holder for two public strings, SerialNumber and SoftwareVersion, with an empty
 * constructor.
 */
using System.Xml.Serialization;

namespace BarcodeLibrary
{
    public class InterrogateResponse
    {
        public InterrogateResponse()
        {
        }

        public string SerialNumber;
        public string SoftwareVersion;
    }

}
