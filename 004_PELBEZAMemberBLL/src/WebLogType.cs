namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 翰け摸篈
	/// </summary>
	public enum WebLogType
	{
		/// <summary>
		/// Values are stored as ints; keep the existing numbers when adding members.
		/// </summary>
		Add=0,//穝糶翰け
		Delete=1,//埃ㄧ翰け
		Update=2,//ボ翰け
		Security=3,//翰かよΘ
		Money=4,//碞︽呼翰け
		Insert=Add,
		Config=Update,
		OperateAdmin=Money
	}
}
