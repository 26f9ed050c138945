<%@ Page Language="C#" CodeFile="Default.aspx.cs" Inherits="User_VideoChat_Default" %>
<!DOCTYPE html>
<html>
<head>
    <title>视频聊天</title>
    <script>
        function alertWin(width, height)
        {
            login.style.cssText = 'display:block;width:' + width + 'px;height:' + height + 'px';
        }
        function verify()
        {
            var x = new XMLHttpRequest();
            x.open('POST', 'Default.aspx?action=verify', false);
            x.send(new FormData(login));
            x.responseText == 'Success' ? location.reload() : alert('用户名或密码错误');
        }
    </script>
</head>
<body>
    <iframe src="TopPage.aspx" width="100%"></iframe>
    <iframe src="D_VideoChatRoom.aspx"></iframe>
    <iframe name="Rooms"></iframe>
    <iframe src="BottomPage.aspx" width="100%"></iframe>
    <form id="login" style="display:none">
        用户名 <input name="UserName" /> 密码 <input name="PassWord" type="password" />
        <button type="button" onclick="verify()">登录</button>
    </form>
</body>
</html>
