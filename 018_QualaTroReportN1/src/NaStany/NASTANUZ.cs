/*
 * Reports nonzero stock positions grouped by register and user. A00 prepares the hideable columns
 * and total tables, runs A90 and A91 through RunAlgor and Header while selekcja is true, then
 * passes the rows to SqlSorti. A90 builds and opens the query and A91 titles the report and prints
 * headers. For each row A01 prints a line and adds into t2, and A02 prints a user's total, adds it
 * into t3 and clears t2.
 */
using System;


using QualaTro.Algor;

namespace QualaTro.Report.N1.NaStany
{
public partial class NASTANUZ : ReportBase
{
   public void A90()
   {
      // The calendar period is stored apart from the working period, and A91 titles the report
      // with the calendar month and year.
      arok_kal     = rokKala; amc_kal  = mcKala;
      arok         = roka;    amc      = mca;

      // The sort column pads register to 3, user to 15 and index to 20 characters, so plain text
      // ordering groups rows by register, then user, then index.
      s1 = @"
                  SELECT
                     	rej.rejestr,
            		coalesce(k.nip, p.nip, p.nr_pridep,p.nr_pridez) as uzytkownik,
            	     coalesce (k.nazwa1||' '||coalesce(k.nazwa2,'')||', '||coalesce(k.ulica,'')||', '||coalesce(k.kod,'')||' '||coalesce(k.poczta,''),
                     	p.nazwisko||' '||p.imie) as nazwa_uz,
                       slin.indek,
            		poz.kod_kreskowy,
            		poz.nazwa,
            		jmiar.jmiar,
            		coalesce(poz.cena,0),
            		coalesce(poz.stan_o,0),
                      rpad(rej.rejestr,3,' ')||rpad(coalesce(k.nip, p.nip, p.nr_pridep, p.nr_pridez, ''),15,' ')||rpad(slin.indek,20,' ') as sort
                  FROM na_slin slin
            	 JOIN na_velsavik_pozycje poz ON poz.id_na_slin = slin.id and poz.stan_o <> 0
                  JOIN na_velsavik velsavik ON poz.id_na_velsavik = velsavik.id
                  JOIN na_rejestry rej ON velsavik.id_na_rejestry = rej.id
                  JOIN na_jmiar jmiar ON poz.id_na_jmiar = jmiar.id
                  LEFT JOIN kontr_perso kp ON velsavik.id_kontr_perso = kp.id
                  LEFT JOIN kontr k ON kp.id_kontr = k.id
                  LEFT JOIN ka_perso p ON kp.id_perso = p.id
                  WHERE  true
                  ORDER BY sort
               ";

      // A filter goes in front of the constant true, so "WHERE  true" becomes "WHERE <filter> AND
      // true". With no filter, every nonzero position is read.
      if (WarSelekt != "") s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");

      SqlSetCommand(s1);
      SqlOpenQuery ();
   }

   public void A91 ()
   {
      raport_strona    = true;
      raport_move      = true;
      raport_nazwa     = "Stan wg użytkowników";
      raport_selekcja  = true;
      raport_nazwa_rm1 = MiesiacRok ( amc_kal, arok_kal );
      raport_nazwa_rm2 = "";

      RunAlgor("NAGLOWEK0", 0);

      DruP(new string [] {"p21","Rej.","Użytkownik","Indeks","Kod kresk.","Nazwa asortymentu", "J.m.",   "Cena","Stan","Wartość"});
      DruP(new string [] {"p22","    ","(NIP)     ","      ","          ","                 ", "    ","    ","    ","       "});
   }

   // A row: what the user has of an index, its value; the user's total.
   public void A01()
   {
      DruP("p01", t[0], t[1], t[3], t[4], t[5], t[6], t[7], t[8], t[7] * t[8]);
      // Value is price times stock, e.g. 2.50 × 4 = 10.00. The user's name is kept for the total
      // line.
      t2[0] = t[2]; t2[1] = t2[1] + t[8]; t2[2] = t2[2] + t[7] * t[8]; t3[0] = t[0];
   }
   public void A02()
   {
      DruP("p02", "", "Razem " + t2[0], "", "", "", "", "", t2[1], t2[2]);
      t3[1] = t3[1] + t2[1]; t3[2] = t3[2] + t2[2];
      // Reset so the next user's total starts from zero.
      t2 = Tabl(new object[] { "", 0, 0 });
   }

   public void A00()
   {
      ColumnHide ( "p00", "Rejestr",             true );
      ColumnHide ( "p01", "Użytkownik",          true );
      ColumnHide ( "p02", "Indeks",              true );
      ColumnHide ( "p03", "Kod kreskowy",        true );
      ColumnHide ( "p04", "Nazwa asortymentu",   true );
      ColumnHide ( "p05", "Jednostka miary",     true );
      ColumnHide ( "p06", "Cena",                true );
      ColumnHide ( "p07", "Stan",                true );
      ColumnHide ( "p08", "Wartość",             true );


      t2 = Tabl( new object [] {"", 0, 0} );
      t3 = Tabl ( new object [] {"", 0, 0} );
      t4 = Tabl ( new object [] {"", 0, 0} );

      selekcja = true; RunAlgor (raportShort, 90 ); Header(raportShort,91); selekcja = false;

      // 9 is the position of the sort column in the select list, counting from 0.
      TOrder = Tabl( new object [] {9} );
      TKumul = Tabl( new object [] {18, 3, 0} );

      SqlSorti ("t", TOrder, TKumul);
   }
}
}
