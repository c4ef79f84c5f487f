<%@ Control Language="C#" %>
<h1 id="Title" runat="server"></h1>
