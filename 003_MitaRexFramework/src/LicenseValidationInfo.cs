namespace MitaRex.Framework
{
	/// <summary>
	/// Says where to look for license files, or which single file to use.
	/// </summary>
	public class LicenseValidationInfo
	{
		private LicenseFile licenseFile;

		private string[] searchPaths;

		/// <summary>
		/// Gets or sets the locations to search for license files
		/// </summary>
		public string[] SearchPaths
		{
			get { return searchPaths; }
			set { searchPaths = value; }
		}

		/// <summary>
		/// A specific license file to validate
		/// </summary>
		public LicenseFile LicenseFile
		{
			get { return licenseFile; }
			set { licenseFile = value; }
		}
	}
}
