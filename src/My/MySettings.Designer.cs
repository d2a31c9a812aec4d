namespace Penny_Helper.My
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Configuration;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.5.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal sealed class MySettings : ApplicationSettingsBase
    {
        private static MySettings defaultInstance = (MySettings)SettingsBase.Synchronized(new MySettings());

        public MySettings()
        {
        }

        public static MySettings Default => defaultInstance;

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://www.google.com")]
        public string ConnectionUrl => Conversions.ToString(this["ConnectionUrl"]);

        [ApplicationScopedSetting]
        [DefaultSettingValue("https://updates.example/installer/master")]
        public string MasterUrl => Conversions.ToString(this["MasterUrl"]);
    }
}
