/*
 * Base for all pages. It hooks an error handler that logs the last server error and then redirects
 * to a static error page. Derived pages can queue alert messages, which Render appends as an
 * onload script after the normal output. It also has helpers to set a header control's title and
 * to shorten strings.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Money_Maker_Internal.Business;
using Money_Maker_Internal.Entities;
using Money_Maker_Internal.Common;

namespace Money_Maker_Internal.WebUI
{
	/// <summary>
	/// 基础页面类；描述所有的页面。
	/// </summary>
	public class BasePage : System.Web.UI.Page
	{
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			//注册异常处理事件
			this.Error += new EventHandler(BasePage_Error);
		}


        /// <summary>
        /// 页面异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BasePage_Error(object sender, EventArgs e)
		{
			Exception ex = this.Server.GetLastError();
            // Messages that mention "connection" are written to a file instead,
            // because the database itself may be unreachable then.
            if (ex.Message.IndexOf("connection") < 0)
            {
                AppException aex = new AppException();
                aex.Message = ex.Message;
                aex.OcurrTime = DateTime.Now;
                aex.StrackTrace = ex.StackTrace;
                aex.URL = this.Request.RawUrl;

                AppExceptionBusiness aexb = new AppExceptionBusiness();
                aexb.PersistNew(aex);
            }
            else
            {
                // The relative file name is resolved by MapPath against the current request's
                // directory, and the writer appends rather than overwrites.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(this.Server.MapPath("exceptions.xxp"), true);
                sw.Write(ex.Message + "\r\n");
                sw.Write(ex.StackTrace + "\r\n\r\n");
                sw.Close();
            }
            // The redirect runs after either branch, so the visitor reaches the 500 page once the
            // error is recorded.
            Response.Redirect(Utils.GetAppVirtualRootPath() + "Error/500.html");

		}

		/// <summary>
		/// 设置主体的头部页面的标题
		/// </summary>
		/// <param name="header"></param>
		/// <param name="title"></param>
		protected void SetHeaderTitle(UserControl header, string title)
		{
			HtmlGenericControl htmlTitle = (HtmlGenericControl)header.FindControl("Title");
			htmlTitle.InnerText = title;
		}

		/// <summary>
		/// 页面自动装载时记录提示信息
		/// </summary>
		protected string m_loadMessage = "";
		protected void AddLoadMessage(string msg)
		{
			// Escapes the text for a single-quoted JavaScript string. Backslashes go first so the
			// later escapes are not doubled; for example, It's becomes It\'s.
			msg = msg.Replace("\\", "\\\\");
			msg = msg.Replace("'", "\\'");
			msg = msg.Replace("\r\n", "\\r\\n");
			msg = msg.Replace("\n", "\\n");
			msg = msg.Replace("\"", "\\\"");
			// Each message ends with an escaped blank line, so several messages share one alert,
			// separated by empty lines.
			m_loadMessage += msg + "\\n\\n";
		}

		protected override void Render(HtmlTextWriter writer)
		{
			base.Render (writer);
			if(m_loadMessage != "")
			{
				writer.WriteLine("<script language='javascript'>");
				writer.WriteLine("onload = function() {");
				// Passing the text as a format argument keeps any braces in messages from being
				// read as format items.
				writer.WriteLine("\talert('{0}');", m_loadMessage);
				writer.WriteLine("}");
				writer.WriteLine("</script>");
			}
		}

		/// <summary>
		/// Null, or text no longer than length, is returned unchanged. For example, "abcdef" with 4
		/// gives "abcd...".
		/// </summary>
		protected string CutStr(string strIn, int length)
		{
			if(strIn == null || strIn.Length <= length)
				return strIn;
			return strIn.Substring(0, length) + "...";
		}
		/// <summary>
		/// Cuts without an ellipsis. Text exactly length long still reaches Substring and comes
		/// back whole.
		/// </summary>
		protected string CutStrWithoutSP(string strIn, int length)
		{
			if(strIn == null || strIn.Length < length)
				return strIn;
			return strIn.Substring(0, length);
		}

        private string href = "";
	}
}
