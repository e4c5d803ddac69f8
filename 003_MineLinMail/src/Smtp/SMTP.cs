using System;
using System.Net;
using System.Text;

using MineLin.Mail.Pop3;
using MineLin.Mail.SSL;

namespace MineLin.Mail.Smtp
{
	public class SMTPServer
	{
		private string name_;
		private int port_ = 25;
		private string account_ = "";
		private string password_ = "";
		private SMTPAuthMode authMode_ = SMTPAuthMode.None;

		public SMTPServer(string name) { this.name_ = name; }

		public string Name
		{
			get { return this.name_; }
		}

		/// <summary>
		/// 25 unless set otherwise (the CRM's accounts carry their own port).
		/// </summary>
		public int Port
		{
			get { return this.port_; }
			set { this.port_ = value; }
		}

		public string Account
		{
			get { return this.account_; }
			set { this.account_ = value; }
		}

		public string Password
		{
			get { return this.password_; }
			set { this.password_ = value; }
		}

		public SMTPAuthMode AuthMode
		{
			get { return this.authMode_; }
			set { this.authMode_ = value; }
		}
	}

	/// <summary>
	/// SMTP client to SMTPServers[0] (port 25 by default): EHLO (HELO if refused), AUTH LOGIN
	/// when the server's AuthMode asks for it, then one MAIL/RCPT/DATA per Send.
	/// </summary>
	public class SMTP
	{
		private SMTPServer[] servers_;
		private SocketTransport transport_;
		private TransportReader reader_;

		public SMTP(string server) { this.servers_ = new SMTPServer[] { new SMTPServer(server) }; }

		public SMTPServer[] SMTPServers
		{
			get { return this.servers_; }
		}

		public void Connect()
		{
			SMTPServer server = this.servers_[0];
			this.transport_ = new SocketTransport();
			this.transport_.connect(server.Name, server.Port);
			this.reader_ = new TransportReader(this.transport_);
			this.response(220);
			if(this.command("EHLO " + Dns.GetHostName(), 0) != 250)
				this.command("HELO " + Dns.GetHostName(), 250);
			if(server.AuthMode == SMTPAuthMode.AuthLogin)
			{
				this.command("AUTH LOGIN", 334);
				this.command(Convert.ToBase64String(Encoding.UTF8.GetBytes(server.Account)), 334);
				this.command(Convert.ToBase64String(Encoding.UTF8.GetBytes(server.Password)), 235);
			}
		}

		public void Send(MineLin.Mail.Message.Build.EmailMessage message)
		{
			this.command("MAIL FROM:<" + message.From.Email + ">", 250);
			for(int i = 0; i < message.Recipients.Count; i++)
				this.command("RCPT TO:<" + message.Recipients.Get(i).Address.Email + ">", 250);
			this.command("DATA", 354);
			this.transport_.send(message.getMime().Replace("\r\n.", "\r\n.."), false, Encoding.ASCII);
			this.command(".", 250);
		}

		public void Disconnect()
		{
			try
			{
				this.command("QUIT", 221);
			}
			finally
			{
				this.transport_.Close();
			}
		}

		/// <summary>
		/// Sends one command line and reads the reply; a reply of another class than expected
		/// (2xx for 250, 3xx for 354) throws, unless expected is 0, which returns the code.
		/// </summary>
		private int command(string str, int expected)
		{
			this.transport_.send(str, true, Encoding.ASCII);
			return this.response(expected);
		}

		private int response(int expected)
		{
			string line;
			do
			{
				line = this.reader_.GetLine();
				if(line == null || line.Length < 3)
					throw new Exception("SMTP server: connection closed");
			} while(line.Length > 3 && line[3] == '-');
			int code = int.Parse(line.Substring(0, 3));
			if(expected != 0 && code / 100 != expected / 100)
				throw new Exception("SMTP server: " + line);
			return code;
		}
	}
}
