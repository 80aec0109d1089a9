/*
 * Gives the partial class HR11N1P, derived from AlgorBase, a public parameterless constructor with
 * an empty body.
 */
using System.Transactions;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.P1.AvKadry
{
    public partial class HR11N1P : AlgorBase
    {
        public HR11N1P()
        { }
    }
}
