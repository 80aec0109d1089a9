/*
 * Three report sections print named tables in turn: each sets the column layout tp with Tabl, then
 * passes its name to DTVDru or walks the rows itself, and A02 and A03 drop each table with
 * DTVRemove afterwards.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsLokaty
{
    public partial class LOKKONTR : ReportBase
    {
        public void A02()
        {

            p2 = 0;
            // When salda is true, only the second Tabl slot changes, from -1 to 4.
            if (salda == false)
                tp = Tabl( -1, -1, -1, -1, -1, 1, 2, 3);
            else
                tp = Tabl( -1, 4, -1, -1, -1, 1, 2, 3);
            DTVDru("SUMLOK", "p04", "tp");

            tp = Tabl(-1, -1, -1, -1, -1, 1, 2, 3);
            DTVRemove("SUMLOK");

            tp = Tabl(-1, -1, -1, -1, -1, 1, -1, 2);
            DTVDru("SALDOLOK", "p06", "tp");
            DTVRemove("SALDOLOK");
        }
        public void A03()
        {
            p2 = 0;
            tp = Tabl(-1, -1, -1, -1, -1, 1, 2, 3);
            DTVDru("SUMKONTR", "p05", "tp");
            DTVRemove("SUMKONTR");

            tp = Tabl(3, -1, -1, -1, -1, 1, -1, 2);
            r = DTVCount("SALDOKONTR");
            // Rows are read by 1-based index up to the count r; dtp[1] and dtp[2] fill E17, and
            // dtp[3] goes to DruY.
            for (int i = 1; i <= r; i++)
            {
                KeyV = DTVReadKeyV("SALDOKONTR", i);
                dtp = DTVTabl("SALDOKONTR", KeyV);
                DruP("E17", "", "", "", "", "", dtp[1], "", dtp[2]);
                LineMove(-1, "e17");
                ilosc_lini = DruY("e17", dtp[3]);
            }
            DTVRemove("SALDOKONTR");
            opis = 0;
        }
        public void A04()
        {
            tp = Tabl(-1, -1, -1, -1, -1, 1, 2, 3);
            DTVDru("SUMALL", "p05", "tp");

            tp = Tabl(-1, -1, -1, -1, -1, 1, -1, 2);
            DTVDru("SALDOALL", "p05", "tp");
        }
    }
}
