using System.Collections;

namespace MineLin.Mail.Common
{
	/// <summary>
	/// Base of the typed collections. The collection is its own enumerator, so every foreach
	/// shares one cursor; call Reset before enumerating.
	/// </summary>
	public class Collection : IEnumerable, IEnumerator
	{
		protected ArrayList pArray = new ArrayList();
		private int cursor_ = -1;

		public int Count
		{
			get { return this.pArray.Count; }
		}

		public object this[int index]
		{
			get { return this.pArray[index]; }
		}

		public void Reset() { this.cursor_ = -1; }

		public bool MoveNext()
		{
			if(this.cursor_ < this.pArray.Count)
				this.cursor_++;
			return this.cursor_ < this.pArray.Count;
		}

		public object Current
		{
			get { return this.pArray[this.cursor_]; }
		}

		public IEnumerator GetEnumerator() { return this; }
	}
}
