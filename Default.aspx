<%@ Page Language="C#" Inherits="Money_Maker_Internal.WebUI.UserBasePage" %>
<html><body><h1>首页</h1></body></html>
