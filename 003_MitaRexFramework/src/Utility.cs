/*
 * Supplies the clock used by the licensing code, a connectivity check that counts any successful
 * download from the license server as being online, and a daylight saving test for the current
 * time.
 */
using System;
using System.Windows.Forms;
using System.Net;
using Microsoft.Win32;

namespace MitaRex.Framework
{
	internal class Utility
	{
		internal static DateTime LocalNow
		{
			get
			{
				return DateTime.UtcNow;
			}
		}

		internal static bool CheckForInternetConnection()
		{
			try
			{
				using (var client = new WebClient())
				{
					string content = client.DownloadString("https://app.license-server.example");
					return true;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		internal static bool IsDaylightTimeSavings()
		{
			return TimeZoneInfo.Local.IsDaylightSavingTime(Utility.LocalNow);
		}

	}
}
