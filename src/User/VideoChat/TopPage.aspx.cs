/*
 * Header frame that echoes the HTML-encoded id parameter into the response, then shows the
 * logged-in user's name and face image, looked up by user ID.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using EvreTix.BLL;
using EvreTix.Model;

public partial class User_VideoChat_TopPage : System.Web.UI.Page
{
    B_User userB = new B_User();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Because this Response.Write happens during Page_Load, the text comes before the page's
        // rendered markup.
        Response.Write(Server.HtmlEncode(Request["id"]));
        EvreTix.Model.M_UserInfo mit = userB.GetLogin();
        lblUserName.Text = Server.HtmlEncode(mit.UserName);
        EvreTix.Model.M_Uinfo mui = userB.GetUserBaseByuserid(mit.UserID);
        imgUserPic.ImageUrl = mui.UserFace;
    }
}
