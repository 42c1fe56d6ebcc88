<%@ Page Language="C#" AutoEventWireup="true" Inherits="system_ValidateCode" %>
