/*
 * Prints an account-analysis report for one account, set of books and year, optionally over a
 * range of months. It reads the account, books and year from a panel, looks up the account's
 * off-balance flag, and turns the two months chosen on the toolstrip into a calendar year and
 * month through database functions. Then it builds the period title, runs numbered report
 * algorithms and registers the header and footer. Finally it sorts and prints the rows and adds a
 * totals line and a legend. All values are kept in class fields that the called algorithms share.
 */
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class KP05ODRUANAL: ReportBase
    {
        public void A00()
        {
            dru      = false;
            pozabil  = false;
            druk_490 = true;
            druk_syn = false;

            T = ReadFieldPanel("KP05","konto","ksiegi","rok");
            pn           = MasterPanelName();
            // When KS01STAN is the master panel, the account, books and year come from it;
            // otherwise they come from KP05.
            if ((pn=="KS01STAN"))
            {
                T = (object[])ReadFieldPanel("KS01STAN","konto", "ksiegi", "rok");
            }
            else
            {
                T = (object[])ReadFieldPanel("KP05","konto", "ksiegi", "rok");
            }

            // A chart row matches when its account is a prefix of the given one, so "201-05"
            // matches a row "201". Only one row is taken, and a null flag reads as false.
            SqlSetCommand("Select coalesce(poza_bil,false) from ks_plan_kont where rok=:_rok and ksiegi=:_ksi and  :_konto like konto||'%' limit 1");
            SqlAddParameterT<short>("_rok",   T[2]);
            SqlAddParameterT<string>("_konto",T[0]);
            SqlAddParameterT<short>("_ksi",   T[1]);

            SqlOpenQuery();

            PB = (object[])ReadSelect();
            // With no matching row, pozabil keeps the false set above.
            if (IsSelect) 
            { 
                pozabil = PB[0];
            }

            roka  = T[2];
            rokb  = T[2];
            ksiegia = T[1];
            ksiegib = T[1];

            // These two months are the start and end of the printed range.
            mca   =   GetToolStripValue("KP05O","KP05O_mc_kal1");
            mcb   =   GetToolStripValue("KP05O","KP05O_mc_kal2");

//------------------------------------------------------------------------------

            SqlSetCommand("Select modulf1.rm_rmkal_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksi::int2)::int2");
            // The start month gives the calendar year through rm_rmkal_r and, below, the calendar
            // month through rm_rmkal_m.
            SqlAddParameterT<short>("_rok",T[2]);
            SqlAddParameterT<short>("_mc",mca);
            SqlAddParameterT<short>("_ksi",T[1]);
            SqlOpenQuery();

            TRokKal = (object[])ReadSelect();

            SqlSetCommand("Select modulf1.rm_rmkal_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksi::int2)::int2");
            SqlAddParameterT<short>("_rok",T[2]);
            SqlAddParameterT<short>("_mc",mca);
            SqlAddParameterT<short>("_ksi",T[1]);
            SqlOpenQuery();

            TMcKala = (object[])ReadSelect();

//------------------------------------------------------------------------------

            SqlSetCommand("Select modulf1.rm_rmkal_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksi::int2)::int2");
            SqlAddParameterT<short>("_rok",T[2]);
            // Only the month is computed for the end month here; its year is computed after
            // rokKala has been copied out.
            SqlAddParameterT<short>("_mc",mcb);
            SqlAddParameterT<short>("_ksi",T[1]);
            SqlOpenQuery();

            TMcKalb = (object[])ReadSelect();

//------------------------------------------------------------------------------

            mcKala = TMcKala[0];
            mcKalb  = TMcKalb[0];
            // This copy must come before the next query, because TRokKal is overwritten with the
            // end month's year.
            rokKala  = TRokKal[0];

            SqlSetCommand("Select modulf1.rm_rmkal_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksi::int2)::int2");
            SqlAddParameterT<short>("_rok",T[2]);
            SqlAddParameterT<short>("_mc",mcb);
            SqlAddParameterT<short>("_ksi",T[1]);
            SqlOpenQuery();

            TRokKal = (object[])ReadSelect();

            rokKalb  = TRokKal[0];

            // The report is allowed only within one set of books. It returns before anything is
            // printed.
            if (ksiegia != ksiegib )
            {
                ShowM("Wydruk jest możliwy do zrobienia tylko w ramach jednych ksiąg", "Komunikat", AlgorMsgButtons.OK,  AlgorMsgIcons.Error);
                return;
            }
            
//------------------------------------------------------------------------------

            if (IsEmpty(dru)) {dru = false;}

            // An empty flag falls back to its default.
            if (IsEmpty(pozabil)) {pozabil = false;}

            if (IsEmpty(druk_490)) {druk_490 = true;}

//------------------------------------------------------------------------------


            if (ToString(roka) == ToString(rokb) && ToString(mca) == ToString(mcb))
            {
                // When the year and month are the same at both ends, the title is a single month;
                // otherwise it is a "from… to…" range.
                nazwa_rm1  = "m-c  " + MiesiacRok( mcKala, rokKala );
                nazwa_rm2  = "";

                FormatDruk("p08", false );
            }
            else
            {
                nazwa_rm1  = "";
                nazwa_rm2  = "Zakres od: " + MiesiacRok( mcKala, rokKala  )
                             + "    do: " + MiesiacRok( mcKalb, rokKalb  );
            }

            ColumnLeft("e12","p12");
            ColumnLeft("E12","p12");

//------------------------------------------------------------------------------

            p32 = 3;

            // These algorithms run with p32 = 3, and the closing block reruns 82 with p32 = 0.
            RunAlgor(raportShort,82);
            RunAlgor(raportShort,83);
            RunAlgor(raportShort,90);

//------------------------------------------------------------------------------

            konto_str = "";
            // The per-account strings and the six turnover sums start empty and at zero.
            nazwa_str = "";
            wn_b =   0m;
            ma_b =   0m;
            wn_k =   0m;
            ma_k =   0m;
            wn_rok  = 0m;
            ma_rok  = 0m;

            TQ = Tabl( -1, 4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19);

            beg_rap = "Początek raportu";
            kon_rap = "razem narast.";
            konto_old = "><><";
            // Error count; the legend's O line is printed only when it is above zero.
            lp_b = 0;
            selekcja = true;
            // selekcja is true while the header is registered and false for the footer.
            Header(raportShort,91);
            selekcja = false;
            Footer(raportShort,92);
            // Reset before sorting and tested after it, so it takes its value while the rows are
            // processed.
            il_syn = 0;

//------------------------------------------------------------------------------

            TOrder = Tabl(0,2);

            // Rows are ordered by columns 0 and 2, with column 3 accumulated, when SqlSorti runs
            // on t1.
            TKumul = Tabl(3);

//------------------------------------------------------------------------------

            SqlSorti("t1",TOrder,TKumul);

            konto_new  = "";
            nazwa_kon  = "";

            DTVRemove("R*");
//------------------------------------------------------------------------------
            if ( il_syn > 1 )
            {
                // With more than one synthetic account, a closing summary is printed through
                // algorithms 82 and 2.
                p32 = 0;
                RunAlgor(raportShort,82);
                RunAlgor(raportShort,2);
            }

            // The totals line goes one line up, onto pattern p04.
            LineMove(-1,"p04");
            DruP("p04","Razem","","","","","","","","",
                 "","","","","","","","");

            LineMove(2,"p01");
            // The legend explains the markers P, M, N, * and R used in the rows.
            DruP("m01","Legenda :","P  Obroty z poprzedniego okresu");
            DruP("m01","         ","M  Obroty z bieżącego okresu");
            DruP("m01","         ","N  Obroty narastajace P+M");
            DruP("m01","         ","*  Saldo konta");
            DruP("m01","         ","R  Suma obrotów M z bieżących okresów");
            if (lp_b>0)
            {
                DruP("m01","         ","O  Obroty dekretów przy wystąpieniu niezgodności O#" +
                                       "M  Liczba błędów = "+ToString(lp_b));
            }
            // Marks the report as finished once the legend is printed.
            kon_rap  = "Koniec raportu";
        }  // A00
    }  // KP05ODRUANAL
}
