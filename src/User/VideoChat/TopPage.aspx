<%@ Page Language="C#" CodeFile="TopPage.aspx.cs" Inherits="User_VideoChat_TopPage" %>
<!DOCTYPE html>
<html>
<body>
    <asp:Image ID="imgUserPic" runat="server" />
    <asp:Label ID="lblUserName" runat="server" />
</body>
</html>
