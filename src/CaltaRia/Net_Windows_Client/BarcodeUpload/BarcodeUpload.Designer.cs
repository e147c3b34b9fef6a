using System;
using System.CodeDom.Compiler;

namespace CaltaRia.Net_Windows_Client.BarcodeUpload
{
    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void BeginTransactionCompletedEventHandler(object sender, BeginTransactionCompletedEventArgs e);

    [GeneratedCode("System.Xml", "2.0.50727.5485"), Serializable(), System.Xml.Serialization.XmlType(Namespace="http://login.storefront.example/")]
    public enum BeginTransactionError
    {
        None,
        InvalidParameter,
        Unspecified,
    }
}
