/*
 * Keeps a mail date's raw text and, when RFC822DateParser.parse succeeds, the parsed DateTime and
 * the bias string it fills by reference.
 */
using System;
using MineLin.Mail;

namespace MineLin.Mail.Message.Parse
{
	public class MailDate
	{
		public MailDate() { }

		public MailDate(string str)
		{ 
			// Parse errors are swallowed, leaving Date at its default while the text is still
			// stored.
			try
			{ 
				date = RFC822DateParser.parse(str, ref timeZoneBias); 
			}
			catch(Exception)
			{ 
				
			}
			dateText = str; 
		}

		public static MailDate Parse (string date)
		{
			return new MailDate(date);
		}

		public override string ToString()
		{
			return dateText;
		}

		public DateTime Date {get {return date;}}
		public string RFC822Date {get {return dateText;}}
		public string TimeZoneBias {get {return timeZoneBias;}}
		
		private DateTime date;
		private string   dateText = "";
		private string   timeZoneBias = "";
	}
}
