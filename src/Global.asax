<%@ Application Inherits="AjaxWcf.Global" %>
