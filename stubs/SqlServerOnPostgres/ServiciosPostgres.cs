// Stand-in for SQL Server's Entity Framework provider services: SqlProviderServices writes the
// T-SQL of each command tree as it would for SQL Server 2012, TraductorSql rewrites that text for
// PostgreSQL and the command runs as an NpgsqlCommand with the same parameters.
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;
using System.Linq;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerOnPostgres
{
    public class ServiciosPostgres : DbProviderServices
    {
        public static readonly ServiciosPostgres Instancia = new ServiciosPostgres();

        private const string Version = "2012";

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sqlServer = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var parametros = sqlServer.Parameters.Cast<SqlParameter>().ToList();
            var comando = new NpgsqlCommand(TraductorSql.Traducir(sqlServer.CommandText, sqlServer.CommandType, parametros.Select(p => p.ParameterName)));
            // Only the name, the type from TipoPostgres and the value are carried over. Direction,
            // size, precision and scale are not copied, while SqlProviderServices' own command
            // keeps them on its SqlParameters.
            foreach (SqlParameter p in parametros)
                comando.Parameters.Add(new NpgsqlParameter(p.ParameterName, TipoPostgres(p.SqlDbType)) { Value = p.Value });
            return CreateCommandDefinition(comando);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The manifest token is always 2012 whatever the connection, whereas SQL Server's
            // provider services read it from the version of the server they connect to.
            return Version;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        // The type is stated so that a null value still reaches PostgreSQL with its type.
        private static NpgsqlDbType TipoPostgres(SqlDbType tipo)
        {
            switch (tipo)
            {
                case SqlDbType.BigInt: return NpgsqlDbType.Bigint;
                case SqlDbType.Int: return NpgsqlDbType.Integer;
                case SqlDbType.SmallInt:
                case SqlDbType.TinyInt: return NpgsqlDbType.Smallint;
                case SqlDbType.Bit: return NpgsqlDbType.Boolean;
                case SqlDbType.Decimal:
                case SqlDbType.Money:
                case SqlDbType.SmallMoney: return NpgsqlDbType.Numeric;
                case SqlDbType.Float: return NpgsqlDbType.Double;
                case SqlDbType.Real: return NpgsqlDbType.Real;
                case SqlDbType.Date: return NpgsqlDbType.Date;
                case SqlDbType.Time: return NpgsqlDbType.Time;
                case SqlDbType.DateTime:
                case SqlDbType.DateTime2:
                case SqlDbType.SmallDateTime: return NpgsqlDbType.Timestamp;
                case SqlDbType.DateTimeOffset: return NpgsqlDbType.TimestampTz;
                case SqlDbType.UniqueIdentifier: return NpgsqlDbType.Uuid;
                case SqlDbType.Binary:
                case SqlDbType.VarBinary:
                case SqlDbType.Image: return NpgsqlDbType.Bytea;
                default: return NpgsqlDbType.Text;
            }
        }
    }
}
