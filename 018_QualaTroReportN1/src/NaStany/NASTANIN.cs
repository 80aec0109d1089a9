/*
 * Builds a per-index stock report from stock-document positions. A90 stores the period, builds the
 * SQL query, adds any user selection to it and opens it. A91 sets the report title, page options
 * and month-year subtitle, then prints two column heading rows. A00 declares the hideable columns,
 * runs step 90 and header 91 with selekcja set, creates three empty rows t2 to t4, and hands the
 * order and accumulation tables to SqlSorti.
 */
using System;
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Report.N1.NaStany
{
    public partial class NASTANIN : ReportBase
    {
        public void A90()
        {
            // These period fields feed the month-year subtitle in A91, so they must be set before
            // the header runs.
            arok_kal = rokKala;
            amc_kal = mcKala;
            arok = roka;
            amc = mca;
            

            // Each position lands in one quantity column by opera: '1' is received, '4' is written
            // off, '2' adds to lent and '3' subtracts from lent. Available is received minus
            // written off minus lent, so 10 received, 2 written off and 3 lent give 5. The WHERE
            // drops an opera '2' row when its quantity equals the sum of the rows linked to it
            // through id_na_velsavik_pozycje_z. It also drops an opera '3' row when its quantity
            // equals that of the row it links to. The sort key pads the register to 3 characters
            // and the index to 20, so rows group by register and then by index.
            s1 = @"
                SELECT
                     rej.rejestr,
                     slin.indek,
                     poz.kod_kreskowy,
                     slin.nazwa,
                     jmiar.jmiar,
                     coalesce(poz.cena,0),
                     case when poz.opera = '1' then poz.ilosc else 0 end as ilosc_p,
                     case when poz.opera = '4' then poz.ilosc else 0 end as ilosc_l,
                     case when poz.opera = '2' then poz.ilosc when poz.opera = '3' then -poz.ilosc else 0 end as ilosc_w,
            	    case when poz.opera = '1' then poz.ilosc else 0 end - case when poz.opera = '4' then poz.ilosc else 0 end -
                     case when poz.opera = '2' then poz.ilosc when poz.opera = '3' then -poz.ilosc else 0 end as ilosc_d,
                    (p.nazwisko||' '||p.imie) as nazwa_uz,
                     rpad(rej.rejestr,3,' ')||rpad(slin.indek,20,' ') as sort
                  FROM na_slin slin
                  JOIN na_velsavik_pozycje poz ON poz.id_na_slin = slin.id
                  JOIN na_velsavik velsavik ON poz.id_na_velsavik = velsavik.id
                  JOIN na_rejestry rej ON velsavik.id_na_rejestry = rej.id
                  JOIN na_jmiar jmiar ON poz.id_na_jmiar = jmiar.id
                  LEFT JOIN kontr_perso kp ON velsavik.id_kontr_perso = kp.id
                  LEFT JOIN kontr k ON kp.id_kontr = k.id
                  LEFT JOIN ka_perso p ON kp.id_perso = p.id
                  WHERE case when poz.opera = '2' and ilosc = ( select sum(ilosc) from na_velsavik_pozycje where id_na_velsavik_pozycje_z = poz.id) then false
            					     when poz.opera = '3' and ilosc = ( select sum(ilosc) from na_velsavik_pozycje where id = poz.id_na_velsavik_pozycje_z) then false
            					 else true end
                       and true
                  ORDER BY sort, coalesce(poz.id_na_velsavik_pozycje_z,poz.id_na_velsavik_pozycje,poz.id) , poz.id
            	"
                ;
            // string.Replace is case-sensitive, so only the uppercase WHERE gets the selection and
            // the lowercase subquery where clauses stay unchanged. The selection is ANDed in front
            // of the existing CASE condition.
            if (WarSelekt != "")
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }
        public void A91()
        {
            raport_strona = true;		// pokaz numer strony
            raport_move = true;		// STRONA NA LEWO
            raport_nazwa = "Stan indeksu";
            raport_selekcja = true;		// uruchom selekcje
            // Reads the month and year copied in A90.
            raport_nazwa_rm1 = MiesiacRok(amc_kal, arok_kal);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK1", 0);
            DruP("p21", "Rej.",
                        "Indeks", "Kod kresk.",
                        "Nazwa asortymentu",
                        "J.m.", "Cena",
                        "Ilość", "Ilość", "Ilość", "Ilość   ", "");
            // The second heading row gives each of the four Ilość columns its meaning.
            DruP("p22", "    ",
                        "      ", "          ",
                        "                 ",
                        "    ", "    ",
                        "przyjęcie", "likwidacja", "wypożyczona", "dostępna", "");
        }
        public void A00()
        {
            ColumnHide("p00", "Rejestr");
            ColumnHide("p01", "Indeks");
            ColumnHide("p02", "Kod kreskowy");
            ColumnHide("p03", "Nazwa asortymentu");
            ColumnHide("p04", "Jednostka miary");
            ColumnHide("p05", "Cena");
            ColumnHide("p06", "Ilość przyjęcie");
            ColumnHide("p07", "Ilość zlikwidowana");
            ColumnHide("p08", "Ilość wypożyczona");
            ColumnHide("p09", "Ilość dostępna");
                                  
            // selekcja is true only while the query and header run, and is reset right after.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;
            // t2, t3 and t4 share one shape: text slots are empty strings and numeric slots are
            // zero, in the same order as the report columns.
            t2 = Tabl("", "",
                     "",
                      "",
                     "",
                     0, 0,
                     0, 0, 0,
                     "", "");
            t3 = Tabl("", "",
                     "",
                      "",
                     "",
                     0, 0,
                     0, 0, 0,
                     "", "");
            t4 = Tabl("", "",
                     "",
                      "",
                     "",
                     0, 0,
                     0, 0, 0,
                     "", "");

           // The order and accumulation tables are passed with table name "t" to SqlSorti, which
           // sorts the rows and accumulates totals.
           TOrder = Tabl(11);
           TKumul = Tabl(23, 3, 0); 
           SqlSorti("t", TOrder, TKumul);        
        }
    }
}
