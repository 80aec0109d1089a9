/*
 * A90 builds an SQL query over kadry.statystyki for the date dzien, keeping the date in d and the
 * full statement in h1. A91 sets the report flags and a title built from d, runs NAGLOWEK1 and
 * prints two header rows. A91 reads d, so A90 must run first.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
  public partial class HRWYKETAT : ReportBase
  {
    public void A90()
    {
      d = dzien;
      s1 = @"
            		select  id,
            		   etatc,
            	        etatn,
            		   coalesce(plec,''),
            	   	   coalesce(kategoria,''),
            		   zawieszony,
            		   d_start,
            		   um_end,
                 	   nazwisko,imie,nr_prac,prac,d_end,
            		   dzial,
            		   grupa_st,
            	        grupa,
            		   sub8
            			from kadry.statystyki(:_data::text)
                      	   x(id bigint,etatc text,etatn numeric, plec text,kategoria text,zawieszony text,
            				d_start date,um_end date,nazwisko text,imie text,nr_prac text,prac text,
            				d_end date,dzial text,grupa_st text,kod_ubezp text,stanowisko text,id_umowy bigint, prdz2 text,
            				grupa character varying(20) ,sub8 character varying(30))
            	";
      // The always-true WHERE gives each filter a fixed anchor: the condition plus a trailing AND
      // is inserted after WHERE. With both filters the result is "WHERE sel AND zawieszony<>'Z'
      // AND true".
      s2 = @"	WHERE true ";
      s3 = @" order by nazwisko ";
      
      if (zawieszony) 
      {
        s2 = Replace(s2,"WHERE",@"WHERE zawieszony<>'Z' AND ");
      }
      if(WarSelekt!="")
      {
        s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");
      }
      
      h1 = s1+s2+s3;
    }

    public void A91()
    {
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Wykaz etatów według stanu na dzień "+Format(d,"dd.MM.yyyy")+" r.";
      raport_selekcja = true;
      raport_nazwa_rm1 = "";
      raport_nazwa_rm2 = "";
      RunAlgor("NAGLOWEK1");
      // Row p01 names three column groups. Row p02 splits each group into women, men, total and an
      // "il etat" column.
      DruP("p01", "Etat", "",	"","Pracownicy umysłowi (U)","","",	"","Pracownicy pozostali","","",	"","Ogółem","","");
      DruP("p02", "    ","","Kobiety","Mężczyźni","Razem",	"il etat",	"Kobiety","Mężczyźni","Razem",	"il etat",	"Kobiety","Mężczyźni","Razem", "il etat");
    }
    
  }
}
