using System;
using System.Text;
namespace MineLin.Mail.SSL {
	/// <summary>
	/// Every Grow and Shift allocates a new array and copies, so each call costs time proportional
	/// to the whole buffered size.
	/// </summary>
	internal class BufferSplitter {
		/***************
		 * Fields
		 */
		private byte[] buffer_;

		/// <summary>
		/// Get the length of the buffer
		/// </summary>
		public int Length {
			get { return buffer_.Length; }
		}

		/// <summary>
		/// Access to a certain byte in the buffer
		/// </summary>
		public byte this[int index] {
			get { return buffer_[index]; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="data">initial data within the buffer</param>
		public BufferSplitter(byte[] data) {
			buffer_ = new byte[data.Length];
			data.CopyTo(buffer_, 0);
		}

		/// <summary>
		/// Constructor: create an empty buffer
		/// </summary>
		public BufferSplitter() {
			buffer_ = new byte[0];
		}

		/// <summary>
		/// Get the data contained within the BufferSplitter
		/// </summary>
		/// <returns>buffer containing the data contained in the BufferSplitter</returns>
		public byte[] GetBuffer() {
			// Returns the internal array itself, not a copy. Empty and Shift replace buffer_
			// rather than clearing it, so an array handed out here keeps its contents.
			return buffer_;
		}

		/// <summary>
		/// append num_bytes from bytes_to_append to the buffer
		/// </summary>
		/// <param name="bytes_to_append">data to be appended to the buffer</param>
		/// <param name="num_bytes">number of bytes to append</param>
		/// <returns>a reference of the BufferSplitter for chaining</returns>
		public BufferSplitter Grow(byte[] bytes_to_append, int num_bytes) {
			// Adding as long keeps the sum from wrapping. A total above the array size limit
			// throws at allocation instead.
			long b_size = buffer_.Length + (long)num_bytes;
			byte[] buf = new byte[b_size];
			buffer_.CopyTo(buf, 0);
			for (int i = 0; i < num_bytes; i++) {
				buf[buffer_.Length + i] = bytes_to_append[i];
			}

			buffer_ = buf;
			return this;
		}

		/// <summary>
		/// Clear the buffer
		/// </summary>
		public void Empty() {
			buffer_ = new byte[0];
		}

		/// <summary>
		/// Convert buffer to string
		/// </summary>
		/// <returns>string storing the contents of the buffer</returns>
		public override string ToString() {
			StringBuilder str = new StringBuilder(buffer_.Length);
			// Encoding.Default uses the host's code page, so the same bytes can decode differently
			// on another machine.
			Encoding enc = System.Text.Encoding.Default;
			str.Append(enc.GetChars(buffer_, 0, buffer_.Length));
			return str.ToString();
		}

		/// <summary>
		/// shift a number of bytes in the buffer
		/// </summary>
		/// <param name="bytes_to_shift">number of bytes to remove</param>
		/// <returns>a buffer containing the part of data removed from the buffer</returns>
		public byte[] Shift(int bytes_to_shift) {
			// bytes_to_shift must be between 0 and Length. A larger value throws before buffer_ is
			// replaced, so the buffer is left unchanged.
			int d_size = buffer_.Length - bytes_to_shift;

			byte[] ret_data = new byte[bytes_to_shift];
			int i;
			for (i = 0; i < bytes_to_shift; i++) {
				ret_data[i] = buffer_[i];
			}

			byte[] data = new byte[d_size];
			for (i = 0; i < d_size; i++) {
				data[i] = this.buffer_[i+bytes_to_shift];
			}

			this.buffer_ = data;

			return ret_data;
		}

		/// <summary>
		/// shift the header of the buffer and return it as a string
		/// </summary>
		/// <param name="bytes_to_shift">the length of the header to shift</param>
		/// <returns>the header of the buffer as a string</returns>
		public String ShiftToString(int bytes_to_shift) {
			StringBuilder str = new StringBuilder(bytes_to_shift * 2);

			byte[] ret = Shift(bytes_to_shift);

			str.Append(System.Text.Encoding.Default.GetChars(ret, 0, ret.Length));
			return str.ToString();
		}

		/// <summary>
		/// Find the index of \r\n in the buffer
		/// </summary>
		/// <returns>the index of \r\n; -1 if it could not be found</returns>
		public int IndexOfNewLine() {
			// Stops one short of the end so buffer_[i+1] stays in range. A buffer under two bytes,
			// or ending in a lone CR, gives -1 until more data is appended.
			for (int i = 0; i < buffer_.Length - 1; i++) {
				if (buffer_[i] == '\r' && buffer_[i+1] == '\n') {
					return i;
				}
			}
			return -1;
		}
	}
}
