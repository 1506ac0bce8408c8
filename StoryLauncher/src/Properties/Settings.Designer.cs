//------------------------------------------------------------------------------
// ユーザーごとの設定（frmMain、frmOption、frmRegist が読む値）
//------------------------------------------------------------------------------

namespace StoryLauncher.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool viewSetting
        {
            get
            {
                return ((bool)(this["viewSetting"]));
            }
            set
            {
                this["viewSetting"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string defaultFolder
        {
            get
            {
                return ((string)(this["defaultFolder"]));
            }
            set
            {
                this["defaultFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool autoRegist
        {
            get
            {
                return ((bool)(this["autoRegist"]));
            }
            set
            {
                this["autoRegist"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool autoRefresh
        {
            get
            {
                return ((bool)(this["autoRefresh"]));
            }
            set
            {
                this["autoRefresh"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string xmlFileName
        {
            get
            {
                return ((string)(this["xmlFileName"]));
            }
            set
            {
                this["xmlFileName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("560, 400")]
        public global::System.Drawing.Size frmMainSize
        {
            get
            {
                return ((global::System.Drawing.Size)(this["frmMainSize"]));
            }
            set
            {
                this["frmMainSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40, 40")]
        public global::System.Drawing.Point frmMainPoint
        {
            get
            {
                return ((global::System.Drawing.Point)(this["frmMainPoint"]));
            }
            set
            {
                this["frmMainPoint"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int colNo
        {
            get
            {
                return ((int)(this["colNo"]));
            }
            set
            {
                this["colNo"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int colCountDate
        {
            get
            {
                return ((int)(this["colCountDate"]));
            }
            set
            {
                this["colCountDate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("260")]
        public int colName
        {
            get
            {
                return ((int)(this["colName"]));
            }
            set
            {
                this["colName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("180")]
        public int colLastDate
        {
            get
            {
                return ((int)(this["colLastDate"]));
            }
            set
            {
                this["colLastDate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point frmRegistPoint
        {
            get
            {
                return ((global::System.Drawing.Point)(this["frmRegistPoint"]));
            }
            set
            {
                this["frmRegistPoint"] = value;
            }
        }
    }
}
