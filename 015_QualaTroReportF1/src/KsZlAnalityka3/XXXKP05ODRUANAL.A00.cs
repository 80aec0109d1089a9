/*
 * Prepares and prints an account-analysis report. A00 reads the account prefix, book and year from
 * the KP05 panel and the two month selectors from the KP05O tool strip. It turns each month into a
 * calendar year and month through modulf1.rm_rmkal_r and modulf1.rm_rmkal_m. These results sit in
 * shared fields that A82 and A90 bind as SQL parameters, so the lookups must finish before the
 * RunAlgor calls. After header and footer setup, SqlSorti gets t1 with order columns 0 and 2 and
 * cumulative column 3, and the R tables are dropped. A closing Razem line and a legend follow, and
 * the legend adds the mismatch count lp_b when it is above zero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    /// <summary>
    /// It is a report class
    /// </summary>
    public partial class XXXKP05ODRUANAL : ReportBase
    {
        /// <summary>
        /// The year and book range collapses to one value each: roka and rokb both take T[2], and
        /// ksiegia and ksiegib both take T[1]. Only the months differ between start and end. Every
        /// lookup reuses query slot 0, so each SqlSetCommand, parameter, SqlOpenQuery and
        /// ReadSelect group must run to its end before the next begins. p32 is 3 for the first
        /// grouping run and 0 for the rerun when il_syn exceeds 1. substring(konto for 0) yields an
        /// empty prefix, so that rerun puts all accounts into one group per calendar label.
        /// </summary>
        public void A00()
        {
            // 01 dru=False
            dru = false;

            // 02 pozabil=False
            pozabil = false;

            // 03 druk_490=True
            druk_490 = true;

            // 04 druk_syn=False
            druk_syn = false;

            // 05 T=ReadFieldPanel(KP05,konto,ksiegi,rok)
            T = (object[]) ReadFieldPanel("KP05", "konto", "ksiegi", "rok");

            // 06 roka=T[2]
            roka = T[2];

            // 07 rokb=T[2]
            rokb = T[2];

            // 08 ksiegia=T[1]
            ksiegia = T[1];

            // 09 ksiegib=T[1]
            ksiegib = T[1];

            // 10 mca=GetToolStripValue('KP05O','KP05O_mc_kal1')
            _mca = GetToolStripValue("KP05O", "KP05O_mc_kal1");

            // 11 mcb=GetToolStripValue('KP05O','KP05O_mc_kal2')
            _mcb = GetToolStripValue("KP05O", "KP05O_mc_kal2");

            // 12 SqlSetCommand("Select modulf1.rm_rmkal_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksi::int2)::int2")
            SqlSetCommand(@"Select modulf1.rm_rmkal_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksi::int2)::int2", 0);

            // 13 SqlAddParameterT('_rok',T[2])
            SqlAddParameterT<short>("_rok", T[2]);

            // 14 SqlAddParameterT('_mc',mca)
            SqlAddParameterT<short>("_mc", _mca);

            // 15 SqlAddParameterT('_ksi',T[1])
            SqlAddParameterT<short>("_ksi", T[1]);

            // 16 SqlOpenQuery
            SqlOpenQuery(0);

            // 17 TRokKal=ReadSelect
            TRokKal = (object[]) ReadSelect(0);

            // 18 SqlSetCommand("Select modulf1.rm_rmkal_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksi::int2)::int2")
            SqlSetCommand(@"Select modulf1.rm_rmkal_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksi::int2)::int2", 0);

            // 19 SqlAddParameterT('_rok',T[2])
            SqlAddParameterT<short>("_rok", T[2]);

            // 20 SqlAddParameterT('_mc',mca)
            SqlAddParameterT<short>("_mc", _mca);

            // 21 SqlAddParameterT('_ksi',T[1])
            SqlAddParameterT<short>("_ksi", T[1]);

            // 22 SqlOpenQuery
            SqlOpenQuery(0);

            // 23 TMcKala=ReadSelect
            TMcKala = (object[]) ReadSelect(0);

            // 24 SqlSetCommand("Select modulf1.rm_rmkal_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksi::int2)::int2")
            SqlSetCommand(@"Select modulf1.rm_rmkal_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksi::int2)::int2", 0);

            // 25 SqlAddParameterT('_rok',T[2])
            SqlAddParameterT<short>("_rok", T[2]);

            // 26 SqlAddParameterT('_mc',mcb)
            SqlAddParameterT<short>("_mc", _mcb);

            // 27 SqlAddParameterT('_ksi',T[1])
            SqlAddParameterT<short>("_ksi", T[1]);

            // 28 SqlOpenQuery
            SqlOpenQuery(0);

            // 29 TMcKalb=ReadSelect
            TMcKalb = (object[]) ReadSelect(0);

            // 30 mcKala=TMcKala[0]
            mcKala = TMcKala[0];

            // 31 mcKalb=TMcKalb[0]
            mcKalb = TMcKalb[0];

            // 32 rokKala=TRokKal[0]
            rokKala = TRokKal[0];

            // Fourth lookup: the calendar year for the end month, through rm_rmkal_r, completing
            // the year and month pairs that A82 and A90 bind as rokKala, mcKala, rokKalb and
            // mcKalb.
            SqlSetCommand(@"Select modulf1.rm_rmkal_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksi::int2)::int2", 0);
            // Each parameter is bound as short because the SQL casts it to int2. _rok and _ksi
            // reuse the panel year and book, as in the three lookups above.
            SqlAddParameterT<short>("_rok", T[2]);
            // This lookup passes _mcb where the first year lookup passed _mca, so rokKalb follows
            // the end month while rokKala follows the start month.
            SqlAddParameterT<short>("_mc", _mcb);
            SqlAddParameterT<short>("_ksi", T[1]);
            // Running on slot 0 replaces the previous result, which is why TMcKalb and the other
            // arrays were read out before this point.
            SqlOpenQuery(0);
            // The result is held in a local array rather than a field. Only its first element, the
            // single int2 the select returns, is kept, in rokKalb below.
            object[] TRokKalb = (object[]) ReadSelect(0);

            // 33 rokKalb=TRokKalb[0]
            rokKalb = TRokKalb[0];

            // 34 if(roka==rokb and mcKala==mcKalb)
            if (roka == rokb && mcKala == mcKalb)
            {
                // 35 FormatDruk(p08,false)
                FormatDruk("p08", false);
            } // 34

            // 36 ColumnLeft(e12,p12)
            ColumnLeft("e12", "p12");

            // 37 ColumnLeft(E12,p12)
            ColumnLeft("E12", "p12");

            // 38 p32=3
            p32 = 3;

            // 39 RunAlgor(raportShort,82)
            RunAlgor(raportShort, 82);

            // 40 RunAlgor(raportShort,83)
            RunAlgor(raportShort, 83);

            // 41 RunAlgor(raportShort,90)
            RunAlgor(raportShort, 90);

            // 42 konto_str=''
            konto_str = "";

            // 43 nazwa_str=''
            nazwa_str = "";

            // 44 wn_b=0
            wn_b = decimal.Zero;

            // 45 ma_b=0
            ma_b = decimal.Zero;

            // 46 wn_k=0
            wn_k = decimal.Zero;

            // 47 ma_k=0
            ma_k = decimal.Zero;

            // 48 wn_rok=0
            wn_rok = decimal.Zero;

            // 49 ma_rok=0
            ma_rok = decimal.Zero;

            // 50 TQ=Tabl(-1,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19)
            TQ = Tabl(-1, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19);

            // 51 beg_rap="Początek raportu"
            beg_rap = "Początek raportu";

            // 52 kon_rap="razem narast."
            kon_rap = "razem narast.";

            // 53 konto_old='><><'
            konto_old = "><><";

            // 54 lp_b=0
            lp_b = 0;

            // 55 selekcja=true
            selekcja = true;

            // 56 Header(raportShort,91)
            Header(raportShort, 91);

            // 57 selekcja=false
            selekcja = false;

            // 58 Footer(raportShort,92)
            Footer(raportShort, 92);

            // 59 il_syn=0
            il_syn = 0;

            // 60 TOrder=Tabl(0,2)
            TOrder = Tabl(0, 2);

            // 61 TKumul=Tabl(3)
            TKumul = Tabl(3);

            // 62 SqlSorti("t1",TOrder,TKumul)
            SqlSorti("t1", TOrder, TKumul);

            // 63 konto_new=''
            konto_new = "";

            // 64 nazwa_kon=''
            nazwa_kon = "";

            // 65 DTVRemove('R*')
            DTVRemove("R*");

            // 66 if(il_syn>1)
            if (il_syn > 1)
            {
                // 67 p32=0
                p32 = 0;

                // 68 RunAlgor(raportShort,82)
                RunAlgor(raportShort, 82);

                // 69 RunAlgor(raportShort,2)
                RunAlgor(raportShort, 2);
            } // 66

            // 71 LineMove(-1,p04)
            LineMove(-1, "p04");

            // 72 DruP(p04,'Razem')
            DruP("p04", "Razem", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");

            // 73 LineMove(2,p01)
            LineMove(2, "p01");

            // 74 DruP(m01,'Legenda :','P  Obroty z poprzedniego okresu')
            DruP("m01", "Legenda :", "P  Obroty z poprzedniego okresu");

            // 75 DruP(m01,'         ','M  Obroty z bieżącego okresu')
            DruP("m01", "         ", "M  Obroty z bieżącego okresu");

            // 76 DruP(m01,'         ','N  Obroty narastajace P+M')
            DruP("m01", "         ", "N  Obroty narastajace P+M");

            // 77 DruP(m01,'         ','*  Saldo konta')
            DruP("m01", "         ", "*  Saldo konta");

            // 78 DruP(m01,'         ','R  Suma obrotów M z bieżących okresów')
            DruP("m01", "         ", "R  Suma obrotów M z bieżących okresów");

            // 79 if(lp_b>0)
            if (lp_b > 0)
            {
                // 80 DruP(m01,'         ','O  Obroty dekretów przy wystąpieniu niezgodności O#M  Liczba błędów = '+ToString(lp_b))
                DruP("m01", "         ", "O  Obroty dekretów przy wystąpieniu niezgodności O#M  Liczba błędów = " + ToString(lp_b));
            } // 79

            // 82 kon_rap="Koniec raportu"
            kon_rap = "Koniec raportu";
        }
    }
}
