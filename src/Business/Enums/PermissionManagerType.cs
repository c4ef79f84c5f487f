namespace Money_Maker_Internal.Business.Enums
{
	/// <summary>
	/// 权限管理器类型
	/// </summary>
	public enum PermissionManagerType
	{
		/// <summary>
		/// 基于 Cookie 的权限管理器
		/// </summary>
		CookiePermissionManager
	}
}
