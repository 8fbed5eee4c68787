<%@ Page Language="C#" Inherits="SelriVio_Admin_DataListAjax" %>
