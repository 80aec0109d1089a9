/*
 * Exports the fixed assets selected in grid TR01 to a semicolon-separated CSV file. After the user
 * confirms, one SQL query builds a single colon-joined string per asset. Each string holds the
 * inventory number, name, department code and description, and gross value for the calendar year
 * and month. Colons are then swapped for semicolons, and the lines are written to a text buffer
 * and saved.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.S1.Srodki
{
public class BTR01EXP : AlgorBase
{
    public void A00()
    {
        // st holds the selected row ids and is pasted directly into the query's IN list, so it
        // must not be empty; that case is stopped below.
        this.st = GridSelRow("TR01");
        r = rokKal;
        m = mcKal;

        if ( IsEmpty(st) )
            {
                ShowM("Nie zaznaczono żadnych Środków Trwałych?", "Komunikat", 0,2);
             }   
        else
         {
         
                k = ShowM("Czy chcesz wyeksportować zaznaczone Środki trwałe?", "Komunikat", 4,1);
                
                
                // The export runs only when the confirmation returns code 6; any other answer ends
                // the method.
                if ( k ==6  ){
                
                    // Semicolons in the name become commas so they cannot add columns later. A
                    // null inventory number or name nulls the whole concatenation, which then
                    // gives an empty line. Gross value sums, over type B records of year _rok, the
                    // month-0 opening amount plus increases minus decreases up to _mc. For
                    // example, opening 1000, +200 in month 3 and -50 in month 5 with _mc=4 gives
                    // 1200.
                    s1=
               		@"
            	select
                    coalesce(nrinw||':'|| replace(nazwa,';',',')||':'||coalesce(dzial.kods,'')||':'|| coalesce(dzial.opis,'')||':'||coalesce(sm.brutto,0 ),'')
            
                from st_stewi e
            
                left join
                ( select id_st_stewi,st.ostatni(id_st_osoba) as os, st.ostatni(id_st_dzial) as dz, st.ostatni(id_st_miejsce) as mi
                  from
                      ( select id_st_stewi,id_st_dzial,id_st_osoba,id_st_miejsce
                       from st_stdow
                       order by id_st_stewi,d_dowodu   ) f
                  group by id_st_stewi ) d on d.id_st_stewi=e.id
                left join st_osoba osoba      on  d.os=osoba.id
                left join st_miejsce miejsce  on  d.mi=miejsce.id
                left join st_dzial dzial      on  d.dz=dzial.id
                left join (select id_st_stewi,coalesce (sum(sm0.bow +sm0.n_wn-sm0.n_ma), 0) as brutto
            
                           from st_stam st
                                       left join ( select id_st_stam,
                                                     coalesce(sum( case when mc=0 then (coalesce(wzw_da,0)-  coalesce(wzm_da,0)) else 0 end ),0) as bow,
                                                     coalesce(sum( case when mc<=:_mc and mc>0 then coalesce(wzw_da,0) else 0 end ),0) as n_wn,
                                                     coalesce(sum( case when mc<=:_mc and mc>0 then coalesce(wzm_da,0) else 0 end ),0) as n_ma
            
                                                     from st_stam_k
            
                                                     where mc<=:_mc
                                                     and exists (select id from st_stam where id=id_st_stam and typam='B' and rok=:_rok )
                                                      group by id_st_stam
                                                    ) as sm0 on st.id=sm0.id_st_stam
                                      where typam='B' and  rok=:_rok
                                      group by id_st_stewi
                               ) sm   on sm.id_st_stewi=e.id
            
                               where e.id in (" + st + @")
            			order by nrinw
            		   ";
                
                
               
                    SqlSetCommand(s1);
                    // Parameters bind to the command set just above, so they must follow
                    // SqlSetCommand.
                    SqlAddParameter("_rok",r);
                    SqlAddParameter("_mc",m);
            
                    SqlOpenQuery(1);
             
                    TxtOpen();
            
                    dynamic o;
             
                    while (SqlRead(1, out o))
                        {
                         
                        // Turns the colon separators into CSV semicolons; colons inside the name
                        // or department text are converted too.
                        o[0]=   Replace(o[0], ":", ";");
                        TxtWriteLn(o[0]);

                
                     
                        }    
             
             // Saves the buffered lines only after the read loop ends, offering srodki_trwale.csv
             // in the given default folder.
             TxtSaveD(0, @"C:\Etykiety", "srodki_trwale","csv", "Pliki tekstowe (*.csv)|*.csv");
             
             }
             }

    }     
}

}
