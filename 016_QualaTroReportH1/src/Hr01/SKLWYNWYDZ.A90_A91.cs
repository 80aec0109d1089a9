/*
 * Builds and opens a payroll-components query for every contract active on a report date, then
 * prints the report title and two header rows. A90 defaults the shared datap field to DataNowD()
 * when empty, assembles the SQL from a select part (s1), a date filter (s2) and an ordering (s3),
 * binds datap and opens the query. A91 sets the report flags and titles, taking the title date
 * from the same datap field.
 */
#pragma warning disable 1591

namespace QualaTro.Report.H1.Hr01
{
    using QualaTro.Algor;
    
    
    public partial class SKLWYNWYDZ : global::QualaTro.Algor.ReportBase
    {
        
        public void A90()
        {
            // An empty datap falls back to DataNowD(), so the query and the A91 title always have
            // a date to use.
            if (IsEmpty(datap))
            {
                this.datap = this.DataNowD();
            }
            // The DISTINCT ON subquery sorted by d_angazu DESC keeps only the newest engagement
            // per contract dated on or before datap. Premia is proc1 percent of wynmc, e.g. 20 and
            // 5000 give 1000.00. Stazowe is the first array element of the staz function times
            // wynmc times 0.01, e.g. 10 and 5000 give 500.00.
            s1 = @"
            	SELECT
            	       p.nr_prac as nr_kadrowy,
            	       p.nazwisko AS nazwisko,
            	       p.imie AS imie,
            	       coalesce(an.etatn,0) as etatn,
            	       dz.kods as kod_dzial,
            	       dz.opis as opis_dzial,
            	       gs.kods as kod_grupast,
            	       gs.opis as opis_grupast,
            	       sta.nazwa AS stanowisko,
            	       coalesce(kadry.ka_angaz_wynfun(COALESCE(an.id, 0::bigint), 'wyn'::character varying)::numeric,0) AS wynmc,
            	       coalesce(an.stawg,0),
            	       coalesce(an.funmc,0)+coalesce(an.ds1mc,0),
            	       coalesce(round(an.proc1/100*an.wynmc,2),0) as premia,
            	       (place.staz_lata_<idfirm>(p.id,5::smallint,extract(year from :datap::date)::smallint,extract(month from :datap::date)::smallint,um.id))[1] as  lata,
            	       coalesce(round(((place.staz_lata_<idfirm>(p.id,5::smallint,extract(year from :datap::date)::smallint,extract(month from :datap::date)::smallint,um.id))[1])::numeric*an.wynmc*0.01,2),0) as stazowe,
            		  lpad(coalesce(dz.kods,''),10,' ')||rpad(p.nazwisko,30,' ')||rpad(p.imie,30,' ') as srt,
            		  rpad(p.nazwisko,30,' ')||rpad(p.imie,30,' ') as srt1,
                      kadry.wody_skladnik_do_raportu(um.id::bigint,:datap::date)
                FROM ka_umowy um
                left join ka_perso p on um.id_ka_perso=p.id
                LEFT JOIN ( SELECT DISTINCT ON (ka_angaze.id_ka_umowy) ka_angaze.id,
            				ka_angaze.id_ka_umowy, ka_angaze.d_podpis, ka_angaze.d_angazu,
            				ka_angaze.etatc, ka_angaze.etatn, ka_angaze.kategoria,
            				ka_angaze.id_ka_stanowiska, ka_angaze.wynmc, ka_angaze.stawg, ka_angaze.brygad,
            				ka_angaze.funmc, ka_angaze.ds0mc, ka_angaze.ds1mc, ka_angaze.ds2mc,
            				ka_angaze.ds3mc, ka_angaze.ds4mc,
            				ka_angaze.ds5mc, ka_angaze.ds6mc, ka_angaze.ds7mc, ka_angaze.ds8mc, ka_angaze.ds9mc, ka_angaze.proc1,
            				ka_angaze.proc2, ka_angaze.proc3, ka_angaze.osoba_add, ka_angaze.time_add, ka_angaze.osoba_update,
            				ka_angaze.time_update, ka_angaze.id_ka_zaszeregowanie, ka_angaze.id_ka_tab_dod_funk
            		FROM ka_angaze  WHERE ka_angaze.d_angazu <= :datap::date
            		ORDER BY ka_angaze.id_ka_umowy, ka_angaze.d_angazu DESC) an ON an.id_ka_umowy = um.id
               LEFT JOIN ka_stanowiska sta ON sta.id = an.id_ka_stanowiska
               left join ka_zaszeregowanie zasz on zasz.id=an.id_ka_zaszeregowanie
               LEFT JOIN (SELECT dz.kods, dz.opis
            			FROM ka_slownik s
            			LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik AND s.kods::text = 'DZIAŁ'::text) dz ON um.dzial::text = dz.kods::text
              LEFT JOIN ( SELECT dz.kods, dz.opis
            			FROM ka_slownik s
            			LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik AND s.kods::text = 'GRUPSTAN'::text) gs ON um.grupa_st::text = gs.kods::text
            		";
            // A contract with no d_end is treated as ending 2099-01-01, so it stays active.
            s2 = " WHERE um.d_start<=:datap::date and coalesce(um.d_end,'2099-01-01'::date)>=:datap ";
            // The placeholder is replaced inside the function name, so it must happen before s1 is
            // joined and sent.
            s1 = Replace(s1, "<idfirm>", idfirm);
            // Under "D", rows sort by department code padded to 10 characters, then surname and
            // first name; otherwise by surname and first name only.
            if (grupowanie=="D")
            {
            TOrder = Tabl(15);
            TKumul = Tabl(10);
            s3=" order by srt ";
            }
            else
            {
            TOrder = Tabl(16);
            TKumul = Tabl(0);
            s3=" order by srt1 ";
            }
            if(this.WarSelekt !="")
            {
               // Only s2 is rewritten, because s1 also contains WHERE in the engagement subquery.
               // The extra condition goes in front of the date test.
               s2 = Replace(s2, "WHERE", "WHERE " + this.WarSelekt + " AND ");
            }
            
            this.SqlSetCommand(s1 + s2 + s3);
            // One binding serves every :datap occurrence in the command.
            SqlAddParameter("datap", datap);
            SqlOpenQuery();
        }
        
        public void A91()
        {
        raport_strona=true;
        raport_move=true;
        raport_nazwa="Składniki wynagrodzenia - zestawienie na wydziały";
        raport_selekcja=true;
        // The title date comes from datap, so it shows the value A90 filled in when one was
        // missing.
        raport_nazwa_rm1 = "Raport na dzień " + Format(this.datap, "yyyy-MM-dd");
        raport_nazwa_rm2 = "";
        RunAlgor( "NAGLOWEK1");
        // Each header row starts with a tag followed by eleven column captions; the second row
        // continues the captions of the first.
        DruP( new string[] {"p01","Lp.","Nr prac","Nazwisko i imię","Etat","Wynagrodzenie","Premia","Dodatek","Dodatki","Staż","Staż", "Razem"});
        DruP( new string[] {"p02","   ","       ","Stanowisko","       ","zasadnicze"," regulaminowa"," funkcyjny","angażowe","wartość", "lata",""});
        } 
    }
}

#pragma warning restore 1591
