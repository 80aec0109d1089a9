/*
 * Reads the year and ledger chosen on panel KP05 and sums balance-sheet entries for them up to and
 * within the current month. It then draws a small table of opening balance, balance correction and
 * month turnover, in Wn and Ma columns. The query must fill bil before the drawing calls, because
 * each figure row reads bil by position. With no year chosen, nothing is queried or drawn.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP05S : AlgorBase
    {

        /// <summary>
        /// A00 keeps its working values in inherited fields (r, _rok, _mc, fonts, colors, f), which
        /// the query parameters and the drawing calls then read.
        /// </summary>
        public void A00()
        {
            // The code treats r[0] as the year and r[1] as the ledger number.
            r = ReadFieldPanel("KP05", "rok", "ksiegi");

            _rok = r[0];
            // _mc is the month cut-off used in every CASE of the query.
            _mc = mc;

            // #= tablica bilansu otwarcia
            var bil = Tabl(0m, 0m, 0m, 0m);

            wn = 0;
            ma = 0;

            // An empty year skips both the query and all drawing.
            if (!IsEmpty(_rok))
            {
                // Sums six columns for one year and ledger. Opening sums take rodz B rows of
                // months 0 to _mc-1; the other four take B and M rows of month _mc only. For
                // example, with _mc 3, B rows of months 0, 1 and 2 go to the opening sums. Only
                // rows whose account starts with a plan account having poza_bil false are counted.
                s1 = @"
                select sum(b_wn),sum(b_ma),sum(m_wn),sum(m_ma),sum(k_wn),sum(k_ma) from ks_zsz s
               left join ks_plan_kont as pk on position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi
               left join (
                SELECT id_ks_zsz,mc,coalesce(case when rodz='B' and mc>=0 and mc<:_mc then wn else 0 end,0)  as b_wn,
                       coalesce(case when rodz='B' and mc>=0 and mc<:_mc then ma else 0 end,0)  as b_ma,
            		  coalesce(case when rodz='B' and mc>=0 and mc=:_mc then wn else 0 end,0)  as k_wn,
                       coalesce(case when rodz='B' and mc>=0 and mc=:_mc then ma else 0 end,0)  as k_ma,
            
                       coalesce(case when rodz='M' and mc>=0 and mc =:_mc then wn else 0 end,0)  as m_wn,
                       coalesce(case when rodz='M' and mc>=0 and mc =:_mc then ma else 0 end,0)  as m_ma
               from ks_zsz_m ) sm
               on s.id=sm.id_ks_zsz
            
               where pk.poza_bil=false AND s.rok=:_rok	 and s.ksiegi=:_ksiegi
            
            ";

                // #=fSQL s1
                SqlSetCommand(this.s1);

                // #=fSQL :_mc _mc
                SqlAddParameter("_mc", ToInt(this._mc));
                // Year and ledger are bound as integers, like _mc.
                SqlAddParameter("_rok", ToInt(this._rok));
                SqlAddParameter("_ksiegi", ToInt(r[1]));

                // #=bil read
                SqlOpenQuery(3);
                // bil holds the sums in select order: 0-1 are opening Wn/Ma, 2-3 are month M
                // turnover and 4-5 are month B entries, which are drawn as the correction row.
                bil = ReadSelect(3);

                // #=font Verdana 12
                font = Tabl("Verdana", 12, 0);
                // #=font1 Courier New 10 0
                font1 = Tabl("Courier New", 10, 0);
                // #=font2 Verdana 10 0
                font2 = Tabl("Verdana", 10, 0);// #=color 0;0;0

                color = "0;0;0";
                color1 = "128;48;16";
                color2 = "48;128;16";
                // #=colorgr 0;128;0
                colorgr = "0;128;0";


                // #! dt(MiesiacRok(mcKal,rokKal),font1,colorgr,370,3)
                DrawString(MiesiacRok((int)mcKal, (int)rokKal), "font1", colorgr, 370, 3);
                // #! dt(Wn,font1,colorgr,610,3)
                DrawString("Wn", "font1", colorgr, 610, 3);
                // #! dt(Ma,font1,colorgr,810,3)
                DrawString("Ma", "font1", colorgr, 810, 3);
                //#! dt(Bilans otwarcia,font1,color,370,22)
                DrawString("Bilans otwarcia", "font1", color, 370, 22);

                //#! dt(Korekta bilansu,font1,color,370,42)
                DrawString("Korekta bilansu", "font1", color, 370, 42);

                //#! dt(Obroty miesiąca,font1,color,370,62)
                DrawString("Obroty miesiąca", "font1", color, 370, 62);

                // #f=#### ### ### ##0.00;-#### ### ### ##0.00;0.00
                this.f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";

                // #! dt(Format(bil[0],f),font1,color,640,22,1)
                DrawString(Format(bil[0], f), "font1", color, 640, 22, 1);

                // #! dt(Format(bil[1],f),font1,color,840,22,1)
                DrawString(Format(bil[1], f), "font1", color, 840, 22, 1);
                // #! dt(Format(bil[4],f),font1,color,640,42,1)
                DrawString(Format(bil[4], f), "font1", color, 640, 42, 1);
                // #! dt(Format(bil[5],f),font1,color,840,42,1)
                DrawString(Format(bil[5], f), "font1", color, 840, 42, 1);
                // #! dt(Format(bil[2],f),font1,color,640,62,1)
                DrawString(Format(bil[2], f), "font1", color, 640, 62, 1);
                // #! dt(Format(bil[3],f),font1,color,840,62,1)
                DrawString(Format(bil[3], f), "font1", color, 840, 62, 1);
            }
        }
    }
}
