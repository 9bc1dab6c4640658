/*
 * Stores MySQL connection settings and assembles them into a connection string.
 */
namespace DataConuter2018.Models
{
    public class MySqlConnectStr
    {
        public string server { get; set; }
        public string database { get; set; }
        public string uid { get; set; }
        public string password { get; set; }
        public string port { get; set; }

        /// <summary>
        /// The parameter order is server, uid, pwd, database, which differs from the property
        /// order. The port may be omitted.
        /// </summary>
        public MySqlConnectStr(string server, string uid, string pwd, string database, string port="")
        {
            this.server = server;
            this.database = database;
            this.uid = uid;
            this.password = pwd;
            this.port = port;
        }

        public string GetConnectStr()
        {
            string connectStr = string.Empty;
            // For example, server h, database d, uid u, password p and port 3306 give
            // server=h;database=d;uid=u;password=p;port=3306;Allow User Variables=True. An empty
            // port leaves the port part out.
            connectStr = string.Format("{0}={1};{2}={3};{4}={5};{6}={7}","server",server,"database",database,"uid",uid,"password",password);
            if (!string.IsNullOrEmpty(port))
            {
                connectStr += string.Format(";{0}={1}", "port", port);
            }
            // This option lets SQL sent on the connection use @-prefixed user variables.
            connectStr += ";Allow User Variables=True";
            return connectStr;
        }        
    }
}
