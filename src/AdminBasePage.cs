namespace Money_Maker_Internal.WebUI
{
	/// <summary>
	/// 管理员页面基础类；所有管理员页面继承该类
	/// </summary>
	public class AdminBasePage : BasePage
	{
	}
}
