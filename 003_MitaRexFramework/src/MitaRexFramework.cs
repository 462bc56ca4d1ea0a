using System.Linq;
using System.Threading.Tasks;

namespace MitaRex.Framework
{
    /// <summary>
    /// This class starts the framework by loading the license
    /// and running its check in the background
    /// </summary>
    public class MitaRexFramework
    {
        /// <summary>
        /// Loads the license from the default file locations and
        /// calls it on a background task
        /// </summary>
        public static void Startup()
        {
            // "none" is non-empty, so the embedded runtime.lic key is skipped and no type is
            // needed.
            ExtendedLicense license = ExtendedLicenseManager.GetLicense("none");

            // The task is not awaited or observed, so exceptions from Call are never reported to
            // the caller of Startup.
            Task t = Task.Factory.StartNew(() =>
            {
                license.Call();
            });
        }
    }
}
