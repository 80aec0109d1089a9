/*
 * Reads the record id, fetches that record's number, symbol and linked order label into K, then
 * runs report steps 90 and 91, sets header and footer, and sorts table t.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgKosztorys
{
    public partial class BMR02DRU1 : ReportBase
    {
        public void A00()
        {
            p1 = 1;
            lp = 0;
            T = ReadField("id");
            // The left join keeps the record even when it has no linked order.
            s0 = @"
            		select
            			lporz,symbol,
            			z.kon_zlece||z.nr_zlece||' - '||z.opis
            		from mg_kosztorys k
            		left join sl_zlece z on z.id=k.id_sl_zlece
            		where k.id=:_id
            	";
            SqlSetCommand(s0);
            SqlAddParameter("_id", T[0]);
            SqlOpenQuery(0);
            K = ReadSelect(0);
            raport = "BMR02DRU1";
            RunAlgor(raport, 90);
            selekcja = true;
            // selekcja is true only while step 91 runs and is cleared right after it.
            RunAlgor(raport, 91);
            selekcja = false;
            Header(raport, 91);
            Footer(raport, 92);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        } //A00
    } //class
} //namespace
