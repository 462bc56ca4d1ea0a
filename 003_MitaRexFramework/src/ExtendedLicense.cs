using System;
using System.Globalization;
using System.Management;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace MitaRex.Framework
{
    /// <summary>
    /// A license read from a license document such as
    /// &lt;License&gt;&lt;SerialNumber&gt;ABC&lt;/SerialNumber&gt;&lt;ApiUrl&gt;https://host/Api/api.ashx&lt;/ApiUrl&gt;&lt;/License&gt;.
    /// A license with no document is empty.
    /// </summary>
    public class ExtendedLicense
    {
        private XmlDocument licenseContent;
        private Type type;
        private object instance;

        public string PublicKey { get; set; }

        public IWebProxy Proxy { get; set; }

        public bool IsEmpty
        {
            get { return licenseContent == null; }
        }

        public string SerialNumber
        {
            get { return GetValue("SerialNumber"); }
        }

        /// <summary>
        /// The licence service's address from the license; null lets MitaRexServer use its own default.
        /// </summary>
        public string ApiUrl
        {
            get { return GetValue("ApiUrl"); }
        }

        /// <summary>
        /// Read from WMI each time it is asked for, so only where it is used.
        /// </summary>
        public string HardwareID
        {
            get { return MachineProfile.GetHardwareId(); }
        }

        public void SetTypeAndInstance(Type type, object instance)
        {
            this.type = type;
            this.instance = instance;
        }

        public void FromXmlString(string content)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(content);
            licenseContent = doc;
        }

        public void FromLicenseFile(LicenseFile licenseFile)
        {
            FromXmlString(licenseFile.ToXmlString());
        }

        /// <summary>
        /// Reports this machine to the licence service and throws ExtendedLicenseException when the
        /// license is empty or the service refuses it. Each call counts one more use in the secure storage.
        /// </summary>
        public void Call()
        {
            if (IsEmpty)
            {
                throw new ExtendedLicenseException(SR.InvalidReasonNoLicenseFound);
            }

            SecureStorage storage = new SecureStorage(this);
            LicenseState state = storage.GetState();

            try
            {
                Version os = Environment.OSVersion.Version;
                MitaRexServer server = new MitaRexServer(ApiUrl, Proxy);
                string response = server.LicenseCall(SerialNumber, os.Build, os.Major, os.Minor,
                    CultureInfo.InstalledUICulture.Name,
                    PrimitiveConvert.ToLong(GetWmiValue("Win32_ComputerSystem", "TotalPhysicalMemory")),
                    GetWmiValue("Win32_Processor", "Name"),
                    GetWmiValue("Win32_VideoController", "Name"),
                    SystemInformation.TerminalServerSession);

                MitaRexAPI.HandleApiResponse(response);
            }
            finally
            {
                state.Uses++;
                storage.SaveState(state);
            }
        }

        private string GetValue(string name)
        {
            if (IsEmpty)
            {
                return null;
            }

            XmlNode node = licenseContent.DocumentElement.SelectSingleNode(name);
            return node == null ? null : node.InnerText;
        }

        /// <summary>
        /// The first value of a WMI class's property, or an empty string where WMI has none (Mono has no WMI).
        /// </summary>
        private static string GetWmiValue(string wmiClass, string property)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
                {
                    foreach (ManagementObject mo in searcher.Get())
                    {
                        return Convert.ToString(mo[property]);
                    }
                }
            }
            catch (Exception)
            {
            }

            return string.Empty;
        }
    }
}
