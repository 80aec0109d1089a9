/*
 * Builds and runs a PostgreSQL report of employees and their examinations, joined with each
 * person's latest engagement, contract, agreement, insurance code, workplace, position and
 * department. The SQL starts as a template with marker text ("sortuj", the 'my_kol' column list,
 * "1=1", "2=2", "3=3"), and later steps swap these markers by text replacement according to sort
 * code, validity date, report type, suspension flag and selection conditions. Order matters,
 * because each replacement must still find its marker. Only after every replacement is the command
 * set and the query opened.
 */
#pragma warning disable 1591

namespace QualaTro.Report.H1.HrBadaniaBhp
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using QualaTro.Algor;

    public partial class BADANLEK : ReportBase
    {
        
        public void A90()
        {
            // Each max(ARRAY[...]) keeps, per person, the array that compares highest element by
            // element, so the first element (a date cast to text) picks the row. Later columns are
            // read by 1-based index, e.g. ang[2] is kategoria and ang[3] the position id.
            this.s1 = @"SELECT
            		     coalesce(per.nr_prac,'') as nr_prac,
            		     per.nazwisko,
            		     per.imie,
            		     bad.rodzaj,
                 		bad.d_badania,
                 		bad.d_nastepnego,
            		     null::text,
            			ang.ang[2] as kategoria,
            		     st.nazwa,
            		     um.um[2],
            		     ku.ku[2],
            		     uma.uma[2],
            		     bad.opis,
            			mp.prdz2,
            			bad.parametr,
            			sp.opis
            	FROM ka_perso per
            	LEFT JOIN (
            			select 'my_kol',id_ka_perso,rodzaj,b.opis,d_badania,d_nastepnego,parametr
            			from ka_badania b
            			left join ka_slownik sl on sl.kods = 'NAZWABADAN'
            			left join ka_slownik_poz poz  on poz.id_ka_slownik = sl.id and poz.opis=rodzaj
            			where rodzaj is not null and 2=2
            			order by id_ka_perso,parametr,d_badania desc ) bad ON bad.id_ka_perso=per.id
            	LEFT JOIN (
            			select um.id_ka_perso, max( ARRAY[d_angazu::text,kategoria,id_ka_stanowiska::text] ) as ang
            			from ka_angaze a
                         	left join ka_umowy um on um.id=a.id_ka_umowy
                         	group by id_ka_perso ) ang ON ang.id_ka_perso=per.id
            	LEFT JOIN (
            			select u.id_ka_perso, max( ARRAY[d_start::text,dzial,d_end::text,id_ka_miejsce_prac::text,zawieszenie::text] ) as um
            	         	from ka_umowy u
                         	group by id_ka_perso ) um ON um.id_ka_perso=per.id
            	LEFT JOIN (
            			select ua.id_ka_perso, max( ARRAY[d_od::text,d_do::text] ) as uma
                         	from ka_umowa ua
                         	left join ka_umowy um on um.id=ua.id_ka_umowy
                         	group by ua.id_ka_perso ) uma ON uma.id_ka_perso=per.id
            	LEFT JOIN ( SELECT um.id_ka_perso, max( ARRAY[k.d_od::text,kp.kod::text] ) as ku
                         	  FROM ka_kod_ubez k
            		       left join ka_zus_kod_poz kp on kp.id=k.id_ka_zus_kod_poz
                         	  left join ka_umowy um on um.id=k.id_ka_umowy
                         	  GROUP BY um.id_ka_perso ) ku ON ku.id_ka_perso=per.id
            	LEFT JOIN ka_miejsce_prac mp on mp.id = um.um[4]::bigint
            	LEFT JOIN ka_stanowiska st on st.id = ang.ang[3]::bigint
            	LEFT JOIN
            			(SELECT dz.kods, dz.opis
            			 FROM ka_slownik s
            			 LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik AND s.kods::text = 'DZIAŁ'::text) sp ON sp.kods::text = um.um[2]::text
            	WHERE kadry.where_dzial(sp.kods||' '||sp.opis::text) and per.prac is not null AND 1=1 and 3=3
            	ORDER BY sortuj,bad.d_badania,rodzaj";
            // Sort codes: E sorts by employee number, D by department code then surname, M by
            // workplace then surname; empty, N and any other value sort by surname. Exams then
            // sort by date and kind.
            if (IsEmpty(this.sort))
            	this.s1 = Replace(s1,"sortuj","per.nazwisko ");
            else if (this.sort == "E" )
            	this.s1 = Replace(s1,"sortuj","per.nr_prac ");
            else if (this.sort == "N" )
            	this.s1 = Replace(s1,"sortuj","per.nazwisko ");
            else if (this.sort == "D" )
            	this.s1 = Replace(s1,"sortuj","um.um[2]||per.nazwisko ");
            else if (this.sort == "M" )
            	this.s1 = Replace(s1,"sortuj","mp.prdz2||per.nazwisko ");
            else
            	this.s1 = Replace(s1,"sortuj","per.nazwisko ");	
            
            // Doubling single quotes lets the date text sit inside the SQL string literals built
            // below.
            string waznosc = Convert.ToString((object)this.d_waznosci).Replace("'", "''");
            // With no date, no date filter is applied and all markers stay in place.
            if (IsEmpty(this.d_waznosci))
            ;
            else if ( typ_raportu=="T" )
            {
            	// Type T keeps one exam per person and parameter. DISTINCT ON takes the first row
            	// of the subquery's order, which has the newest d_badania first.
            	this.s1 = Replace(s1,"'my_kol',id_ka_perso,rodzaj,b.opis,d_badania,d_nastepnego","distinct on (id_ka_perso,parametr) id_ka_perso,rodzaj,b.opis,d_badania,d_nastepnego ");
            	// The appended text ends with "and 2=2", so the marker survives for the selection
            	// condition added later.
            	this.s1 = Replace(s1,"2=2"," d_badania<='" + waznosc + "'::date and 2=2");
            	// Type T keeps people whose newest exam does not cover the date. A missing exam
            	// turns both dates into one far-future value, so the date is not inside the range
            	// and the person is listed.
            	this.s1 = Replace(s1,"1=1"," not exists (select 1  where '" + waznosc + "'::date between coalesce(d_badania,'2099-12-31'::date) AND coalesce(d_nastepnego,'2099-12-31'::date)) ");
            }
            else if ( typ_raportu=="N" )
            {
            	if (! IsEmpty(this.d_waznosci))
            	{	
            		this.s1 = Replace(s1,"2=2"," d_badania<='" + waznosc + "'::date and 2=2");
            		// Type N keeps rows whose exam range covers the date. A missing end date is
            		// treated as far in the future, so that exam still counts as covering the
            		// date.
            		this.s1 = Replace(s1,"1=1","'" + waznosc + "'::date  between coalesce(d_badania,'2099-12-31'::date) AND coalesce(d_nastepnego,'2099-12-31'::date) ");
            	}
            }
            else
            	if (! IsEmpty(this.d_waznosci))
            		this.s1 = Replace(s1,"2=2"," d_badania<='" + waznosc + "'::date and 2=2");
            
            // Unless suspended contracts are wanted, people whose contract has a non-blank fifth
            // element (zawieszenie) are dropped.
            if (! this.zawiesz)
            	s1 = Replace(s1,"3=3"," coalesce(length(trim(um.um[5])),0) = 0 ");
            
            // The outer filter gets the selection for the listed person and contract columns. The
            // "rodzaj" part goes into the exam subquery at the 2=2 marker.
            this.WarSelekt1 = SubWarSelekt(this.WarSelekt,"nr_prac,nazwisko,per.prac,ang.ang[2],ang.ang[3],mp.prdz2,um.um[4],um.um[2],bad.d_badania,bad.d_nastepnego,case when um[3] is null then false else true end");
            this.WarSelekt2 = SubWarSelekt(this.WarSelekt,"rodzaj");
            if ( this.WarSelekt1 != "" )
            	this.s1 = Replace(s1,"WHERE","WHERE "+this.WarSelekt1+" AND ");
            if ( this.WarSelekt2 != "" )
            	this.s1 = Replace(s1,"2=2",this.WarSelekt2+" AND 2=2  ");
            if ( this.WarSelekt2 != "" )
            	this.s1 = Replace(s1,"4=4",this.WarSelekt2+" AND 4=4  ");
            // Query slot 0 is opened with the finished text.
            SqlSetCommand(this.s1);
            this.SqlOpenQuery(0, null);
        }        
    }
}

#pragma warning restore 1591
