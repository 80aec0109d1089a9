/*
 * Two report steps of one partial report class. A00 clears "WAL", builds TWAL, resets flags,
 * counters, decimal totals and konto, runs RunAlgor(raportShort, 90), then zeroes t2 and passes
 * the sort, TWAL and "WAL" rows to the Dru calls. A91 sets the title fields, runs "NAGLOWEK0" and
 * writes two caption rows.
 */
#region Using
using Microsoft.CSharp.RuntimeBinder;
using System.Drawing.Drawing2D;
using QualaTro.Algor;
#endregion Using
namespace QualaTro.Report.F1.ZenteTroWal
{
    public partial class RNALKONAUBWAL : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = @"Zestawienie transakcji";
            // The title is replaced only when idfirm is "REA" and f12 is 1.
            if (idfirm == "REA" && f12 == 1) raport_nazwa = @"Unsettled transaction \Zestawienie transakcji\ ";
            raport_nazwa_rm1 = MiesiacRok(mcKal, rokKal);
            raport_nazwa_rm2 = "";
            Draw("STR", Kryteria, "Verdana", 11, 1, 0, 0, 0, 50, 28, 0);
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0");
            // raport_selekcja stays true while selekcja is cleared after "NAGLOWEK0".
            selekcja = false;

            LineMove(1, 3);
            // The first element of each array ("p21", "p22") names the row, and the other nine
            // form a two-line caption per column.
            DruP(new string[] { "p21", "Data", "Numer", "Projekt", "Zamówienie", "Termin", "Dni", "Kwota", "Kwota", "Sym." });
            DruP(new string[] { "p22",  "fakt/zapł", "faktury", "", "", "płatności", "Zwł", "faktury", "zapłaty", "wal." });
            if (fl_nag)
            {
                // The "z przen." row needs fl_nag set and a nonzero ko_f or ko_z; with both zero,
                // no row is written.
                b = (ko_f != 0 || ko_z != 0);
                if (b) DruY("p03", konto, naz_kon, "", "", "", "z przen.",ko_f,ko_z);
            }
        }
        public void A00()

        {
            DTVRemove("WAL");
            TWAL = Tabl(" $ ", "Faktury", "Zapłaty", "Saldo");
            odset = true; odset_w = true; druk_ods_f = true; selekcja = true; b_odset = true; colp = true;
            p_1 = "p01";  fl_nag = false;
            // Every counter and total is zeroed before RunAlgor(raportShort, 90) runs.
            lp_2f = 0; lp_2z = 0; lp_2 = 0; lp_3 = 0; lp_4 = 0;
            kw_f = 0.0M; kw_z = 0.0M; ko_f = 0.0M; ko_z = 0.0M; 
            ra_f = 0.0M; ra_z = 0.0M; og_f = 0.0M; og_z = 0.0M;
            skw_f = 0.0M; skw_z = 0.0M; sko_f = 0.0M; sko_z = 0.0M;
            kw_o = 0.0M; ko_o = 0.0M; ra_o = 0.0M; og_o = 0.0M; 
            konto = "";  
            RunAlgor(raportShort, 90);

            t2 = SqlZerujT(t2);
                Header(raportShort);
                
                // TOrder holds only 21, and tp selects columns 1 to 4 for "WAL".
                TOrder = Tabl(21);
                SqlSorti("t", TOrder, TKumul);
                DruT("w21", TWAL);
                tp = Tabl(1, 2, 3, 4);
                DTVDru("WAL", "w01", "tp");

        }
   }   
}
