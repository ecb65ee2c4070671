using System;
using System.Globalization;

namespace ClientServerCommon
{
	public static class StrParser
	{
		public static int ParseDecInt(string s, int defaultValue = 0)
		{
			int value;
			return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		// Accepts "1A" and "0x1A".
		public static int ParseHexInt(string s, int defaultValue = 0)
		{
			if (s != null && s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				s = s.Substring(2);
			int value;
			return int.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static long ParseDecLong(string s, long defaultValue = 0)
		{
			long value;
			return long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static float ParseFloat(string s, float defaultValue)
		{
			float value;
			return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static bool ParseBool(string s)
		{
			return s != null && (s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase));
		}

		// A date and time ("2014-05-01 10:00:00") gives Unix milliseconds (UTC); a time of day ("10:30:00") gives its
		// milliseconds from midnight; a plain number is taken as milliseconds; anything else gives 0.
		public static long ParseDateTime(string s)
		{
			if (string.IsNullOrEmpty(s))
				return 0;
			long number;
			if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
				return number;
			TimeSpan time;
			if (s.IndexOf('-') < 0 && TimeSpan.TryParse(s, CultureInfo.InvariantCulture, out time))
				return (long)time.TotalMilliseconds;
			DateTime date;
			if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out date))
				return (long)(date - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
			return 0;
		}

		// unescape turns the two characters \n in config text into a line break.
		public static string ParseStr(string s, string defaultValue = "", bool unescape = false)
		{
			if (s == null)
				return defaultValue;
			return unescape ? s.Replace("\\n", "\n") : s;
		}
	}
}
