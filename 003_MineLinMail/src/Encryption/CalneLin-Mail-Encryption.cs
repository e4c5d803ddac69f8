/*
 * Declares the option enums and certificate callback signatures for secure socket connections,
 * plus a data-protection scope enum; there is no logic here, so the numeric values and the
 * delegate parameter lists are the whole contract.
 */
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Security;

namespace MineLin.Mail.Encryption
{
	namespace Security
	{
		namespace Cryptography
		{
			enum ProtectionType
			{
				LocalMachine,
				CurrentUser
			}
		}

		namespace Ssl
		{
			delegate void CertRequestEventHandler(SecureSocket socket, Certificates.DistinguishedNameList acceptable, RequestEventArgs e);
			delegate void CertVerifyEventHandler(SecureSocket socket, Certificates.Certificate remote, Certificates.CertificateChain chain, VerifyEventArgs e);

			enum ConnectionEnd
			{
				Server,
				Client
			}

			enum ControlType
			{
				Shutdown,
				Renegotiate,
				ClientHello
			}

			enum CredentialVerification
			{
				Manual,
				Auto,
				AutoWithoutCName,
				None
			}

			enum DataType
			{
				ApplicationData,
				ProtocolData
			}

			enum HashType
			{
				MD5,
				SHA1
			}

			enum SecureProtocol
			{
				None = 0,
				/// <summary>
				/// Ssl3 and Tls1 are separate bits, so Ssl3 | Tls1 gives 6 and names both.
				/// </summary>
				Ssl3 = 2,
				Tls1 = 4
			}

			enum SecurityFlags
			{
				Default = 0,
				MutualAuthentication = 1,
				DontSendEmptyRecord = 2,
				IgnoreMaxProtocol = 4
			}

			enum SslAlgorithms
			{
				NONE = 0,
				RSA_RC4_40_MD5 = 1,
				RSA_RC4_128_MD5 = 2,
				RSA_RC4_128_SHA = 4,
				RSA_RC2_40_MD5 = 8,
				RSA_DES_56_SHA = 16,
				RSA_3DES_168_SHA = 32,
				RSA_DES_40_SHA = 64,
				RSA_AES_128_SHA = 128,
				RSA_AES_256_SHA = 256,
				/// <summary>
				/// Sums to 1048998: the 128-bit and stronger ciphers plus the NULL_COMPRESSION bit,
				/// leaving out the 40-bit and 56-bit entries; referring to NULL_COMPRESSION before
				/// its declaration is legal in C#.
				/// </summary>
				SECURE_CIPHERS = RSA_RC4_128_MD5 | RSA_RC4_128_SHA | RSA_3DES_168_SHA | RSA_AES_128_SHA | RSA_AES_256_SHA | NULL_COMPRESSION,
				NULL_COMPRESSION = 0x100000,
				/// <summary>
				/// int.MaxValue sets bits 0 through 30, so it covers every member above.
				/// </summary>
				ALL = int.MaxValue
			}

			enum SslStatus
			{
				OK,				// Ok
				ContinueNeeded,	// Continue needed
				MessageIncomplete,	// Message incomplete
				Close			// Close
			}
		}

		namespace Ssl
		{
			namespace Shared
			{
				/// <summary>
				/// Byte-backed so each value fits in a single byte, matching the TLS wire codes for
				/// alert levels and content types.
				/// </summary>
				enum AlertLevel : byte
				{
					Warning = 1, Fatal = 2
				}

				enum ContentType : byte
				{
					ChangeCipherSpec = 20, Alert = 21,
					Handshake = 22, ApplicationData = 23
				}

				enum HashUpdate
				{
					Local,
					Remote,
					LocalRemote,
					All
				}

				enum MessageType
				{
					PlainText, Encrypted
				}
			}
		}
	}
}
