using MineLin.Mail.Common;

namespace MineLin.Mail.Imap
{
	public class IMAP
	{
		/// <summary>
		/// Turns a raw header value into display text by decoding its RFC 2047 encoded words.
		/// </summary>
		internal static string FormatUnicodeString(string str) { return EncodingUtils.unMime(str); }
	}

	/// <summary>
	/// The flags of a message; Envelope only carries it.
	/// </summary>
	public class FlagData
	{
	}
}
