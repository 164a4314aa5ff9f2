<%@ Application Codebehind="Global.asax.cs" Inherits="BloodDonation.MvcApplication" Language="C#" %>
