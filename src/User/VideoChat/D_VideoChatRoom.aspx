<%@ Page Language="C#" CodeFile="D_VideoChatRoom.aspx.cs" Inherits="User_VideoChat_D_VideoChatRoom" %>
<!DOCTYPE html>
<html>
<body>
    <div id="infoa" runat="server"></div>
</body>
</html>
