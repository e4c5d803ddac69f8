/*
 * Reads a message stream through a string lookahead buffer filled in chunks of up to 4096 bytes,
 * decoded as ISO-8859-1 so each char is one byte. peek and GetLine consume that buffer; write
 * drains it first, then copies further bytes straight from the source. Position subtracts
 * unconsumed chars, and setting it empties the buffer.
 */
using System;
using System.IO;
using System.Text;

namespace MineLin.Mail.Message.Parse
{
	internal class MessageStream
	{

		public MessageStream(Stream netStream)
		{
			lookahead_size = 4096;
			lookahead_buffer = "";
			source = netStream;
		}

		public long Length
		{
			get {return source.Length;}
		}
		public Stream Stream
		{
			get{return source;}
		}

		public long Position
		{
			// E.g. a source at 4096 with 100 chars still buffered reports 3996.
			get {return(source.Position - lookahead_buffer.Length);}
			set 
			{
				lookahead_buffer = "";
				source.Position = value;
			}
		}

		/// <summary>
		/// Returns the next char without consuming it, or -1 once the buffer is empty and the
		/// source gives nothing more.
		/// </summary>
		public int peek()
		{ 
			if(lookahead_buffer.Length > 0)
				return (int)lookahead_buffer[0];
			int bytes_read = fill();
			if(bytes_read > 0)
				return (int)lookahead_buffer[0];
			return -1; 
		}

		private int fill()
		{
			byte[] response = new byte[lookahead_size+1];
			int bytes_read=0;
			// Read errors are swallowed and act like end of stream.
			try
			{
				bytes_read = source.Read(response, 0, lookahead_size);
				response[bytes_read] = 0;
			}
			catch (Exception){}
			if (bytes_read > 0)
			{
				StringBuilder builder = new StringBuilder();
				// Latin-1 turns each byte into one char, so buffer length matches byte count,
				// which Position and write rely on.
				response = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"),Encoding.Unicode,response,0,bytes_read);
				builder.Append(Encoding.Unicode.GetChars( response, 0, response.Length)); 
				lookahead_buffer     += builder.ToString();
				return bytes_read;
			}
			return 0;
		}

		public int write(int bytes_to_write, Stream out_stream)
		{
			try
			{
				Encoding enc = Encoding.GetEncoding("iso-8859-1");
				// Buffered chars alone cover the request, so only that prefix is written and
				// removed; the source is not read.
				if(lookahead_buffer.Length >= bytes_to_write)
				{
					out_stream.Write(enc.GetBytes(lookahead_buffer.Substring(0,bytes_to_write)),0,bytes_to_write);
					lookahead_buffer = lookahead_buffer.Remove(0, bytes_to_write);
					return 0; 
				}
				else
				{
					if(lookahead_buffer.Length > 0)
					{
						out_stream.Write(enc.GetBytes(lookahead_buffer),0,lookahead_buffer.Length);
						bytes_to_write -= lookahead_buffer.Length;
						lookahead_buffer = "";
					}
					// The rest comes straight from the source in chunks capped at the bytes still
					// owed; e.g. 10000 owed reads 4096, 4096, then 1808 if each read fills.
					int read_buffer_size = lookahead_size;
					byte[] response = new byte[read_buffer_size+1];
					int bytes_read;
					while(bytes_to_write > 0)
					{
						bytes_read = 0;
						try
						{
						    if(read_buffer_size > bytes_to_write)
							{
								read_buffer_size = bytes_to_write;
							}
							bytes_read = source.Read(response, 0, read_buffer_size);
							if(bytes_read <= 0)
							{
								return 0; /*summit may have gotten aborted*/
							}
							try
							{
								out_stream.Write(response,0,bytes_read);
								bytes_to_write -= bytes_read;
							}
							// Trap 'Invalid character in a Base-64 string.' without a custom Exception
							catch(Exception e)
							{
								// Only a format error is swallowed; the chunk's bytes are then
								// not subtracted, so the loop reads further data to make up the
								// count.
								if(!(e is FormatException))
									throw new OutputStreamException("IO Error accessing stream.", e);
								// we're trapping the error so that we don't void the part
							}
						}
						catch(Exception e)
						{
							// This also catches the OutputStreamException thrown by the inner
							// catch and wraps it as an InputStreamException.
							throw new InputStreamException("IO Error accessing stream.", e);
						}
					}
					return 0; 
				}
			}
			catch(IOException e)
			{
				throw new OutputStreamException("IO error accessing stream.", e);
			}
		}
		/// <summary>
		/// Returns the next line without its terminator, the unterminated tail at end of stream, or
		/// null when nothing is left.
		/// </summary>
		public string GetLine ()
		{
			int newline;
			while(true)
			{
				// A line ends at its first LF; a CRLF is taken whole so no stray CR is left in
				// the line.
				newline = lookahead_buffer.IndexOf("\r\n");
				int lf = lookahead_buffer.IndexOf("\n");
				if(newline == -1 || lf < newline)
				{
					newline = lf;
					if(newline == -1)
					{
						int bytes_read = fill();
						if(bytes_read <= 0)
						{
							if(lookahead_buffer.Length > 0)
							{
								string dregs = lookahead_buffer.Replace("\r\n","").Replace("\n","");
								lookahead_buffer = "";
								return dregs;
							}
							else
								return null;
						}
						else
							continue;
					}
					else
					{
						// E.g. 'ab\ncd' returns 'ab' and leaves 'cd'.
						newline++;
						string new_line = 	lookahead_buffer.Substring(0, newline);
							new_line = new_line.Replace("\n","");
						lookahead_buffer = lookahead_buffer.Remove(0, newline);
						return new_line;
					}
				}
				else
				{
					// E.g. 'ab\r\ncd' returns 'ab' and leaves 'cd' buffered.
					newline+=2;
					string new_line = 	lookahead_buffer.Substring(0, newline);
						new_line = new_line.Replace("\r\n","");
					lookahead_buffer = lookahead_buffer.Remove(0, newline);
					return new_line;
				} // if(newline == -1)
			};
		}


		private int lookahead_size;
		private string lookahead_buffer;
		private Stream source;
		
	}
}
