namespace sylaRix.Properties
{
    /// <summary>
    /// The program's settings, read from the applicationSettings section of sylaRix.exe.config.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>The RuName that eBay's sign-in pages send the user back to.</summary>
        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("sylaRix-sylaRix-PRD")]
        public string RuName => (string)this["RuName"];

        /// <summary>The application's OAuth client id.</summary>
        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("sylaRix")]
        public string AppId => (string)this["AppId"];

        /// <summary>eBay's OAuth sign-in service (consent page, token and identity).</summary>
        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("http://127.0.0.1:5080/oauth")]
        public string OAuthUrl => (string)this["OAuthUrl"];

        /// <summary>The eBay site whose domain the alerts' links use.</summary>
        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("United States")]
        public string Site => (string)this["Site"];

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("http://127.0.0.1:5080")]
        public string TelegramApiUrl => (string)this["TelegramApiUrl"];

        /// <summary>Empty: no Telegram alerts.</summary>
        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string TelegramBotToken => (string)this["TelegramBotToken"];

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string TelegramChatId => (string)this["TelegramChatId"];

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("20")]
        public int TelegramMessagesPerMinute => (int)this["TelegramMessagesPerMinute"];
    }
}
