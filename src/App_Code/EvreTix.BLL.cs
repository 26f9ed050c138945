/*
 * Runs parameterized SQLite queries and wraps them in small lookups for users, video halls and
 * rooms, plus forms-authentication login state. SqlHelper binds arguments by position,
 * ExecuteScalar reads the first cell of ExecuteTable's result, and B_User sends both credential
 * checks and current-user lookups through one private name query.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using EvreTix.Model;
using Mono.Data.Sqlite;

namespace EvreTix.BLL
{
    public static class SqlHelper
    {
        public static DataTable ExecuteTable(string sql, params object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, new SqliteConnection(ConfigurationManager.ConnectionStrings["VideoChat"].ConnectionString));
            for (int i = 0; i < values.Length; i++)
            {
                // Parameters are named by index, so the SQL must write @0 for the first value, @1
                // for the second and so on.
                cmd.Parameters.AddWithValue("@" + i, values[i]);
            }
            DataTable dt = new DataTable();
            new SqliteDataAdapter(cmd).Fill(dt);
            return dt;
        }

        public static object ExecuteScalar(string sql, params object[] values)
        {
            DataTable dt = ExecuteTable(sql, values);
            return dt.Rows.Count > 0 ? dt.Rows[0][0] : null;
        }
    }

    public class B_User
    {
        public bool CheckLogin()
        {
            return HttpContext.Current.Request.IsAuthenticated;
        }

        public M_UserInfo AuthenticateUser(string userName, string password)
        {
            // The clause extends the name query, binding userName as @0 and password as @1.
            return GetUser(" AND UserPwd=@1", userName, password);
        }

        public void SetLoginState(M_UserInfo info, string saveTime)
        {
            // Only the exact string "Day" makes the cookie persistent; any other value gives a
            // session cookie.
            FormsAuthentication.SetAuthCookie(info.UserName, saveTime == "Day");
        }

        public M_UserInfo GetLogin()
        {
            // An empty clause matches on the authenticated name alone.
            return GetUser("", HttpContext.Current.User.Identity.Name);
        }

        public M_Uinfo GetUserBaseByuserid(int userID)
        {
            return new M_Uinfo { UserFace = Convert.ToString(SqlHelper.ExecuteScalar("SELECT UserFace FROM Users WHERE UserID=@0", userID)) };
        }

        private M_UserInfo GetUser(string and, params object[] values)
        {
            object userID = SqlHelper.ExecuteScalar("SELECT UserID FROM Users WHERE UserName=@0" + and, values);
            // When no row matches, the scalar is null and Convert.ToInt32 turns it into 0, which
            // M_UserInfo.IsNull reports as not found.
            return new M_UserInfo { UserID = Convert.ToInt32(userID), UserName = values[0].ToString() };
        }
    }

    public class B_VideoHall
    {
        public DataTable Select_All()
        {
            DataTable dt = SqlHelper.ExecuteTable("SELECT ID, name FROM VideoHall");
            // Returns null rather than an empty table, so callers must check for null.
            return dt.Rows.Count > 0 ? dt : null;
        }
    }

    public class B_VideoRoom
    {
        public DataTable SelectRoomByHallID(int hallID)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM VideoRoom WHERE VideoHallID=@0", hallID);
        }

        public M_VideoRoom GetSelect(int roomID)
        {
            return new M_VideoRoom { Password = Convert.ToString(SqlHelper.ExecuteScalar("SELECT Password FROM VideoRoom WHERE ID=@0", roomID)) };
        }
    }

    public class B_RoomInfo
    {
    }
}
