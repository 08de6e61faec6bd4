/*
 * Keeps the server and credential strings given to its constructor in private fields, unchanged.
 */
namespace MVPClassLib.DataAccess
{
    public class DataAccess
    {
        private string server;
        private string credential;

        public DataAccess(string server, string credential)
        {
            this.server = server;
            this.credential = credential;
        }
    }
}
