using sylaRix.Tools;

namespace sylaRix.GUI
{
    public static class Browser
    {
        /// <summary>Opens the url in the account's browser, or in the default one when it has none.</summary>
        public static bool LaunchBrowser(string browserPath, string url)
        {
            if (string.IsNullOrEmpty(browserPath)) return ShellProcess.TryStart(url);

            // A Mac browser is an .app bundle, which Wine starts through the host's "open".
            if (browserPath.EndsWith(".app")) return ShellProcess.TryStart("start.exe", "/unix /usr/bin/open -a \"" + browserPath + "\" \"" + url + "\"");

            return ShellProcess.TryStart(browserPath, "\"" + url + "\"");
        }
    }
}
