/*
 * Lists periods from kadry.okresy_nieskl with each employee's number, name, department, period
 * code, dates and day/hour/minute totals, and prints the report's column headings. A90 fills the
 * SQL template in s1, swaps in a sort expression and an optional selection condition, then runs
 * it. A91 sets the report flags and name, runs the NAGLOWEK0 algorithm and prints two header rows.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class OKRNIESKL : ReportBase
    {
        public void A90()
        {
            // The edited day, hour and minute values win whenever their sum is nonzero. Otherwise
            // minutes are computed from minr_f+minr_z, so 135 minutes gives godz_r 2 and min_r 15.
            // The "sortuj" placeholder must be replaced below, because ORDER BY uses its "sort"
            // alias.
            this.s1 = @"
            	SELECT
            			per.nr_prac,
            			per.nazwisko,
            			per.imie,
            			um.dzial,
            			l.kuide||' - '||p.kuop2,
            			l.d_od,
            			l.d_do,
            			sortuj,
            			per.prac,
            			coalesce(l.il_dni_kal,0),
            			coalesce(case when (coalesce(dni_edit,0)+coalesce(godz_edit,0))<>0.0 then dni_edit else (coalesce(dnir_f,0) + coalesce(dnir_z,0))::int2 end,0) as dni_r,
            			coalesce(case when (coalesce(min_edit,0)+coalesce(godz_edit,0))<>0.0 then godz_edit else floor((coalesce(minr_f,0) + coalesce(minr_z,0))/60)::int2 end,0) as godz_r,
            			coalesce(case when (coalesce(min_edit,0)+coalesce(godz_edit,0))<>0.0 then min_edit else mod(coalesce(minr_f,0) + coalesce(minr_z,0),60)::int2 end,0) as min_r,
            			l.kuide,
            			mp.prdz2
            	FROM kadry.okresy_nieskl l
            	JOIN ka_kcslow p ON l.kuide::text = p.kuide::text AND p.okrns = true
            	JOIN ka_umowy um ON um.id = l.id_ka_umowy
                 left join
            			(SELECT dz.kods, dz.opis  FROM ka_slownik s
            			   	 LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik
            			 	 AND s.kods::text = 'DZIAŁ'::text) sp ON um.dzial::text = sp.kods::text
            	JOIN ka_perso per ON per.id = um.id_ka_perso
            	LEFT JOIN ka_miejsce_prac mp on mp.id = um.id_ka_miejsce_prac
            	WHERE kadry.where_dzial(sp.kods||' '||sp.opis::text) and per.prac is not null
            	ORDER BY sort
            		";
            // The key is a 40-wide padded name or number, then the contract id left-padded to 10,
            // then d_od, so text ordering groups by employee, then contract, then start date.
            // Empty and "NU" sort by number; "NA" and any other value sort by surname.
            if (IsEmpty(sort))
            {
                s1 = s1.Replace("sortuj", "rpad(per.nr_prac::text,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort");
            }
            else if (sort == "NU")
            {
                s1 = s1.Replace("sortuj", "rpad(per.nr_prac::text,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort");
            }
            else if (sort == "NA")
            {
                s1 = s1.Replace("sortuj", "rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort");
            }
            else
            {
                s1 = s1.Replace("sortuj", "rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort");
            }
            // Replace is case-sensitive, so only the uppercase WHERE matches, not where_dzial.
            if (WarSelekt != "")
            {
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }
            SqlSetCommand(s1);
            SqlOpenQuery();
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Okresy nieskładkowe";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0");
            // Row p22 puts "od" and "do" under the Data heading of row p21.
            DruP("p21", "Lp.", "Numer", "Nazwisko i imię", "Dział", "Kod okresu nieskładkowego", "Data", "  ");
            DruP("p22", "   ", "     ", "               ", "     ", "                         ", "od  ", "do");
        }
    }
}
