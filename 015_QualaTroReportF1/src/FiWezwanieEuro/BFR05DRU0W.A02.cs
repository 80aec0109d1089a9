using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanieEuro
{
    public partial class BFR05DRU0W : ReportBase
    {

        /// <summary>
        /// Prints the closing section of one document. Call it once per document, because the last
        /// four lines add this document's amounts to the run totals, and a second call would count
        /// them twice.
        /// </summary>
        public void A02()        
        {
            LineMove(-1, "p03");
            DruP("p03","","","","","","","","","","","","","","","","","","","","","","","","","","","");
            DruP("p02","","","","","Razem","",kw_fak, kw_ods,kw_fakw, kw_odsw);
            LineMove(1, 5);
            // The PLN words and account lines appear only when druk_zl is set. The
            // foreign-currency lines always print.
            if (druk_zl) DruY("e03", "", "Słownie zł. ", Slownie(kw_fak));
            // gdy drukujemy fakturę w PLN z ew. linią waluty należy "zdruować" wartość w EUR
            DruY("e03", "", "Słownie " + wal, SlownieW(kw_fakw, wal, "/100"));

            LineMove(1, 3);
            if (druk_zl) DruP("k02", "", "Rachunek bankowy zł  ", kontob);
            DruP("k02", "", "Rachunek bankowy " + wal, kontobw);
            
            abcNADRUK = "B";
            A71();

            // The contractor text block, keyed by c_kontr, is drawn only when druk1 is false.
            if (druk1 == false)
            {
                Param("RTF2" + c_kontr, Osoba[0], Osoba[1], kontob);
                Draw("RTF", 5, 0, 185, 5, "RTF2", "RTF2_POLA", "RTF2" + c_kontr);
            }

            // tutaj sumujemy do zmiennych OGÓLNYCH, czyli takich, które są niezależne od tego, ile razy będą przetwarzane te same procedury
            rkw_fak = rkw_fak + kw_fak;
            rkw_ods = rkw_ods + kw_ods;           
            rkw_fakw = rkw_fakw + kw_fakw;
            rkw_odsw = rkw_odsw + kw_odsw;
        }
    }
}
