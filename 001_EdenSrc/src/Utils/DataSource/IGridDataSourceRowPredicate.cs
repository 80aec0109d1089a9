/*
 * Decides which rows a filtered view keeps, one row at a time. Each predicate reads a row only
 * through IGridDataSourceRowView. The composite joins other predicates with a logical AND. The
 * shared empty instance stands for no filter at all.
 */
namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>Which rows a filtered view keeps.</summary>
    public interface IGridDataSourceRowPredicate
    {
        bool Matches(IGridDataSourceRowView row);
    }

    /// <summary>Keeps every row: the filter is off.</summary>
    public sealed class EmptyGridDataSourceRowPredicate : IGridDataSourceRowPredicate
    {
        /// <summary>
        /// There is one shared instance, and the private constructor stops any other from being
        /// made.
        /// </summary>
        public static readonly EmptyGridDataSourceRowPredicate Instance = new EmptyGridDataSourceRowPredicate();

        private EmptyGridDataSourceRowPredicate()
        {
        }

        public bool Matches(IGridDataSourceRowView row)
        {
            return true;
        }
    }

    /// <summary>Keeps the rows whose column's text contains the given text, ignoring case.</summary>
    public class ContainsGridDataSourceRowPredicate : IGridDataSourceRowPredicate
    {
        private readonly string columnName;
        private readonly string text;

        public ContainsGridDataSourceRowPredicate(string columnName, string text)
        {
            this.columnName = columnName;
            // A null search text is turned into an empty one, so Matches never has to check for
            // null.
            this.text = text ?? string.Empty;
        }

        public bool Matches(IGridDataSourceRowView row)
        {
            var value = row.GetValue(this.columnName);
            // A null or DBNull cell matches only when the search text is empty.
            if (value == null || value == DBNull.Value)
            {
                return this.text.Length == 0;
            }
            // Matching is a culture-aware search for a substring that ignores case. For example,
            // "kow" matches "KOWALSKI". An empty text matches every value, because IndexOf("")
            // returns 0.
            return value.ToString().IndexOf(this.text, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }
    }

    /// <summary>Keeps the rows that every one of the predicates keeps.</summary>
    public class CompositeGridDataSourceRowPredicate : IGridDataSourceRowPredicate
    {
        private readonly IList<IGridDataSourceRowPredicate> predicates;

        public CompositeGridDataSourceRowPredicate(IEnumerable<IGridDataSourceRowPredicate> predicates)
        {
            // The sequence is copied once here, so a lazy source is enumerated a single time and
            // later changes to it have no effect.
            this.predicates = predicates.ToList();
        }

        public bool Matches(IGridDataSourceRowView row)
        {
            // All stops at the first predicate that rejects the row. An empty list keeps every
            // row.
            return this.predicates.All(x => x.Matches(row));
        }
    }
}
