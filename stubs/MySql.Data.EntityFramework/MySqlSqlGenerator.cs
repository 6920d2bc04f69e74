// Stand-in for MySQL's EF6 provider (MySql.Data.EntityFramework), which no registry here serves.
// Writes MySQL text for the command-tree shapes that this project's queries and saves produce;
// any other shape throws NotSupportedException. Constants go in as parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using MySql.Data.MySqlClient;

namespace MySql.Data.EntityFramework
{
    internal class MySqlSqlGenerator
    {
        /// <summary>
        /// How the columns of one row of a relation are named: through an alias, or, for a join,
        /// through the rows of its inputs by their variable names.
        /// </summary>
        private class Shape
        {
            public string Alias;
            public Dictionary<string, Shape> Members;
        }

        /// <summary>
        /// One SELECT being built; clauses merge into it while SQL's clause order allows, else it
        /// becomes a derived table of the next one.
        /// </summary>
        private class Select
        {
            public string From;
            public List<string> Where = new List<string>();
            public string OrderBy;
            public string Limit;
            public string Columns;
            public bool IsJoin;
            public Shape Element;

            public string Sql()
            {
                var sql = "SELECT " + (Columns ?? "*") + " FROM " + From;
                if (Where.Count > 0) sql += " WHERE " + string.Join(" AND ", Where);
                if (OrderBy != null) sql += " ORDER BY " + OrderBy;
                if (Limit != null) sql += " LIMIT " + Limit;
                return sql;
            }
        }

        private readonly MySqlCommand command;
        private readonly Dictionary<string, Shape> variables = new Dictionary<string, Shape>();
        private int aliasCount;

        public MySqlSqlGenerator(MySqlCommand command)
        {
            this.command = command;
        }

