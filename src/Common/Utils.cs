using System.Web;

namespace Money_Maker_Internal.Common
{
	/// <summary>
	/// 通用工具类
	/// </summary>
	public class Utils
	{
		/// <summary>
		/// 取得站点的虚拟根路径，以一个“/”结尾
		/// </summary>
		public static string GetAppVirtualRootPath()
		{
			return HttpContext.Current.Request.ApplicationPath.TrimEnd('/') + "/";
		}
	}
}
