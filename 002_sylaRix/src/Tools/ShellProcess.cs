using System.Diagnostics;

namespace sylaRix.Tools
{
    public static class ShellProcess
    {
        /// <summary>Starts a program or opens a document or URL; a failure is logged and reported as false.</summary>
        public static bool TryStart(string fileName, string arguments = null)
        {
            try
            {
                using (Process.Start(new ProcessStartInfo(fileName, arguments ?? "") { UseShellExecute = true }))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Form1.Log.Warn(ex, "Could not start {0} {1}", fileName, arguments);
                return false;
            }
        }
    }
}
