/*
 * Holds one message part's header values and locates its body as a byte range, or a list of
 * segments, in the shared MessageStream. DecodePart seeks to that range and copies it to an output
 * stream, decoding it according to the transfer encoding. The string overload decodes into memory
 * and converts the bytes with the part's charset. Body data is read only when DecodePart,
 * getSubject or the decode helpers run.
 */
using System;
using System.IO;
using System.Text;

using MineLin.Mail.Common;

namespace MineLin.Mail.Message.Parse
{
	/// <summary>
	/// One message part, described by its offset (bodyStart_) and byte length in the shared MessageStream.
	/// Non-MIME text instead uses a list of segments in bodyPoints_.
	/// </summary>
	public class EmailMessagePart
	{
		internal string name_ = "";
		internal long length_ = 0L;
		internal string contentType_ = "";
		internal string transEncoding_ = "";
		internal string subType_ = "";
		internal string contentLocation_ = "";
		internal string contentID_ = "";
		internal string contentDisposition_ = "";
		internal string contentDescription_ = "";
		internal string charset_ = "";
		internal string boundary_ = "";
		internal long bodyStart_ = 0L;
		private MessageStream stream_;
		internal BodyPointCollection bodyPoints_;
		internal string headers_;
		internal EmailMessagePartFlags flags_;
		internal string filename_;

		public string Name
		{
			get { return name_;	}
		}

		internal MessageStream MessageStream
		{
			get { return this.stream_; }
			set { this.stream_ = value; }
		}

		/// <summary>
		/// When length_ is 0 and segments exist, the total of the segment lengths is added into
		/// length_ and kept. A total of 0 is summed again on the next read.
		/// </summary>
		public long Length
		{
			get
			{
				if(this.length_ == 0L && this.bodyPoints_ != null)
				{
					this.bodyPoints_.Reset();
					foreach(BodyPoint point in this.bodyPoints_)
					{
						this.length_ += point.Length;
					}
				}
				return this.length_;
			}
		}

		public string Headers
		{
			get { return this.headers_; }
		}

		internal EmailMessagePartFlags Flags
		{
			get { return this.flags_; }
		}

		public string Filename
		{
			get { return this.filename_; }
		}

		public string ContentType
		{
			get { return this.contentType_; }
		}

		public string ContentTransEncoding
		{
			get { return this.transEncoding_; }
		}

		public string ContentSubType
		{
			get { return this.subType_; }
		}

		public string ContentLocation
		{
			get { return this.contentLocation_; }
		}

		public string ContentID
		{
			get
				{
					return this.contentID_;
				}
		}

		public string ContentDisposition
		{
			get { return this.contentDisposition_; }
		}

		public string ContentDescription
		{
			get { return this.contentDescription_; }
		}

		public string Charset
		{
			get { return this.charset_; }
		}

		public string Boundary
		{
			get { return this.boundary_; }
		}

		public void DecodePart(Stream OutStream)
		{
			bool decoded = false;
			this.DecodePart(OutStream, ref decoded);
		}

		/// <summary>
		/// Dispatches on the transfer encoding. 8bit, 7bit and binary are copied raw, segment by
		/// segment when segments exist. Base64, uuencode and quoted-printable are decoded. Any
		/// other value is copied raw with Decoded set to false, so Decoded tells whether a known
		/// encoding was handled.
		/// </summary>
		public void DecodePart(Stream OutStream, ref bool Decoded)
		{
			if(Compare.contains(this.ContentTransEncoding, "8bit") || 
				Compare.contains(this.ContentTransEncoding, "7bit") || 
				Compare.contains(this.ContentTransEncoding, "binary"))
			{
				if(this.bodyPoints_ != null)
				{
					this.bodyPoints_.Reset();
					foreach(BodyPoint point in this.bodyPoints_)
					{
						try
						{
							this.MessageStream.Position = point.Offset;
						}
						catch(Exception)
						{ throw new InputStreamException("Could not change source position.");	}
						this.MessageStream.write((int)point.Length, OutStream);
					}

					Decoded = true;
					return;
				}
				try
				{
					this.MessageStream.Position = this.bodyStart_;
				}
				catch(Exception)
				{ throw new InputStreamException("Could not change source position.");	}

				this.MessageStream.write((int)this.Length, OutStream);
				Decoded = true;
				return;
			}
			else if(Compare.contains(this.ContentTransEncoding, "base64"))
			{
				this.decodeBase64Data(OutStream);
				Decoded = true;
				return;
			}
			else if(Compare.contains(this.ContentTransEncoding, "x-uuencode") || 
				Compare.contains(this.ContentTransEncoding, "x-uue"))
			{
				this.decodeUUData(OutStream);
				Decoded = true;
				return;
			}
			else if(Compare.contains(this.ContentTransEncoding, "quoted-printable"))
			{
				try
				{
					this.MessageStream.Position = this.bodyStart_;
				}
				catch(Exception)
				{ throw new InputStreamException("Could not change source position."); }
				// Quoted-printable always reads from bodyStart_ for Length bytes; segments are not
				// used.
				EncodingUtils.qpCopy(OutStream, this.MessageStream.Stream, this.Length);
				Decoded = true;
				return;
			}

			if(this.bodyPoints_ == null)
			{
				try
				{
					this.MessageStream.Position = this.bodyStart_;
				}
				catch(Exception)
				{
					throw new InputStreamException("Could not change source position.");
				}

				this.MessageStream.write((int)this.Length,OutStream);
				Decoded = false;
				return;
			}
			this.bodyPoints_.Reset();
			foreach(BodyPoint point2 in this.bodyPoints_)
			{
				try
				{
					this.MessageStream.Position = point2.Offset;
				}
				catch(Exception)
				{ throw new InputStreamException("Could not change source position."); }
				this.MessageStream.write((int)point2.Length, OutStream);
			}
			Decoded = false;

		}

