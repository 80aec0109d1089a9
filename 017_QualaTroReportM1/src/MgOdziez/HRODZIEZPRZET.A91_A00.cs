/*
 * Builds a listing of work clothing to be issued. A91 sets the report flags and prints a two-row
 * column header. A00 registers the columns and runs step 90 of raportShort with selection on, then
 * header 91. It then sorts the results and, when suma is set, appends a count of rows for each
 * rodzaj.
 */
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.MgOdziez;

public partial class HRODZIEZPRZET : QualaTro.Algor.ReportBase
{








    public void A91()
    {
        raport_strona = true;
        raport_move = true;
        raport_nazwa = "Odzież robocza do wydania";
        raport_selekcja = true;
        raport_nazwa_rm1 = "";
        raport_nazwa_rm2 = "";
        RunAlgor("NAGLOWEK0");

        // Rows p21 and p22 stack into two-line captions, so "Data" sits over "wydania".
        DruP(new[]{"p21","Lp.", "Numer", "Nazwisko", "Imię", "Indek", "Rodzaj", "Informacja","Data   ","  "});
        DruP(new[]{"p22","   ", "     ", "        ", "    ", "     ", "      ","          ","wydania","do"});
    }




    public void A00()
    {
        this.ColumnHide("p00", "Lp", true);
        this.ColumnHide("p01", "Numer ewidencyjny", true);
        this.ColumnHide("p02", "Nazwisko i imię", true);
        this.ColumnHide("p03", "Indek", true);
        this.ColumnHide("p04", "Rodzaj", true);
        this.ColumnHide("p05", "Informacja", true);
        this.ColumnHide("p06", "Data wydania", true);
        this.ColumnHide("p07", "Data do", true);

        // Both counters are zeroed before step 90 runs.
        p = 0;
        lp = 0;

        selekcja = true;
        RunAlgor(raportShort, 90);

        Header(raportShort, 91);

        // Selection is on only for step 90 and header 91, then cleared.
        selekcja = false;

        TOrder = Tabl(0);
        TKumul = Tabl(150);

        SqlSorti("t", TOrder, TKumul);

        DruP(new[] { "p06", "", "", "", "", "", "","","","" });

        if (suma)
        {
            DruP(new[] { "n07", "","", "Podsumowanie zbiorcze", "", "", "", "", "", "" });

            // The query held in s1 is wrapped as a subquery, so s1 must already be a complete
            // SELECT with a rodzaj column. Each result row holds one rodzaj and its row count.
            s2 = " SELECT rodzaj, count(*) FROM (" + s1 + ") f GROUP BY rodzaj ORDER BY rodzaj ";
            SqlSetCommand(s2);

            SqlOpenQuery(1);

            while (SqlRead(1, out dynamic rs1))
            {
                // Rodzaj goes in the sixth value after the row tag, and its count in the eighth.
                DruP("n07", "", "", "", "", "", rs1[0], "", rs1[1], "");
            }
        }
    }



}
