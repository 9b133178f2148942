// Stand-in for the Entity Framework 4 provider for MySQL, which no package registry serves.
// It hands EF its provider services, a manifest of the store types ALBELOR's model uses, and
// turns the insert command trees that SaveChanges makes into parameterised INSERT statements,
// which the served MySql.Data ADO.NET provider executes.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;
using System.Xml;
using MySql.Data.MySqlClient;

namespace MySql.Data.Entity
{
    /// <summary>
    /// Registered under the invariant name "MySql.Data.MySqlClient" in a program's
    /// system.data/DbProviderFactories.
    /// </summary>
    public class MySqlEntityProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly MySqlEntityProviderFactory Instance = new MySqlEntityProviderFactory();

        public override DbConnection CreateConnection()
        {
            return new MySqlConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new MySqlCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new MySqlParameter();
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? MySqlEntityProviderServices.Instance : null;
        }
    }

    public class MySqlEntityProviderServices : DbProviderServices
    {
        public static readonly MySqlEntityProviderServices Instance = new MySqlEntityProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // Always gives 5.5, whichever server the connection reaches; the real provider takes
            // the token from the server version it reads.
            return "5.5";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new MySqlEntityProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbInsertCommandTree insert = commandTree as DbInsertCommandTree;
            // Every query, update, delete, or insert that returns generated values is refused
            // here, whereas the real provider builds SQL for all of them.
            if (insert == null || insert.Returning != null)
                throw new NotSupportedException("This provider only makes plain inserts, not " + commandTree.GetType().Name);

            MySqlCommand command = new MySqlCommand();
            List<string> columns = new List<string>();
            foreach (DbSetClause clause in insert.SetClauses)
            {
                columns.Add(Quote(((DbPropertyExpression)clause.Property).Property.Name));
                DbConstantExpression constant = clause.Value as DbConstantExpression;
                command.Parameters.AddWithValue("@p" + command.Parameters.Count, constant != null ? constant.Value : DBNull.Value);
            }
            EntitySetBase table = ((DbScanExpression)insert.Target.Expression).Target;
            command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", Quote(table.Name), string.Join(", ", columns),
                string.Join(", ", command.Parameters.Cast<MySqlParameter>().Select(p => p.ParameterName)));
            return CreateCommandDefinition(command);
        }

        private static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }
    }

    public class MySqlEntityProviderManifest : DbXmlEnabledProviderManifest
    {
        public MySqlEntityProviderManifest()
            : base(XmlReader.Create(typeof(MySqlEntityProviderManifest).Assembly.GetManifestResourceStream("MySql.Data.Entity.ProviderManifest.xml")))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            PrimitiveTypeKind kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == kind));
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Throws for every request, while the real provider returns its store schema
            // definitions and mappings here.
            throw new NotSupportedException("No store schema information: " + informationType);
        }
    }
}
