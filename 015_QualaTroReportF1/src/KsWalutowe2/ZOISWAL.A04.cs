/*
 * For each WALR row and the WALRP row with the same index, A04 passes columns 2 to 12 to DruY,
 * puts columns 11 and 12 in wn and ma with a P01 or P02 tag, and calls A10, then repeats this once
 * for the PLNR PLN entry and sets the closing text.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class ZOISWAL : ReportBase
    {
        // wydruki wszystkich zr-zabow wchodzących w skł. rozr.
        public void A04()
        {
            r = DTVCount("WALR");
            // Indices run from 1 to the count, so a count of zero handles no rows.
            for (int i = 1; i <= r; i++)
            {
                KeyV = DTVReadKeyV("WALR", i);
                t = DTVTabl("WALR", KeyV);
                il_linii = DruY("p01", t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12]);
                wn = t[11];   // t:n ?/ X11 : X12 : X13
                ma = t[12];
                px = "P01";
                A10();

                // WALRP is read with WALR's index i, so it needs at least as many rows.
                KeyV = DTVReadKeyV("WALRP", i);
                t = DTVTabl("WALRP", KeyV);
                il_linii = DruY("p02", t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12]);
                // dt. podsumowujące #1 okr.rozr.
                wn = t[11];   // t:n ?/ X11 : X12 : X13
                ma = t[12];
                px = "P02";
                A10();
            }

            DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "");

            DTVDru("PLNR", "p02", "tp");

            // The PLN entry reuses columns 11 and 12 and the P02 tag before A10.
            wn = DTVRead("PLNR", "PLN", 11); //n	: X11 : X12 : X13
            ma = DTVRead("PLNR", "PLN", 12);
            px = "P02";
            A10();

            DruP("p05", "", "", "", "", "", "", "", "", "", "", "", "");
            kon_rap = "Koniec raportu";
        }



    }
}
