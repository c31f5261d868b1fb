/*
 * Holds the string keys used to look up configuration values, such as in Configuration.GetBool
 * calls. The keys are grouped in nested classes so that each reads as a dotted path. Every key is
 * a static readonly string. Most key texts match their class path, but AutoEvLoading and Database
 * do not.
 */
namespace TelnoZo.GSMCommander.Settings
{
    /// <summary>
    /// Provides configuration item names
    /// </summary>
    public class GSMConfigurationItems
    {
        public GSMConfigurationItems()
        {
        }

        public class Device
        {
            public Device()
            {
            }
            /// <summary>
            /// The string, not the field name, is the key used in configuration lookups.
            /// </summary>
            public static readonly string LastUsedPort = "Device.LastUsedPort";
        }

        public class App
        {
            public App()
            {
            }
            public static readonly string ActiveLanguage = "App.ActiveLanguage";
            public static readonly string DefaultNumberPrefix = "App.DefaultNumberPrefix";
            public static readonly string DeviceMode = "App.DeviceMode";
            public static readonly string ToolTipsDisabled = "App.ToolTipsDisabled";
            /// <summary>
            /// UCBaseControl.AddAppEvent reads this key and records an app event only when the
            /// value is true and a device is attached.
            /// </summary>
            public static readonly string StoreAppEvents = "App.StoreAppEvents";

            public class Window
            {
                public Window()
                {
                }
                public static readonly string PositionX = "App.Window.PositionX";
                public static readonly string PositionY = "App.Window.PositionY";
                public static readonly string Width = "App.Window.Width";
                public static readonly string Height = "App.Window.Height";
                public static readonly string Maximized = "App.Window.Maximized";
            }

            public class AutoEvLoading
            {
                public AutoEvLoading()
                {
                }
                /// <summary>
                /// The key text uses AutoEventLoading rather than the class name AutoEvLoading.
                /// </summary>
                public static readonly string Enabled = "App.AutoEventLoading.Enabled";
                public static readonly string Interval = "App.AutoEventLoading.Interval";
            }

            public class Database
            {
                public Database()
                {
                }
                /// <summary>
                /// Keys in this group start with App.DB, not App.Database.
                /// </summary>
                public static readonly string DB_Filename = "App.DB.DB_Filename";
                public static readonly string Folder = "App.DB.Folder";
                public static readonly string Format = "App.DB.Format";
            }
        }
    }
}
