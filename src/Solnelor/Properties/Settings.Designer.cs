namespace Solnelor.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Serial {
            get {
                return ((string)(this["Serial"]));
            }
            set {
                this["Serial"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.06")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Ver {
            get {
                return ((string)(this["Ver"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Connection1 {
            get {
                return ((string)(this["Connection1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Vallara.mdb")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Connection2 {
            get {
                return ((string)(this["Connection2"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("c:\\Vallara-x")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DbPath {
            get {
                return ((string)(this["DbPath"]));
            }
            set {
                this["DbPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("123")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LKey {
            get {
                return ((string)(this["LKey"]));
            }
            set {
                this["LKey"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("VallaraFile.lse")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LicenseFile {
            get {
                return ((string)(this["LicenseFile"]));
            }
            set {
                this["LicenseFile"] = value;
            }
        }
    }
}
