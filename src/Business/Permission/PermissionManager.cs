namespace Money_Maker_Internal.Business.Permission
{
	/// <summary>
	/// 权限管理器基类
	/// </summary>
	public abstract class PermissionManager
	{
		/// <summary>
		/// 当前用户是否已登录
		/// </summary>
		public abstract bool IsLogined();
	}
}
