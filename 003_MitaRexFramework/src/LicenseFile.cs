using System;
using System.IO;
using System.Xml;

namespace MitaRex.Framework
{
    public class LicenseFile
    {
        private XmlDocument licenseContent;
        private string location;
        private string originalLocation;

        public string OriginalLocation
        {
            get { return originalLocation; }
        }

        public string Location
        {
            get { return location; }
        }

        internal XmlDocument LicenseContent
        {
            get { return licenseContent; }
        }

        public LicenseFile()
        {
            this.licenseContent = null;
        }

        public LicenseFile(string fileName)
        {
            Load(fileName);
        }

        /// <summary>
        /// Parse failures are wrapped in ExtendedLicenseException with the XML error as the inner
        /// exception.
        /// </summary>
        public void FromXmlString(string content)
        {
            XmlDocument doc = new XmlDocument();

            try
            {
                doc.LoadXml(content);
            }
            catch (Exception innerEx)
            {
                throw new ExtendedLicenseException("The license file is not valid XML file", innerEx);
            }

            // Location is left untouched, so Save() afterwards still targets the last loaded or
            // saved file, or throws if none.
            licenseContent = doc;
        }

        public string ToXmlString()
        {
            if (licenseContent == null)
            {
                throw new ExtendedLicenseException("The license file has not been initalized. Please load a license file using the Load method");
            }

            return LicenseContent.OuterXml;
        }

        /// <summary>
        /// Requires a prior Load or Save(fileName); a license built only from FromXmlString has no
        /// location.
        /// </summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(location))
            {
                throw new ExtendedLicenseException("The license file has not been initalized. Please load a license file using the Load method");
            }

            Save(location);
        }

        public void Save(string fileName)
        {
            if (licenseContent == null)
            {
                throw new ExtendedLicenseException("The license file has not been initalized. Please load a license file using the Load method");
            }

            // File.Create overwrites an existing file, and WriteLine appends a newline after the
            // XML.
            using (StreamWriter sw = new StreamWriter(File.Create(fileName)))
            {
                sw.WriteLine(LicenseContent.OuterXml);
            }

            // Location follows the last save target, while OriginalLocation keeps the path first
            // loaded.
            this.location = fileName;
        }

        public void Load(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentException("The parameter fileName cannot be empty", "fileName");

            // A missing file raises the library's own exception, unlike an empty name, which
            // raises ArgumentException.
            if (!File.Exists(fileName))
                throw new ExtendedLicenseException("The license file doesn't exists");

            XmlDocument doc = new XmlDocument();
            try
            {
                using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    doc.Load(fs);
                    fs.Close();
                }
            }
            catch (Exception innerEx)
            {
                throw new ExtendedLicenseException("The license file is not valid XML file", innerEx);
            }

            // Fields are set only after a successful parse, so a failed load leaves the previous
            // state intact.
            this.location = fileName;
            this.originalLocation = fileName;
            this.licenseContent = doc;
        }
    }
}
