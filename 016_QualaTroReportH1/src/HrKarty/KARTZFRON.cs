/*
 * Builds the employee list for a yearly benefits card report. A00 resets the totals, then runs A90
 * to compose and open an SQL query of employees with their address, and prints the header that A91
 * sets up. A90 picks the sort key from the sort field and puts any selection condition from
 * WarSelekt at the start of the WHERE clause before the query is opened.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrKarty
{
    #region REPORT
    public partial class KARTZFRON:ReportBase
    { 
        #region algorytm A90
        public void A90()
        {
            
             // Each employee gets one address of kind 2 (or with no kind). PostgreSQL compares
             // arrays element by element, so max keeps the row with the greatest start-date text.
             // The placeholder sortuj becomes the sort column that ORDER BY uses: an empty sort or
             // E orders by employee number, and any other value by surname, each padded to 40
             // characters with PESEL appended.
             s1=@"
            	 SELECT per.nr_prac,
            		    per.nazwisko,
            	    	per.imie,
            		    per.imie2,
            		    per.pesel,
            		    to_char(per.d_urodzenia, 'DD.mm.YYYY'),
            		    coalesce(adres[2],'')||'  '||coalesce(adres[3],''),
            		    case when upper(adres[3])=upper(adres[4]) then '' else adres[4]||(case when trim(coalesce(adres[5],''))='' then '' else ',' end)
            		     end||' '||coalesce(adres[5],'')||' '||coalesce(adres[6],'')||case when trim(coalesce(adres[7],''))='' then '' else '/'||adres[7] end,
            		    sortuj,
            		    per.id
            	FROM ka_perso per
            	LEFT JOIN ( select id_ka_perso, max(ARRAY[d_od::text, kod_pocztowy, poczta, miejscowosc, ulica, nr_domu, nr_lokalu]) as adres
            			    from ka_adresy
            			    where coalesce(rodzaj,'2')='2'
            			    group by id_ka_perso ) ad on ad.id_ka_perso = per.id
            	WHERE per.prac is not null
            	ORDER BY sort
            	";if(IsEmpty(sort)){ s1=Replace(s1, "sortuj", "rpad(per.nr_prac,40)||lpad(per.pesel::text,11) as sort");}else{ if("E"==sort){ s1=Replace(s1, "sortuj", "rpad(per.nr_prac,40)||lpad(per.pesel::text,11) as sort");}else{ if("N"==sort){ s1=Replace(s1, "sortuj", "rpad(per.nazwisko,40)||lpad(per.pesel::text,11) as sort");}else{ s1=Replace(s1, "sortuj", "rpad(per.nazwisko,40)||lpad(per.pesel::text,11) as sort");}}} if(""!=WarSelekt){ s1=Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");}SqlSetCommand(s1);SqlOpenQuery();
        }
        #endregion algorytm A90
        #region algorytm A91
        public void A91()
        {
            raport_strona = true; 
            raport_move = true; 
            raport_nazwa = "Karta świadczeń z ZFRON";
            raport_selekcja = false;
            // The subtitle shows the calculation year from rokKalc.
            raport_nazwa_rm1 = "za rok "+ToString(rokKalc);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0");
        }
        #endregion algorytm A91
        #region algorytm A00
        public void A00()
        {
            // The counters and sums are zeroed so that each run of the report starts its totals
            // from zero.
            p = 0;  lp = 0;  r = 0;  suma1 = 0;  suma2 = 0;  suma3 = 0;  suma4 = 0;  suma5 = 0; t3 = Tabl( 0, 0, 0, 0, 0 );
            // Runs A90, which opens the employee query, before printing header 91 and calling
            // SqlSorti.
            ns = 0; RunAlgor(raportShort, 90); Header(raportShort, 91);
            t2 = SqlZerujT(t2);
            TOrder = Tabl(8);
            TKumul = Tabl(51,51,0);
            SqlSorti("t", TOrder, TKumul);
        }
        #endregion algorytm A00
    }
    #endregion REPORT
}
