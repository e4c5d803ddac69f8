using System;

namespace MineLin.Mail
{
	/// <summary>
	/// Thrown by the parsers, e.g. RFC822DateParser for a date it cannot match.
	/// </summary>
	public class ParseException : Exception
	{
		public ParseException(string message) : base(message) { }
		public ParseException(string message, Exception inner) : base(message, inner) { }
	}

	public class ParsingException : Exception
	{
		public ParsingException(string message, Exception inner) : base(message, inner) { }
	}

	/// <summary>
	/// Raised when input ends early, as when RETR loses the connection mid-message.
	/// </summary>
	public class InputStreamException : Exception
	{
		public InputStreamException(string message) : base(message) { }
		public InputStreamException(string message, Exception inner) : base(message, inner) { }
	}

	public class OutputStreamException : Exception
	{
		public OutputStreamException(string message, Exception inner) : base(message, inner) { }
	}
}
