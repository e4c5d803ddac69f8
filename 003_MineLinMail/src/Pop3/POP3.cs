using System;
using System.IO;

using MineLin.Mail.SSL;

namespace MineLin.Mail.Pop3
{
	/// <summary>
	/// POP3 client: Connect logs in with USER/PASS, messages are numbered from 1 as the server
	/// lists them, deletions take effect at Disconnect (QUIT).
	/// </summary>
	public class POP3
	{
		private string server_;
		private int port_;
		private SocketTransport transport_;
		private TransportReader reader_;

		public POP3(string server, int port) { this.server_ = server; this.port_ = port; }

		public void Connect(string account, string password)
		{
			this.transport_ = new SocketTransport();
			this.transport_.connect(this.server_, this.port_);
			this.reader_ = new TransportReader(this.transport_);
			// The server greeting is read first. Any reply not starting with "+OK" throws, a
			// refused USER or PASS included.
			this.response();
			this.command("USER " + account);
			this.command("PASS " + password);
		}

		public int GetMessageCount()
		{
			// STAT answers "+OK count size"; "+OK 3 1200" gives 3.
			return int.Parse(this.command("STAT").Split(' ')[1]);
		}

		/// <summary>
		/// RETR: the message, dot-unstuffed, parsed from a memory stream.
		/// </summary>
		public MineLin.Mail.Message.Parse.EmailMessage GetMessage(int n)
		{
			this.command("RETR " + n);
			MemoryStream ms = new MemoryStream();
			while(true)
			{
				byte[] line = this.reader_.GetBytes();
				if(line == null)
					throw new InputStreamException("Connection closed while reading message " + n + ".");
				// Lines arrive with their CRLF, so the end marker ".\r\n" is exactly 3 bytes.
				if(line.Length == 3 && line[0] == '.' && line[1] == '\r')
					break;
				// Dot-unstuffing removes one leading '.', so "..x" becomes ".x".
				int skip = line.Length > 0 && line[0] == '.' ? 1 : 0;
				ms.Write(line, skip, line.Length - skip);
			}
			ms.Position = 0;
			return new MineLin.Mail.Message.Parse.EmailMessage(ms);
		}

		public void DeleteMessage(int n) { this.command("DELE " + n); }

		public void Disconnect()
		{
			try
			{
				this.command("QUIT");
			}
			finally
			{
				// The socket is closed even when QUIT fails.
				this.transport_.Close();
			}
		}

		private string command(string str)
		{
			this.transport_.send(str, true);
			return this.response();
		}

		private string response()
		{
			string line = this.reader_.GetLine();
			if(line == null || !line.StartsWith("+OK"))
				throw new Exception("POP3 server: " + (line == null ? "connection closed" : line));
			return line;
		}
	}
}
