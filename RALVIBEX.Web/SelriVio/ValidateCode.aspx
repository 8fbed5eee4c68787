<%@ Page Language="C#" Inherits="SelriVio_ValidateCode" %>
