/*
 * Deletes the current declaration after the user confirms, but refuses when its status is set; one
 * field read feeds the check, the prompt text and the delete's id parameter.
 */
using System.Dynamic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.P1.Pit8c2009xml
{
    public class PIT8CDEL : AlgorBase
    {
        public void A00()
        {
            // With no records there is nothing to delete, so the method does nothing.
            il = RecCount();
            if (il > 0)
            {
                TGr = (object[]) ReadField("id", "status", "nr_kontr", "nazwisko", "imie", "korekta");
                if (!IsEmpty(TGr[1]))
                {
                    ShowM("Nie można kasować deklaracji, które są wysłane.", "Księgowość", 0, 2);
                }
                else
                {
                    k = ShowM("Czy skasować deklarację " + ToString(TGr[2]) + " " + TGr[3] + " " + TGr[4] + ", wersję " + ToString(TGr[5]) +
                          " ?", "Księgowość", 4);
                    // Only reply code 6 deletes; any other answer leaves the record.
                    if (k == 6)
                    {
                        SqlSetCommand(" DELETE FROM pl_deklaracja where id = :idd ", 0);
                        SqlAddParameter("idd", TGr[0]);
                        SqlOpenDml();
                        // Refreshes KS24A so the removed row disappears.
                        GridRefresh("KS24A");
                    }
                }
            }
        }
    }
}
