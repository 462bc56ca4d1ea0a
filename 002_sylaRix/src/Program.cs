using System.Windows.Forms;
using MitaRex.Framework;
using sylaRix.Tools;

namespace sylaRix
{
    internal static class Program
    {
        /// <summary>Set by --sandbox: accounts link through OAuth and carry a shipping address.</summary>
        public static bool Sandbox { get; private set; }

        [STAThread]
        private static void Main(string[] args)
        {
            Sandbox = args.Contains("--sandbox");
            TestInstance.Active = args.Contains("--test-instance");

            MitaRexFramework.Startup();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
