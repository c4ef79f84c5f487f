using System;

namespace Money_Maker_Internal.Entities
{
	/// <summary>
	/// 应用程序异常实体
	/// </summary>
	public class AppException
	{
		/// <summary>
		/// 异常信息
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// 发生时间
		/// </summary>
		public DateTime OcurrTime { get; set; }

		/// <summary>
		/// 堆栈跟踪
		/// </summary>
		public string StrackTrace { get; set; }

		/// <summary>
		/// 发生异常的地址
		/// </summary>
		public string URL { get; set; }
	}
}
