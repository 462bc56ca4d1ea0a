/*
 * Builds a machine fingerprint from WMI data. GetHardwareId reads the system volume's serial
 * number and the first baseboard serial number, joins them, hashes the UTF-8 bytes and returns the
 * hash as Base64. The properties are static and run their queries on every read, so nothing is
 * cached between calls.
 */
using System;
using System.Net.NetworkInformation;
using System.Management;
using System.Text;
using System.Security.Cryptography;

namespace MitaRex.Framework
{
	/// <summary>
	/// Data for a computer.
	/// </summary>
	public class MachineProfile
	{
		private static string HardDriveSerialNumber
		{
			get
			{
				// Takes the first two characters of the system directory, so "C:\Windows\system32"
				// gives "C:", which is used as the DeviceID in the WMI object path.
				string driveLetter = Environment.SystemDirectory.Substring(0,2);
				ManagementObject driveInfo = new ManagementObject("Win32_LogicalDisk.DeviceID=\"" + driveLetter + "\"");
				string drive = driveInfo.GetPropertyValue("VolumeSerialNumber").ToString();
				return drive;
			}
		}

		private static string ProcessorSerialNumber
		{
			get
			{
				try
				{
					//Mainboard
					ManagementObjectSearcher mbs = new ManagementObjectSearcher("SELECT * FROM Win32_baseboard");
					ManagementObjectCollection mbsList = mbs.Get();
					// Only the first baseboard returned is used. If there is no instance, or any
					// exception occurs (such as a null serial number), the result is an empty
					// string.
					foreach (ManagementObject mo in mbsList)
					{
						string mb = mo["SerialNumber"].ToString();
						return mb;
					}
				}

				catch (Exception)
				{
					return string.Empty;
				}


				return string.Empty;
			}
		}

		private static string NetworkInterfaces
		{
			get
			{
				string macAddresses = string.Empty;
				foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
				{
				       macAddresses += nic.GetPhysicalAddress().ToString();
				}
				return macAddresses;
			}
		}

		/// <summary>
		/// Get a representation of the setup.
		/// </summary>
		public static string GetHardwareId()
		{
			string hardDriveSerial = HardDriveSerialNumber;
			string processorSerial = ProcessorSerialNumber;

			string combined = hardDriveSerial + processorSerial;

			HashAlgorithm sha = HashAlgorithm.Create("System.Security.Cryptography.HashAlgorithm");
			byte[] data = System.Text.Encoding.UTF8.GetBytes(combined);
			byte[] result = sha.ComputeHash(data);

			return System.Convert.ToBase64String(result);
		}
	}
}
