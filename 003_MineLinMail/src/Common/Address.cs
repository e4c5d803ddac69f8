using System.Text;
using System.Text.RegularExpressions;

namespace MineLin.Mail.Common
{
	/// <summary>
	/// One mailbox with its display name; the name is "" when the header gives none.
	/// </summary>
	public class Address
	{
		private string email_;
		private string name_;

		public Address(string email, string name) { this.email_ = email; this.name_ = name; }

		public string Email
		{
			get { return this.email_; }
			set { this.email_ = value; }
		}

		public string Name
		{
			get { return this.name_; }
			set { this.name_ = value; }
		}
	}

	public class AddressCollection : Collection
	{
		public new Address this[int index]
		{
			get { return (Address)this.pArray[index]; }
		}

		/// <summary>
		/// Parses an address header value: a comma separated list of "Name &lt;mail&gt;",
		/// "&lt;mail&gt;", "mail" or "mail (Name)". Folded lines are joined first; commas inside
		/// quotes, brackets or comments do not split.
		/// </summary>
		public static AddressCollection Parse(string header)
		{
			AddressCollection list = new AddressCollection();
			// Unfolds the header by dropping CR and LF, so a folded list reads as one line.
			string str = header.Replace("\r", "").Replace("\n", "");
			StringBuilder item = new StringBuilder();
			bool quoted = false;
			int depth = 0;
			// Runs one step past the end on a virtual ',', so the last item is flushed like the
			// others.
			for(int i = 0; i <= str.Length; i++)
			{
				char c = i < str.Length ? str[i] : ',';
				// Inside quotes a backslash keeps the next character, so an escaped quote does not
				// end the quoting.
				if(c == '\\' && quoted && i + 1 < str.Length)
				{
					item.Append(c).Append(str[++i]);
					continue;
				}
				if(c == '"')
					quoted = !quoted;
				else if(!quoted && (c == '<' || c == '('))
					depth++;
				else if(!quoted && (c == '>' || c == ')') && depth > 0)
					depth--;
				// A comma splits only outside quotes, angle brackets and comments; "\"Doe, J\"
				// <j@x>, k@y" gives two addresses.
				if(c != ',' || quoted || depth > 0)
				{
					item.Append(c);
					continue;
				}
				Address a = parseAddress(item.ToString().Trim());
				if(a != null)
					list.pArray.Add(a);
				item.Length = 0;
			}
			return list;
		}

		private static Address parseAddress(string str)
		{
			// Empty items, from ",," or a trailing comma, are dropped.
			if(str.Length == 0)
				return null;
			string email = str;
			string name = "";
			int lt = str.LastIndexOf('<');
			int gt = str.LastIndexOf('>');
			int lp = str.IndexOf('(');
			// The angle form wins over a comment: "J <j@x>" gives email j@x and name J.
			if(lt != -1 && gt > lt)
			{
				email = str.Substring(lt + 1, gt - lt - 1);
				name = str.Substring(0, lt);
			}
			else if(lp != -1 && str.LastIndexOf(')') > lp)
			{
				email = str.Substring(0, lp);
				name = str.Substring(lp + 1, str.LastIndexOf(')') - lp - 1);
			}
			name = name.Trim();
			// Surrounding quotes and backslash escapes are removed before MIME words are decoded.
			if(name.Length > 1 && name[0] == '"' && name[name.Length - 1] == '"')
				name = Regex.Replace(name.Substring(1, name.Length - 2), @"\\(.)", "$1");
			return new Address(email.Trim(), EncodingUtils.unMime(name));
		}
	}
}
