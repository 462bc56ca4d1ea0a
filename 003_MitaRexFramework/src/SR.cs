/*
 * Holds fixed English messages for license validation failures, for license file loading and
 * search errors, and for secure storage failures. They are compile-time string constants, so they
 * can be referenced without any instance.
 */
namespace MitaRex.Framework
{
	internal class SR
	{
        /// <summary>
        /// The InvalidReason constants each describe one cause for judging a license invalid,
        /// covering signature and key checks, expiry, activation, hardware mismatch, subscription,
        /// format, reachability and clock changes.
        /// </summary>
        internal const string InvalidReasonSignatureInvalid = "The signature is invalid";
        internal const string InvalidReasonPublicKeyInvalid = "The public key is invalid";
        internal const string InvalidReasonTrialExpired = "The trial period has expired";
        internal const string InvalidReasonTimeExpired = "The time period has expired";
        internal const string InvalidReasonBetaExpired = "The beta period has expired";
        internal const string InvalidReasonNotActivated = "The license is not activated";
        internal const string InvalidReasonInvalidHardwareId = "The license was not activated using this machine";
        internal const string InvalidReasonNoLicenseFound = "No license was found";
        internal const string InvalidReasonSubscriptionInactive = "The subscription is not active";
        internal const string InvalidReasonInvalidFormatLicense = "The license response has an invalid format";
        internal const string InvalidReasonServerUnreachable = "The MitaRex server cannot be reach at this time";
        internal const string InvalidReasonLocalDateTimeTampered = "The local date in the machine was changed";
        internal const string LicenseFile_Load_ArgumentException_fileName = "The parameter fileName cannot be empty";
        internal const string LicenseFile_Load_LicenseException_FileNotExists = "The license file doesn't exists";
        internal const string LicenseFile_Load_LicenseException_FileNotXml = "The license file is not valid XML file";
        internal const string LicenseFile_Load_LicenseException_LicenseContentEmpty = "The license file has not been initalized. Please load a license file using the Load method";
        /// <summary>
        /// Contains a {0} placeholder, so it must be filled with string.Format using the directory
        /// path before being shown.
        /// </summary>
        internal const string LicenseFile_Search_DirectoryNotExists = "The directory {0} doesn't exists.";
        /// <summary>
        /// The three SecureStorage_ messages used by SecureStorage match the texts it wraps around
        /// its access-denied, load and save failures.
        /// </summary>
        internal const string SecureStorage_Registry_UnauthorizedAccess = "Unable to get access to the registry.";
        internal const string SecureStorage_Load_Error = "Unable to load information from Secure Storage.";
        internal const string SecureStorage_Save_Error = "Unable to save information to Secure Storage.";
        internal const string SecureStorage_Not_Enabled = "Secure Storag is not available and the time limit can't be verified.";
    }
}
