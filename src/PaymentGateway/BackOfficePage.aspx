<%@ Page Language="C#" Inherits="PaymentGateway_BackOfficePage" ValidateRequest="false" %>
<html>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblClientId" runat="server" Text="Client Code" />
        <input type="text" id="txtClientCode" runat="server" />
        <asp:Label ID="lblRerfenceNo" runat="server" Text="Reference No" />
        <input type="text" id="txtSerialNo" runat="server" />
        <input type="hidden" id="XML" runat="server" />
    </form>
</body>
</html>
