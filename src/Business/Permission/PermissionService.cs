/*
 * Hands out the permission manager used to check login state.
 */
using Money_Maker_Internal.Business.Enums;

namespace Money_Maker_Internal.Business.Permission
{
	/// <summary>
	/// 权限服务
	/// </summary>
	public class PermissionService
	{
		/// <summary>
		/// 创建指定类型的权限管理器
		/// </summary>
		public static PermissionManager CreatePermissionManager(PermissionManagerType type)
		{
			// Every type value yields a new CookiePermissionManager.
			return new CookiePermissionManager();
		}
	}
}
