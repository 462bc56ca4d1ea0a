namespace sylaRix.GUI
{
    /// <summary>A browser installed on the Mac the program runs on under Wine.</summary>
    public sealed class MacBrowser
    {
        public MacBrowser(string name, string path)
        {
            Name = name;
            Path = path;
        }

        public string Name { get; }

        /// <summary>The .app bundle; null for the default browser.</summary>
        public string Path { get; }

        public override string ToString() => Name;
    }

    public static class MacBrowsers
    {
        private static readonly string[] Known = { "Safari", "Google Chrome", "Firefox", "Microsoft Edge", "Brave Browser", "Opera" };

        public static readonly MacBrowser DefaultChoice = new MacBrowser("Default browser", null);

        /// <summary>The known browsers found in /Applications, which Wine shows as Z:\Applications.</summary>
        public static List<MacBrowser> FindInstalled()
            => Known.Where(name => Directory.Exists(@"Z:\Applications\" + name + ".app"))
                .Select(name => new MacBrowser(name, "/Applications/" + name + ".app"))
                .ToList();

        /// <summary>The installed browser at the account's path, else the default.</summary>
        public static MacBrowser CurrentChoice(IEnumerable<MacBrowser> installed, string browserPath)
            => installed.FirstOrDefault(b => b.Path == browserPath) ?? DefaultChoice;

        /// <summary>The label style of the browser field, such as "&lt;Firefox&gt;".</summary>
        public static string Label(string name) => "<" + name + ">";
    }
}
