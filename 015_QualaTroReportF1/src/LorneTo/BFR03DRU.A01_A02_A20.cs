/*
 * Queries the positions of one ks_kompensata record into t1, then prints each position as a p03
 * line and adds its two amount columns to razem_n and razem_z.
 */
namespace QualaTro.Report.F1.LorneTo {
	public partial class BFR03DRU : QualaTro.Algor.ReportBase {
		public void A01() {
			// LEFT JOIN still returns one row when the record has no positions. A kwota goes to
			// kwota_nal when nal_zob is 'N', to kwota_zob when it is 'Z', and otherwise 0 goes to
			// both.
			this.s2 = @"
            	SELECT
            		poz.nr_dowodu,
            		to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		to_char(poz.term_p,'dd.mm.yyyy'::text),
            		case when poz.nal_zob = 'N' then coalesce(poz.kwota,0) else 0 end as kwota_nal,
            		case when poz.nal_zob = 'Z' then coalesce(poz.kwota,0) else 0 end as kwota_zob,
            		coalesce(s.osoba,' ')
            	FROM ks_kompensata s
            	LEFT JOIN ks_kompensata_poz poz ON poz.id_ks_kompensata=s.id
            	WHERE s.id=:_id ;
            	";
			this.SqlSetCommand(this.s2);
			this.SqlAddParameter("_id", this.t[8]);
			this.SqlOpenQuery(1);
			this.t1 = (dynamic)this.ReadSelect(1);
			this.TOrder = (dynamic)this.Tabl(0);
			this.TKumul = (dynamic)this.Tabl(0);
			this.SqlSorti(1, "t1", this.TOrder, this.TKumul, 20);
		}
		public void A02() {
			this.p2 = 0;
		}
		public void A20() {
			this.LineMin(1, "p04");
			this.LineMinAdd(1, "p03");
			this.DruP("p03", " ", this.t1[0], this.t1[1], this.t1[2], this.t1[3], this.t1[4]);
			// Columns 3 and 4 follow the SELECT order. For example, positions N 100 and Z 40 give
			// razem_n 100 and razem_z 40.
			this.razem_n = this.razem_n + this.t1[3];
			this.razem_z = this.razem_z + this.t1[4];
		}
	}
}
