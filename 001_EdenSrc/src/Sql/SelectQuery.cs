/*
 * Builds a PostgreSQL SELECT from separately stored clauses and lets callers add WHERE conditions
 * one at a time. The live WHERE text sits in a StringBuilder that AddWhereCondition grows.
 * firstWhere keeps a baseline that ResetWhereConditions restores. AddPermissionWhere changes only
 * that baseline, so it takes effect at the next reset. ToString emits each clause only when its
 * text is non-blank.
 */
using System.Text;
using Npgsql;

namespace Eden.Src.Sql
{
    public class SelectQuery
    {
        readonly string select;
        readonly string from;
        StringBuilder where;
        string groupBy;
        string having;
        string union;
        string orderBy;
        int limit;
        int offset;
        /// <summary>
        /// Baseline WHERE text; starts as the constructor's where argument and grows only through
        /// AddPermissionWhere.
        /// </summary>
        string firstWhere;
        public string FirstWhere { get => firstWhere; }

        public SelectQuery(string select, string from, string where, string groupBy, string having, string union, string orderBy, int limit, int offset)
        {
            this.select = select;
            this.from = from;
            this.where = new StringBuilder(where);
            this.firstWhere =where;
            this.groupBy = groupBy;
            this.having = having;
            this.union = union;
            this.orderBy = orderBy;
            this.limit = limit;
            this.offset = offset;
        }

        /// <summary>
        /// The chained call seeds both from the baseline; the body then copies the source's live
        /// text, so added conditions carry over while the baseline stays separate.
        /// </summary>
        public SelectQuery(SelectQuery selectQuery) : this(selectQuery.Select, selectQuery.From, selectQuery.firstWhere, selectQuery.groupBy, selectQuery.having, selectQuery.union, selectQuery.orderBy, selectQuery.limit, selectQuery.offset)
        {
            this.where = new StringBuilder(selectQuery.where.ToString());
        }

        public override string ToString()
        {
            return ToString(true);
        }

        public string ToString(bool withWhere)
        {

            var buf = new StringBuilder().Append("SELECT ").Append(this.select);
            // Trim is called on from, groupBy, having, union and orderBy, so none may be null.
            // Example: select *, from t, other clauses blank, limit 10, offset 20 gives SELECT *
            // FROM t LIMIT 10 OFFSET 20.
            if (!string.IsNullOrEmpty(from.Trim()))
            {
                buf.Append(" FROM ").Append(this.from);
            }
            if (withWhere && !string.IsNullOrEmpty(where.ToString().Trim()))
            {
                buf.Append(" WHERE ").Append(this.where.ToString());
            }
            if (!string.IsNullOrEmpty(groupBy.Trim()))
            {
                buf.Append(" GROUP BY ").Append(this.groupBy);
            }
            if (!string.IsNullOrEmpty(having.Trim()))
            {
                buf.Append(" HAVING ").Append(this.having);
            }
            if (!string.IsNullOrEmpty(union.Trim()))
            {
                buf.Append(" UNION ").Append(this.union);
            }
            if (!string.IsNullOrEmpty(orderBy.Trim()))
            {
                buf.Append(" ORDER BY ").Append(this.orderBy);
            }
            // A limit of 0 or more also emits OFFSET; -1 drops both.
            if (limit > -1)
            {
                buf.Append(" LIMIT ").Append(limit.ToString()).Append(" OFFSET ").Append(offset.ToString());
            }

            return buf.ToString();
        }

        /// <param name="op">&lt;, ? ...</param>
        /// <param name="value">value to be compared</param>
        public void AddWhereCondition(string mappingName, string op, object value)
        {
            // Existing text is wrapped so the new condition forms its own AND group: a=1 plus (b,
            // =, 5) becomes (a=1) AND (b = 5).
            bool wasWhere = where.Length > 0;
            if (wasWhere)
            {
                where.Insert(0, "(").Append(") AND (");
            }
            // Substring(2) drops the first two characters, so f_id_kontr becomes id_kontr; for the
            // from kraty.kro_zlec each ^ is also removed from op.
            if (mappingName.StartsWith("f_id_"))
            {
                mappingName = mappingName.Substring(2);
                if(from == "kraty.kro_zlec")
                {
                    op = op.Replace("^", "");
                }
            }
            // Catches names that still contain this text after the step above, such as ones with a
            // prefix; op gets the same rename.
            if (mappingName.Contains("f_id_kontr_perso"))
            {
                mappingName = mappingName.Replace("f_id_kontr_perso", "id_kontr_perso");
                op = op.Replace("f_id_kontr_perso", "id_kontr_perso");
                if (from == "kraty.kro_zlec")
                {
                    op = op.Replace("^", "");
                }
            }
            where.Append(mappingName).Append(" ").Append(op).Append(" ");
            // Strings are quoted with inner quotes doubled, so O'Neil becomes 'O''Neil'; other
            // values, MyDBNull included, go in as their ToString text.
            if (value is string)
            {
                where.Append("'").Append(value.ToString().Replace("'", "''")).Append("'");
            }
            else
            {
                where.Append(value.ToString());
            }
            if (wasWhere)
            {
                where.Append(")");
            }
        }

        public string From
        {
            get => from;
        }

        public string OrderBy
        {
            get => orderBy;
        }

        public string Where
        {
            get => where.ToString();
        }

        public string Select
        {
            get => select;
        }

        public string GroupBy 
        { 
            get => groupBy; 
        }
        public string Having
        {
            get => having;
        }
        public string Union 
        { 
            get => union; 
        }

        /// <summary>
        /// Drops every condition added since construction or the last reset, keeping any permission
        /// conditions.
        /// </summary>
        public void ResetWhereConditions()
        {
            where=new StringBuilder(firstWhere);
        }
        /// <summary>
        /// Example: baseline a=1 plus u=2 gives (u=2) AND a=1; an empty baseline gives u=2
        /// unwrapped.
        /// </summary>
        public void AddPermissionWhere(string where)
        {
            if (string.IsNullOrEmpty(firstWhere))
            {
                firstWhere = where;
                return;
            }
            firstWhere = "(" + where + ") AND " + firstWhere;

        }

    }

    /// <summary>
    /// Passed as a value to AddWhereCondition, it appears as a bare NULL.
    /// </summary>
    public struct MyDBNull
    {
        public override string ToString()
        {

            return "NULL";
        }

    }
}
