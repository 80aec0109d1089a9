/*
 * Sets up the BFR05DRU report run and, when the company flag at index 14 is set, prints
 * registration and capital details into fields m10 and m11.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR05DRU : ReportBase
    {
        public void A92()
        {
            // When the flag is false, neither field is printed, so m10 and m11 keep whatever they
            // already held.
            if (base.TFirma[14] == true)
            {
                Linia1 = "KRS: " + base.TFirma[12] +  " " + base.TFirma[13];

                Linia2 = "Kapitał zakładowy: " + ToString(base.TFirma[11]) + " zł" + "  Regon: " + base.TFirma[10];
                DruP("m10", Linia1);
                DruP("m11", Linia2);
            }
        }

        public void A00()
        {
            Osoba = Tabl("");

            raport = "BFR05DRU";
            A90();

            Header("BFR05DRU", 91);
            Footer("BFR05DRU", 92);

            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);
        }
    }
}
