namespace LanneDex.NextGen.Client.AssaAbloyClient.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.5.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        #region private field _defaultInstance
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        #endregion
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dbhost.example\\SQLEXPRESS;Initial Catalog=TORLEVOCore;Integrated Security=Tru" +
            "e")]
        public string TORLEVOCoreConnectionString {
            get {
                return ((string)(this["TORLEVOCoreConnectionString"]));
            }
        }
    }
}
