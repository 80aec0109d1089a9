/*
 * Prints a cost settlement for one record, listing each queried cost, up to two advances taken
 * from T1, both totals, and their difference as an amount to pay out or, if negative, to return.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.Delegacje
{
    public partial class BHR20CSDRU1 : ReportBase
    {
        public void A00()
        {
            brak_zaliczek_w_kasie = true;
            T = ReadField("id");
            s = 0;
            raport = "BHR20CSDRU1";
            RunAlgor(raport, 90);
            Header(raport, 91);
            TOrder = Tabl(0);
            TKumul = Tabl(100);
            SqlSorti("t", TOrder, TKumul);
            LineMove(1, "n03");
            SqlSetCommand(s2);
            SqlAddParameterT<long>("_id", T[0]);
            // The command in s2 runs with the first value read from the id field as _id.
            SqlOpenQuery(1, null);
            // Lista kosztów
            DruP("k01", "", "Wartość", "Waluta", "Kurs", "Wartość PLN");
            sk = 0;
            sz = 0;
            dynamic s1;
            while (SqlRead(1, out s1))
            {
                DruP("k02", s1[0], s1[1], s1[2], ToString(s1[3]), s1[4]);
                // Only column index 4 is summed, the one under the last heading.
                sk = sk + s1[4];
            }
            if (T1[10] != 0)
            {
                DruP("k02", "Zaliczka PLN", T1[10], "PLN", "", T1[10]);
                sz = sz + T1[10];
            }
            if (T1[11] != 0)
            {
                DruP("k02", "Zaliczka ", T1[11], T1[12], ToString(T1[14]), T1[15]);
                // T1[15] is added rather than T1[11], so this advance is summed in the same column
                // as the costs.
                sz = sz + T1[15];
            }
            DruP("k03", "", "", "", "Suma kosztów", sk);
            DruP("k03", "", "", "", "Suma zaliczek", sz);
            s = sk - sz;
            if (s >= 0)
            {
                DruP("k03", "", "", "", "Suma do wypłaty", s);
            }
            else
            {
                // Negated so a refund prints as positive: costs 300 and advances 500 give -200,
                // printed as 200.
                s = -1 * s;
                DruP("k03", "", "", "", "Suma do zwrotu", s);
            }
            LineMove(3, "n03");
            DruP("m02", "", "..........................................................................", "", "", "", "", "");
            DruP("m02", "", "Sprawdzono pod względem formalnym i rachunkowym", "", "", "", "", "");
        }
    }
}
