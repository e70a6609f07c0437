<%@ Page Language="C#" AutoEventWireup="true" Inherits="ThermoCalc2012._Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title><%= GetGlobalResourceObject("Resources", "SiteTitle") %></title>
    <meta name="viewport" content="width=device-width, initial-scale=1.0" />
</head>
<body style="font-family: verdana,arial;">
    <form id="Form1" runat="server">
        <asp:Image ID="ImgChoice" runat="server" ImageUrl="~/image/Pelmetro_logo.gif" Width="175" style="float:right" />
        <h2><asp:Localize ID="Localize13" runat="server" Text="<%$ Resources:Resources, MengdeberegningPelmetroThermomur350 %>" /></h2>
        <p><asp:Localize ID="Localize1" runat="server" Text="<%$ Resources:Resources, ThermoCalcDescription %>" /></p>
        <h3><asp:Localize ID="Localize16" runat="server" Text="<%$ Resources:Resources, Prosjektdata %>" /></h3>
        <table>
            <tr>
                <td><%= GetGlobalResourceObject("Resources", "AntallLopemeterVegg") %></td>
                <td><asp:TextBox ID="txt_Imv" runat="server" Columns="8" /></td>
                <td><asp:RequiredFieldValidator ID="ReqFldVal_txt_Imv" runat="server" ControlToValidate="txt_Imv" Display="None" ErrorMessage="<%$ Resources:Resources, AntallLopemetermaafyllesut %>" /><asp:RangeValidator ID="RangeVal_txt_Imv" runat="server" ControlToValidate="txt_Imv" Type="Double" MinimumValue="0" MaximumValue="10000" Display="None" ErrorMessage="<%$ Resources:Resources, AntallLopemeterHarUgyldigVerdi %>" /><asp:RangeValidator ID="RangeValOmkrets" runat="server" ControlToValidate="txt_Imv" Type="Double" MinimumValue="0" MaximumValue="10000" Display="None" ErrorMessage="<%$ Resources:Resources, AntallLopemeterHarUgyldigVerdi %>" /></td>
            </tr>
            <tr>
                <td><%= GetGlobalResourceObject("Resources", "AntallUtvendigeHjorner") %></td>
                <td><asp:TextBox ID="txt_ant_hj" runat="server" Columns="8" /></td>
                <td><asp:RequiredFieldValidator ID="ReqFldVal_txt_ant_hj" runat="server" ControlToValidate="txt_ant_hj" Display="None" ErrorMessage="<%$ Resources:Resources, AntallUtvendigeHjornerMaaFyllesUt %>" /><asp:RangeValidator ID="RangeVal_txt_ant_hj" runat="server" ControlToValidate="txt_ant_hj" Type="Integer" MinimumValue="0" MaximumValue="1000" Display="None" ErrorMessage="Antall utvendige hjørner har ugyldig verdi" /></td>
            </tr>
            <tr>
                <td><%= GetGlobalResourceObject("Resources", "AntallInnvendigeHjorner") %></td>
                <td><asp:TextBox ID="txt_ant_innhj" runat="server" Columns="8" /></td>
                <td><asp:RangeValidator ID="RangeVal_txt_ant_innhj" runat="server" ControlToValidate="txt_ant_innhj" Type="Integer" MinimumValue="0" MaximumValue="1000" Display="None" ErrorMessage="<%$ Resources:Resources, AntallInnvendigeHjornerharUgyldigVerdi %>" /></td>
            </tr>
            <tr>
                <td><%= GetGlobalResourceObject("Resources", "AntallFrittstaaendeEndevegger") %></td>
                <td><asp:TextBox ID="txt_ant_fev" runat="server" Columns="8" /></td>
                <td><asp:RangeValidator ID="RangeVal_txt_ant_fev" runat="server" ControlToValidate="txt_ant_fev" Type="Integer" MinimumValue="0" MaximumValue="1000" Display="None" ErrorMessage="<%$ Resources:Resources, AntallFrittstaaendeEndeveggerHarUgyldigVerdi %>" /></td>
            </tr>
            <tr>
                <td><%= GetGlobalResourceObject("Resources", "HoydeMedSTDBlokk") %> (m)</td>
                <td><asp:TextBox ID="txt_hpg" runat="server" Columns="8" /></td>
                <td><asp:RequiredFieldValidator ID="ReqFldVal_txt_hpg" runat="server" ControlToValidate="txt_hpg" Display="None" ErrorMessage="<%$ Resources:Resources, HoydeMedStdBlokkMaaFyllesUt %>" /><asp:RangeValidator ID="RangeVal_txt_hpg" runat="server" ControlToValidate="txt_hpg" Type="Double" MinimumValue="0" MaximumValue="100" Display="None" ErrorMessage="<%$ Resources:Resources, HoydeMedStdBlokkHarUgyldigVerdi %>" /></td>
            </tr>
            <tr>
                <td><%= GetGlobalResourceObject("Resources", "AntallMeterHalvBlokk") %></td>
                <td><asp:TextBox ID="txt_halvblokk" runat="server" Columns="8" /></td>
                <td><asp:RangeValidator ID="RangeVal_txt_halvblokk" runat="server" ControlToValidate="txt_halvblokk" Type="Double" MinimumValue="0" MaximumValue="10000" Display="None" ErrorMessage="<%$ Resources:Resources, AntallMeterHalvBlokkHarUgyldigVerdi %>" /></td>
            </tr>
            <tr>
                <td><%= GetGlobalResourceObject("Resources", "AntallHjornerEnderHalvBlokk") %></td>
                <td><asp:TextBox ID="txt_ant_hj12bl" runat="server" Columns="8" /></td>
                <td><asp:RangeValidator ID="RangeVal_txt_ant_hj12bl" runat="server" ControlToValidate="txt_ant_hj12bl" Type="Integer" MinimumValue="0" MaximumValue="1000" Display="None" ErrorMessage="<%$ Resources:Resources, AntallHjornerHalvblokkHarUgyldigVerdi %>" /></td>
            </tr>
            <tr>
                <td><%= GetGlobalResourceObject("Resources", "AntMeterUblokk") %></td>
                <td><asp:TextBox ID="txt_Ubl" runat="server" Columns="8" /></td>
                <td><asp:RangeValidator ID="RangeVal_txt_Ubl" runat="server" ControlToValidate="txt_Ubl" Type="Double" MinimumValue="0" MaximumValue="10000" Display="None" ErrorMessage="<%$ Resources:Resources, AntallMeterUblokkHarUgyldigVerdi %>" /></td>
            </tr>
            <tr>
                <td><%= GetGlobalResourceObject("Resources", "AntallHjornerEnderUblokk") %></td>
                <td><asp:TextBox ID="txt_ant_hjUbl" runat="server" Columns="8" /></td>
                <td><asp:RangeValidator ID="RangeVal_txt_hjUbl" runat="server" ControlToValidate="txt_ant_hjUbl" Type="Integer" MinimumValue="0" MaximumValue="1000" Display="None" ErrorMessage="<%$ Resources:Resources, AntallHjornerMedUBlokkHarUgyldigVerdi %>" /></td>
            </tr>
            <tr>
                <td><%= GetGlobalResourceObject("Resources", "AntallKvadratPussetVegg") %></td>
                <td><asp:TextBox ID="txt_mPuss" runat="server" Columns="8" /></td>
                <td><asp:RequiredFieldValidator ID="ReqFldVal_txt_mPuss" runat="server" ControlToValidate="txt_mPuss" Display="None" ErrorMessage="<%$ Resources:Resources, AntallKvadratPussetVeggMaFyllesUt %>" /><asp:RangeValidator ID="RangeVal_txt_mPuss" runat="server" ControlToValidate="txt_mPuss" Type="Double" MinimumValue="0" MaximumValue="10000" Display="None" ErrorMessage="<%$ Resources:Resources, AntallKvadratPussetVeggHarUgyldigVerdi %>" /></td>
            </tr>
            <tr>
                <td><%= GetGlobalResourceObject("Resources", "AntallKvadratVeggTetningsMembran") %></td>
                <td><asp:TextBox ID="txt_mEl" runat="server" Columns="8" /></td>
                <td><asp:RequiredFieldValidator ID="ReqFldVal_txt_mEl" runat="server" ControlToValidate="txt_mEl" Display="None" ErrorMessage="<%$ Resources:Resources, AntallKvadratVeggMedTetningsMembranMaFyllesUt %>" /><asp:RangeValidator ID="RangeVal_txt_mEl" runat="server" ControlToValidate="txt_mEl" Type="Double" MinimumValue="0" MaximumValue="10000" Display="None" ErrorMessage="<%$ Resources:Resources, AntallKvadratVeggMedTetningsMembranHarUgyldigVerdi %>" /></td>
            </tr>
        </table>
        <asp:Panel ID="HideIfSwedishPanel" runat="server">
        <table>
            <tr>
                <td><asp:Label ID="txt_SalLabel" runat="server" AssociatedControlID="txt_Sal" Text="<%$ Resources:Resources, SaaleblokkAntallMeter %>" /></td>
                <td><asp:TextBox ID="txt_Sal" runat="server" Columns="8" /></td>
                <td><asp:RequiredFieldValidator ID="ReqFldVal_txt_Sal" runat="server" ControlToValidate="txt_Sal" Display="None" ErrorMessage="<%$ Resources:Resources, SaaleblokkAntallMeterMaaFyllesUt %>" /><asp:RangeValidator ID="RangeVal_txt_Sal" runat="server" ControlToValidate="txt_Sal" Type="Double" MinimumValue="0" MaximumValue="10000" Display="None" ErrorMessage="<%$ Resources:Resources, SaaleblokkAntellMeterHarUgyldigVerdi %>" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="txt_GarealLabel" runat="server" AssociatedControlID="txt_Gareal" Text="<%$ Resources:Resources, ArealGulvisolasjon %>" /></td>
                <td><asp:TextBox ID="txt_Gareal" runat="server" Columns="8" /></td>
                <td><asp:RequiredFieldValidator ID="ReqFldVal_txt_Gareal" runat="server" ControlToValidate="txt_Gareal" Display="None" ErrorMessage="<%$ Resources:Resources, ArealJackpor80MaaFyllesUt %>" /><asp:RangeValidator ID="RangeVal_txt_GAreal" runat="server" ControlToValidate="txt_Gareal" Type="Double" MinimumValue="0" MaximumValue="10000" Display="None" ErrorMessage="<%$ Resources:Resources, ArealJackpor80HarUgyldigVerdi %>" /></td>
            </tr>
        </table>
        </asp:Panel>
        <h3><asp:Localize ID="Localize14" runat="server" Text="<%$ Resources:Resources, SmyglisterDorerogVinduer %>" /></h3>
        <table>
            <tr><th></th><th><asp:Localize ID="Localize19" runat="server" Text="<%$ Resources:Resources, Bredde %>" /></th><th><asp:Localize ID="Localize20" runat="server" Text="<%$ Resources:Resources, Hoyde %>" /></th><th><asp:Localize ID="Localize21" runat="server" Text="<%$ Resources:Resources, Antall %>" /></th></tr>
            <tr>
                <td>1.</td>
                <td><asp:TextBox ID="txt_smyg_br1" runat="server" Columns="4" Text="0" /><asp:RequiredFieldValidator ID="ReqFldVal_txt_smyg_br1" runat="server" ControlToValidate="txt_smyg_br1" Display="None" ErrorMessage="<%$ Resources:Resources, SmyglisteKolonneBreddeManglerVerdiIRad %>" /><asp:RangeValidator ID="RangeVal_txt_smyg_br1" runat="server" ControlToValidate="txt_smyg_br1" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_hoy1" runat="server" Columns="4" Text="0" /><asp:RequiredFieldValidator ID="ReqFldVal_txt_smyg_hoy1" runat="server" ControlToValidate="txt_smyg_hoy1" Display="None" ErrorMessage="<%$ Resources:Resources, SmyglisteKolonneHoydeManglerVerdiIRad %>" /><asp:RangeValidator ID="RangeVal_txt_smyg_hoy1" runat="server" ControlToValidate="txt_smyg_hoy1" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_ant1" runat="server" Columns="4" Text="0" /><asp:RequiredFieldValidator ID="ReqFldVal_txt_smyg_ant1" runat="server" ControlToValidate="txt_smyg_ant1" Display="None" ErrorMessage="<%$ Resources:Resources, SmyglisteKolonneAntallManglerVerdiIRad %>" /><asp:RangeValidator ID="RangeVal_txt_smyg_ant1" runat="server" ControlToValidate="txt_smyg_ant1" Type="Integer" MinimumValue="0" MaximumValue="100" Display="None" /></td>
            </tr>
            <tr>
                <td>2.</td>
                <td><asp:TextBox ID="txt_smyg_br2" runat="server" Columns="4" Text="0" /><asp:RequiredFieldValidator ID="ReqFldVal_txt_smyg_br2" runat="server" ControlToValidate="txt_smyg_br2" Display="None" ErrorMessage="<%$ Resources:Resources, SmyglisteKolonneBreddeManglerVerdiIRad %>" /><asp:RangeValidator ID="RangeVal_txt_smyg_br2" runat="server" ControlToValidate="txt_smyg_br2" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_hoy2" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_hoy2" runat="server" ControlToValidate="txt_smyg_hoy2" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_ant2" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_ant2" runat="server" ControlToValidate="txt_smyg_ant2" Type="Integer" MinimumValue="0" MaximumValue="100" Display="None" /></td>
            </tr>
            <tr>
                <td>3.</td>
                <td><asp:TextBox ID="txt_smyg_br3" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_br3" runat="server" ControlToValidate="txt_smyg_br3" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_hoy3" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_hoy3" runat="server" ControlToValidate="txt_smyg_hoy3" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_ant3" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_ant3" runat="server" ControlToValidate="txt_smyg_ant3" Type="Integer" MinimumValue="0" MaximumValue="100" Display="None" /></td>
            </tr>
            <tr>
                <td>4.</td>
                <td><asp:TextBox ID="txt_smyg_br4" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_br4" runat="server" ControlToValidate="txt_smyg_br4" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_hoy4" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_hoy4" runat="server" ControlToValidate="txt_smyg_hoy4" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_ant4" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_ant4" runat="server" ControlToValidate="txt_smyg_ant4" Type="Integer" MinimumValue="0" MaximumValue="100" Display="None" /></td>
            </tr>
            <tr>
                <td>5.</td>
                <td><asp:TextBox ID="txt_smyg_br5" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_br5" runat="server" ControlToValidate="txt_smyg_br5" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_hoy5" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_hoy5" runat="server" ControlToValidate="txt_smyg_hoy5" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_ant5" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_ant5" runat="server" ControlToValidate="txt_smyg_ant5" Type="Integer" MinimumValue="0" MaximumValue="100" Display="None" /></td>
            </tr>
            <tr><th></th><th><asp:Localize ID="Localize22" runat="server" Text="<%$ Resources:Resources, Bredde %>" /></th><th><asp:Localize ID="Localize23" runat="server" Text="<%$ Resources:Resources, Hoyde %>" /></th><th><asp:Localize ID="Localize24" runat="server" Text="<%$ Resources:Resources, Antall %>" /></th></tr>
            <tr>
                <td>6.</td>
                <td><asp:TextBox ID="txt_smyg_br6" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_br6" runat="server" ControlToValidate="txt_smyg_br6" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_hoy6" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_hoy6" runat="server" ControlToValidate="txt_smyg_hoy6" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_ant6" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_ant6" runat="server" ControlToValidate="txt_smyg_ant6" Type="Integer" MinimumValue="0" MaximumValue="100" Display="None" /></td>
            </tr>
            <tr>
                <td>7.</td>
                <td><asp:TextBox ID="txt_smyg_br7" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_br7" runat="server" ControlToValidate="txt_smyg_br7" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_hoy7" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_hoy7" runat="server" ControlToValidate="txt_smyg_hoy7" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_ant7" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_ant7" runat="server" ControlToValidate="txt_smyg_ant7" Type="Integer" MinimumValue="0" MaximumValue="100" Display="None" /></td>
            </tr>
            <tr>
                <td>8.</td>
                <td><asp:TextBox ID="txt_smyg_br8" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_br8" runat="server" ControlToValidate="txt_smyg_br8" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_hoy8" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_hoy8" runat="server" ControlToValidate="txt_smyg_hoy8" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_ant8" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_ant8" runat="server" ControlToValidate="txt_smyg_ant8" Type="Integer" MinimumValue="0" MaximumValue="100" Display="None" /></td>
            </tr>
            <tr>
                <td>9.</td>
                <td><asp:TextBox ID="txt_smyg_br9" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_br9" runat="server" ControlToValidate="txt_smyg_br9" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_hoy9" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_hoy9" runat="server" ControlToValidate="txt_smyg_hoy9" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_ant9" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_ant9" runat="server" ControlToValidate="txt_smyg_ant9" Type="Integer" MinimumValue="0" MaximumValue="100" Display="None" /></td>
            </tr>
            <tr>
                <td>10.</td>
                <td><asp:TextBox ID="txt_smyg_br10" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_br10" runat="server" ControlToValidate="txt_smyg_br10" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_hoy10" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_hoy10" runat="server" ControlToValidate="txt_smyg_hoy10" Type="Double" MinimumValue="0" MaximumValue="20" Display="None" /></td>
                <td><asp:TextBox ID="txt_smyg_ant10" runat="server" Columns="4" Text="0" /><asp:RangeValidator ID="RangeVal_txt_smyg_ant10" runat="server" ControlToValidate="txt_smyg_ant10" Type="Integer" MinimumValue="0" MaximumValue="100" Display="None" /></td>
            </tr>
        </table>
        <h3><asp:Localize ID="Localize15" runat="server" Text="<%$ Resources:Resources, Kundeinformasjon %>" /></h3>
        <table>
            <tr><td><%= GetGlobalResourceObject("Resources", "NavnFirma") %></td><td><asp:TextBox ID="txtNavn" runat="server" Columns="30" /></td></tr>
            <tr><td><asp:Label ID="Label1" runat="server" AssociatedControlID="txtEpost" Text="<%$ Resources:Resources, Epost %>" /></td><td><asp:TextBox ID="txtEpost" runat="server" Columns="30" /></td></tr>
            <tr><td><%= GetGlobalResourceObject("Resources", "Adresse") %></td><td><asp:TextBox ID="txtAdresse" runat="server" Columns="30" /></td></tr>
            <tr><td><asp:Label ID="Label2" runat="server" AssociatedControlID="txtPoststed" Text="<%$ Resources:Resources, postnrSted %>" /></td><td><asp:TextBox ID="txtPoststed" runat="server" Columns="30" /></td></tr>
            <tr><td><asp:Label ID="Label3" runat="server" AssociatedControlID="txtTelefonMobil" Text="<%$ Resources:Resources, Telefon %>" /></td><td><asp:TextBox ID="txtTelefonMobil" runat="server" Columns="30" /></td></tr>
            <tr><td><asp:Label ID="Label4" runat="server" AssociatedControlID="txtTelefaks" Text="<%$ Resources:Resources, Telefax %>" /></td><td><asp:TextBox ID="txtTelefaks" runat="server" Columns="30" /></td></tr>
            <tr><td><asp:Label ID="Label5" runat="server" AssociatedControlID="txtDeresRef" Text="<%$ Resources:Resources, DeresRef %>" /></td><td><asp:TextBox ID="txtDeresRef" runat="server" Columns="30" /></td></tr>
            <tr><td><asp:Label ID="Label6" runat="server" AssociatedControlID="txtProsjekt" Text="<%$ Resources:Resources, Prosjekt %>" /></td><td><asp:TextBox ID="txtProsjekt" runat="server" Columns="30" /></td></tr>
        </table>
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" ForeColor="Red" />
        <asp:Button ID="btnBeregn" runat="server" Text="<%$ Resources:Resources, StartBeregning %>" OnClick="btnBeregn_Click" />
    </form>
</body>
</html>
