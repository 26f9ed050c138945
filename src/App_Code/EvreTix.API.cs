/*
 * Posts a user name, password and day count as form fields to the URL in the ApiLogin app setting,
 * and ignores the response.
 */
using System.Collections.Specialized;
using System.Configuration;
using System.Net;

namespace EvreTix.API
{
    public class ApiAction
    {
        public void Login(string userName, string password, int days)
        {
            using (WebClient client = new WebClient())
            {
                client.UploadValues(ConfigurationManager.AppSettings["ApiLogin"], new NameValueCollection { { "UserName", userName }, { "PassWord", password }, { "Days", days.ToString() } });
            }
        }
    }
}
