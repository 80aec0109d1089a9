/*
 * Draws a page header for a ledger listing: firm lines, a title chosen by druk_sumy, the month,
 * page numbering, the selection block when selekcja is set, a p31 row with wn_k and ma_k, and two
 * column-heading rows.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DOWKSIEG : ReportBase
    {
       public void A51()
    {
// While lp_dz_count is zero, each header call resets lp_dz_min from t1[2]; after that the value is
// kept.
lp_dz_min = lp_dz_count == 0 ? Coalesce(t1[2], 0) : lp_dz_min;

Draw("STR", "Zintegrowany System Zarządzania <eden>", "Verdana", 7, 0, 207, 207, 207, 85, 5, 0);
Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
 if (druk_sumy) Draw("STR", "Dziennik dowodów", "Verdana", 13, 1, 0, 0, 0, 85, 16, 0);
else Draw("STR", "Zestawienie księgowań", "Verdana", 12, 1, 0, 0, 0, 85, 16, 0);
Draw("STR", "m-c  " + MiesiacRok(mcKala, rokKala), "Verdana", 10, 1, 0, 0, 0, 87, 22, 0);
Draw("STR", TFirma[8], "Verdana", 10, 1, 0, 0, 0, 160, 5, 0);
Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 200, 10, 0);
Draw("NRS", "Strona + | Strona +/ *", "Verdana", 11, 1, 0, 0, 0, 165, 15, 0);
 LineMove(1, 20);
 if ( selekcja) DruSel();

DruP("p31", "", "", "", "", beg_rap, "", "", "", "", "", "", "", "", "", wn_k, ma_k);
// Only the first header prints the starting beg_rap; every later page's p31 row is labelled "z
// przeniesienia".
beg_rap = "z przeniesienia";
DruP("p21", "Lp", "Data", "Rap", "Nr", "", "", "Poz",  "Nr dowodu",  "Opis",  "Data", "S", "K", "Os.", "", "_____________Kwota", "");
DruP("p22", "", "dziennika   ", "", "", "Sd",  "Nr",  "Lp ", "", "", "Konto", "", "", "", "O",   "Wn",  "Ma"); 
  }
}
}
