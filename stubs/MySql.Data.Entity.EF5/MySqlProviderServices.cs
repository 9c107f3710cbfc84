// Stand-in for the maker's Entity Framework provider for MySQL (assembly MySql.Data.Entity.EF5),
// which no registry here serves. MySqlClientFactory loads it by reflection; it turns EF's command
// trees into MariaDB SQL and runs them through MySql.Data, supporting only the node kinds that the
// test viewer and the data model's callers produce.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;

namespace MySql.Data.MySqlClient
{
    public sealed class MySqlProviderServices : DbProviderServices
    {
        // MySqlClientFactory reads this non-public field by reflection.
        private static readonly MySqlProviderServices Instance = new MySqlProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token is fixed here, whatever server the connection reaches, while the library's
            // provider derives it from the server version that it reads over the connection.
            return "5.5";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // The token is ignored. The manifest declares five store types, far fewer than the
            // library's manifest. GetEdmType looks each store type up by name, so a name the
            // manifest does not declare finds no entry.
            return new MySqlProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand command = DbProviderFactories.GetFactory("MySql.Data.MySqlClient").CreateCommand();
            command.CommandText = new MySqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }
    }

    /// <summary>
    /// The store types that the storage model uses, and their EDM counterparts.
    /// </summary>
    internal sealed class MySqlProviderManifest : DbXmlEnabledProviderManifest
    {
        private const string Manifest =
            "<ProviderManifest Namespace=\"MySql\" xmlns=\"http://schemas.microsoft.com/ado/2006/04/edm/providermanifest\"><Types>" +
            "<Type Name=\"int\" PrimitiveTypeKind=\"Int32\" />" +
            "<Type Name=\"bool\" PrimitiveTypeKind=\"Boolean\" />" +
            "<Type Name=\"varchar\" PrimitiveTypeKind=\"String\"><FacetDescriptions>" +
            "<MaxLength Minimum=\"1\" Maximum=\"65535\" DefaultValue=\"255\" Constant=\"false\" />" +
            "<Unicode DefaultValue=\"true\" Constant=\"true\" /><FixedLength DefaultValue=\"false\" Constant=\"true\" /></FacetDescriptions></Type>" +
            "<Type Name=\"text\" PrimitiveTypeKind=\"String\"><FacetDescriptions>" +
            "<MaxLength DefaultValue=\"65535\" Constant=\"true\" />" +
            "<Unicode DefaultValue=\"true\" Constant=\"true\" /><FixedLength DefaultValue=\"false\" Constant=\"true\" /></FacetDescriptions></Type>" +
            "<Type Name=\"datetime\" PrimitiveTypeKind=\"DateTime\"><FacetDescriptions>" +
            "<Precision Minimum=\"0\" Maximum=\"6\" DefaultValue=\"0\" Constant=\"false\" /></FacetDescriptions></Type>" +
            "</Types></ProviderManifest>";

        public MySqlProviderManifest()
            : base(XmlReader.Create(new StringReader(Manifest)))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToEdmPrimitiveType[storeType.EdmType.Name]);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            // Here every EDM-to-store mapping throws, whereas the library's manifest maps each EDM
            // primitive type to a store type.
            throw new NotSupportedException("GetStoreType");
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // The library's manifest returns the store schema definition and mapping for these
            // information types, but here every request throws.
            throw new NotSupportedException(informationType);
        }
    }

    /// <summary>
    /// One SELECT being built: filters and projections over one source are merged into it, and
    /// anything that cannot be merged wraps it as a derived table.
    /// </summary>
    internal sealed class MySqlSelect
    {
        public string From;
        public string Alias;
        public string Columns;
        public bool Distinct;
        public List<string> Where = new List<string>();
        public string GroupBy;
        public string Limit;

        public override string ToString()
        {
            return "SELECT " + (Distinct ? "DISTINCT " : "") + (Columns ?? "*") + " FROM " + From + " AS " + Alias
                + (Where.Count > 0 ? " WHERE " + string.Join(" AND ", Where) : "")
                + (GroupBy != null ? " GROUP BY " + GroupBy : "")
                + (Limit != null ? " LIMIT " + Limit : "");
        }
    }

    /// <summary>
    /// Writes the SQL of one command tree. Every constant becomes a command parameter; parameter
    /// references keep the tree's names, whose values EF sets before running the command.
    /// </summary>
    internal sealed class MySqlGenerator : DbExpressionVisitor<string>
    {
        private readonly DbCommand _command;
        private readonly Dictionary<string, string> _aliases = new Dictionary<string, string>();
        private int _aliasCount;

        public MySqlGenerator(DbCommand command)
        {
            _command = command;
        }

        public string Generate(DbCommandTree commandTree)
        {
            DbQueryCommandTree query = commandTree as DbQueryCommandTree;
            if (query != null)
            {
                return query.Query.Accept(this);
            }
            DbInsertCommandTree insert = commandTree as DbInsertCommandTree;
            if (insert == null)
            {
                // Only query and insert trees are translated here. Update, delete and function
                // trees, which the library's provider turns into SQL, throw instead.
                throw new NotSupportedException(commandTree.GetType().Name);
            }
            EntitySetBase table = ((DbScanExpression)insert.Target.Expression).Target;
            _aliases[insert.Target.VariableName] = Quote(table.Name);
            List<DbSetClause> clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
            string sql = "INSERT INTO " + Quote(table.Name) + "(" + string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name)))
                + ") VALUES (" + string.Join(", ", clauses.Select(c => c.Value.Accept(this))) + ")";
            if (insert.Returning != null)
            {
                sql += "; SELECT " + insert.Returning.Accept(this) + " FROM " + Quote(table.Name)
                    + " WHERE row_count() > 0 AND " + Quote(table.ElementType.KeyMembers[0].Name) + " = last_insert_id()";
            }
            return sql;
        }

        private static string Quote(string name)
        {
            return "`" + name + "`";
        }

        private string Parameter(string name, object value)
        {
            if (!_command.Parameters.Contains(name))
            {
                DbParameter parameter = _command.CreateParameter();
                parameter.ParameterName = name;
                parameter.Value = value;
                _command.Parameters.Add(parameter);
            }
            return "@" + name;
        }

        private static NotSupportedException Unsupported(DbExpression expression)
        {
            return new NotSupportedException("The MySQL provider stand-in does not support " + expression.ExpressionKind + " expressions.");
        }

        private MySqlSelect Relation(DbExpression expression)
        {
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return new MySqlSelect { From = Quote(((DbScanExpression)expression).Target.Name), Alias = "t" + _aliasCount++ };
                case DbExpressionKind.Filter:
                    DbFilterExpression filter = (DbFilterExpression)expression;
                    MySqlSelect filtered = Input(filter.Input.Expression, filter.Input.VariableName, false);
                    filtered.Where.Add(filter.Predicate.Accept(this));
                    return filtered;
                case DbExpressionKind.Project:
                    DbProjectExpression project = (DbProjectExpression)expression;
                    MySqlSelect projected = Input(project.Input.Expression, project.Input.VariableName, false);
                    projected.Columns = project.Projection.Accept(this);
                    return projected;
                case DbExpressionKind.Distinct:
                    MySqlSelect distinct = Input(((DbDistinctExpression)expression).Argument, null, true);
                    distinct.Distinct = true;
                    return distinct;
                case DbExpressionKind.Limit:
                    DbLimitExpression limit = (DbLimitExpression)expression;
                    MySqlSelect limited = Input(limit.Argument, null, true);
                    limited.Limit = limit.Limit.Accept(this);
                    return limited;
                case DbExpressionKind.GroupBy:
                    DbGroupByExpression groupBy = (DbGroupByExpression)expression;
                    MySqlSelect grouped = Input(groupBy.Input.Expression, groupBy.Input.VariableName, false);
                    _aliases[groupBy.Input.GroupVariableName] = grouped.Alias;
                    RowType row = (RowType)((CollectionType)groupBy.ResultType.EdmType).TypeUsage.EdmType;
                    List<string> keys = groupBy.Keys.Select(k => k.Accept(this)).ToList();
                    List<string> columns = keys.Select((k, i) => k + " AS " + Quote(row.Properties[i].Name)).ToList();
                    foreach (DbFunctionAggregate aggregate in groupBy.Aggregates)
                    {
                        // Only COUNT is written here, while the library's provider also writes
                        // SUM, MIN, MAX and AVG.
                        if (aggregate.Function.Name != "Count" && aggregate.Function.Name != "BigCount")
                        {
                            throw new NotSupportedException(aggregate.Function.Name);
                        }
                        columns.Add("COUNT(" + (aggregate.Distinct ? "DISTINCT " : "") + aggregate.Arguments[0].Accept(this) + ") AS " + Quote(row.Properties[columns.Count].Name));
                    }
                    grouped.Columns = string.Join(", ", columns);
                    grouped.GroupBy = keys.Count > 0 ? string.Join(", ", keys) : null;
                    return grouped;
                default:
                    throw Unsupported(expression);
            }
        }

        /// <summary>
        /// The source of a relational node, as a select that the node may extend; it is wrapped as a
        /// derived table when its limit, or its projection where the node needs the whole rows, is set.
        /// </summary>
        private MySqlSelect Input(DbExpression input, string variableName, bool keepsProjection)
        {
            MySqlSelect select = Relation(input);
            if (select.Limit != null || (!keepsProjection && (select.Columns != null || select.Distinct)))
            {
                select = new MySqlSelect { From = "(" + select + ")", Alias = "t" + _aliasCount++ };
            }
            if (variableName != null)
            {
                _aliases[variableName] = select.Alias;
            }
            return select;
        }

        public override string Visit(DbScanExpression expression)
        {
            return Relation(expression).ToString();
        }

        public override string Visit(DbFilterExpression expression)
        {
            return Relation(expression).ToString();
        }

        public override string Visit(DbProjectExpression expression)
        {
            return Relation(expression).ToString();
        }

        public override string Visit(DbDistinctExpression expression)
        {
            return Relation(expression).ToString();
        }

        public override string Visit(DbLimitExpression expression)
        {
            return Relation(expression).ToString();
        }

        public override string Visit(DbGroupByExpression expression)
        {
            return Relation(expression).ToString();
        }

        public override string Visit(DbNewInstanceExpression expression)
        {
            RowType row = expression.ResultType.EdmType as RowType;
            if (row == null)
            {
                throw Unsupported(expression);
            }
            return string.Join(", ", expression.Arguments.Select((a, i) => a.Accept(this) + " AS " + Quote(row.Properties[i].Name)));
        }

        public override string Visit(DbPropertyExpression expression)
        {
            return expression.Instance.Accept(this) + "." + Quote(expression.Property.Name);
        }

        public override string Visit(DbVariableReferenceExpression expression)
        {
            return _aliases[expression.VariableName];
        }

        public override string Visit(DbParameterReferenceExpression expression)
        {
            return Parameter(expression.ParameterName, null);
        }

        public override string Visit(DbConstantExpression expression)
        {
            return Parameter("p" + _command.Parameters.Count, expression.Value);
        }

        public override string Visit(DbNullExpression expression)
        {
            return "NULL";
        }

        public override string Visit(DbComparisonExpression expression)
        {
            string comparison;
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Equals:
                    comparison = " = ";
                    break;
                case DbExpressionKind.GreaterThanOrEquals:
                    comparison = " >= ";
                    break;
                case DbExpressionKind.LessThan:
                    comparison = " < ";
                    break;
                default:
                    // Only =, >= and < are written here, while the library's provider also writes
                    // <>, > and <=.
                    throw Unsupported(expression);
            }
            return "(" + expression.Left.Accept(this) + comparison + expression.Right.Accept(this) + ")";
        }

        public override string Visit(DbAndExpression expression)
        {
            return "(" + expression.Left.Accept(this) + " AND " + expression.Right.Accept(this) + ")";
        }

        public override string Visit(DbNotExpression expression)
        {
            return "(NOT " + expression.Argument.Accept(this) + ")";
        }

        public override string Visit(DbIsEmptyExpression expression)
        {
            return "(NOT EXISTS (" + expression.Argument.Accept(this) + "))";
        }

        public override string Visit(DbExpression expression)
        {
            throw Unsupported(expression);
        }

        /// <summary>
        /// This and each Visit below throws here. The library's provider writes SQL for these
        /// kinds, including joins, ORDER BY, OFFSET, OR, LIKE, IS NULL and function calls.
        /// </summary>
        public override string Visit(DbApplyExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbArithmeticExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbCaseExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbCastExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbCrossJoinExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbDerefExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbElementExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbExceptExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbFunctionExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbEntityRefExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbRefKeyExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbIntersectExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbIsNullExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbIsOfExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbJoinExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbLikeExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbOfTypeExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbOrExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbQuantifierExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbRefExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbRelationshipNavigationExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbSortExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbSkipExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbTreatExpression expression)
        {
            throw Unsupported(expression);
        }

        public override string Visit(DbUnionAllExpression expression)
        {
            throw Unsupported(expression);
        }
    }
}
