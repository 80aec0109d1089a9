/*
 * Implements IDbDataParameter with only a name and a value. Every other member throws
 * NotSupportedException on get or set, so this type works only with code that reads nothing but
 * ParameterName and Value.
 */
using System;
using System.Data;

namespace QualaTro.Algor.Utils
{
    public class DbParameter : IDbDataParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }

        /// <summary>
        /// Any provider that reads Precision, Scale, Size, DbType, Direction, IsNullable or the
        /// source column members gets an exception instead of a default value.
        /// </summary>
        public byte Precision { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public byte Scale { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int Size { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public DbType DbType { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public ParameterDirection Direction { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public bool IsNullable => throw new NotSupportedException();
        public string SourceColumn { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public DataRowVersion SourceVersion { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        /// <summary>
        /// Sets only the name and value in one call; neither argument is checked, so null passes
        /// through unchanged.
        /// </summary>
        public static DbParameter Create(string parameter, object value) =>
            new DbParameter() { ParameterName = parameter, Value = value };
    }
}
