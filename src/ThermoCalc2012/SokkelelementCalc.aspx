<%@ Page Language="C#" AutoEventWireup="true" Inherits="ThermoCalc2012.SokkelelementCalc" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>byggeshop.example: Mængdeberegning sokkelelement</title>
    <meta name="viewport" content="width=device-width, initial-scale=1.0" />
</head>
<body style="font-family: verdana,arial;">
    <form id="Form1" runat="server">
        <asp:Image ID="ImgChoice" runat="server" ImageUrl="~/image/SirocDK/Logo_SE-DK_iso_2.gif" Width="175" style="float:right" />
        <h2>Mængdeberegning Terrændæk med Pelmetro sokkelelement og Jackopor isolering</h2>
        <table>
            <tr>
                <td>Sokkelelement type:</td>
                <td>
                    <asp:DropDownList ID="ddl_type_Siroc" runat="server">
                        <asp:ListItem Text="LET" Value="Let" />
                        <asp:ListItem Text="TUNG" Value="Tung" />
                    </asp:DropDownList>
                </td>
            </tr>
            <tr>
                <td>Omkreds (meter):</td>
                <td><asp:TextBox ID="txtOmkrets" runat="server" Columns="8" />
                    <asp:RequiredFieldValidator ID="ReqFldValOmkrets" runat="server" ControlToValidate="txtOmkrets" ErrorMessage="Omkreds skal udfyldes" ForeColor="Red" />
                    <asp:RangeValidator ID="RangeValOmkrets" runat="server" ControlToValidate="txtOmkrets" Type="Double" MinimumValue="0" MaximumValue="10000" ErrorMessage="Omkreds har ugyldig værdi" ForeColor="Red" /></td>
            </tr>
            <tr>
                <td>Udv. hjørner (stk.):</td>
                <td><asp:TextBox ID="txtUtvHjorner" runat="server" Columns="8" />
                    <asp:RequiredFieldValidator ID="ReqFldValUtvHjorner" runat="server" ControlToValidate="txtUtvHjorner" ErrorMessage="Udv. hjørner skal udfyldes" ForeColor="Red" />
                    <asp:RangeValidator ID="RangeValUtvHjorner" runat="server" ControlToValidate="txtUtvHjorner" Type="Integer" MinimumValue="0" MaximumValue="1000" ErrorMessage="Udv. hjørner har ugyldig værdi" ForeColor="Red" /></td>
            </tr>
            <tr>
                <td>Indv. hjørner (stk.):</td>
                <td><asp:TextBox ID="txtInnvHjorner" runat="server" Columns="8" />
                    <asp:RequiredFieldValidator ID="ReqFldValInnvHjorner" runat="server" ControlToValidate="txtInnvHjorner" ErrorMessage="Indv. hjørner skal udfyldes" ForeColor="Red" />
                    <asp:RangeValidator ID="RangeValInnvHjorner" runat="server" ControlToValidate="txtInnvHjorner" Type="Integer" MinimumValue="0" MaximumValue="1000" ErrorMessage="Indv. hjørner har ugyldig værdi" ForeColor="Red" /></td>
            </tr>
            <tr>
                <td>Areal, brutto (m<sup>2</sup>):</td>
                <td><asp:TextBox ID="txtAreal" runat="server" Columns="8" />
                    <asp:RequiredFieldValidator ID="ReqFldValAreal" runat="server" ControlToValidate="txtAreal" ErrorMessage="Areal skal udfyldes" ForeColor="Red" />
                    <asp:RangeValidator ID="RangeValAreal" runat="server" ControlToValidate="txtAreal" Type="Double" MinimumValue="0" MaximumValue="100000" ErrorMessage="Areal har ugyldig værdi" ForeColor="Red" /></td>
            </tr>
        </table>
        <h3>Kundeinformation</h3>
        <table>
            <tr><td>Navn/Firma:</td><td><asp:TextBox ID="txtNavn" runat="server" Columns="30" /></td></tr>
            <tr><td>E-post:</td><td><asp:TextBox ID="txtEpost" runat="server" Columns="30" /></td></tr>
            <tr><td>Adresse:</td><td><asp:TextBox ID="txtAdresse" runat="server" Columns="30" /></td></tr>
            <tr><td>Postnr/sted:</td><td><asp:TextBox ID="txtPoststed" runat="server" Columns="30" /></td></tr>
            <tr><td>Telefon:</td><td><asp:TextBox ID="txtTelefonMobil" runat="server" Columns="30" /></td></tr>
            <tr><td>Telefax:</td><td><asp:TextBox ID="txtTelefaks" runat="server" Columns="30" /></td></tr>
            <tr><td>Adresse byggeplads:</td><td><asp:TextBox ID="txtAdresseTomt" runat="server" Columns="30" /></td></tr>
        </table>
        <asp:Button ID="Button1" runat="server" Text="Beregn" />
    </form>
</body>
</html>
