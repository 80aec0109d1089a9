/*
 * Prints the closing summary block for one object group of the budget report: a "Razem" total row
 * built from the t2 totals at indexes 11 to 17, the amount left to execute and the progress
 * percentage. When druk_zer is set the block is always printed; otherwise it prints only when the
 * plan total t2[16] or the execution total t2[17] is non-zero, so all-zero groups print nothing.
 * If druk_wyk is set, it then queries ks_plan_w for year rok and the objects in id_sl_ob and
 * passes the rows to SqlSorti. It expects t2, zaklad, rok and id_sl_ob to be filled before it is
 * called, and it updates sum_plan, sum_wyk and id_sl_ob.
 */
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT7 : ReportBase
    {
        public void A02()
        {         
            // With druk_zer set, the block prints even when every total is zero; the else-if
            // branch below runs the same steps only for a group with a non-zero plan or execution
            // total.
            if (druk_zer)
            {
                // The row is labelled with zaklad and carries t2[11] through t2[17] in order into
                // layout p02.
                DruP("p02", "", "", "", "", "Razem " + zaklad, "", t2[11], t2[12], t2[13], t2[14], t2[15], t2[16], t2[17]);

                // Remaining equals plan minus executed, and goes negative when execution exceeds
                // plan, e.g. 100 minus 130 gives -30.
                DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "Pozostało do wykonania:", (t2[16] - t2[17]));

                // A zero plan yields 0 instead of a division by zero; otherwise executed over plan
                // times 100, e.g. 50 of 200 gives 25.
                proc = t2[16] == 0 ? 0 : (t2[17] / t2[16]) * 100;

                DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "Procent zaawansowania:", proc);

                a1 = true;

                LineMove(1, "p01");

                if (druk_wyk)
                {
                    // a2 is cleared before A92 runs, so A92 always sees it as false here.
                    a2 = false;
                
                    A92();

                    // Each CASE column keeps wartosc only for its source code (R, P, or M with sd
                    // or rodzaj matching the RW|WZW or WZ|WZZ pattern) and for one quarter of etap
                    // (1-3, 4-6, 7-9, 10-12), else 0.0, so a row with any other etap gets 0 in
                    // every amount column. The document label falls back from sd to rodzaj to an
                    // empty string. id_sl_ob is pasted as text into the IN list, while rok is
                    // bound as :_rok.
                    s2 = @"
            	select  coalesce(p_w.sd,p_w.rodzaj,'')||' '||coalesce(p_w.numer::text,'') as nr_dokumentu,
            		k.skrot,
            		case when p_w.zrodlo='R' and  p_w.etap in (1,2,3) then wartosc else 0.0 end as BZ_I,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('RW|WZW') and  p_w.etap in (1,2,3) then wartosc else 0.0 end as RW_WZW_I,
            		case when p_w.zrodlo='P' and  p_w.etap in (1,2,3) then wartosc else 0.0 end as F_I,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('WZ|WZZ') and  p_w.etap in (1,2,3) then wartosc else 0.0 end as WZ_WZZ_I,
            		case when p_w.zrodlo='R' and  p_w.etap in (4,5,6) then wartosc else 0.0 end as BZ_II,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('RW|WZW') and  p_w.etap in (4,5,6) then wartosc else 0.0 end as RW_WZW_II,
            		case when p_w.zrodlo='P' and  p_w.etap in (4,5,6) then wartosc else 0.0 end as F_II,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('WZ|WZZ') and  p_w.etap in (4,5,6) then wartosc else 0.0 end as WZ_WZZ_II,
            		case when p_w.zrodlo='R' and  p_w.etap in (7,8,9) then wartosc else 0.0 end as BZ_III,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('RW|WZW') and  p_w.etap in (7,8,9) then wartosc else 0.0 end as RW_WZW_III,
            		case when p_w.zrodlo='P' and  p_w.etap in (7,8,9) then wartosc else 0.0 end as F_III,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('WZ|WZZ') and  p_w.etap in (7,8,9) then wartosc else 0.0 end as WZ_WZZ_III,
            		case when p_w.zrodlo='R' and  p_w.etap in (10,11,12) then wartosc else 0.0 end as BZ_IV,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('RW|WZW') and  p_w.etap in (10,11,12) then wartosc else 0.0 end as RW_WZW_IV,
            		case when p_w.zrodlo='P' and  p_w.etap in (10,11,12) then wartosc else 0.0 end as F_IV,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('WZ|WZZ') and  p_w.etap in (10,11,12) then wartosc else 0.0 end as WZ_WZZ_IV
            	from ks_plan_w p_w
            	left join kontr_perso k_p on k_p.id=p_w.id_kontr_perso
            	/*left join kontr k on k.id=k_p.id_kontr where (rok,mc) between (:_rok,:_mc) and (:_rokb,:_mcb) and p_w.id_sl_obiekt in (" + id_sl_ob + @")*/
            	left join kontr k on k.id=k_p.id_kontr where rok = :_rok and p_w.id_sl_obiekt in (" + id_sl_ob + ") ";
            
                    SqlSetCommand(s2);
         
                    SqlAddParameter("_rok", rok);
                    // The result is opened under slot 1, the same number SqlSorti reads from
                    // below.
                    SqlOpenQuery(1);

                    TOrder = Tabl(0);
                    TKumul = Tabl(0);

                    // TOrder and TKumul are freshly assigned from Tabl(0) just before this call,
                    // so each group's sort starts with new arrays.
                    SqlSorti(1, "t11", TOrder, TKumul, 20);

                    // The group's plan and execution totals go into the report totals only on this
                    // druk_wyk path, so with druk_wyk off sum_plan and sum_wyk are left as they
                    // were.
                    sum_plan = sum_plan + t2[16];
                    sum_wyk = sum_wyk + t2[17];

                    // id_sl_ob is zeroed after its query, so the next group must set it again
                    // before this method runs.
                    id_sl_ob = 0;
                }
            }
            else if (t2[16] != decimal.Zero || t2[17] != decimal.Zero)
            {
                // This branch runs only when druk_zer is off and the group has a non-zero plan or
                // execution total; its steps match the branch above.
                DruP("p02", "", "", "", "", "Razem " + zaklad, "", t2[11], t2[12], t2[13], t2[14], t2[15], t2[16], t2[17]);

                DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "Pozostało do wykonania:", (t2[16] - t2[17]));

                proc = t2[16] == 0 ? 0 : (t2[17] / t2[16]) * 100;

                DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "Procent zaawansowania:", proc);

                a1 = true;

                LineMove(1, "p01");

                if (druk_wyk)
                {
                    a2 = false;
                
                    A92();

                    s2 = @"
            	select  coalesce(p_w.sd,p_w.rodzaj,'')||' '||coalesce(p_w.numer::text,'') as nr_dokumentu,
            		k.skrot,
            		case when p_w.zrodlo='R' and  p_w.etap in (1,2,3) then wartosc else 0.0 end as BZ_I,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('RW|WZW') and  p_w.etap in (1,2,3) then wartosc else 0.0 end as RW_WZW_I,
            		case when p_w.zrodlo='P' and  p_w.etap in (1,2,3) then wartosc else 0.0 end as F_I,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('WZ|WZZ') and  p_w.etap in (1,2,3) then wartosc else 0.0 end as WZ_WZZ_I,
            		case when p_w.zrodlo='R' and  p_w.etap in (4,5,6) then wartosc else 0.0 end as BZ_II,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('RW|WZW') and  p_w.etap in (4,5,6) then wartosc else 0.0 end as RW_WZW_II,
            		case when p_w.zrodlo='P' and  p_w.etap in (4,5,6) then wartosc else 0.0 end as F_II,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('WZ|WZZ') and  p_w.etap in (4,5,6) then wartosc else 0.0 end as WZ_WZZ_II,
            		case when p_w.zrodlo='R' and  p_w.etap in (7,8,9) then wartosc else 0.0 end as BZ_III,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('RW|WZW') and  p_w.etap in (7,8,9) then wartosc else 0.0 end as RW_WZW_III,
            		case when p_w.zrodlo='P' and  p_w.etap in (7,8,9) then wartosc else 0.0 end as F_III,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('WZ|WZZ') and  p_w.etap in (7,8,9) then wartosc else 0.0 end as WZ_WZZ_III,
            		case when p_w.zrodlo='R' and  p_w.etap in (10,11,12) then wartosc else 0.0 end as BZ_IV,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('RW|WZW') and  p_w.etap in (10,11,12) then wartosc else 0.0 end as RW_WZW_IV,
            		case when p_w.zrodlo='P' and  p_w.etap in (10,11,12) then wartosc else 0.0 end as F_IV,
            		case when p_w.zrodlo='M' and coalesce(p_w.sd,p_w.rodzaj) ~ ('WZ|WZZ') and  p_w.etap in (10,11,12) then wartosc else 0.0 end as WZ_WZZ_IV
            	from ks_plan_w p_w
            	left join kontr_perso k_p on k_p.id=p_w.id_kontr_perso
            	/*left join kontr k on k.id=k_p.id_kontr where (rok,mc) between (:_rok,:_mc) and (:_rokb,:_mcb) and p_w.id_sl_obiekt in (" + id_sl_ob + @")*/
            	left join kontr k on k.id=k_p.id_kontr where rok = :_rok and p_w.id_sl_obiekt in (" + id_sl_ob + ") ";

                    SqlSetCommand(s2);
         
                    SqlAddParameter("_rok", rok);
                    SqlOpenQuery(1);

                    TOrder = Tabl(0);
                    TKumul = Tabl(0);

                    SqlSorti(1, "t11", TOrder, TKumul, 20);

                    // As above, the report totals grow here only when druk_wyk is set.
                    sum_plan = sum_plan + t2[16];
                    sum_wyk = sum_wyk + t2[17];

                    id_sl_ob = 0;
                }
            }
        }
    }    
}
