using System.Net.Sockets;
using System.Text;

namespace MineLin.Mail.Pop3
{
	/// <summary>
	/// Plain TCP transport under the POP3 and SMTP clients; TransportReader reads its lines.
	/// send(string, true) ends the text with CRLF.
	/// </summary>
	internal class SocketTransport : IPOP3Transport
	{
		private Socket socket_;
		/// <summary>
		/// Milliseconds, 60 s by default; connect applies it to both receive and send.
		/// </summary>
		private int timeout_ = 60000;
		private WriteToLog log_;

		public void Close()
		{
			if(this.socket_ != null)
				this.socket_.Close();
			this.socket_ = null;
		}

		public void Flush() { }

		public int GetTimeoutValue() { return this.timeout_; }

		public void SetTimeoutValue(int a)
		{
			this.timeout_ = a;
			if(this.socket_ != null)
				this.socket_.ReceiveTimeout = this.socket_.SendTimeout = a;
		}

		public long connect(string address, int port)
		{
			TcpClient client = new TcpClient();
			client.Connect(address, port);
			this.socket_ = client.Client;
			this.SetTimeoutValue(this.timeout_);
			// Always returns 0; a failed connect throws from TcpClient instead.
			return 0;
		}

		/// <summary>
		/// Reads at most b bytes into a, starting at index 0.
		/// </summary>
		public int Receive(byte[] a, int b, SocketFlags c) { return this.socket_.Receive(a, 0, b, c); }

		public int recv(ref string a, int b)
		{
			byte[] buffer = new byte[b];
			int n = this.Receive(buffer, b, SocketFlags.None);
			// Encoding.Default depends on the platform and its settings.
			a = Encoding.Default.GetString(buffer, 0, n);
			return n;
		}

		public long send(string a, bool b) { return this.send(a, b, Encoding.Default); }

		public long send(string a, bool b, Encoding c)
		{
			if(b)
				a += "\r\n";
			// The log gets each text exactly as sent, with CRLF included.
			if(this.log_ != null)
				this.log_(a);
			byte[] data = c.GetBytes(a);
			return this.send(data, data.Length);
		}

		public long send(byte[] a, int b) { return this.socket_.Send(a, 0, b, SocketFlags.None); }

		public void SetWriteToLog(object a) { this.log_ = a as WriteToLog; }

		public void Shutdown(SocketShutdown a) { this.socket_.Shutdown(a); }
	}
}
