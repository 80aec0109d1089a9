/*
 * Prepares the data for the calculation card. It fills in unset parameters and reads the company
 * data, then reads the chosen calculation and its positions. It runs the database init function
 * for the period and opens the item query. All queries share cursor 0. With nrkalk 0 it shows a
 * message and stops before any calculation query.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk
{
	public partial class KARTAKALK : ReportBase
	{
		public void A90()
		{
			ColumnHide("p", 5);
			ColumnHide("p", 6);

			// A parameter whose text equals its own name counts as not supplied and takes a
			// fallback.
			if (ToString(rokKala) == "rokKala")
				rokKala = rokKal;

			if (ToString(mcKala) == "mcKala")
				mcKala = mcKal;

			if (ToString(WarSelekt) == "WarSelekt")
				WarSelekt = "";

			if (ToString(analit) == "analit")
				analit = "";

			KALK = Tabl("", "", "", "", "", "", "", "", "", "", "");
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
			SqlOpenQuery(0, null);
			TFirma = ReadSelect(0);

			if (IsEmpty(analit))
				analit = "";

			if (nrkalk == 0) {
				Show("Nie wybrałeś kalkulacji");
				return;
			}

			SqlSetCommand(" SELECT nazwa,kumul1,kumul2,kumul3,kumul4,kumul5,kumul6,konta,substring(konta from '^[0-9,A-Z]*'),id from ks_kalk_dekl where nrkal=:nrkalkulacji  ", 0);
			SqlAddParameter("nrkalkulacji", nrkalk);
			SqlOpenQuery(0, null);
			KALK = ReadSelect(0);
			s_poz = " select kolum,nazwa,druki from ks_kalk_poz where id_ks_kalk_dekl=:id_ks_kalk_dekl and bloka=false  group by kolum,nazwa,druki order by kolum ";
			SqlSetCommand(s_poz);
			// Index 9 is the id column, the tenth in the select above.
			SqlAddParameter("id_ks_kalk_dekl", KALK[9]);
			SqlOpenQuery(0, null);
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			k_max = -1;
			SqlSorti("tq", TOrder, TKumul, 31);
			s13 = " select kalkulacje.init(:_rok::int2, :mies::int2, :nrkal::int2,:_ksiegi::int2,:an::varchar) ";
			analit = "";
			SqlSetCommand(s13);
			SqlAddParameter("_rok", rokKala);
			SqlAddParameter("mies", mcKala);
			SqlAddParameter("nrkal", nrkalk);
			SqlAddParameter("_ksiegi", ksiegi);
			SqlAddParameterT<string>("an", analit);
			SqlOpenDml();

			s1 = "\r\n            \tselect drukf::int,coalesce(anpk,''),nazw,zle,nazk,kwo1,kwo2,proca1,procb1,proca2,procb2,druki  from  kalkulacje.v_kalk_tmp3\r\n             ";
			// With analit emptied above, the pattern is '^', which matches every zle.
			s2 = "WHERE  zero='N' and zle ~ ('^" + analit + "') ";
			s3 = "order by zle,kol  ";
			if (WarSelekt != "") {
				s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");
			}
			if (zbior == "T") {
				// This runs after the WarSelekt step, so with both set the clause reads WHERE zle
				// ~'x' AND, then the WarSelekt condition, then zero='N'.
				s2 = Replace(s2, "WHERE", "WHERE zle ~'x' AND ");
			}
			s10 = s1 + s2 + s3;
			SqlSetCommand(s10);
			SqlOpenQuery(0, null);
		}
	}
}
