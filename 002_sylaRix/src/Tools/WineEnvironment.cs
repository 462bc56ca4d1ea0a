using System.Runtime.InteropServices;

namespace sylaRix.Tools
{
    /// <summary>Whether the program runs under Wine, and on which host system.</summary>
    public static class WineEnvironment
    {
        /// <summary>The host's system name under Wine ("Darwin", "Linux"), or null outside Wine.</summary>
        private static readonly string HostSystem = ReadHostSystem();

        public static bool IsMac => HostSystem == "Darwin";

        public static string Describe(string osVersion) => HostSystem == null ? osVersion : osVersion + " under Wine on " + HostSystem;

        [DllImport("ntdll.dll")]
        private static extern void wine_get_host_version(out IntPtr sysname, out IntPtr release);

        private static string ReadHostSystem()
        {
            try
            {
                wine_get_host_version(out var sysname, out _);
                return Marshal.PtrToStringAnsi(sysname);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
