// Stand-in for SQL Server: EF6's SQL Server provider writes the T-SQL, and PostgreSQL runs it through Npgsql.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using Npgsql;

namespace Stubs
{
    public class SqlServer : DbProviderServices
    {
        public static readonly SqlServer Instance = new SqlServer();

        static SqlServer()
        {
            DbProviderFactories.RegisterFactory("Npgsql", NpgsqlFactory.Instance);
        }

        /// <summary>
        /// Unlike the SQL Server provider, which takes the token from the server version over the
        /// connection, this returns a fixed token and ignores the connection.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var sqlCommand = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var command = new NpgsqlCommand(sqlCommand.CommandText.Replace('[', '"').Replace(']', '"')
                .Replace("INSERT \"", "INSERT INTO \"").Replace("DELETE \"", "DELETE FROM \""));
            foreach (DbParameter parameter in sqlCommand.Parameters)
            {
                command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.ParameterName, Value = parameter.Value, DbType = parameter.DbType, Direction = parameter.Direction });
            }
            return CreateCommandDefinition(command);
        }
    }
}
