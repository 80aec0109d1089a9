/*
 * Builds report BFR06DRU4 by reading year, month and date fields, asking whether to print balance
 * specifications and labelling columns p00 to p06. It then runs A90 and A91, emits header 91 and
 * footer 92, sorts table t, and draws signature lines last.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.BsMelvetec
{
    public partial class BFR06DRU4 : ReportBase
    {
        public void A00()
        {

            GR                          = ReadField("rok_kal", "mc_kal", "data");
            spec                        = ShowM("Drukować specyfikacje sald ?", "Komunikat", 4, 1);

            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Kontrahent", true);
            ColumnHide("p02", "Kwota salda", true);
            ColumnHide("p03", "Kwota dokumentu", true);
            ColumnHide("p04", "Numer dokumentu", true);
            ColumnHide("p05", "Saldo potwierdzone/Brak potwierdzenia", true);
            ColumnHide("p06", "Forma uzgodnienia", true);

            raport                      = "BFR06DRU4";

            A90();

            // selekcja is raised only around the A91 call, so the steps after it run with it
            // false.
            selekcja                    = true;
            A91();
            selekcja = false;
            Header(raport, 91);
            t2 = SqlZerujT(t2);

            Footer(raport, 92);

            TOrder = Tabl(0);
            TKumul = Tabl(0, 0);

            SqlSorti("t", TOrder, TKumul);

            // Signature rows follow where output ended: a position of 200 puts them at 210, 215,
            // 220 and 225.
            poz_y = GetPosY();
            poz_y += 10;

            Draw( "STR", "Wykonał:", "Verdana", 10, 0, 0, 0, 0, 95, poz_y, 0);
            Draw( "STR", "..................................  podpis  .......................... data .....................", "Verdana", 10, 0, 0, 0, 0, 30, poz_y + 5, 0);
            Draw( "STR", "Zatwierdził:", "Verdana", 10, 0, 0, 0, 0, 95, poz_y + 10, 0);
            Draw( "STR", "..................................  podpis  .......................... data .....................", "Verdana", 10, 0, 0, 0, 0, 30, poz_y + 15, 0);
            // The closing control block uses a fixed y of 280, independent of content length.
            poz_y = 280;
            Draw("STR", "Kontrola formalna i rachunkowa", "Verdana", 10, 1, 0, 0, 0, 10, poz_y, 0);
            Draw( "STR", "Głównego księgowego/osoby upoważnionej (data i podpis)  ..........................", "Verdana", 10, 1, 0, 0, 0, 10, poz_y+4, 0);

        }
    }
}
