using System.Configuration;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace CaltaRia.Net_Windows_Client.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    public sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("COM1")]
        public string DevicePort
        {
            get
            {
                return ((string)(this["DevicePort"]));
            }
            set
            {
                this["DevicePort"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public short OutputHandler
        {
            get
            {
                return ((short)(this["OutputHandler"]));
            }
            set
            {
                this["OutputHandler"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string BarcodePrefix
        {
            get
            {
                return ((string)(this["BarcodePrefix"]));
            }
            set
            {
                this["BarcodePrefix"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string BarcodeSuffix
        {
            get
            {
                return ((string)(this["BarcodeSuffix"]));
            }
            set
            {
                this["BarcodeSuffix"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue(", ")]
        public string StringSeparator
        {
            get
            {
                return ((string)(this["StringSeparator"]));
            }
            set
            {
                this["StringSeparator"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("G")]
        public string DateTimeFormat
        {
            get
            {
                return ((string)(this["DateTimeFormat"]));
            }
            set
            {
                this["DateTimeFormat"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool AdjustTimeDifference
        {
            get
            {
                return ((bool)(this["AdjustTimeDifference"]));
            }
            set
            {
                this["AdjustTimeDifference"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool DeleteBarcodesOnDevice
        {
            get
            {
                return ((bool)(this["DeleteBarcodesOnDevice"]));
            }
            set
            {
                this["DeleteBarcodesOnDevice"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool ExecuteProgramAfterRead
        {
            get
            {
                return ((bool)(this["ExecuteProgramAfterRead"]));
            }
            set
            {
                this["ExecuteProgramAfterRead"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("notepad.exe")]
        public string ProgramToExecuteAfterRead
        {
            get
            {
                return ((string)(this["ProgramToExecuteAfterRead"]));
            }
            set
            {
                this["ProgramToExecuteAfterRead"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("c:\\temp")]
        public string SaveToFolder
        {
            get
            {
                return ((string)(this["SaveToFolder"]));
            }
            set
            {
                this["SaveToFolder"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("ValsadexsOrder.txt")]
        public string Filename
        {
            get
            {
                return ((string)(this["Filename"]));
            }
            set
            {
                this["Filename"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool AddTimestampToFilename
        {
            get
            {
                return ((bool)(this["AddTimestampToFilename"]));
            }
            set
            {
                this["AddTimestampToFilename"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public short FileType
        {
            get
            {
                return ((short)(this["FileType"]));
            }
            set
            {
                this["FileType"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool PassBarcodesAsArgument
        {
            get
            {
                return ((bool)(this["PassBarcodesAsArgument"]));
            }
            set
            {
                this["PassBarcodesAsArgument"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string DBServerAddress
        {
            get
            {
                return ((string)(this["DBServerAddress"]));
            }
            set
            {
                this["DBServerAddress"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string DBDatabaseName
        {
            get
            {
                return ((string)(this["DBDatabaseName"]));
            }
            set
            {
                this["DBDatabaseName"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string DBDatabaseUser
        {
            get
            {
                return ((string)(this["DBDatabaseUser"]));
            }
            set
            {
                this["DBDatabaseUser"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string DBDatabasePassword
        {
            get
            {
                return ((string)(this["DBDatabasePassword"]));
            }
            set
            {
                this["DBDatabasePassword"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string DBConnectionString
        {
            get
            {
                return ((string)(this["DBConnectionString"]));
            }
            set
            {
                this["DBConnectionString"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool DBIntegratedSecurity
        {
            get
            {
                return ((bool)(this["DBIntegratedSecurity"]));
            }
            set
            {
                this["DBIntegratedSecurity"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [UserScopedSetting()]
        [DefaultSettingValue("http://orders.example/ProcessLoginOrder.asmx")]
        public string WebServiceUrl
        {
            get
            {
                return ((string)(this["WebServiceUrl"]));
            }
            set
            {
                this["WebServiceUrl"] = value;
            }
        }

        [DebuggerNonUserCode()]
        [ApplicationScopedSetting()]
        [DefaultSettingValue("http://shop.example/ProcessLoginOrder.asmx")]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        public string CaltaRia_Net_Windows_Client_BarcodeUpload_ProcessLoginOrder
        {
            get
            {
                return ((string)(this["CaltaRia_Net_Windows_Client_BarcodeUpload_ProcessLoginOrder"]));
            }
        }
    }
}
