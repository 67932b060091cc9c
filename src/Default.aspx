<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="AyurvedaWS._Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>AyurvedaWS</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
    </div>
    </form>
</body>
</html>
