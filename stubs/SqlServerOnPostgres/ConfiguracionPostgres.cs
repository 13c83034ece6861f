// Stand-in for SQL Server under Entity Framework 6: the contexts' models stay SQL Server's (provider
// System.Data.SqlClient, manifest token 2012) and this configuration hands that provider name to
// Npgsql and to ServiciosPostgres, which runs EF's own T-SQL rewritten for PostgreSQL.
// Web.config names it: <entityFramework codeConfigurationType="SqlServerOnPostgres.ConfiguracionPostgres, SqlServerOnPostgres">
using System.Data.Entity;
using Npgsql;

namespace SqlServerOnPostgres
{
    public class ConfiguracionPostgres : DbConfiguration
    {
        public const string Proveedor = "System.Data.SqlClient";

        public ConfiguracionPostgres()
        {
            SetProviderServices(Proveedor, ServiciosPostgres.Instancia);
            SetProviderFactory(Proveedor, NpgsqlFactory.Instance);
        }
    }
}
