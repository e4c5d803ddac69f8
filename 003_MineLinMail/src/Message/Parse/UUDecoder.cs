/*
 * Decodes uuencoded lines from one stream into another until a line starting with "end", the end
 * of input, or the given length is used up. Each line's first char gives its decoded byte count,
 * and every four following chars, six bits each, become three bytes.
 */
using System;
using System.IO;

namespace MineLin.Mail.Message.Parse
{
	internal class UUDecoder
	{
		private static byte uudecode(byte c)
		{
			// Subtracts 32 and keeps six bits, so a space and a backtick (96) both give 0.
			return (byte)((255 & c) - 32 & 63);
		}


		private static int uudecode(byte[] decoded, int decodedStart, byte[] encoded, int encodedStart, int encodedLength)
		{
			if(encodedLength < 1)
				return 0;
			int length = uudecode(encoded[encodedStart]);
			// Encoded chars the count needs; e.g. 45 bytes need 60 chars, 1 byte needs 4.
			int i = (length + 2) / 3 * 4;
			// A line shorter than that is copied and padded with spaces, which decode to 0, then
			// decoded from the copy.
			if(i > encodedLength - 1)
			{
				byte[] tempBuffer = new byte[i+1];
				Array.Copy(encoded,encodedStart,tempBuffer,0,encodedLength);
				for(int j = encodedLength; j <= i; j++)
					tempBuffer[j] = 32;
				return uudecode(decoded, decodedStart, tempBuffer, 0, tempBuffer.Length);
			}
			int i1 = encodedStart + 1;
			int k1 = decodedStart;
			for(int l = length; l > 0; l -= 3)
			{
				byte byte0 = uudecode(encoded[i1]);
				byte byte1 = uudecode(encoded[i1 + 1]);
				byte byte2 = uudecode(encoded[i1 + 2]);
				byte byte3 = uudecode(encoded[i1 + 3]);
				byte newByte1 = (byte)(byte0 << 2 | 3 & byte1 >> 4);
				byte newByte2 = (byte)(byte1 << 4 | 15 & byte2 >> 2);
				byte newByte3 = (byte)(byte2 << 6 | byte3);
				decoded[k1] = newByte1;
				// A final group may hold only one or two real bytes.
				if(l > 1)
					decoded[k1 + 1] = newByte2;
				if(l > 2)
					decoded[k1 + 2] = newByte3;
				i1 += 4;
				k1 += 3;
			}
			return length;
		}

		private static byte[] Decode(byte[] data)
		{
			byte[] newBuffer = new byte[data.Length];
			int size         = uudecode(newBuffer,0,data,0,data.Length);
			byte[] ret       =  new byte[size];
			Array.Copy(newBuffer,0,ret,0,size);
			return ret;
		}

		public static void DecodeStream(Stream source, Stream stream, long length)
		{
			StreamReader sr = new StreamReader(source);
			string data = sr.ReadLine();
			while(data != null && (!data.StartsWith("end") && length > 0))
			{
				length -= data.Length;
				string temp = data.TrimEnd(new char[]{'\r','\n'});
				byte[] encoded = System.Text.Encoding.ASCII.GetBytes(temp);
				byte[] decoded = Decode(encoded);
				try
				{
					stream.Write(decoded, 0, decoded.Length);
				}
				catch(Exception e)
				{
					throw new OutputStreamException("Error writing to destination stream.", e);
				}
				try
				{
					data = sr.ReadLine();
				}
				catch(Exception e)
				{
					throw new InputStreamException("Could not read source stream", e);
				}

			}
		}



	}
}
