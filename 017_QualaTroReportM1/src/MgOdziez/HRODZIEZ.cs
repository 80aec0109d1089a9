/*
 * Builds and opens a SQL query that lists employees' contracts with each equipment record issued
 * to them, its kind and the name of their latest position. The words 1=1, 2=2, 3=3 and sortuj in
 * the base text act as markers: Replace swaps them for date, suspension and user filter conditions
 * and for the sort order. The finished text goes to SqlSetCommand and then to SqlOpenQuery.
 */
using System;
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgOdziez
{
  public partial class HRODZIEZ : ReportBase
  {public void A90() {
  // ARRAY values compare element by element, so max picks, for each contract, the row with the
  // greatest date text, and ang[4] is that row's position name.
  s1 ="\r\n             SELECT rpad(per.nazwisko,60,'0')||rpad(per.imie ,60,'0')||rpad(u.id::text,30,'0'),"+
  "\r\n            \t    per.nr_prac,"+
  "\r\n            \t    per.nazwisko,"+
  "\r\n            \t    per.imie,"+
  "\r\n            \t    wr.indek,"+
  "\r\n            \t    wr.rodzaj,"+
  "\r\n            \t    wyd.parametr1,"+
  "\r\n            \t    wyd.d_wydania,"+
  "\r\n            \t    wyd.d_do,"+
  "\r\n            \t    wyd.rodzaj,"+
  "\r\n            \t    ang.ang[4]"+
  "\r\n            FROM ka_umowy u"+
  "\r\n            JOIN ka_perso per ON per.id=u.id_ka_perso"+
  "\r\n            LEFT JOIN ( select a.id_ka_umowy, max( ARRAY[d_angazu::text,kategoria,id_ka_stanowiska::text,s.nazwa] ) as ang"+
  "\r\n            \t\t\tfrom ka_angaze a"+
  "\r\n            \t\t\tleft join ka_stanowiska s on s.id=a.id_ka_stanowiska"+
  "\r\n            \t\t\tgroup by id_ka_umowy ) ang ON ang.id_ka_umowy=u.id"+
  "\r\n            JOIN ka_wyposazenie wyd ON wyd.id_ka_umowy = u.id"+
  "\r\n            JOIN ka_wyposazenie_rodzaj wr ON wr.rodzaj = wyd.rodzaj"+
  "\r\n            LEFT JOIN ka_miejsce_prac mp on mp.id = u.id_ka_miejsce_prac"+
  "\r\n            WHERE per.prac is not null AND 1=1 AND 3=3 AND 2=2"+
  "\r\n            ORDER BY sortuj"
;
 // E pads nr_prac to 10 characters so that '9' sorts before '10'; an empty or unknown code sorts
 // by surname.
 if(IsEmpty(sort))
 s1=Replace(s1,"sortuj","per.nazwisko"); 
 else if(sort=="E")  
 s1=Replace(s1,"sortuj","lpad(per.nr_prac,10,' ') "); 
 else if(sort=="N")  
 s1=Replace(s1,"sortuj","per.nazwisko "); 
 else if(sort=="D")  
 s1=Replace(s1,"sortuj","u.dzial||per.nazwisko "); 
 else if(sort=="M")  
 s1=Replace(s1,"sortuj","mp.prdz2||per.nazwisko "); 
 else   
 s1=Replace(s1,"sortuj","per.nazwisko "); 
 // Doubling single quotes keeps the date text inside the SQL string literal.
 string dw=Convert.ToString((object)d_waznosci).Replace("'","''");
 // T keeps only contracts with no equipment record whose window covers the date; a null start or
 // end is replaced by a far past or far future date, so it counts as open.
 if(!IsEmpty(d_waznosci) && typ_raportu=="T") {
 s1=Replace(s1,"2=2"," wyd.d_wydania::date<='"+dw+"'::date and 2=2");
 s1=Replace(s1,"1=1"," not exists (select 1 from ka_wyposazenie b where b.id_ka_umowy=u.id and '"+dw+"'::date between coalesce(b.d_wydania,'1099-12-31'::date) AND coalesce(b.d_do,'2099-12-31'::date) and 2=2) and 1=1");
 s1=Replace(s1,"4=4","true");
 }
 else if(!IsEmpty(d_waznosci) && typ_raportu=="N")
	{
	s1=Replace(s1,"2=2"," wyd.d_wydania::date<='"+dw+"'::date and 2=2");	
	// N keeps only records whose own window covers the date.
	s1=Replace(s1,"1=1","'"+dw+"'::date between coalesce(wyd.d_wydania,'1099-12-31'::date) AND coalesce(wyd.d_do,'2099-12-31'::date) and wyd.id_ka_umowy is not null "); 
	}
 else if(!IsEmpty(d_waznosci))
 s1=Replace(s1,"2=2"," wyd.d_wydania::date<='"+dw+"'::date and 2=2");
 // Unless zawiesz is set, contracts with a zawieszenie value are left out.
 if(!zawiesz)
			s1=Replace(s1,"3=3"," u.zawieszenie is null "+" and 3=3");
 WarSelekt1=SubWarSelekt(WarSelekt,@"nr_prac,nazwisko,per.prac,ang.ang[2],ang.ang[3],ang.ang[4],wyd.d_wydania,u.dzial,mp.prdz2,wyd.d_do,wyd.parametr1,case when u.d_end is null then false else true end");
 WarSelekt2=SubWarSelekt(WarSelekt,@"wr.rodzaj");
 // The first filter part goes right after WHERE, and the wr.rodzaj part goes before the 2=2
 // marker.
 if(WarSelekt1!="")	s1=Replace(s1,"WHERE","WHERE "+WarSelekt1+" AND 2=2 ");
 if(WarSelekt2!="")	s1=Replace(s1,"2=2",WarSelekt2+" AND 2=2 ");
 if(WarSelekt2!="") { WarSelekt2=Replace(WarSelekt2,"wr.rodzaj","rodzaj");WarSelekt2=Replace(WarSelekt2,"wyd.parametr1","wyd.parametr1");
 s1=Replace(s1,"4=4",WarSelekt2+" AND 4=4 ");}
 SqlSetCommand(s1); SqlOpenQuery();}}}