		public void DecodePart(ref string Text)
		{
			bool decoded = false;
			this.DecodePart(ref Text, ref decoded);
		}

		public void DecodePart(ref string Text, ref bool Decoded)
		{
			// GetBuffer may return more bytes than were written, so only destination.Length bytes
			// are converted to text. An empty charset, or one that GetEncoding rejects, falls back
			// to Encoding.Default.
			MemoryStream destination = new MemoryStream((int)this.Length);
			this.DecodePart(destination, ref Decoded);
			byte[] buffer = destination.GetBuffer();
			Encoding enc = Encoding.Default;
			if(this.Charset != null && this.Charset.Length > 0)
			{
				try
				{
					enc = System.Text.Encoding.GetEncoding(this.Charset);
				}
				catch(Exception)
				{ enc = Encoding.Default; }
			}
			Text = enc.GetString(buffer, 0, (int)destination.Length);
			destination.Close();
		}

		/// <summary>
		/// Raw bytes are written through a CryptoStream, which passes the decoded bytes on to the
		/// caller's stream. FlushFinalBlock emits the last decoded bytes. The CryptoStream is not
		/// closed, so the caller's stream stays open.
		/// </summary>
		internal void decodeBase64Data(Stream stream)
		{
			System.Security.Cryptography.FromBase64Transform transform = new System.Security.Cryptography.FromBase64Transform();
			System.Security.Cryptography.CryptoStream inputstream = new System.Security.Cryptography.CryptoStream(stream, transform,System.Security.Cryptography.CryptoStreamMode.Write);
			try
			{
				this.MessageStream.Position = this.bodyStart_;
			}
			catch(Exception)
			{
				throw new InputStreamException("Could not change source position.");
			}
			try
			{
				this.MessageStream.write((int)this.Length, inputstream);
			}
			catch(Exception)
			{
				throw new InputStreamException("Error decoding Base64 encoded data.");
			}
			inputstream.FlushFinalBlock();
		}

		/// <summary>
		/// Scans lines from bodyStart_ up to the first blank line for a Subject header, which suits
		/// an embedded message whose body starts with its own headers. Any failure, or a missing
		/// Subject, returns "".
		/// </summary>
		internal string getSubject()
		{
			try
			{
				this.MessageStream.Position = this.bodyStart_;
			}
			catch(Exception)
			{ return ""; }

			string header;
			try
			{
				while(true)
				{
					header = this.MessageStream.GetLine();
					if(header == null || header == "")
						return "";
					if(header.ToLower().StartsWith("subject:"))
						break;
				}
				return EncodingUtils.unMime(header.Substring(8).Trim());
			}
			catch(Exception)
			{ return "";}
		}

		/// <summary>
		/// If the body still starts with the "begin" line, that line is skipped and its length
		/// taken off the byte count. Otherwise the stream is rewound to bodyStart_, which is the
		/// case for blocks split out by parseStream, whose bodyStart_ already lies after the begin
		/// line.
		/// </summary>
		internal void decodeUUData(Stream stream)
		{
			try
			{
				this.MessageStream.Position = this.bodyStart_;
			}
			catch(Exception)
			{
				throw new InputStreamException("Could not change source position.");
			}
			string str = this.MessageStream.GetLine();
			long length = this.Length;
			if(str.StartsWith("begin"))
			{
				length = this.Length - str.Length;
				this.MessageStream.Position = this.MessageStream.Position;
			}
			else
			{
				this.MessageStream.Position = this.bodyStart_;
			}
			UUDecoder.DecodeStream(this.MessageStream.Stream, stream, length);
		}
	}
}
