/*
 * Prints the report's closing rows: two "RAZEM" total rows through DruP, a third only when t2[14]
 * is set, then signature captions with dotted lines under them; A99 only sets x to 1.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgInw
{
    /*ZżŹĆŃ
 MI04DRU01.cs -RAPORT DOCELOWY
 Treść: Dopuszczenie do netto wyceny 
 Struktura: B2 (M1)
 */
    public partial class MI04DRU01 : ReportBase
    {
        public void A02()
        {
            DruP("p07", "", "RAZEM ILOŚĆ", "", "", 0, t2[4],  t2[8], t2[10],  t2[12]);
            DruP("p08", "", "RAZEM WARTOŚĆ", "", "", 0,  t2[7],  t2[9],  t2[11],  t2[13]);
            // Unlike the two rows above, this row takes its four values from t3 entries 16 to 19.
            if (t2[14]) DruP("p08", "", "RAZEM WARTOŚĆ W CENACH DETALICZNYCH", "", "", 0, t3[16], t3[17], t3[18], t3[19]);

            p1 = 0;
            LineMin(7, "s01");
            LineMove(2, "s01");
            DruP("s01",
            "",
            "Podpis osoby rozliczającej",
            "",
            "",
            "",
            "Podpis osoby materialnie odpowiedzialnej",
            ""
            );
            // The dotted lines sit in the same argument positions as the captions above, so each
            // line falls under its caption.
            DruP("s01",
            "",
            ". . . . . . . . . . . . . . . . . . . .",
            "",
            "",
            "",
            " . . . . . . . . . . . . . . . . . . . . .",
            "");
        }

        public void A99()
        {
            x = 1;
        }
    }
}
