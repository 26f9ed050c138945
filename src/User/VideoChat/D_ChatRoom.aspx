<%@ Page Language="C#" CodeFile="D_ChatRoom.aspx.cs" Inherits="User_VideoChat_ChatRoom" %>
<!DOCTYPE html>
<html>
<body>聊天室</body>
</html>
