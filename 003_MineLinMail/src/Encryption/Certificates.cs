namespace MineLin.Mail.Encryption.Security
{
	// Types that the certificate delegates name; nothing calls them.
	namespace Certificates
	{
		class Certificate { }
		class CertificateChain { }
		class DistinguishedNameList { }
	}

	namespace Ssl
	{
		class SecureSocket { }
		class RequestEventArgs { }
		class VerifyEventArgs { }
	}
}
