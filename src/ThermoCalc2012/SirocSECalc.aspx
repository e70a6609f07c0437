<%@ Page Language="C#" AutoEventWireup="true" Inherits="ThermoCalc2012.SirocSECalc" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>byggeshop.example: Mängdberäkning Siroc L-element</title>
    <meta name="viewport" content="width=device-width, initial-scale=1.0" />
</head>
<body style="font-family: verdana,arial;">
    <form id="Form1" runat="server">
        <asp:Image ID="ImgChoice" runat="server" ImageUrl="~/image/SirocDK/Logo_SE-DK_iso_2.gif" Width="175" style="float:right" />
        <h2>Mängdberäkning platta på mark med Pelmetro Siroc L-element och Jackopor isolering</h2>
        <table>
            <tr>
                <td><asp:Label ID="Label1" runat="server" AssociatedControlID="ddl_Len" Text="Län:" /></td>
                <td><asp:DropDownList ID="ddl_Len" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_Len_SelectedIndexChanged">
                        <asp:ListItem Text="Välj län" Value="-1" />
                    </asp:DropDownList>
                    <asp:CustomValidator ID="CusValLen" runat="server" ControlToValidate="ddl_Len" OnServerValidate="CustomValidate_Len" ErrorMessage="Välj län" ForeColor="Red" />
                    <asp:Label ID="lblLen" runat="server" Visible="false" ForeColor="Red" Text="Välj län" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="Label2" runat="server" AssociatedControlID="ddl_kommun" Text="Kommun:" /></td>
                <td><asp:DropDownList ID="ddl_kommun" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_kommun_SelectedIndexChanged" />
                    <asp:CustomValidator ID="CusValKommun" runat="server" ControlToValidate="ddl_kommun" OnServerValidate="CustomValidate_Kommun" ErrorMessage="Välj kommun" ForeColor="Red" />
                    <asp:Label ID="lblKommun" runat="server" Visible="false" ForeColor="Red" Text="Välj kommun" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="Label3" runat="server" AssociatedControlID="ddl_LH" Text="Höjd Siroc L (mm):" /></td>
                <td><asp:DropDownList ID="ddl_LH" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_LH_SelectedIndexChanged">
                        <asp:ListItem Text="Välj höjd" Value="-1" />
                        <asp:ListItem Text="300" Value="300" />
                        <asp:ListItem Text="400" Value="400" />
                        <asp:ListItem Text="500" Value="500" />
                        <asp:ListItem Text="600" Value="600" />
                    </asp:DropDownList>
                    <asp:Label ID="lblLH" runat="server" Visible="false" ForeColor="Red" Text="Välj höjd" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="Label4" runat="server" AssociatedControlID="ddl_Jordart" Text="Jordart:" /></td>
                <td><asp:DropDownList ID="ddl_Jordart" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_Jordart_SelectedIndexChanged">
                        <asp:ListItem Text="Välj jordart" Value="-1" />
                        <asp:ListItem Text="Lera, silt" Value="Lera_Silt" />
                        <asp:ListItem Text="Sand, morän" Value="Sand_Moran" />
                        <asp:ListItem Text="Sprängsten" Value="Sprengsten" />
                        <asp:ListItem Text="Berg" Value="Berg" />
                    </asp:DropDownList>
                    <asp:CustomValidator ID="CusValJordart" runat="server" ControlToValidate="ddl_Jordart" OnServerValidate="CustomValidate_JordArt" ErrorMessage="Välj jordart" ForeColor="Red" />
                    <asp:Label ID="lblJordArt" runat="server" Visible="false" ForeColor="Red" Text="Välj jordart" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="Label5" runat="server" AssociatedControlID="txtOmkrets" Text="Omkrets (meter):" /></td>
                <td><asp:TextBox ID="txtOmkrets" runat="server" Columns="8" />
                    <asp:RequiredFieldValidator ID="ReqFldValOmkrets" runat="server" ControlToValidate="txtOmkrets" ErrorMessage="Omkrets måste fyllas i" ForeColor="Red" />
                    <asp:RangeValidator ID="RangeValOmkrets" runat="server" ControlToValidate="txtOmkrets" Type="Double" MinimumValue="0" MaximumValue="10000" ErrorMessage="Omkrets har ogiltigt värde" ForeColor="Red" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="Label6" runat="server" AssociatedControlID="txtUtvHjorner" Text="Ytterhörn (st.):" /></td>
                <td><asp:TextBox ID="txtUtvHjorner" runat="server" Columns="8" />
                    <asp:RequiredFieldValidator ID="ReqFldValUtvHjorner" runat="server" ControlToValidate="txtUtvHjorner" ErrorMessage="Ytterhörn måste fyllas i" ForeColor="Red" />
                    <asp:RangeValidator ID="RangeValUtvHjorner" runat="server" ControlToValidate="txtUtvHjorner" Type="Integer" MinimumValue="0" MaximumValue="1000" ErrorMessage="Ytterhörn har ogiltigt värde" ForeColor="Red" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="Label7" runat="server" AssociatedControlID="txtInnvHjorner" Text="Innerhörn (st.):" /></td>
                <td><asp:TextBox ID="txtInnvHjorner" runat="server" Columns="8" />
                    <asp:RequiredFieldValidator ID="ReqFldValInnvHjorner" runat="server" ControlToValidate="txtInnvHjorner" ErrorMessage="Innerhörn måste fyllas i" ForeColor="Red" />
                    <asp:RangeValidator ID="RangeValInnvHjorner" runat="server" ControlToValidate="txtInnvHjorner" Type="Integer" MinimumValue="0" MaximumValue="1000" ErrorMessage="Innerhörn har ogiltigt värde" ForeColor="Red" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="Label8" runat="server" AssociatedControlID="txtAreal" Text="Area, brutto (m²):" /></td>
                <td><asp:TextBox ID="txtAreal" runat="server" Columns="8" />
                    <asp:RequiredFieldValidator ID="ReqFldValAreal" runat="server" ControlToValidate="txtAreal" ErrorMessage="Area måste fyllas i" ForeColor="Red" />
                    <asp:RangeValidator ID="RangeValAreal" runat="server" ControlToValidate="txtAreal" Type="Double" MinimumValue="0" MaximumValue="100000" ErrorMessage="Area har ogiltigt värde" ForeColor="Red" /></td>
            </tr>
        </table>
        <h3>Kundinformation</h3>
        <table>
            <tr><td>Namn/Företag:</td><td><asp:TextBox ID="txtNavn" runat="server" Columns="30" /></td></tr>
            <tr><td>E-post:</td><td><asp:TextBox ID="txtEpost" runat="server" Columns="30" /></td></tr>
            <tr><td>Adress:</td><td><asp:TextBox ID="txtAdresse" runat="server" Columns="30" /></td></tr>
            <tr><td>Postnr/ort:</td><td><asp:TextBox ID="txtPoststed" runat="server" Columns="30" /></td></tr>
            <tr><td>Telefon:</td><td><asp:TextBox ID="txtTelefonMobil" runat="server" Columns="30" /></td></tr>
            <tr><td>Telefax:</td><td><asp:TextBox ID="txtTelefaks" runat="server" Columns="30" /></td></tr>
            <tr><td><asp:Label ID="Label9" runat="server" AssociatedControlID="txtAdresseTomt" Text="Byggadress:" /></td><td><asp:TextBox ID="txtAdresseTomt" runat="server" Columns="30" /></td></tr>
        </table>
        <asp:Button ID="btnBeregn" runat="server" Text="Beräkna" OnClick="btnBeregn_Click1" />
    </form>
</body>
</html>
