/*
 * Declares the IMAP client's public enums, event and progress delegates, and the transport
 * contract used for connecting, sending, receiving and reporting TLS status.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace MineLin.Mail
{
	namespace Imap
	{
		/// <summary>
		/// Numbering starts at 1, so a zero-initialised EventType matches no member.
		/// </summary>
		public enum EventType
		{
			Exists = 1,
			Bye = 2,
			Flags = 3,
			Alert = 4,
			Recent = 5,
			Expunge = 6,
			Capability = 7,
			OK = 8,
			PermanentFlags = 9,
		}
		public enum FlagAction
		{
			Replace = 1,
			Add = 2,
			Remove = 3,
		}
		public enum FlagOption
		{
			None = 0,
			Silent = 1,
		}

		/// <summary>
		/// Single-bit values combine: Seen | Flagged is 9, and None (0) means no flag is set.
		/// </summary>
		public enum FlagValues
		{
			None = 0,
			Seen = 1,
			Deleted = 2,
			Recent = 4,
			Flagged = 8,
			Draft = 16,
			Answered = 32,
		}
		public interface IIMAPSSL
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
			StreamReader getReader();
		}

		public enum IMAP4AuthMode
		{
			Plain = 1,
			AuthLogin = 2,
			CramMD5 = 4
		}

		public enum MailboxType
		{
			All,
			Subscribed
		}
		public enum MessageID
		{
			OrdinalPosition = 1,
			/// <summary>
			/// UniqueID is 0, so a default MessageID value selects unique-ID addressing rather than
			/// ordinal position.
			/// </summary>
			UniqueID = 0,
		}
		public delegate void IMAP4DownloadStatus(int max, int value);
		public delegate void IMAP4ServerMessage(EventType type, int i, object o, object o1);
		internal delegate long WriteToLog(string str);
	}
}
