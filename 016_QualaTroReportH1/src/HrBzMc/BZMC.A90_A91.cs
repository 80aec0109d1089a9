/*
 * Builds and opens a query over the kadry.bz_a2 function's rows for one year and month, joined to
 * ka_harmbza and ka_perso and sorted by nazwisko, then sets report fields and runs the NAGLOWEK1
 * algorithm. Both methods read the shared rokKala and mcKala.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzMc
{
	public partial class BZMC : ReportBase
	{
		public void A90()
		{
			// The dane1 array elements become named columns, and element 7 is cut to 45
			// characters.
			s1 = @"
                   select * from (
                   SELECT p.nazwisko,x.*,
                          x.dane1[2] as imie,x.dane1[3] as kategoria,
                          x.dane1[4] as gr_stan,x.dane1[5] as dzial,substring(x.dane1[7] for 45) as nazwa_stanowiska, x.dane1[9] as nr_prac
                        from  kadry.bz_a2(:_rok::smallint, :_mc::smallint,null::text)
                              x( id_ka_umowy bigint,
                                 Tcolor character varying[], dnimc int[], dz_tyg text[], kod int[], zmiana text[], godz_rozp text[], ilosc_godz text[],
                                 dyzur character varying[], nadl_d character varying[], nadl_n character varying[],
                                 kop1 text[], spoz_wypr text[], dane1 text[], dane2 text[], dane3 text[], dane4 text[],godz_zak text[]  )
                        left join ka_harmbza y on y.id_ka_umowy=x.id_ka_umowy
                        left join ka_perso p on p.id=y.id_ka_perso
						where rok=:_rok::smallint and mc=:_mc::smallint
                        ) x
                        WHERE true
                        order by nazwisko
                ";

			// Replace is case-sensitive, so only the outer WHERE matches: "WHERE true" becomes
			// "WHERE cond AND true", and the lowercase inner where stays as it is.
			if (WarSelekt != "")
				s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");

			SqlSetCommand(s1);
			// The values bind to the :_rok and :_mc placeholders, which the query casts to
			// smallint.
			SqlAddParameter("_rok", rokKala);
			SqlAddParameter("_mc", mcKala);

			SqlOpenQuery();
		}//A90

		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "BZ";
			raport_selekcja = true;
			// MiesiacRok takes the month first, then the year.
			raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
			raport_nazwa_rm2 = "";

			RunAlgor("NAGLOWEK1");
		}//A91
	}
}
