/*
 * Reads the company header row into TFirma, then builds and opens the main query over kadry.bz_a3
 * for the year in rok_a, joined to ka_harmbza and ka_perso. When selekcja is on, a separate query
 * over ka_umowy turns the name and number filters into a list that becomes the second bz_a3
 * argument. The full WarSelekt is also spliced into the outer WHERE. Otherwise st is passed as
 * that argument. Both queries use cursor 0, so the company row must be read before it is reused.
 */
using System;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrBzMc
{
 public partial class BZROK : ReportBase
 {
  public void A90()
  {
   SqlSetCommand(
    @"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma  "
   ,   0
   );
   SqlOpenQuery  (0,  (string)    null );
   // TFirma keeps the first row read from cursor 0 as an object array.
   TFirma = (Object) (object[]) ReadSelect(0);

   // The sort key pads the surname to 50 and the contract id to 10 with spaces. Ids 123 and 45
   // give "       123" and "        45", so 45 sorts first for the same surname.
   s1 =  @"
                   select * from (
                    select  rpad(p.nazwisko,50,' ')||lpad(x.id_ka_umowy::text,10,' ') as sort,
                            x.*,
                            x.dane1[1] as nazwisko,x.dane1[2] as imie,x.dane1[3] as kategoria,
                            x.dane1[4] as gr_stan,x.dane1[5] as dzial,substring(x.dane1[7] for 25) as nazwa_stanowiska,x.dane1[9] as nr_prac
                    from  kadry.bz_a3(:_rok::smallint)  
                          x( id_ka_umowy bigint,rok smallint,mc smallint,
                             dane1 text[],ilosc_godz text[],
                             TsumG character varying[],  TsumD numeric[],             Tcolor character varying[] ,
                             Tkres character varying[],  THarUr character varying[],  Tnieob character varying[]
                            )
                    left join ka_harmbza y on y.id_ka_umowy=x.id_ka_umowy and y.rok=x.rok and y.mc=x.mc
                    left join ka_perso p on p.id=y.id_ka_perso
                    where x.rok=:_rok::smallint and x.mc>0 and x.mc<13
                    ) x
                    WHERE true
                    order by sort,mc
                 ";
   if (selekcja) {
     WarSelekt2=SubWarSelekt(WarSelekt ,  "nazwisko,imie,nr_prac") ;
     if (!IsEmpty(WarSelekt2)) {
     string s2=@"
            				select comma_concat(u.id::text)
            				from ka_umowy u
            				left join ka_perso p on p.id=u.id_ka_perso
            				WHERE true
            				";
            // Replace is case-sensitive, so only the uppercase WHERE in s2 is matched.
            s2= (String) s2.Replace( "WHERE" , "WHERE " + WarSelekt2 + " AND " ) ;
            SqlSetCommand(s2,  0);
            SqlOpenQuery  (0,  (string)    null );
            object[] o1=ReadSelect(0);
            // When the filter query returns a row, its first column is passed as the second bz_a3
            // argument.
            if (!IsEmpty(o1)) s1= (String) s1.Replace( "kadry.bz_a3(:_rok::smallint)" , "kadry.bz_a3(:_rok::smallint,'" + o1[0] + "')") ;
     }

     // Only the outer "WHERE true" is uppercase, so the filter applies where the aliases nazwisko,
     // imie and nr_prac exist.
     if (WarSelekt != "") s1= (String) s1.Replace( "WHERE" , "WHERE " + WarSelekt + " AND " ) ;
   } else s1 = (String) s1.Replace( "kadry.bz_a3(:_rok::smallint)" , "kadry.bz_a3(:_rok::smallint,'" + Convert.ToString(st).Replace("'", "''") + "')") ;
   SqlSetCommand(s1,  0);
   // _rok occurs three times in s1 and is bound once by name.
   SqlAddParameter( "_rok" ,  rok_a);
   SqlOpenQuery(0, (string)null );
  }
 }
}
