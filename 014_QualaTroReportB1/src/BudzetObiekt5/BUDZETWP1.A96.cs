/*
 * Loads the bank entries of months up to mca under "B", ordered by the grouping columns. It relies
 * on suby2, ksub and Tsuby2, which A87 sets. BP amounts are negated, as in A92. tp2a collects the
 * matching column positions.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq;
using System.Drawing.Printing;
namespace QualaTro.Report.B1.BudzetObiekt5
{
	public partial class BUDZETWP1 : ReportBase
	{
		public void A96()
		{
            this.TNagB = Tabl("", "Bank", "Mc", "Sd", "Nd", "Lp", "Data", "Nr dowodu", "", "");
            Tabl(-1, ((4) + (this.i_id_ks_planzsz)) - (4), ((5) + (this.i_id_ks_planzsz)) - (4), ((6) + (this.i_id_ks_planzsz)) - (4), ((7) + (this.i_id_ks_planzsz)) - (4), ((8) + (this.i_id_ks_planzsz)) - (4), ((9) + (this.i_id_ks_planzsz)) - (4), ((10) + (this.i_id_ks_planzsz)) - (4), ((11) + (this.i_id_ks_planzsz)) - (4), ((12) + (this.i_id_ks_planzsz)) - (4));
            this.j = (2);
            string bleble = "";
            // For each Tsuby2 entry, j adds one position, starting at 2. With three entries,
            // bleble becomes "2,3,4" and tp2a becomes {4,5,6}.
            foreach (var __ in this.Tsuby2)
            {
                if ((this.j == 2))
                {
                    bleble = (string)(this.ToString(this.j));
                    this.tp2a = Tabl((this.j) + (2));
                }
                else
                {
                    bleble = (string)((bleble + ",") + this.ToString(this.j));
                    this.tp2a = TablAdd(this.tp2a, (this.j) + (2));
                }
                this.j = (this.j) + (1);
            }
            // ORDER BY uses the positions in bleble, followed by data_zapl and id.
            this.s2 = ("\n                     select ksub, id, suby2 ,\n                            kod_bank,mc, sd_kb, ndowo_kb,'', data_zapl::date, nr_dowodu, opis,\n                            case when sd_kb ='BP' then -kwota_zapl_bp else kwota_zapl_bw end as kwota\n                     from public.v_ks_bank_poz_obroty o\n                     WHERE (rok,ksiegi)=(:roka, :ksiegia) and  mc<=:mca\n                     order by ") + bleble + (",\n                              data_zapl, id\n                   ");
            // suby2 is replaced before ksub. WarSelekt is then ANDed into the single WHERE.
            this.s2 = Replace(this.s2, "suby2", this.suby2);
            this.s2 = Replace(this.s2, "ksub", this.ksub);
            this.s2 = Replace(this.s2, "WHERE", ("WHERE " + this.WarSelekt) + " AND ");
            this.SqlSetCommand(this.s2);
            this.SqlAddParameter("roka", this.roka);
            this.SqlAddParameter("ksiegia", this.ksiegia);
            this.SqlAddParameter("mca", this.mca);
            SqlOpenQuery(1, null);
			DTVSqlLoad(1, "B", 0, 1);
		}
	}
}
