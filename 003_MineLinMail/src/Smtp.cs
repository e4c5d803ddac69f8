using System.Net.Sockets;
using System.Text;

namespace MineLin.Mail
{
	namespace Smtp
	{
		public enum AddressValidationOptions
		{
			None = 0,
			IgnoreCase = 1
		};

		/// <summary>
		/// None is 0, so a default-initialised field reports no error.
		/// </summary>
		public enum ConnectionErrors
		{
			None = 0,
			// "Error connecting to the remote host. No error code given."
			ErrorConnecting = 1,
			// "Unable to send data, not connected."
			NotConnected = 2,
			// "Unable to convert the host specified into an IP address"
			CouldNotResolveHost = 3,
			// "No mail server was specified."
			NoMailServerSpecified = 4,

			SocketError = 5
		}
		/// <summary>
		/// Single bits, so several notify options can be OR-ed; None (0) is distinct from Default
		/// (1).
		/// </summary>
		public enum DSNNotifyFlags
		{
			None = 0,
			Default = 1,
			Failure = 2,
			Success = 4,
			Delay = 8,
			Never = 16
		};
		public enum DSNReturnFlags
		{
			None = 0,
			Default = 1,
			Header = 2,
			Message = 4
		}

		public interface ISMTPTransport
		{
			void Close();
			void Flush();
			int GetTimeoutValue();
			void SetTimeoutValue(int a);

			long connect(string server, int port);
			int Receive(byte[] buffer, int len, SocketFlags flags);
			int recv(ref string buffer, int len);
			long send(string a, bool b, System.Text.Encoding c);
			long send(string a, bool b);
			long send(byte[] a, int b);
			void SetWriteToLog(object a);
			void Shutdown(SocketShutdown a);

			int ActiveProtocol(int a);
			bool IsConnected();
			bool StartedTLS();
		}

		/// <summary>
		/// These numbers differ from the IMAP and POP3 auth enums; AuthLogin is 1 here.
		/// </summary>
		public enum SMTPAuthMode
		{
			None = 0,
			AuthLogin = 1,
			Login = AuthLogin,
			CramMD5 = 2
		}

		internal delegate long WriteToLog(string str);
	}
}
