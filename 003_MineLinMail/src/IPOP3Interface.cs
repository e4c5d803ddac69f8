/*
 * Declares the POP3 transport contract, authentication mode bits and the logging and progress
 * callback signatures.
 */
using System.Net.Sockets;
using System.Text;

namespace MineLin.Mail
{
	namespace Pop3
	{
		public interface IPOP3Transport
		{
			void Close();
			void Flush();
			int GetTimeoutValue();
			void SetTimeoutValue(int a);

			long connect(string address, int port);
			int Receive(byte[] a, int b, SocketFlags c);
			int recv(ref string a, int b);
			long send(string a, bool b);
			long send(string a, bool b, Encoding c);
			long send(byte[] a, int b);
			void SetWriteToLog(object a);
			void Shutdown(SocketShutdown a);
		}

		public enum AuthMode
		{
			APOP = 0x01,
			Plain = 0x02,
			AuthLogin = 0x04,
			CramMD5 = 0x08,
			/// <summary>
			/// Degrade has the same value as Plain, so the two compare equal.
			/// </summary>
			Degrade = 0x02
		}

		public delegate void POP3ProtocolLog(string str);
		public delegate void POP3DownloadStatus(int Max, int Value);

		/// <summary>
		/// Returns int, unlike the long-returning WriteToLog in the Imap namespace; the separate
		/// namespaces keep the two names apart.
		/// </summary>
		public delegate int WriteToLog(string str);
	}
}
