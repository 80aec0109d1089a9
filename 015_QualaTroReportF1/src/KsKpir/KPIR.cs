/*
 * Builds a monthly revenue-and-expense ledger report: A90 loads the summed amounts of earlier
 * months of the same year and then the selected month's entries, and A91 sets report options and
 * prints the column header. A90 opens query 1 and reads it into TW before preparing and opening
 * query 0.
 */
using System.Data.Common;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.F1.KsKpir
{
	public partial class KPIR:QualaTro.Algor.ReportBase
	{
		public void A90()
		{
			// The carried-forward query returns the same sixteen columns as the entry query, with
			// blank text in the descriptive ones, so its one summed row lines up with the detail
			// rows; mc<:_mc takes only earlier months, e.g. for month 3 it sums months 1 and 2.
			wstecz=@"
			SELECT
					''::text,
					''::text,
					''::text,
					''::text,
					''::text,
					''::text,
					sum(towary_uslugi),
					sum(poz_przychody),
					sum(przychod),
					sum(zakup),
					sum(uboczne),
					sum(wynagrodzenia),
					sum(poz_wydatki),
					sum(wydatki),
				    sum(koszty_badania_rozwoj),
                    ''::text
			FROM ksiega
			WHERE coalesce(opis,'') !~*'^remanent' and rok=:_rok AND mc<:_mc
                 ";
			SqlSetCommand(wstecz);
			SqlAddParameter("_rok", arok);
			SqlAddParameter("_mc", amc);
			SqlOpenQuery(1);
			// TW keeps the earlier-months row before the command is replaced for the detail query.
			TW=ReadSelect(1);
			// For kp 'K' the party column shows the contractor's short name, for 'P' or 'Z' the
			// surname and first name; each join matches only when kp equals zlepr.
			ksiega=@"
			SELECT
					ksg.pozyc,
					ksg.data,
					ksg.nr_dowodu,
					case when k_p.kp='K' then kon.skrot else per.nazwisko||' '||per.imie end,
					initcap(kon.miejsce||','||kon.ulica) as adres,
					ksg.opis,
					towary_uslugi,
					poz_przychody,
					przychod,
					zakup,
					uboczne,
					wynagrodzenia,
					poz_wydatki,
					wydatki,
				    coalesce(koszty_badania_rozwoj,0),
					koszty_badania_rozwoj_opis
		FROM ksiega ksg
	    LEFT JOIN kontr_perso k_p ON k_p.id = ksg.id_kontr_perso	AND k_p.kp::text = ksg.zlepr
	    LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
        LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
		WHERE coalesce(ksg.opis,'') !~*'^remanent' and rok=:_rok AND mc=:_mc
		ORDER BY pozyc
                 ";
			SqlSetCommand(ksiega);
			SqlAddParameter("_rok", arok);
			SqlAddParameter("_mc", amc);
			SqlOpenQuery(0);	
		}

		public void A91()
		{
			raport_strona=true;
			raport_move=true;
			raport_nazwa="Podatkowa księga przychodów i rozchodów";
			raport_selekcja=true;
			// The subtitle comes from mcKala and rokKala, not from the query parameters amc and
			// arok.
			raport_nazwa_rm1=MiesiacRok(mcKala,rokKala);
			raport_nazwa_rm2="";
			RunAlgor("NAGLOWEK1",0);
			// The four DruP rows form the column header, and the last row numbers the columns,
			// ending with nr_kol.
			DruP("p21","Lp.","             ","Numer     ","Kontrahent     ","     ","Opis         ","             ","Przychód ","        ","Zakup towarów ","Koszty ","            ","WYDATKI (koszty) ","       ","     ","Koszty działalności ","     ","");//16
            DruP("p22","  ","Data        ","dowodu    ","Imię i nazwisko","Adres","zdarzenia    ","Wart. sprzed.","Pozostałe","Razem   ","hand. i mater.","uboczne","Wynagrodzenia","Pozostałe        ","Razem  ","","badawczo-rozwojowej","     ","Uwagi");
            DruP("p22","  ","     \t\t","księgowego","(firma)        ","     ","gospodarczego","tow. i usług ","przychody ","przychód","wg cen zakupu ","zakupu "," \t\t\t"  ,"wydatki          ","wydatki","      ","Opis kosztów"," Wartość   ","");
            DruP("p23","1 "," 2           ","3         ","4              ","5    ","6            ","7            ","8         ","9 (7+8)       ","10            ", "11     \t\t    ","12     " ,"13               " ,"14 (12+13)"	," 15  "  , "16","      ", nr_kol);
		}
	}
}
