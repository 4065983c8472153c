namespace CertificateGenerator.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.5.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::CertificateGenerator.CertificateArgs CAArgs {
            get {
                return ((global::CertificateGenerator.CertificateArgs)(this["CAArgs"]));
            }
            set {
                this["CAArgs"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::CertificateGenerator.CertificateArgs CertificateArgs {
            get {
                return ((global::CertificateGenerator.CertificateArgs)(this["CertificateArgs"]));
            }
            set {
                this["CertificateArgs"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MistyRose")]
        public global::System.Drawing.Color ErrorInputBackgroundColor {
            get {
                return ((global::System.Drawing.Color)(this["ErrorInputBackgroundColor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://{0}/api/open/security/status/protocolinfo.json")]
        public string ProtocolInfoRequestUri {
            get {
                return ((string)(this["ProtocolInfoRequestUri"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("875")]
        public int NewStandaloneCertificateViewWidth {
            get {
                return ((int)(this["NewStandaloneCertificateViewWidth"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("openssl.exe")]
        public string OpenSslPath {
            get {
                return ((string)(this["OpenSslPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int MaximumNumberOfAlternativeNames {
            get {
                return ((int)(this["MaximumNumberOfAlternativeNames"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("650")]
        public int ConfigureCertificateViewWidth {
            get {
                return ((int)(this["ConfigureCertificateViewWidth"]));
            }
        }
    }
}
