using System;

namespace MineLin.Mail.Message.Parse
{
	internal class Compare
	{
		public static bool contains(string source, string pattern)
		{
			// NOTE: we do not allow contains to check for null patterns
			//       this is by design as an exception for the loose
			//       semantic of string.indexOf.
			if(source == null || pattern == null)
				return false;

			// Only the source is lowered, so a pattern with upper-case letters never matches.
			if(source.ToLower().IndexOf(pattern) == -1)
				return false;

			return true;
		}

		public static bool equals(string first, string second)
		{
			// NOTE: we do not allow equals to check null objects
			//       this is by design as an exception for the loose
			//       semantic of string.equals
			if(first == null || second == null)
				return false;

			return first.ToLower() == second.ToLower();
		}

	}
}
