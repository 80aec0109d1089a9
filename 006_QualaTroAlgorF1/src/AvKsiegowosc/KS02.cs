/*
 * Two checks for KS02: A06 tests whether the toolbar year and month are archived, and A09 checks
 * that pride has the length set for the firm. Each failure shows a message and sets result to
 * false.
 */
using System.Linq;
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KS02 : AlgorBase
    {
        public void A06()
        {
            r = ToInt(GetToolStripValue("KS02", "KS02_rok"));
            m = ToInt(mc);
            TN = RMArchiw("F1", r, m);
            if (TN)
            {	ShowM("Rok archiwalny - poprawa niemożliwa!!",
                        "Komunikat", 0, 2);
                        result = false;
            }

        }

        public void A09()
        {
            T = (object[])ReadField("pride");
            x = Length(T[0]);
            // The expected length comes from the first row of firma.
            SqlSetCommand(" SELECT nrpridep_dl from firma",0);
            SqlOpenQuery(0, null);
            TWynik=(object[])ReadSelect(0);
            if (TWynik[0] != x  )
            {
                ShowM("Niewłaściwa długość numeru księgowego - Popraw!!",
                        "Komunikat", 0, 2);
                        result = false;
            }
        }

    }
}
