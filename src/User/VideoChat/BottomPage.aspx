<%@ Page Language="C#" CodeFile="BottomPage.aspx.cs" Inherits="User_VideoChat_BottomPage" %>
<!DOCTYPE html>
<html>
<body>视频聊天室</body>
</html>
