/*
 * Builds and runs an SQL query that lists each employee contract with the equipment types assigned
 * to its latest position and the most recent issue of each type. A90 starts from one SQL text and
 * fills its marker expressions in order: the sort key, the date filter, the suspension filter,
 * then the user's selection conditions. The result is handed to SqlSetCommand and opened with
 * SqlOpenQuery.
 */
using System;
using System.Linq;
using System.Dynamic;


using QualaTro.Algor;

namespace QualaTro.Report.M1.MgOdziez
{
    public partial class HRODZIEZPRZET : ReportBase
    {
       
        /// <summary>
        /// Reads sort, d_waznosci, typ_raportu, zawiesz and WarSelekt, and leaves the finished
        /// query in s1.
        /// </summary>
        public  void A90()
        {
            
      // The first column pads surname and first name to 60 characters and the contract id to 30
      // with '0', so each field stays at a fixed position: "Nowak" becomes Nowak followed by 55
      // zeros. max(ARRAY[...]) compares arrays element by element, so the date text picks the row,
      // and ang[3] carries that row's position id for the equipment join.
      s1 = @"
             SELECT rpad(per.nazwisko,60,'0')||rpad(per.imie ,60,'0')||rpad(u.id::text,30,'0'),
            	    per.nr_prac,
              	    per.nazwisko,
            	    per.imie,
            	    wr.indek,
            	    wr.rodzaj,
            	    wyd.wyd[4],
            	    wyd.wyd[1],
            	    wyd.wyd[2],
            	    wyd.wyd[3],
            	    ang.ang[4]
            FROM ka_umowy u
            JOIN ka_perso per ON per.id=u.id_ka_perso
            LEFT JOIN ( select a.id_ka_umowy, max( ARRAY[d_angazu::text,kategoria,id_ka_stanowiska::text,s.nazwa] ) as ang
            			from ka_angaze a
            			left join ka_stanowiska s on s.id=a.id_ka_stanowiska 
                        group by id_ka_umowy ) ang ON ang.id_ka_umowy=u.id
            JOIN  ka_wyposazenie_przydzial wp ON wp.id_ka_stanowiska::text = ang.ang[3]
            LEFT JOIN ka_wyposazenie_rodzaj wr ON wr.id = wp.id_ka_wyposazenie_rodzaj
            LEFT JOIN ( select id_ka_umowy, max(ARRAY[d_wydania::text,d_do::text,rodzaj,parametr1] ) as wyd
            	        from ka_wyposazenie 
            	        group by id_ka_umowy, rodzaj ) wyd ON wyd.wyd[3] = wr.rodzaj and wyd.id_ka_umowy = u.id
            LEFT JOIN ka_miejsce_prac mp on mp.id = u.id_ka_miejsce_prac
            WHERE per.prac is not null AND 2=2 AND 3=3
            ORDER BY sortuj";

            // "sortuj" becomes the ORDER BY expression, and any unknown code falls back to
            // surname. With "E", lpad pads numbers to 10 characters, so "7" becomes nine spaces
            // then 7 and sorts before "12".
            if( IsEmpty(this.sort) )
            s1 = Replace(s1, "sortuj", "per.nazwisko");
            else if( this.sort == "E")
            s1 = Replace(s1, "sortuj", "lpad(per.nr_prac,10,' ') ");
            else if( this.sort == "N")
            s1 = Replace(s1, "sortuj", "per.nazwisko ");
            else if( this.sort == "D")
            s1 = Replace(s1, "sortuj", "u.dzial||per.nazwisko ");
            else if( this.sort == "M")
            s1 = Replace(s1, "sortuj", "mp.prdz2||per.nazwisko ");
            else s1 = Replace(s1, "sortuj", "per.nazwisko ");

        // Each branch taken with a validity date keeps only issues whose end date wyd[2] is on or
        // before it. Rows with no issue or no end date then drop out, because the comparison
        // yields NULL.
        dynamic e = !IsEmpty(this.d_waznosci);
        if ((e && this.typ_raportu == "T"))
        {
            // The replacement re-appends "and 2=2" so the marker is still there for the WarSelekt2
            // step below.
            this.s1 = Replace(this.s1, "2=2", 
            " wyd.wyd[2]::date<='" + 
            SqlDateText(this.d_waznosci) + 
            "'::date and 2=2");
            this.s1 = Replace(this.s1, "1=1", 
            " not exists (select 1 from ka_wyposazenie b where b.id_ka_umowy=u.id and '" + 
            SqlDateText(this.d_waznosci) + 
            "'::date between coalesce(b.d_wydania,'1099-12-31'::date) AND coalesce(b.d_do,'2099-12-31'::date) and 2=2) and 1=1");
            this.s1 = Replace(this.s1, "4=4", "true");
        }
        else if (e && this.typ_raportu == "N")
        {
            this.s1 = Replace(this.s1, "2=2", 
                " wyd.wyd[2]::date<='" + 
                SqlDateText(this.d_waznosci) + 
                "'::date and 2=2");
            this.s1 = Replace(this.s1, "1=1", 
            "'" + 
            SqlDateText(this.d_waznosci) + 
            "'::date between coalesce(d_wydania,'1099-12-31'::date) AND coalesce(d_do,'2099-12-31'::date) and szk.id_ka_umowy is not null ");
        }
        else if (!IsEmpty(this.d_waznosci))
        {
        this.s1 = Replace(this.s1, "2=2", 
            " wyd.wyd[2]::date<='" + 
            SqlDateText(this.d_waznosci) + 
            "'::date and 2=2");
        }

        // Unless zawiesz is set, only contracts with no zawieszenie value remain.
        if (!this.zawiesz)
        this.s1 = Replace(this.s1, "3=3", " u.zawieszenie is null and 3=3");

        // SubWarSelekt gets the user condition and a column list, and any non-empty result is
        // spliced into the query.
        this.WarSelekt1 = SubWarSelekt( this.WarSelekt, "nr_prac,nazwisko,per.prac,ang.ang[2],ang.ang[3],ang.ang[4],wyd.wyd[4],u.dzial,mp.prdz2,wyd.wyd[1],wyd.wyd[2],case when u.d_end is null then false else true end");
        this.WarSelekt2 = SubWarSelekt( this.WarSelekt, "wr.rodzaj");

        // The condition is inserted right after WHERE and joined with AND, so the existing filters
        // still apply.
        if (this.WarSelekt1 != "")
            this.s1 = Replace(this.s1, "WHERE", "WHERE " + this.WarSelekt1 + " AND ");
        if (this.WarSelekt2 != "")
            this.s1 = Replace(this.s1, "2=2", this.WarSelekt2 + " AND 2=2 ");
        if(  this.WarSelekt2 != "" )
        {
            this.WarSelekt2 = Replace( this.WarSelekt2, "wr.rodzaj", "rodzaj" ); 
            this.WarSelekt2 = Replace( this.WarSelekt2, "wyd.wyd[4]", "wyd.wyd[4]" ); 
            this.s1 = Replace(this.s1, "4=4", this.WarSelekt2 + " AND 4=4 " );
         }     
         // The command must be set before the query is opened.
         SqlSetCommand( this.s1 );
         SqlOpenQuery(); 
        }

        private static string SqlDateText(object value)
        {
            // A null value gives an empty string. Otherwise quotes are doubled so the text can sit
            // inside an SQL literal, as in O'Neil becoming O''Neil.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

    }
}
