namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// Site settings by name, for callers without a MainSystem of their own.
	/// </summary>
	public class Main
	{
		public Main()
		{
		}
		public static object GetValue(object Name)
		{
			MainSystem bll=new MainSystem();
			return bll.GetValue(Name);
		}
	}
}
