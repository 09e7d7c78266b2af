<%@ Page Language="C#" CodeFile="SendMails.aspx.cs" Inherits="Forms_SendMails" %>
