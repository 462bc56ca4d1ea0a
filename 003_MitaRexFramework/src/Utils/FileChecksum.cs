using System;
using System.IO;
using System.Security.Cryptography;

namespace MitaRex.Framework.Utils
{
    /// <summary>
    /// A simple example of generating a SHA hash
    /// for the file located at FilePath
    /// </summary>
	public static class FileChecksum
	{
		/// <summary>
		/// The whole stream is read. The result is 64 uppercase hex digits with no dashes.
		/// </summary>
		public static string GetSHA256Checksum( string filePath )
		{
			using ( FileStream fs = File.OpenRead( filePath ) )
			{
				SHA256Managed sha256 = new SHA256Managed( );
				byte[] fileHash = sha256.ComputeHash( fs );
				return BitConverter.ToString( fileHash ).Replace( "-", String.Empty );
			}
		}
        public static string GetSHA256Checksum(byte[] fileData)
        {
            SHA256Managed sha256 = new SHA256Managed();
            byte[] fileHash = sha256.ComputeHash(fileData);
            return BitConverter.ToString(fileHash).Replace("-", String.Empty);
         
        }
	}
}
