using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Web;
using System.Xml;

namespace MitaRex.Framework
{
    /// <summary>
    /// The ExtendedLicenseManager class is the main entry point into the
    /// license manager framework. This class provides a variety of
    /// static methods and entry points which can be used to load a
    /// License file in a variety of ways.
    /// </summary>
    public class ExtendedLicenseManager
    {
        /// <summary>
        /// Default, parameterless constructor for the LicenseManager.
        /// </summary>
        public ExtendedLicenseManager()
        {
        }

        /// <summary>
        /// Returns a license object using the default file locations
        /// </summary>
        /// <returns></returns>
        public static ExtendedLicense GetLicense(string publicKey)
        {
            return GetLicense(null, null, null, publicKey);
        }

        /// <summary>
        /// Returns a license object using the specified type and
        /// instance.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="instance"></param>
        /// <returns></returns>
        public static ExtendedLicense GetLicense(Type type, object instance)
        {
            return GetLicense(type, instance, null, null);
        }

        /// <summary>
        /// Returns a license object using the specified license validation info.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="instance"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public static ExtendedLicense GetLicense(Type type, object instance, LicenseValidationInfo info)
        {
            return GetLicense(type, instance, info, null);
        }

        /// <summary>
        /// Returns a license object using the specified public key.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="instance"></param>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        public static ExtendedLicense GetLicense(Type type, object instance, string publicKey)
        {
            return GetLicense(type, instance, null, publicKey);
        }

