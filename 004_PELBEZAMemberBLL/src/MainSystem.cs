using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// ゼ埃砞﹍礶
	/// </summary>
	public class MainSystem
	{
		PELBEZA.MemberDAL.Main main=new PELBEZA.MemberDAL.Main();
		public MainSystem()
		{
		}
		/// <summary>
		/// Reads a setting by its name; the object type lets the caller cast to what was stored.
		/// </summary>
		public object GetValue(object Name)
		{
			return main.GetValue(Name);
		}
		public void Update(object Name,object Value)
		{
			main.Update(Name,Value);
		}

		/// <summary>
		/// Add inserts a new name while Update changes an existing one.
		/// </summary>
		public void Add(object Name,object Value)
		{
			main.Add(Name,Value);
		}
	}
}
