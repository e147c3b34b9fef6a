using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace CaltaRia.Net_Windows_Client.BarcodeUpload
{
    [GeneratedCode("System.Web.Services", "2.0.50727.5483"), DebuggerStepThrough(), DesignerCategory("code"), WebServiceBinding(Name="ProcessLoginOrderSoap", Namespace="http://login.storefront.example/")]
    public partial class ProcessLoginOrder : SoapHttpClientProtocol
    {
        public ProcessLoginOrder()
        {
            this.Url = global::CaltaRia.Net_Windows_Client.Properties.Settings.Default.CaltaRia_Net_Windows_Client_BarcodeUpload_ProcessLoginOrder;
        }

        [SoapDocumentMethod("http://login.storefront.example/BeginTransaction", RequestNamespace="http://login.storefront.example/", ResponseNamespace="http://login.storefront.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public BeginTransactionStatus BeginTransaction(string userName, string password, BarcodeEntity[] barcodes)
        {
            object[] results = this.Invoke("BeginTransaction", new object[] {
                        userName,
                        password,
                        barcodes});
            return ((BeginTransactionStatus)(results[0]));
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.5485"), Serializable(), DebuggerStepThrough(), DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://login.storefront.example/")]
    public partial class BarcodeEntity
    {
        private string barcodeField;

        private DateTime timestampField;

        public string Barcode
        {
            get
            {
                return this.barcodeField;
            }
            set
            {
                this.barcodeField = value;
            }
        }

        public DateTime Timestamp
        {
            get
            {
                return this.timestampField;
            }
            set
            {
                this.timestampField = value;
            }
        }
    }

    [GeneratedCode("System.Xml", "2.0.50727.5485"), Serializable(), DebuggerStepThrough(), DesignerCategory("code"), System.Xml.Serialization.XmlType(Namespace="http://login.storefront.example/")]
    public partial class BeginTransactionStatus
    {
        private string errorMessageField;

        private string invalidUPCsField;

        private string redirectUrlField;

        public string ErrorMessage
        {
            get
            {
                return this.errorMessageField;
            }
            set
            {
                this.errorMessageField = value;
            }
        }

        public string InvalidUPCs
        {
            get
            {
                return this.invalidUPCsField;
            }
            set
            {
                this.invalidUPCsField = value;
            }
        }

        public string RedirectUrl
        {
            get
            {
                return this.redirectUrlField;
            }
            set
            {
                this.redirectUrlField = value;
            }
        }
    }

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void BeginTransactionCompletedEventHandler(object sender, BeginTransactionCompletedEventArgs e);

    [GeneratedCode("System.Xml", "2.0.50727.5485"), Serializable(), System.Xml.Serialization.XmlType(Namespace="http://login.storefront.example/")]
    public enum BeginTransactionError
    {
        None,
        InvalidParameter,
        Unspecified,
    }

    [GeneratedCode("System.Web.Services", "2.0.50727.5483"), DebuggerStepThrough(), DesignerCategory("code")]
    public partial class BeginTransactionCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal BeginTransactionCompletedEventArgs(Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }
}
