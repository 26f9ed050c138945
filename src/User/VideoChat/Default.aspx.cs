/*
 * Login gate for the video chat area: when no user is logged in, it injects a script that opens
 * the login dialog, and an action=verify request checks the posted credentials. Success writes
 * Success, logs in through the API and stores the login state; failure writes Fail.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.API;
public partial class User_VideoChat_Default : System.Web.UI.Page
{
    B_User userB = new B_User();
    protected ApiAction api = new ApiAction();
    protected void Page_Load(object sender, EventArgs e)
    {
        // A logged-in user skips both the dialog and verification, so verify only answers
        // anonymous requests.
        if (!userB.CheckLogin())
        {
            showdiag();
            if (Request["action"] == "verify")
            {
                verify();
            }
        }
    }
    protected void showdiag()
    {
        System.Web.UI.WebControls.Literal l = new System.Web.UI.WebControls.Literal();
        l.ID = "msg";
        l.Text = "<script>alertWin(260,130);</script>";
        this.Page.Controls.Add(l);
    }
    protected void verify()
    {

        EvreTix.Model.M_UserInfo Model = userB.AuthenticateUser(Request["UserName"], Request["PassWord"]);
        if (Model.IsNull)
        {
            Response.Write("Fail");
        }
        else
        {
            Response.Write("Success");
            api.Login(Model.UserName,Request["PassWord"], 1);
            userB.SetLoginState(Model,"Day");
        }
        Response.Flush();
        Response.Close();
    }

}
