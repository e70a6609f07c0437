<%@ Page Language="C#" AutoEventWireup="true" Inherits="ThermoCalc2012.PartnerLogin" %>
