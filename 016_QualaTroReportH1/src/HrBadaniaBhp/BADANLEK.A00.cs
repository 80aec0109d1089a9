/*
 * Prepares and runs the report: column visibility and orientation follow the dod_opis and
 * druk_stan flags, counters and sentinel values are reset, the inputs are checked, then algorithm
 * 90 and header 91 run with selekcja raised before the rows are sorted.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrBadaniaBhp
{
    public partial class BADANLEK: ReportBase
    {
        public void A00()
        {
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Kategoria", true);
            ColumnHide("p02", "Numer", true);
            ColumnHide("p03", "Dział", true);
            ColumnHide("p04", "Miejsce pracy", true);
            ColumnHide("p05", "Nazwisko i imię", true);
            ColumnHide("p06", "Rodzaj", true);
            ColumnHide("p07", "Data badania", true);
            ColumnHide("p08", "Data kolejnego", true);

            if (dod_opis)
            {
                Orientacja(1);

                ColumnHide("p09,P09", "Kod ubezpieczenia", true);
                ColumnHide("p10,P10", "Data um. do", true);
                ColumnHide("p11,P11", "Opis", true);
            }
            else
            {
                Orientacja(0);

                ColumnHide("p09,P09", "Kod ubezpieczenia", false);
                ColumnHide("p10,P10", "Data um. do", false);
                ColumnHide("p11,P11", "Opis", false);
            }

            if (druk_stan)
                ColumnHide("p12,P12", "Stanowisko", true);
            else
                ColumnHide("p12,P12", "Stanowisko", false);

            p = 0;
            // Sentinel value that the check at the end compares against to tell whether a
            // department was set in the meantime.
            dzial = "><><";

            // Only an explicitly given report type needs the date, because an empty type is turned
            // into "Z" only after this check.
            if (!IsEmpty(typ_raportu))
            {
                if (IsEmpty(d_waznosci))
                {
                    Show("Raport wymaga podania daty stanu na dzień");
                    return;
                }
            }

            typ_raportu = IsEmpty(typ_raportu) ? "Z" : typ_raportu;
            nr_old = "<><><>";

            // selekcja is true only while step 90 and header 91 run.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;

            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);

            // Prints the department in column p03 only when sorting by "D" and dzial no longer
            // holds the sentinel.
            if (!IsEmpty(sort) && sort == "D" && dzial != "><><") //dział podany
            {
                DruP("p03", "", "", "", dzial, "", "", "", "", "", "", "");
            }
        }
    }
}
