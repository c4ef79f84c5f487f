/*
 * Checks during initialization whether the cookie permission manager reports a login; if not, it
 * sends the top browser window to the admin login page and stops.
 */
using System;
using Money_Maker_Internal.Business.Permission;
using Money_Maker_Internal.Business.Enums;
using Money_Maker_Internal.Common;

namespace Money_Maker_Internal.WebUI
{
	/// <summary>
	/// 管理员基础页面类；所有需要验证权限的管理员页面继承该类
	/// </summary>
	public class AdminBaseCheckPage : AdminBasePage
	{
		
		/// <summary>
		/// 管理员验证页面需要验证权限
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			PermissionManager manager
				= PermissionService.CreatePermissionManager(PermissionManagerType.CookiePermissionManager);
			if(!manager.IsLogined())
			{
				Response.Write("<script language=\"javascript\">window.top.location=\"" + Utils.GetAppVirtualRootPath()
					+ "qwsadmin2008/login.aspx\";</script>");
				// Ending the response stops the rest of the page lifecycle, so none of the
				// protected page is rendered.
				Response.End();
			}
		}
	}
}
