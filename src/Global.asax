<%@ Application Codebehind="Global.asax.cs" Inherits="Reexpediciones.MvcApplication" Language="C#" %>
