/*
 * Declares a disposable cursor over tabular data: callers read the column names, types and counts,
 * then pull rows as arrays or name-keyed dictionaries, and Reset starts again.
 */
using System;
using System.Collections.Generic;

namespace Eden.Src.AlgorEngine {
    public interface IDataTableAdapter : IDisposable {
        object[] GetNextRowValues();
        int RowCount { get; }
        int ColCount { get; }
        int CurrentRow { get; }
        Type[] GetColumnTypes();
        string[] GetColumnNames();
        IDictionary<string, object> GetNextRowValuesAsDict();
        IDictionary<string, object> GetPreviousRowValuesAsDict();
        void Reset();
    }
}
