/*
 * Builds the header of a depreciation-plan report. A91 sets the page and title flags and runs the
 * NAGLOWEK0 header algorithm. It then derives the year and period labels from rowne and prints two
 * aligned caption rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StPlan

{
    public partial class PLANAM: ReportBase

    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Plan amortyzacji";
            raport_nazwa_rm1 = MiesiacRok(_mc, _rok);
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0", 0);

            // The opening-balance year label is rok when rowne is true, otherwise rok + 1.
            if (rowne == true)
            {
                rok_bo = ToString(rok, null);
            }
            else
            {
                rok_bo = ToString(rok + 1, null);
            }


            // rowne also decides which period wording goes into each of the last two depreciation
            // columns.
            if (rowne==true)
            {
                oddor = "miesiąca " + prrmm;
                oddo = "roczne do " + prrmm;
            }
            else
            {
                oddor = "roczne do " + prrmm;
                oddo = "od " + ToString(rokKal + 1, null) + " do " + prrmm;
            }

            // Rows p01 and p02 each have thirteen cells that stack column by column, so rok_bo
            // appears under both opening-balance captions.
            DruP("p01", "Lp", "Numer\t\t", "Nazwa", "KŚT", "S", "M", "Wartość BO", "Obroty", "Umorzenie BO", "Umorzenie", "Umorzenie", "Koniec", "Stawka");
            DruP("p02", "    ", "inwentarzowy", "    ", "  ", "W", "  ", rok_bo, "", rok_bo, oddor, oddo, "amort.", "");

        } // A91



        public void A92()
        {
        } // A92

    } // class PLANAM


} // namespace
