<%@ Page Language="C#" Inherits="Money_Maker_Internal.WebUI.AdminBasePage" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="~/Header.ascx" %>
<script runat="server">
protected void Page_Load(object sender, EventArgs e)
{
	SetHeaderTitle(Header, "管理员登录");
}

protected void Login_Click(object sender, EventArgs e)
{
	if (UserName.Text == "" || Password.Text == "")
		AddLoadMessage("请输入用户名和密码");
	else if (!FormsAuthentication.Authenticate(UserName.Text, Password.Text))
		AddLoadMessage("用户名或密码错误");
	else
	{
		FormsAuthentication.SetAuthCookie(UserName.Text, false);
		Response.Redirect("Default.aspx");
	}
}
</script>
<html><body><form runat="server">
<uc:Header ID="Header" runat="server" />
用户名 <asp:TextBox ID="UserName" runat="server" />
密码 <asp:TextBox ID="Password" TextMode="Password" runat="server" />
<asp:Button ID="Login" Text="登录" OnClick="Login_Click" runat="server" />
</form></body></html>
