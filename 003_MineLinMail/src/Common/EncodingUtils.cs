using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace MineLin.Mail.Common
{
	internal class EncodingUtils
	{
		private static Regex word_ = new Regex(@"=\?([^?]+)\?([BbQq])\?([^?]*)\?=(\s+(?==\?[^?]+\?[BbQq]\?[^?]*\?=))?");

		/// <summary>
		/// Decodes RFC 2047 encoded words ("=?charset?B|Q?text?="); white space between two
		/// encoded words is dropped, other text is kept as it is.
		/// </summary>
		public static string unMime(string str)
		{
			if(str == null || str.IndexOf("=?") == -1)
				return str;
			return word_.Replace(str, delegate(Match m)
			{
				try
				{
					Encoding enc = Encoding.GetEncoding(m.Groups[1].Value.Split('*')[0]);
					string text = m.Groups[3].Value;
					if(char.ToUpper(m.Groups[2].Value[0]) == 'B')
						return enc.GetString(Convert.FromBase64String(text));
					MemoryStream qp = new MemoryStream();
					byte[] raw = Encoding.GetEncoding("iso-8859-1").GetBytes(text.Replace('_', ' '));
					qpDecode(raw, raw.Length, qp);
					return enc.GetString(qp.ToArray());
				}
				catch(Exception)
				{ return m.Value; }
			});
		}

		/// <summary>
		/// Reads length bytes of quoted-printable text from source and writes the decoded bytes:
		/// "=XX" becomes one byte, a "=" at the end of a line joins the lines.
		/// </summary>
		public static void qpCopy(Stream dest, Stream source, long length)
		{
			byte[] buffer = new byte[length];
			int read = 0;
			int n;
			while(read < length && (n = source.Read(buffer, read, (int)length - read)) > 0)
				read += n;
			qpDecode(buffer, read, dest);
		}

		private static void qpDecode(byte[] data, int length, Stream dest)
		{
			for(int i = 0; i < length; i++)
			{
				if(data[i] != '=')
				{
					dest.WriteByte(data[i]);
					continue;
				}
				if(i + 1 < length && data[i + 1] == '\n')
					i += 1;
				else if(i + 2 < length && data[i + 1] == '\r' && data[i + 2] == '\n')
					i += 2;
				else if(i + 2 < length && Uri.IsHexDigit((char)data[i + 1]) && Uri.IsHexDigit((char)data[i + 2]))
				{
					dest.WriteByte((byte)Convert.ToInt32(Encoding.ASCII.GetString(data, i + 1, 2), 16));
					i += 2;
				}
				else
					dest.WriteByte(data[i]);
			}
		}
	}
}
