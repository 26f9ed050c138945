/*
 * Renders the list of video halls as links that load each hall's rooms from D_Rooms.aspx into the
 * frame named Rooms. Bind runs on every load and falls back to a placeholder message when the hall
 * query returns null.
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
public partial class User_VideoChat_D_VideoChatRoom : System.Web.UI.Page
{
    protected EvreTix.BLL.B_VideoHall b_VideoHall = new EvreTix.BLL.B_VideoHall();
    protected M_VideoHall m_VideoHall;
    protected void Page_Load(object sender, EventArgs e)
    {
        Bind();
    }
    public void Bind() 
    {
        DataTable dt = b_VideoHall.Select_All();
        // An empty but non-null table yields an empty <ul></ul> rather than the placeholder.
        if (dt!=null)
        {   
            infoa.InnerHtml = "<ul>" + GetHtml(dt) + "</ul>";
        }else
        {
            infoa.InnerHtml = "*暂无数据*" ;
        }
    }
    public string GetHtml(DataTable dt)
    {
        string sb = "";
        foreach(DataRow dr in dt.Rows)
        {
            sb += "<li>";
            sb += "<a href='D_Rooms.aspx?ID="+dr["ID"]+"' target='Rooms'>";
            sb += dr["name"];
            sb += "</a>";
            sb += "</li>";
            
        }
        return sb;
    }
}
