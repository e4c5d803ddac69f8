using System;

using MineLin.Mail.Pop3;

namespace MineLin.Mail.SSL {
	/// <summary>
	/// Turns raw receives into CRLF-terminated lines. Anything not yet consumed stays in splitter_ between
	/// calls.
	/// </summary>
	internal class TransportReader {
		int buf_size_ = 4096;	// buffer size for reading from stream
		BufferSplitter splitter_ = null;	// for holding the result of data read from the stream
		IPOP3Transport proto_;
		public TransportReader(IPOP3Transport netStream) {
			this.proto_ = netStream;
			splitter_ = new BufferSplitter();
		}

		/// <summary>
		/// Read one byte from the StreamStack
		/// </summary>
		/// <returns> The byte correspoding to the one read; -1 if no bytes can be read. </returns>
		public int Peek() {
			// Reads from the connection only when the buffer is empty. The byte returned stays
			// buffered, so the next read still sees it.
			if (splitter_.Length <= 0) {
				int bytes = Fill();
				if (bytes > 0) {
					return (int)splitter_[0];
				} else {
					return -1;
				}
			} else {
				return (int)splitter_[0];
			}
		}

		/// <summary>
		/// check if there's any data in the BufferSplitter
		/// </summary>
		/// <returns>true if there is data; false otherwise</returns>
		public bool IsEmpty() {
			if (splitter_.Length > 0) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Read a line of text, delimited by CrLf
		/// </summary>
		/// <returns>a line of text, without the CrLf</returns>
		public string GetLine() {
			int index;
			while ((index = splitter_.IndexOfNewLine()) == -1) {
				int bytes = Fill();
				if (bytes <= 0) {
					break;
				}
			}
			// The connection gave no more data. An unterminated remainder is returned once with
			// stray CR and LF removed, then null marks the end.
			if (index == -1) {
				// if there's still anything left in the stream...
				if (splitter_.Length > 0) {
					String str = splitter_.ToString().Replace("\n", "").Replace("\r", "");
					splitter_.Empty();
					return str;
				} else { // if we're really at the end...
					return null;
				}
			}

			// Counts the two CRLF bytes so they leave the buffer with the line. For a line at
			// index 3, five bytes are shifted.
			index += 2;

			String ln = splitter_.ShiftToString(index);
			return ln.Replace("\r\n", "");
		}

		public byte[] GetBytes() {
			int index;
			while ((index = splitter_.IndexOfNewLine()) == -1) {
				int bytes = Fill();
				if (bytes <= 0) {
					break;
				}
			}
			if (index == -1) {
				// if there's still anything left in the stream...
				if (splitter_.Length > 0) {
					byte[] buf = splitter_.GetBuffer();
					splitter_.Empty();
					return buf;
				} else { // if we're really at the end...
					return null;			
				}
			}

			// The returned bytes keep their trailing CRLF, unlike GetLine.
			index += 2;

			return splitter_.Shift(index);
		}


		/// <summary>
		/// Fill the inbound buffer
		/// </summary>
		/// <returns>Number of bytes read from the stream</returns>
		private int Fill() {
			// One spare byte keeps the terminating zero in range after a full read of buf_size_
			// bytes.
			byte[] buf = new byte[buf_size_ + 1];
			int bytes_read = 0;
			try {
				bytes_read = proto_.Receive(buf, buf_size_, 0);
				buf[bytes_read] = 0;
			} catch (Exception ex) {
				throw new Exception("Error reading from stream", ex);
			}

			// if some data has been read from the stream
			if (bytes_read > 0) {
				splitter_.Grow(buf, bytes_read);
				return bytes_read;
			} else {
				return 0;
			}
		}
	}
}
