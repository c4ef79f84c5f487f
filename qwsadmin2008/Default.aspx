<%@ Page Language="C#" Inherits="Money_Maker_Internal.WebUI.AdminBaseCheckPage" %>
<html><body><h1>管理后台</h1></body></html>