        /// <summary>
        /// Returns the license using the specified type, object instance, license info and public key.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="instance"></param>
        /// <param name="info"></param>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        public static ExtendedLicense GetLicense(Type type, object instance, LicenseValidationInfo info, string publicKey)
        {
            // The license object is always created and returned, even when no file is found, so
            // callers get an empty license rather than null.
            ExtendedLicense license = null;

            license = new ExtendedLicense();

            // A null or empty key falls back to the runtime.lic resource embedded in the assembly
            // of the given type.
            if (string.IsNullOrEmpty(publicKey))
            {
                // With a null type this call dereferences type.Assembly, so the overload that
                // passes only a public key must receive a non-empty key.
                license.PublicKey = GetEmbeddedPublicKey(type);
            }
            else
            {
                license.PublicKey = publicKey;
            }

            license.SetTypeAndInstance(type, instance);

            // Without validation info the default folders are searched; with info only the
            // explicit file and search paths are used and the defaults are skipped.
            if (info == null)
            {
                // An empty result means no .lic file was found in any searched folder and the
                // license stays unloaded.
                string location = SearchFile();

                if (!string.IsNullOrEmpty(location))
                {
                    XmlDocument doc = new XmlDocument();
                    using (var fs = new FileStream(location, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        doc.Load(fs);
                        // The file is parsed as XML first, so malformed content throws here before
                        // the license sees it.
                        license.FromXmlString(doc.OuterXml);
                        fs.Close();
                    }
                }
            }
            else
            {
                if (info.LicenseFile != null)
                {
                    // When both a file and search paths are given, each later load overwrites the
                    // earlier one, so the last search path with a .lic file wins.
                    license.FromLicenseFile(info.LicenseFile);
                }

                if (info.SearchPaths != null &&
                    info.SearchPaths.Length > 0)
                {
                    // A missing directory in SearchPaths throws from GetFiles; nothing here
                    // catches it.
                    for (int i = 0; i < info.SearchPaths.Length; i++)
                    {
                        string path = info.SearchPaths[i];

                        DirectoryInfo dti = new DirectoryInfo(path);
                        foreach (var fi in dti.GetFiles())
                        {
                            // The extension match is case sensitive, so a file named "x.LIC" is
                            // skipped.
                            if (fi.Extension == ".lic")
                            {
                                string f = fi.FullName;

                                var licenseFile = new LicenseFile(f);
                                license.FromLicenseFile(licenseFile);
                                // Only the first .lic file in each directory is loaded, in
                                // whatever order GetFiles returns them.
                                break;
                            }
                        }
                    }
                }
            }

            return license;
        }

        public static void SaveNewFile(string content)
        {
            SaveNewFile(content, null);
        }


        /// <summary>
        /// Replaces every .lic file in the target folder with a single license.lic holding the
        /// given content.
        /// </summary>
        public static void SaveNewFile(string content, string path)
        {
            string folder = path;

            // Without a path, a web app writes to App_Data and a desktop app writes beside the
            // executing assembly, the same folders SearchFile reads first.
            if (string.IsNullOrEmpty(folder))
            {
                if (HttpContext.Current != null)
                {
                    HttpContext context = HttpContext.Current;

                    folder = context.Server.MapPath("~/App_Data");
                }
                else
                {
                    string location = System.Reflection.Assembly.GetExecutingAssembly().Location;

                    folder = Path.GetDirectoryName(location);
                }
            }

            DirectoryInfo dti = new DirectoryInfo(folder);
            // Existing .lic files are deleted before the new one is written, so a failure during
            // the write leaves the folder with no license file.
            foreach (var fi in dti.GetFiles())
            {
                if (fi.Extension == ".lic")
                {
                    fi.Delete();
                }
            }

            // The name is joined with a backslash, so the path is Windows-style; for example
            // "C:\App\App_Data" gives "C:\App\App_Data\license.lic".
            using (var sw = new StreamWriter(File.Create(dti.FullName + "\\license.lic")))
            {
                sw.WriteLine(content);
            }

        }

        #region Private Methods

        private static string GetEmbeddedPublicKey(Type type)
        {
            string publicKey = null;

            // Any manifest resource whose name ends in "runtime.lic" matches, because resource
            // names carry the namespace as a prefix.
            var stream = GetEmbeddedFile(type, "runtime.lic");
            if (stream != null)
            {
                StreamReader sr = new StreamReader(stream);
                var runtimeLicense = sr.ReadToEnd();
                sr.Close();

                // The whole resource text is used as the public key, trailing whitespace included.
                publicKey = runtimeLicense;
            }

            return publicKey;
        }

        /// <summary>
        /// Returns null when no resource matches; the caller owns and must close the returned
        /// stream.
        /// </summary>
        private static Stream GetEmbeddedFile(Type type, string fileName)
        {
            Stream stream = null;

            var list = type.Assembly.GetManifestResourceNames();
            foreach (var s in list)
            {
                // The first matching name wins, so two resources ending in the same file name make
                // the result depend on manifest order.
                if (s.EndsWith(fileName))
                {
                    stream = type.Assembly.GetManifestResourceStream(s);
                    break;
                }
            }

            return stream;
        }

        /// <summary>
        /// Search order: App_Data or the assembly folder first, then the IPManager folder under
        /// CommonApplicationData.
        /// </summary>
        private static string SearchFile()
        {
            string location = string.Empty;
            string folder = string.Empty;

            if (HttpContext.Current != null)
            {
                HttpContext context = HttpContext.Current;

                folder = context.Server.MapPath("~/App_Data");
            }
            else
            {
                var assemblyLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;

                // Location can be empty for assemblies loaded from bytes, in which case the first
                // folder is skipped.
                if (!string.IsNullOrEmpty(assemblyLocation))
                {
                    folder = Path.GetDirectoryName(assemblyLocation);
                }
            }

            if (!string.IsNullOrEmpty(folder))
            {
                location = FindFileLocation(folder);
            }

            // The common folder is tried only when the first folder produced no .lic file at all.
            if (string.IsNullOrEmpty(location))
            {
                string commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                if (Directory.Exists(commonAppData + @"\IPManager"))
                {
                    location = FindFileLocation(commonAppData + @"\IPManager");
                }
            }

            return location;
        }

        /// <summary>
        /// Prefers a file named for this license's serial number and the current Windows user,
        /// otherwise the first .lic file; returns empty on no match or on any error.
        /// </summary>
        private static string FindFileLocation(string dir)
        {
            string location = string.Empty;

            try
            {
                DirectoryInfo dti = new DirectoryInfo(dir);

                var username = Environment.UserName;

                bool found = false;

                foreach (var file in dti.GetFiles())
                {
                    if (file.Extension == ".lic")
                    {
                        location = file.FullName;

                        ExtendedLicense existingLicense = new ExtendedLicense();
                        var fileLicense = new LicenseFile(location);
                        // Every .lic file is parsed to read its serial number, so one unreadable
                        // file throws and, through the catch below, ends the whole search with an
                        // empty result.
                        existingLicense.FromLicenseFile(fileLicense);

                        // For serial "ABC" and user "bob" the expected name is "license-ABC-bob";
                        // since file.Name includes ".lic", this comparison never matches a ".lic"
                        // file, and the fallback below decides.
                        var found_name = @"license-" + existingLicense.SerialNumber + "-" + username;

                        if (found_name.ToLower() == file.Name.ToLower())
                        {
                            found = true;
                            break;
                        }
                    }
                }

                // Fallback: the first .lic file in enumeration order, without checking its
                // contents.
                if (!found)
                {
                    foreach (var file in dti.GetFiles())
                    {
                        if (file.Extension == ".lic")
                        {
                            location = file.FullName;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return location;
        }
        #endregion
    }
}
