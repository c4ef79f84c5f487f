<%@ Page Language="C#" Inherits="Money_Maker_Internal.WebUI.UserBasePage" %>
<script runat="server">
protected void Page_Load(object sender, EventArgs e)
{
	if (Request["throw"] != null) throw new Exception(Request["throw"]);
	if (Request["msg"] != null) AddLoadMessage(Request["msg"]);
}
</script>
<p>[<%= CutStr(Request["s"], 3) %>|<%= CutStrWithoutSP(Request["s"], 3) %>]</p>