        public string Generate(DbCommandTree tree)
        {
            switch (tree)
            {
                case DbQueryCommandTree query:
                    return Relation(query.Query).Sql();
                case DbInsertCommandTree insert:
                    return Insert(insert);
                case DbUpdateCommandTree update when update.Returning == null:
                    return "UPDATE " + Target(update.Target) + " SET "
                        + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Scalar(c.Property) + " = " + Scalar(c.Value)))
                        + " WHERE " + Scalar(update.Predicate);
                case DbDeleteCommandTree delete:
                    return "DELETE FROM " + Target(delete.Target) + " WHERE " + Scalar(delete.Predicate);
            }
            throw new NotSupportedException(tree.GetType().Name);
        }

        private string Insert(DbInsertCommandTree insert)
        {
            var table = Target(insert.Target);
            var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
            var sql = "INSERT INTO " + table + " (" + string.Join(", ", clauses.Select(c => Scalar(c.Property)))
                + ") VALUES (" + string.Join(", ", clauses.Select(c => Scalar(c.Value))) + ")";
            if (insert.Returning != null)
            {
                // The generated key is read back in the same command.
                var entityType = (EntityType)insert.Target.VariableType.EdmType;
                sql += "; SELECT " + Columns(insert.Returning) + " FROM " + table
                    + " WHERE " + Quote(entityType.KeyMembers[0].Name) + " = LAST_INSERT_ID()";
            }
            return sql;
        }

        /// <summary>
        /// The table of an insert, update or delete; its columns are named without an alias.
        /// </summary>
        private string Target(DbExpressionBinding target)
        {
            variables[target.VariableName] = new Shape();
            return Table((DbScanExpression)target.Expression);
        }

        private static string Table(DbScanExpression scan)
        {
            return Quote(scan.Target.Table ?? scan.Target.Name);
        }

        private Select Relation(DbExpression expression)
        {
            switch (expression)
            {
                case DbFilterExpression filter:
                {
                    var select = Input(filter.Input, s => s.Columns == null && s.OrderBy == null && s.Limit == null);
                    select.Where.Add(Scalar(filter.Predicate));
                    return select;
                }
                case DbProjectExpression project:
                {
                    var select = Input(project.Input, s => s.Columns == null);
                    select.Columns = Columns(project.Projection);
                    select.Element = null;
                    return select;
                }
                case DbSortExpression sort:
                {
                    // Kept on the SELECT that the Project above it joins, since MariaDB drops an
                    // ORDER BY without LIMIT inside a derived table.
                    var select = Input(sort.Input, s => s.Columns == null && s.OrderBy == null && s.Limit == null);
                    select.OrderBy = string.Join(", ", sort.SortOrder.Select(k => Scalar(k.Expression) + (k.Ascending ? "" : " DESC")));
                    return select;
                }
                case DbLimitExpression limit:
                {
                    var select = Relation(limit.Argument);
                    if (select.Limit != null || select.IsJoin)
                    {
                        select = Wrap(select, "Limit" + ++aliasCount);
                    }
                    select.Limit = Scalar(limit.Limit);
                    return select;
                }
                case DbJoinExpression join when join.ExpressionKind != DbExpressionKind.FullOuterJoin:
                {
                    var left = JoinInput(join.Left);
                    var right = JoinInput(join.Right);
                    var kind = join.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : " LEFT OUTER JOIN ";
                    return new Select
                    {
                        From = left + kind + right + " ON " + Scalar(join.JoinCondition),
                        IsJoin = true,
                        Element = new Shape { Members = new Dictionary<string, Shape> { [join.Left.VariableName] = variables[join.Left.VariableName], [join.Right.VariableName] = variables[join.Right.VariableName] } }
                    };
                }
            }
            // This stub handles only filter, project, sort, limit and non-full joins; group-by,
            // skip and any other shape throws here, while MySQL's provider translates group-by and
            // skip queries.
            throw new NotSupportedException(expression.ExpressionKind.ToString());
        }

        /// <summary>
        /// The relation a binding ranges over, merged into when canMerge allows, else wrapped as a
        /// derived table named by the binding's variable.
        /// </summary>
        private Select Input(DbExpressionBinding binding, Func<Select, bool> canMerge)
        {
            Select select;
            if (binding.Expression is DbScanExpression scan)
            {
                select = new Select { From = Table(scan) + " AS " + Quote(binding.VariableName), Element = new Shape { Alias = binding.VariableName } };
            }
            else
            {
                select = Relation(binding.Expression);
                if (!canMerge(select))
                {
                    select = Wrap(select, binding.VariableName);
                }
            }
            select.IsJoin = false;
            variables[binding.VariableName] = select.Element;
            return select;
        }

        private string JoinInput(DbExpressionBinding binding)
        {
            if (binding.Expression is DbScanExpression scan)
            {
                variables[binding.VariableName] = new Shape { Alias = binding.VariableName };
                return Table(scan) + " AS " + Quote(binding.VariableName);
            }
            var select = Relation(binding.Expression);
            if (select.IsJoin)
            {
                variables[binding.VariableName] = select.Element;
                return "(" + select.From + ")";
            }
            variables[binding.VariableName] = new Shape { Alias = binding.VariableName };
            return "(" + select.Sql() + ") AS " + Quote(binding.VariableName);
        }

        private Select Wrap(Select inner, string alias)
        {
            if (inner.Columns == null && inner.Element.Members != null)
            {
                throw new NotSupportedException("A join with no projection inside a derived table");
            }
            return new Select { From = "(" + inner.Sql() + ") AS " + Quote(alias), Element = new Shape { Alias = alias } };
        }

        private string Columns(DbExpression projection)
        {
            if (!(projection is DbNewInstanceExpression row) || !(row.ResultType.EdmType is RowType rowType))
            {
                throw new NotSupportedException("A projection that is not a flat row");
            }
            return string.Join(", ", row.Arguments.Select((argument, i) => Scalar(argument) + " AS " + Quote(rowType.Properties[i].Name)));
        }

        private Shape ShapeOf(DbExpression instance)
        {
            switch (instance)
            {
                case DbVariableReferenceExpression variable:
                    return variables[variable.VariableName];
                case DbPropertyExpression property when ShapeOf(property.Instance).Members is Dictionary<string, Shape> members:
                    return members[property.Property.Name];
            }
            throw new NotSupportedException(instance.ExpressionKind.ToString());
        }

        private string Scalar(DbExpression expression)
        {
            switch (expression)
            {
                case DbPropertyExpression property:
                {
                    var shape = ShapeOf(property.Instance);
                    return (shape.Alias == null ? "" : Quote(shape.Alias) + ".") + Quote(property.Property.Name);
                }
                case DbConstantExpression constant:
                    return Parameter(constant.Value, constant.ResultType);
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbNullExpression _:
                    return "NULL";
                case DbComparisonExpression comparison:
                    return "(" + Scalar(comparison.Left) + Operators[comparison.ExpressionKind] + Scalar(comparison.Right) + ")";
                case DbAndExpression and:
                    return "(" + Scalar(and.Left) + " AND " + Scalar(and.Right) + ")";
                case DbOrExpression or:
                    return "(" + Scalar(or.Left) + " OR " + Scalar(or.Right) + ")";
                case DbNotExpression not:
                    return "(NOT " + Scalar(not.Argument) + ")";
                case DbIsNullExpression isNull:
                    return "(" + Scalar(isNull.Argument) + " IS NULL)";
                case DbInExpression inList:
                    return "(" + Scalar(inList.Item) + " IN (" + string.Join(", ", inList.List.Select(Scalar)) + "))";
                case DbCaseExpression caseExpression:
                    return "(CASE" + string.Concat(caseExpression.When.Select((when, i) => " WHEN " + Scalar(when) + " THEN " + Scalar(caseExpression.Then[i])))
                        + " ELSE " + Scalar(caseExpression.Else) + " END)";
                case DbCastExpression cast when IsInteger(cast.ResultType):
                    return "CAST(" + Scalar(cast.Argument) + " AS SIGNED)";
            }
            // Arithmetic, LIKE and function-call expressions throw here in this stub, while
            // MySQL's provider writes them as SQL.
            throw new NotSupportedException(expression.ExpressionKind.ToString());
        }

        private static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string>
        {
            [DbExpressionKind.Equals] = " = ",
            [DbExpressionKind.NotEquals] = " <> ",
            [DbExpressionKind.LessThan] = " < ",
            [DbExpressionKind.LessThanOrEquals] = " <= ",
            [DbExpressionKind.GreaterThan] = " > ",
            [DbExpressionKind.GreaterThanOrEquals] = " >= ",
        };

        private string Parameter(object value, TypeUsage type)
        {
            var name = "const" + command.Parameters.Count;
            command.Parameters.Add(new MySqlParameter { ParameterName = name, DbType = DbTypeOf(type), Value = value });
            return "@" + name;
        }

        private static bool IsInteger(TypeUsage type)
        {
            var kind = ((PrimitiveType)type.EdmType).PrimitiveTypeKind;
            return kind == PrimitiveTypeKind.Int32 || kind == PrimitiveTypeKind.Int64 || kind == PrimitiveTypeKind.Int16 || kind == PrimitiveTypeKind.SByte;
        }

        public static DbType DbTypeOf(TypeUsage type)
        {
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.SByte: return DbType.SByte;
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Single: return DbType.Single;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                case PrimitiveTypeKind.String: return DbType.String;
            }
            // Decimal, Double, Byte and the other kinds not listed throw here in this stub, while
            // MySQL's provider maps them to DbTypes.
            throw new NotSupportedException(type.EdmType.Name);
        }

        private static string Quote(string name)
        {
            return "`" + name + "`";
        }
    }
}
