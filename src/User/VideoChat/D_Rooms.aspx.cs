/*
 * Lists the rooms of one video hall for the logged-in user and answers room password checks. A
 * request with ID builds an HTML list in which locked rooms open a password dialog through script
 * and open rooms link straight to the chat frame. A request with action=verify writes the result
 * of a password comparison and ends the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using System.Data.SqlClient;
using EvreTix.API;
public partial class User_VideoChat_D_Rooms : System.Web.UI.Page
{
    B_VideoRoom b_VideoRoom = new B_VideoRoom();
    M_VideoRoom m_VideoRoom = new M_VideoRoom();
    B_RoomInfo b_roominfo = new B_RoomInfo();
    B_User userB = new B_User();
    /// <summary>
    /// After GetRooms it holds the Password of the last listed row; it stays empty when no ID is
    /// given or the hall has no rooms.
    /// </summary>
    public string roomPassword = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request["ID"] != null)
        {
            GetRooms(Request["ID"]);
        }
        // Both branches can run in one request, and verify closes the response after writing its
        // result.
        if (Request["action"] == "verify")
        {
            verify();
        }
    }

    private void GetRooms(string ID)
    {
        // Convert.ToInt32 throws on a non-numeric ID, so the page fails before any markup is
        // built.
        DataTable dt = b_VideoRoom.SelectRoomByHallID(Convert.ToInt32(ID));
        string sb = "";
        EvreTix.Model.M_UserInfo Model = userB.GetLogin();
        string UserName = Model.UserName;
        foreach (DataRow dr in dt.Rows)
        {
            sb += "<li>";
            // Rooms whose IsPassword is "1" get a script call instead of a link. The user name is
            // JavaScript-encoded and then HTML-encoded because it sits in a quoted script argument
            // inside an HTML attribute.
            if (dr["IsPassword"].ToString() == "1")
            {
                sb += "<a  onclick='alertWin(260,130,\"" + Server.HtmlEncode(HttpUtility.JavaScriptStringEncode(UserName)) + "\"," + dr["ID"] + "," + dr["VideoHallID"] + ")'" + " target='_blank'>";
                sb += HttpUtility.HtmlEncode(dr["RoomName"])+"(锁)";
            }
            else
            {
                sb += "<a href='\\Plugins\\Chat\\room\\ChatFrame.html?UserName=" + Server.UrlEncode(UserName) + "&ID=" + dr["ID"] + "' target='_blank'>";
                sb += HttpUtility.HtmlEncode(dr["RoomName"]);
            }
            
            sb += "</a>";
            sb += "</li>";
            roomPassword = dr["Password"].ToString();
        }
        Rooms.InnerHtml = "<ul>" + sb + "</ul>";
    }
    private  void verify()
    {
        M_VideoRoom Model = b_VideoRoom.GetSelect(Convert.ToInt32(Request["RoomID"]));
        
        // Writes the boolean's text, True or False, and this is the whole body the caller
        // receives.
        Response.Write(Model.Password == Request["Password"]);
        Response.Flush();
        Response.Close();

    }
}
