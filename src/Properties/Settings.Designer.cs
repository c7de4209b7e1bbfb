namespace CreateFileORD.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.4.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"C:\Projects\11111111111|C:\Projects\22049555201|C:\Projects\24991119901")]
        public string activeProjectList {
            get {
                return ((string)(this["activeProjectList"]));
            }
            set {
                this["activeProjectList"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("STRUCTURES")]
        public string activeDiscipline {
            get {
                return ((string)(this["activeDiscipline"]));
            }
            set {
                this["activeDiscipline"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Geotechnical Design Files")]
        public string activeFileGroup {
            get {
                return ((string)(this["activeFileGroup"]));
            }
            set {
                this["activeFileGroup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MSEWallGeo")]
        public string activeFileType {
            get {
                return ((string)(this["activeFileType"]));
            }
            set {
                this["activeFileType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Leon")]
        public string activeCounty {
            get {
                return ((string)(this["activeCounty"]));
            }
            set {
                this["activeCounty"] = value;
            }
        }
    }
}
