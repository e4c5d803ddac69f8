using System;
using System.Text.RegularExpressions;

namespace MineLin.Mail
{
	internal class RFC822DateParser
	{
		private static Regex date_ = new Regex(@"(\d{1,2})\s+([A-Za-z]{3})[a-z]*\s+(\d{2,4})\s+(\d{1,2}):(\d{2})(?::(\d{2}))?\s*([+-]\d{4}|[A-Za-z]+)?");
		private const string months_ = "janfebmaraprmayjunjulaugsepoctnovdec";

		/// <summary>
		/// Parses "[Day,] dd Mon yyyy hh:mm[:ss] [zone]". Returns the time as written; the zone
		/// ("+0100", "GMT", ...) goes to timeZoneBias.
		/// </summary>
		public static DateTime parse(string str, ref string timeZoneBias)
		{
			Match m = date_.Match(str == null ? "" : str);
			// The month's index in months_ must be a multiple of 3: "Mar" gives 6, hence month
			// 6/3+1 = 3, while "ebm" gives 4 and is rejected.
			int month = months_.IndexOf(m.Groups[2].Value.ToLower());
			if(!m.Success || month % 3 != 0)
				throw new ParseException("Invalid RFC 822 date: " + str);
			int year = int.Parse(m.Groups[3].Value);
			// Two-digit years below 50 mean 20xx, others 19xx: 07 gives 2007, 98 gives 1998.
			if(year < 100)
				year += year < 50 ? 2000 : 1900;
			DateTime date = new DateTime(year, month / 3 + 1, int.Parse(m.Groups[1].Value), int.Parse(m.Groups[4].Value),
				int.Parse(m.Groups[5].Value), m.Groups[6].Success ? int.Parse(m.Groups[6].Value) : 0);
			// This is empty when the date has no zone.
			timeZoneBias = m.Groups[7].Value;
			return date;
		}
	}
}
