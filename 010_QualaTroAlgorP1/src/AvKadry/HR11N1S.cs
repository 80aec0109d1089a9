/*
 * HR11N1S derives from AlgorBase, and its A01 calls GridRefresh with the literal "HR11N1S", which
 * is this class's own name.
 */
using System.Transactions;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HR11N1S : AlgorBase
    {
        public void A01()
        {
            GridRefresh("HR11N1S");
        }
    }
}
