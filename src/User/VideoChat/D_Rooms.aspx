<%@ Page Language="C#" CodeFile="D_Rooms.aspx.cs" Inherits="User_VideoChat_D_Rooms" %>
<!DOCTYPE html>
<html>
<head>
    <script>
        function alertWin(width, height, userName, roomID, hallID)
        {
            var password = prompt('请输入房间密码');
            var x = new XMLHttpRequest();
            x.open('GET', 'D_Rooms.aspx?action=verify&RoomID=' + roomID + '&Password=' + encodeURIComponent(password), false);
            x.send();
            x.responseText == 'True' ? open('/Plugins/Chat/room/ChatFrame.html?UserName=' + encodeURIComponent(userName) + '&ID=' + roomID) : alert('房间密码错误');
        }
    </script>
</head>
<body>
    <div id="Rooms" runat="server"></div>
</body>
</html>
