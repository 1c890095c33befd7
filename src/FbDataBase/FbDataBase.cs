using FirebirdSql.Data.FirebirdClient;
using System.Configuration;

namespace FbDataBase
{
    /// <summary>
    /// Acesso ao banco Firebird cuja string de conexão "ParkControl" está no App.config.
    /// </summary>
    public class FbDataBase
    {
        public string ConnectionString { get; private set; }

        public FbDataBase()
        {
            ConnectionString = ConfigurationManager.ConnectionStrings["ParkControl"].ConnectionString;
        }

        public FbConnection CreateConnection()
        {
            return new FbConnection(ConnectionString);
        }

        public FbDataReader ExecuteReader(FbConnection connection, string sql)
        {
            // the reader uses its command while it is read, so the command is not disposed here
            return new FbCommand(sql, connection).ExecuteReader();
        }

        /// <summary>
        /// Executa um comando em conexão própria e o confirma; retorna as linhas afetadas.
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            using (var connection = CreateConnection())
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                using (var command = new FbCommand(sql, connection, transaction))
                {
                    var rows = command.ExecuteNonQuery();
                    transaction.Commit();
                    return rows;
                }
            }
        }
    }
}
