<%@ Page Language="C#" AutoEventWireup="true" Inherits="ThermoCalc2012.Iframetester" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Iframetester</title>
</head>
<body>
    <form id="form1" runat="server">
        <iframe src="Default.aspx" width="100%" height="800"></iframe>
    </form>
</body>
</html>
