using MineLin.Mail.Common;

namespace MineLin.Mail.Message
{
	/// <summary>
	/// Recipients keep the order they were added in; getMime keeps that order within To and within
	/// Cc.
	/// </summary>
	public class RecipientCollection : Collection
	{
		public void Add(string email, string name, RecipientType type) { this.pArray.Add(new Recipient(new Address(email, name), type)); }

		internal Recipient Get(int index) { return (Recipient)this.pArray[index]; }
	}

	internal class Recipient
	{
		public Address Address;
		public RecipientType Type;

		public Recipient(Address address, RecipientType type) { this.Address = address; this.Type = type; }
	}
}
