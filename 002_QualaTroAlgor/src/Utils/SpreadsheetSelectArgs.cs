/*
 * Carries the spreadsheet element ID, an SQL select text and its parameters for loading
 * spreadsheet data.
 */
using System.Collections.Generic;
using System.Data;

namespace QualaTro.Algor.Utils
{
    public class SpreadsheetSelectArgs
    {
        /// <summary>
        /// The list is created with the object and cannot be replaced, so callers add parameters to
        /// it.
        /// </summary>
        public List<IDbDataParameter> Parameters { get; } = new List<IDbDataParameter>();

        public SpreadsheetSelectArgs(long id)
        {
            SpreadsheetElementId = id;
        }

        public long SpreadsheetElementId { get; }
        public string Select { get; set; }
    }
}
