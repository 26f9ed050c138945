/*
 * Plain data objects filled by the business-layer lookups.
 */
namespace EvreTix.Model
{
    public class M_UserInfo
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// A UserID of 0 marks a lookup that found no row.
        /// </summary>
        public bool IsNull { get { return UserID == 0; } }
    }

    public class M_Uinfo
    {
        public string UserFace { get; set; }
    }

    public class M_VideoHall
    {
    }

    public class M_VideoRoom
    {
        public string Password { get; set; }
    }
}
