/*
 * Shapes the login response: a result code, a token pair, a login URL, the store, its list of
 * markets, the system user and a message. tokenList holds a success string with the token itself.
 * userModel carries a user's int id, an optional role category id, a name and a phone.
 */
using System.Collections.Generic;

namespace FendaRo.Model.UI
{
    public class LoginData
    {
        /// <summary>
        /// Starts at 1, as AdminUiCallBack's code does.
        /// </summary>
        public int code { get; set; } = 1;
        public tokenList token { get; set; }
        public string loginUrl { get; set; }

        public weldetostore store { get; set; }

        public List<weldetostoremarket> market { get; set; }

        public sysuser sysUser { get; set; }

        public string msg { get; set; }
    }

    public class tokenList
    {
        public string success { get; set; }
        public string token { get; set; }
    }

    public class userModel
    {
        public int userid { get; set; }

        public long? roleCategoryId { get; set; }
        public string userName { get; set; }

        public string phone { get; set; }
    }
}
