//------------------------------------------------------------------------------
// ユーザーごとの設定（frmMain と CDeadline が読む値）
//------------------------------------------------------------------------------

namespace StoryDeadline.Properties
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
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool relationName
        {
            get
            {
                return ((bool)(this["relationName"]));
            }
            set
            {
                this["relationName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RssUrl
        {
            get
            {
                return ((string)(this["RssUrl"]));
            }
            set
            {
                this["RssUrl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("960, 480")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool frmMain_isDelete
        {
            get
            {
                return ((bool)(this["frmMain_isDelete"]));
            }
            set
            {
                this["frmMain_isDelete"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int frmMain_listView_DeadlineCheck
        {
            get
            {
                return ((int)(this["frmMain_listView_DeadlineCheck"]));
            }
            set
            {
                this["frmMain_listView_DeadlineCheck"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int InputCount
        {
            get
            {
                return ((int)(this["InputCount"]));
            }
            set
            {
                this["InputCount"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int frmMain_listView_DClick
        {
            get
            {
                return ((int)(this["frmMain_listView_DClick"]));
            }
            set
            {
                this["frmMain_listView_DClick"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("160")]
        public int frmMain_listView_colName
        {
            get
            {
                return ((int)(this["frmMain_listView_colName"]));
            }
            set
            {
                this["frmMain_listView_colName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int frmMain_listView_colStory
        {
            get
            {
                return ((int)(this["frmMain_listView_colStory"]));
            }
            set
            {
                this["frmMain_listView_colStory"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int frmMain_listView_colProgress
        {
            get
            {
                return ((int)(this["frmMain_listView_colProgress"]));
            }
            set
            {
                this["frmMain_listView_colProgress"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int frmMain_listView_colOutline
        {
            get
            {
                return ((int)(this["frmMain_listView_colOutline"]));
            }
            set
            {
                this["frmMain_listView_colOutline"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int frmMain_listView_colCategory
        {
            get
            {
                return ((int)(this["frmMain_listView_colCategory"]));
            }
            set
            {
                this["frmMain_listView_colCategory"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int frmMain_listView_colCount
        {
            get
            {
                return ((int)(this["frmMain_listView_colCount"]));
            }
            set
            {
                this["frmMain_listView_colCount"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int frmMain_listView_colGoal
        {
            get
            {
                return ((int)(this["frmMain_listView_colGoal"]));
            }
            set
            {
                this["frmMain_listView_colGoal"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int frmMain_listView_colDeadline1
        {
            get
            {
                return ((int)(this["frmMain_listView_colDeadline1"]));
            }
            set
            {
                this["frmMain_listView_colDeadline1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int frmMain_listView_colTarget1
        {
            get
            {
                return ((int)(this["frmMain_listView_colTarget1"]));
            }
            set
            {
                this["frmMain_listView_colTarget1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int frmMain_listView_colDayeLeft1
        {
            get
            {
                return ((int)(this["frmMain_listView_colDayeLeft1"]));
            }
            set
            {
                this["frmMain_listView_colDayeLeft1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int frmMain_listView_colDeadline2
        {
            get
            {
                return ((int)(this["frmMain_listView_colDeadline2"]));
            }
            set
            {
                this["frmMain_listView_colDeadline2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int frmMain_listView_colTarget2
        {
            get
            {
                return ((int)(this["frmMain_listView_colTarget2"]));
            }
            set
            {
                this["frmMain_listView_colTarget2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int frmMain_listView_colDayeLeft2
        {
            get
            {
                return ((int)(this["frmMain_listView_colDayeLeft2"]));
            }
            set
            {
                this["frmMain_listView_colDayeLeft2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int frmMain_listView_colDeadline3
        {
            get
            {
                return ((int)(this["frmMain_listView_colDeadline3"]));
            }
            set
            {
                this["frmMain_listView_colDeadline3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int frmMain_listView_colTarget3
        {
            get
            {
                return ((int)(this["frmMain_listView_colTarget3"]));
            }
            set
            {
                this["frmMain_listView_colTarget3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int frmMain_listView_colDayeLeft3
        {
            get
            {
                return ((int)(this["frmMain_listView_colDayeLeft3"]));
            }
            set
            {
                this["frmMain_listView_colDayeLeft3"] = value;
            }
        }
    }
}
