// Stand-in for SQL Server, which can't be had on this machine: an Entity Framework 6 provider that
// runs the model against SQLite through Mono.Data.Sqlite. EF's own SQL Server provider makes the
// provider manifest and the SQL; this class runs that SQL as a SqliteCommand with the same
// parameters, after the few rewrites SQLite needs.
namespace AyurvedaWS
{
    using System.Data.Common;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.SqlServer;
    using System.Text.RegularExpressions;

    public class SqliteProviderServices : DbProviderServices
    {
        public const string InvariantName = "Mono.Data.Sqlite";

        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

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
            DbCommand sqlServerCommand = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            DbCommand command = DbProviderFactories.GetFactory(InvariantName).CreateCommand();
            command.CommandText = ToSqlite(sqlServerCommand.CommandText);
            foreach (DbParameter sqlServerParameter in sqlServerCommand.Parameters)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = sqlServerParameter.ParameterName;
                parameter.DbType = sqlServerParameter.DbType;
                parameter.Direction = sqlServerParameter.Direction;
                parameter.Value = sqlServerParameter.Value;
                command.Parameters.Add(parameter);
            }
            return CreateCommandDefinition(command);
        }

        // SQLite reads EF's T-SQL as written but for INSERT without INTO, DELETE without FROM and
        // N'...' literals; literals are matched whole so that their text is never rewritten.
        private static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"^INSERT \[", "INSERT INTO [", RegexOptions.Multiline);
            sql = Regex.Replace(sql, @"^DELETE \[", "DELETE FROM [", RegexOptions.Multiline);
            return Regex.Replace(sql, @"(?<![\w'])N('(?:[^']|'')*')|'(?:[^']|'')*'", match => match.Groups[1].Success ? match.Groups[1].Value : match.Value);
        }
    }
}
