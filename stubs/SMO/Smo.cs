// Stand-in for SQL Server Management Objects (SMO). The served package's ServerConnection takes
// Microsoft.Data.SqlClient's connection, not the System.Data.SqlClient one that fScript passes.
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    /// <summary>A management connection over an existing SqlClient connection.</summary>
    public class ServerConnection
    {
        public ServerConnection(SqlConnection sqlConnection)
        {
            SqlConnectionObject = sqlConnection;
        }

        public SqlConnection SqlConnectionObject { get; private set; }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    /// <summary>The server reached through a management connection.</summary>
    public class Server
    {
        public Server(Common.ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
        }

        public Common.ServerConnection ConnectionContext { get; private set; }
    }
}
