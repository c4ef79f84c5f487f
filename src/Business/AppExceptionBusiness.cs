/*
 * Writes one AppException as a row in the AppException table through Npgsql, using the
 * "Money_Maker_Internal" connection string. Each call opens its own connection, runs a single
 * parameterized INSERT and disposes both objects on exit.
 */
using System.Configuration;
using Npgsql;
using Money_Maker_Internal.Entities;

namespace Money_Maker_Internal.Business
{
	/// <summary>
	/// 应用程序异常业务类
	/// </summary>
	public class AppExceptionBusiness
	{
		/// <summary>
		/// 保存一条新的异常记录
		/// </summary>
		public void PersistNew(AppException aex)
		{
			using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Money_Maker_Internal"].ConnectionString))
			using (NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO AppException (Message, OcurrTime, StrackTrace, URL) VALUES (@Message, @OcurrTime, @StrackTrace, @URL)", conn))
			{
				// Names here must match the @ placeholders in the INSERT text.
				cmd.Parameters.AddWithValue("Message", aex.Message);
				cmd.Parameters.AddWithValue("OcurrTime", aex.OcurrTime);
				cmd.Parameters.AddWithValue("StrackTrace", aex.StrackTrace);
				cmd.Parameters.AddWithValue("URL", aex.URL);
				conn.Open();
				cmd.ExecuteNonQuery();
			}
		}
	}
}
