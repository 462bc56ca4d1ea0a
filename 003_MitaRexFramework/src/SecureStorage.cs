/*
 * Persists a license's usage state (first use, last validation, last genuine check, daylight flag,
 * use count and connection id) across runs. The state is serialized to a small XML string,
 * encrypted with Windows DPAPI under machine scope, and written as bytes to a serial-numbered file
 * in the common application data folder. GetState reads and decrypts that file, or builds a fresh
 * initial state when none exists; SaveState does the reverse. Both depend on the ExtendedLicense
 * given to the constructor for the serial number, and nothing is read or written while that
 * license is empty. Failures surface as ExtendedLicenseException.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Xml;
using System.IO;

namespace MitaRex.Framework
{
	internal class SecureStorage
    {
        ExtendedLicense license;
        internal SecureStorage(ExtendedLicense lic)
        {
            this.license = lic;
        }

        /// <summary>
        /// Returns the stored state. When LoadFile yields no bytes, because the license is empty or
        /// no file exists, it instead returns an initial state: validation and genuine timestamps
        /// one day before now, and a use count of 1.
        /// </summary>
        internal LicenseState GetState()
        {
            try
            {
                string licenseState = string.Empty;
                LicenseState currentState = null;
                XmlDocument stateXml = new XmlDocument();

                byte[] encriptedBytes = LoadFile();
                if (encriptedBytes.Length > 0)
                {
                    // LocalMachine scope means any account on this machine can decrypt the file,
                    // while bytes copied to another machine cannot be decrypted. An altered file
                    // throws CryptographicException, which is wrapped as a load error.
                    byte[] unencriptedBytes = ProtectedData.Unprotect(encriptedBytes, null, DataProtectionScope.LocalMachine);
                    licenseState = GetString(unencriptedBytes);
                    stateXml.LoadXml(licenseState);

                    // Each node is looked up by name, so element order in the XML does not matter.
                    // A missing node makes InnerText throw, and these unguarded DateTime.Parse
                    // calls throw on bad text; both end in the load-error exception.
                    DateTime firstUse = DateTime.Parse(stateXml.DocumentElement.SelectSingleNode("FirstUse").InnerText);
                    DateTime lastValidation = DateTime.Parse(stateXml.DocumentElement.SelectSingleNode("LastValidation").InnerText);
                    DateTime lastIsGenuine = DateTime.Parse(stateXml.DocumentElement.SelectSingleNode("LastIsGenuine").InnerText);
                    // The remaining fields go through PrimitiveConvert and fall back to false, 0
                    // or Guid.Empty instead of failing.
                    bool isDaylighSavings = PrimitiveConvert.ToBool(stateXml.DocumentElement.SelectSingleNode("IsDaylightSavingsTime").InnerText, false);
                    int uses = PrimitiveConvert.ToInt(stateXml.DocumentElement.SelectSingleNode("Uses").InnerText);
                    Guid connId = PrimitiveConvert.ToGuid(stateXml.DocumentElement.SelectSingleNode("ConnectionId").InnerText);

                    currentState = new LicenseState();
                    currentState.FirstUse = firstUse;
                    currentState.LastValidation = lastValidation;
                    currentState.IsDaylightSavingsTime = isDaylighSavings;
                    currentState.LastIsGenuine = lastIsGenuine;
                    currentState.Uses = uses;
                    currentState.ConnectionId = connId;
                }
                else
                {
                    //initial state
                    currentState = new LicenseState();
                    currentState.FirstUse = Utility.LocalNow;
                    currentState.LastValidation = Utility.LocalNow.AddDays(-1);
                    currentState.IsDaylightSavingsTime = false;
                    currentState.LastIsGenuine = Utility.LocalNow.AddDays(-1);
                    currentState.Uses = 1;
                    currentState.ConnectionId = Guid.Empty;
                }

                return currentState;
            }
            catch (UnauthorizedAccessException ex)
            {
                // Access denial gets the registry-access message; every other exception gets the
                // load-error message, with the original kept as the inner exception.
                throw new ExtendedLicenseException("Unable to get access to the registry.", ex);
            }
            catch (Exception ex)
            {
                throw new ExtendedLicenseException("Unable to load information from Secure Storage.", ex);
            }
        }

        internal void SaveState(LicenseState state)
        {
            try
            {
                string stateXml = GetLicenseStateXml(state);

                byte[] bytes = this.GetBytes(stateXml);
                // GetBytes turns the XML into raw UTF-16 bytes before encryption, so GetState must
                // decode with GetString rather than with a text encoding.
                byte[] encriptedBytes = ProtectedData.Protect(bytes, null, DataProtectionScope.LocalMachine);
                string content = GetString(encriptedBytes);

                // Only the encrypted bytes are written, always to the per-user file, whichever
                // file LoadFile read from.
                SaveFile(encriptedBytes);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new ExtendedLicenseException("Unable to get access to the registry.", ex);
            }
            catch (Exception ex)
            {
                throw new ExtendedLicenseException("Unable to save information to Secure Storage.", ex);
            }
        }

        /// <summary>
        /// Timestamps are written as year-month-day hour:minute:second without zero padding or
        /// milliseconds. A round trip through GetState therefore truncates to whole seconds and
        /// relies on DateTime.Parse accepting that form in the current culture. No escaping is
        /// done; this holds because every value is a number, a bool or a Guid.
        /// </summary>
        private string GetLicenseStateXml(LicenseState state)
        {
            StringBuilder licenseState = new StringBuilder();
            licenseState.Append("<xml>");
            licenseState.Append("<FirstUse>");
            licenseState.Append(state.FirstUse.Year + "-" + state.FirstUse.Month + "-" + state.FirstUse.Day + " " + state.FirstUse.Hour + ":" + state.FirstUse.Minute + ":" + state.FirstUse.Second);
            licenseState.Append("</FirstUse>");
            licenseState.Append("<LastValidation>");
            licenseState.Append(state.LastValidation.Year + "-" + state.LastValidation.Month + "-" + state.LastValidation.Day + " " + state.LastValidation.Hour + ":" + state.LastValidation.Minute + ":" + state.LastValidation.Second);
            licenseState.Append("</LastValidation>");
            licenseState.Append("<IsDaylightSavingsTime>");
            // bool.ToString writes True or False, which PrimitiveConvert.ToBool reads back.
            licenseState.Append(state.IsDaylightSavingsTime.ToString());
            licenseState.Append("</IsDaylightSavingsTime>");
            licenseState.Append("<Uses>");
            licenseState.Append(state.Uses.ToString());
            licenseState.Append("</Uses>");
            licenseState.Append("<ConnectionId>");
            licenseState.Append(state.ConnectionId.ToString());
            licenseState.Append("</ConnectionId>");
            licenseState.Append("<LastIsGenuine>");
            licenseState.Append(state.LastIsGenuine.Year + "-" + state.LastIsGenuine.Month + "-" + state.LastIsGenuine.Day + " " + state.LastIsGenuine.Hour + ":" + state.LastIsGenuine.Minute + ":" + state.LastIsGenuine.Second);
            licenseState.Append("</LastIsGenuine>");
            licenseState.Append("</xml>");
            return licenseState.ToString();
        }


        /// <summary>
        /// Fetches the stored state text from the license API for this serial and hardware id, or
        /// returns an empty string for an empty license.
        /// </summary>
        public string LoadFromApi()
        {
            string content = string.Empty;

            if (!license.IsEmpty)
            {
                //load from Api all
                MitaRexAPI api = new MitaRexAPI(license.ApiUrl, license.Proxy);
                content = api.LicenseGetSecureStorage(license.SerialNumber, license.HardwareID);
            }

            return content;
        }

        private byte[] LoadFile()
        {
            byte[] content = new byte[0];

            if (!license.IsEmpty)
            {
                string tempFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string fileContent = string.Empty;
                string filePath = string.Empty;
                bool storageFileExists = false;

                //check storage file for overall license
                filePath = tempFolder + @"\IPManager\IPManager-" + license.SerialNumber + ".config";
                if(System.IO.File.Exists(filePath))
                    storageFileExists = true;

                //if storage file for overall didn't exist, check for user-specific storage location
                if(!storageFileExists)
                {
                    filePath = tempFolder + @"\IPManager\IPManager-" + license.SerialNumber + "-" + Environment.UserName + ".config";
                    if (System.IO.File.Exists(filePath))
                        storageFileExists = true;
                }

                if (storageFileExists)
                {
                    FileStream fileToEncript = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    BinaryReader binReader = new BinaryReader(fileToEncript);

                    content = new byte[fileToEncript.Length];
                    for (long c = 0; c < fileToEncript.Length; c++) content[c] = binReader.ReadByte();

                    fileToEncript.Close();
                    binReader.Close();

                    fileContent = System.Text.Encoding.Default.GetString(content);
                }
            }

            return content;
        }

        private void SaveUsingAPI(LicenseState state)
        {
            if (!license.IsEmpty)
            {
                //save to Api all
                MitaRexAPI api = new MitaRexAPI(license.ApiUrl, license.Proxy);
                // Sends the state fields to the license API without encryption, keyed by serial
                // and hardware id; an empty license sends nothing.
                api.LicenseSetSecureStorage(license.SerialNumber, state.ConnectionId, state.FirstUse, state.IsDaylightSavingsTime, state.LastIsGenuine, state.LastValidation, state.Uses, license.HardwareID);
            }

        }

        private void SaveFile(byte[] content)
        {
            if (!license.IsEmpty)
            {
                string filePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                if (!System.IO.Directory.Exists(filePath + @"\IPManager"))
                {
                    Directory.CreateDirectory(filePath + @"\IPManager");
                }
                // FileMode.Create overwrites any earlier file, so each save replaces the whole
                // state.
                FileStream fileToSave = new FileStream(filePath + @"\IPManager\IPManager-" + license.SerialNumber + "-" + Environment.UserName + ".config", FileMode.Create);
                BinaryWriter binWriter = new BinaryWriter(fileToSave);
                binWriter.Write(content);
                fileToSave.Close();
                binWriter.Close();
            }

        }
        private byte[] GetBytes(string str)
        {
            // Copies the string's UTF-16 code units directly, two bytes per char, so "<xml>"
            // becomes 10 bytes in the machine's memory byte order.
            byte[] bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
        private string GetString(byte[] bytes)
        {
            // Inverse of GetBytes: 10 bytes give back 5 chars.
            char[] chars = new char[bytes.Length / sizeof(char)];
            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }
        static readonly Encoding Utf8Encoder = Encoding.GetEncoding("UTF-8",
        new EncoderReplacementFallback(string.Empty), new DecoderExceptionFallback());
    }
}
