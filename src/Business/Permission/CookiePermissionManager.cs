using System.Web;

namespace Money_Maker_Internal.Business.Permission
{
	/// <summary>
	/// 基于 Forms 身份验证 Cookie 的权限管理器
	/// </summary>
	public class CookiePermissionManager : PermissionManager
	{
		/// <summary>
		/// 请求带有有效的身份验证 Cookie 时为已登录
		/// </summary>
		public override bool IsLogined()
		{
			return HttpContext.Current.Request.IsAuthenticated;
		}
	}
}
