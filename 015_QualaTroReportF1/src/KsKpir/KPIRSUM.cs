/*
 * Builds the monthly and year-to-date summary of the revenue and expense book. A90 queries the
 * ksiega table for the year up to the chosen month, returning one row per book column with its
 * number, its name, the month's sum and the running sum. A91 fills in the report's title and
 * flags, then runs NAGLOWEK0 for the page header.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKpir
    {
    public partial class KPIRSUM:ReportBase
        {
        /// <summary>
        /// Column 9's year-to-date revenue, set and used by A00 (dynamic, as the sums it enters).
        /// </summary>
        private dynamic przychod;
        public void A90()
            {
            // Parallel arrays are unpacked into rows by indexing them with generate_series(1,9);
            // for example, i=3 gives column 9, "Przychody razem". Rows whose description starts
            // with "Remanent BO" or "Remanent BZ" are left out of every sum. Purchases also skip
            // any description starting with "remanent", ignoring case.
            wstecz = @"
            		select kol[i],nazwa[i],coalesce(m_c[i],0),coalesce(r_k[i],0) 
                    from (
            			select generate_series(1,9) as i,* 
                        from (
            				select
            					array[sum(case when mc=:_mc then towary_uslugi else 0 end),
            				      sum(case when mc=:_mc then poz_przychody else 0 end),
            				      sum(case when mc=:_mc then przychod else 0 end),
            				      sum(case when mc=:_mc and coalesce(opis,'') !~*'^remanent' then zakup else 0 end),
            				      sum(case when mc=:_mc then uboczne else 0 end),
            				      sum(case when mc=:_mc then wynagrodzenia else 0 end),
            				      sum(case when mc=:_mc then poz_wydatki else 0 end),
            				      sum(case when mc=:_mc then wydatki else 0 end),
            					 sum(case when mc=:_mc then koszty_badania_rozwoj else 0 end)
            					] as m_c,
            					 array[7,8,9,10,11,12,13,14,16] as kol,
            				      array[sum(towary_uslugi) ,sum(poz_przychody),sum(przychod),sum(case when coalesce(opis,'') !~*'^remanent' then zakup else 0 end),sum(uboczne),sum(wynagrodzenia),sum(poz_wydatki),sum(wydatki),sum(koszty_badania_rozwoj)] as r_k,
            				      array['Sprzedaż towarów i uslug','Pozostałe przychody','Przychody razem','Zakup towarów handlowych','Koszty uboczne zakupu','Wynagrodzenia','Pozostałe wydatki','Razem kol. 12 do 13','Koszty działalności Bad.-Roz.'] as nazwa
            			from ksiega where rok=:_rok and mc<=:_mc and coalesce(opis,'')!~*'^(Remanent BO|Remanent BZ)'
            			) f
            		  ) f where case when :_bad then true else i<9 end
                 ";
            SqlSetCommand(wstecz);
            SqlAddParameter("_rok",arok);
            SqlAddParameter("_mc",amc);
            // When TBR[0] is false, only rows with i<9 pass, so the column 16 research-cost row is
            // dropped.
            SqlAddParameterT<bool>("_bad",TBR[0]);
            SqlOpenQuery(1);
            }

        public void A91()
            {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Podsumowanie księgi przychodów i rozchodów";
            raport_selekcja = true;
            // The second title line shows the month and year from mcKala and rokKala, and the
            // third title line is left empty.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0",0);
            LineMove(1,5);
            }
        }
    }
