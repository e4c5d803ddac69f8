/*
 * Declares the Zip compression method codes and deflate strategy levels as enums.
 */
namespace MineLin.Mail
{
	namespace Zip
	{
		enum CompressionMethod
		{
			Stored              = 0,
			Deflated            = 8
		}
	}
	namespace Zip.Compression
	{
		enum DeflateStrategy
		{
			Default          = 0,
			Filtered         = 1,
			HuffmanOnly      = 2
		}
	}
}
