/*
 * Produces a monthly work-card summary. A90 loads one row per contract for the selected year and
 * month, with eight values taken from kadry.karty_pracy. A91 sets the title and period and prints
 * the column headings. A00 defines the columns, resets counters, runs steps 90 and 91 under the
 * report name, registers header and footer, then sorts.
 */
namespace QualaTro.Report.H1.HrKartyPracy
{
    using System;
    using System.Dynamic;
    using System.Linq;
    using QualaTro.Algor;
    using QualaTro.Report;

    public partial class KARTYPRAC : ReportBase
    {
        public void A90()
        {

            // The inner select keeps one row per contract from the cost rows of that month. The
            // outer select splits the returned array into its first eight elements. A missing
            // schedule row yields an etat of 0 through coalesce.
            this.s1 = @"
            	select nazwisko,imie,nr_prac,
            		  karta[1],karta[2],karta[3],karta[4],karta[5],karta[6],karta[7],karta[8],
            		  m_etet,
            		  id_ka_umowy
            	from (
            	select kadry.karty_pracy(id_ka_umowy,rok,mc) as karta,nazwisko,imie,nr_prac,m_etet,id_ka_umowy
            	from (
            	select distinct on (id_ka_umowy) k.id_ka_umowy,p.nazwisko,p.imie,p.nr_prac,k.rok,k.mc,coalesce(kadry.m_h(h.m_etat)::numeric(12,2),0) as m_etet
            	from ka_koszty_zwse k
            	left join ka_umowy u on u.id=k.id_ka_umowy
            	left join ka_perso p on p.id=u.id_ka_perso
            	left join ka_harmbza h on h.id_ka_umowy=k.id_ka_umowy and h.rok=:_roki and h.mc=:_mies
            	WHERE k.rok=:_roki and k.mc=:_mies
            	) f
            	) f1
            	order by nazwisko,imie
            	";

            WarSelekt2 = SubWarSelekt(WarSelekt, "k.konto");
            if (WarSelekt != "")
            {
                // The selection condition is put ahead of the month filter. For example, WarSelekt
                // "x=1" gives "WHERE x=1 AND  k.rok=…". Only one uppercase WHERE occurs in the
                // query.
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");       
            }

            SqlSetCommand(s1);
            // Each named parameter fills both of its placeholders in the query.
            SqlAddParameterT<short>("_roki", rokKala);
            SqlAddParameterT<short>("_mies", mcKala);

            SqlOpenQuery();
        }
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie kart pracy";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK1");
            this.LineMove(1, 2);


            // The fourteen labels line up with columns p00 to p13 defined in A00.
            this.DruP(new [] { "p01", "Lp.", "Nazwisko", "Imię ", "Nr prac", "Godziny", "Urlop", "Postój", "Nadl.", "Nadgodziny", "Bilans p.", "Bilans mc > 0", "Bilans mc", "Błąd", "Opis błędu" });

        }
        public void A00()
        {
            // Only p13 passes false as the third argument.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Nazwisko", true);
            ColumnHide("p02", "Imie", true);
            ColumnHide("p03", "Nr prac", true);
            ColumnHide("p04", "Godziny", true);
            ColumnHide("p05", "Urlop", true);
            ColumnHide("p06", "Postój", true);
            ColumnHide("p07", "Nadl.", true);
            ColumnHide("p08", "Nadgodziny", true);
            ColumnHide("p09", "Bilans pop. mc", true);
            ColumnHide("p10", "Bilans mc > 0", true);
            ColumnHide("p11", "Bilans mc", true);
            ColumnHide("p12", "Bład", true);
            ColumnHide("p13", "Opis błędu", false);

            analit = IsEmpty(analit) ? false : analit;
            sum = 0;
            lp = 0;
            // The template has three text slots, eight numeric zeros and two text slots.
            t2 = Tabl("", "", "", 0, 0, 0, 0, 0, 0, 0, 0, "", "");

            raport = "KARTYPRAC";
            RunAlgor(raport, 90);
            // selekcja is true only while step 91 runs.
            selekcja = true;
            RunAlgor(raport, 91);
            selekcja = false;
            Header(raport, 91);
            Footer(raport, 92);
            TOrder = Tabl(0);        // zaladuj tablice TOrder na 0
            TKumul = Tabl(0);        // zaladuj tablice TKumul na 0
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
