/*
 * Base for user pages. Its initialization only runs the BasePage setup, including registration of
 * the error handler.
 */
using System;
using Money_Maker_Internal.Business.Permission;
using Money_Maker_Internal.Business.Enums;
using Money_Maker_Internal.Common;

namespace Money_Maker_Internal.WebUI
{
	/// <summary>
	/// 用户页面基础类；描述所有用户页面
	/// </summary>
	public class UserBasePage : BasePage
	{
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
		}
	}
}
