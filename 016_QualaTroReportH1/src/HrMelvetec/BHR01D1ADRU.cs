/*
 * Prints one employee's employment history as a table, one row per earlier workplace, followed by
 * a total of years, months and days. A00 sets up the run: it hides columns, opens the query built
 * in A90, registers A91 for the page header, zeroes the counters and sets up sorting over the
 * query table t. A01 prints each fetched row and adds it into the running total t2. A02 turns that
 * total into a normalized years, months and days figure. Init sets the column formats and borders
 * for every row style the other methods print.
 */
namespace QualaTro.Report.H1.HrMelvetec
{
     /// Raport BHR01D1ADRU
     /// Drukuje przebieg pracy

    using System.CodeDom;
    using System.Drawing;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using QualaTro.Algor;
    
    /// <summary>
    /// Uses fields and helpers inherited from ReportBase, such as s1, t, t2, lp, flaga and the Rtf,
    /// DruP and DruY printing calls.
    /// </summary>
    public class BHR01D1ADRU : ReportBase
    {
        /// <summary>
        /// The subquery turns the single history record id in :HR01D1A.id into its person id, so
        /// every history record of that person is listed, ordered by start date. If no record
        /// matches, the query yields no rows.
        /// </summary>
        public void A90() {
            //-----------------SELECT
            s1 =
            
            		@"
            		SELECT
            			per.nr_prac,
            			per.nazwisko||' '||per.imie,
            			prz.nazwa_firmy,
            			prz.miejsc,
            			prz.d_od,
            			prz.d_do,
            			prz.lata,
            			prz.miesiace,
            			prz.dni,
            			prz.w_lata,
            			prz.w_miesiace,
            			prz.w_dni
            		FROM ka_przebieg_pracy prz
            		JOIN ka_perso per ON per.id = prz.id_ka_perso
            		WHERE per.id= (SELECT id_ka_perso FROM ka_przebieg_pracy where id = :HR01D1A.id)
            		ORDER BY prz.d_od
            		";
            // The statement must be set before SqlOpenQuery opens it.
            SqlSetCommand(s1);
            SqlOpenQuery();
        }
        /// <summary>
        /// Header routine whose number, 91, is the one A00 passes to Header.
        /// </summary>
        public void A91() {
              //NAGLOWKI
              flaga=true;
              raport_strona     = true;
              raport_move       = true;
              raport_nazwa      = 	  "Przebieg historii zatrudnienia";
              raport_selekcja   = true;
              raport_nazwa_rm1  =   "";
              raport_nazwa_rm2  =   "";
              // The shared header algorithm runs after the title and selection settings above are
              // assigned, so they are in place when it runs.
              RunAlgor("NAGLOWEK0");
              LineMove(1);
              // Together with the next row, this forms a two-line column header. The date label is
              // split so that "od" and "do" sit under the single "Data" heading in columns four
              // and five.
              DruP("p21","Lp.","Nazwa zakładu pracy","Miejscowość","Data","  ","Lata","Mc","Dni");
              DruP("p22","   ","                   ","           ","od  ","do","    ","  ","   ");
        }
        /// <summary>
        /// Entry routine. The query has to be opened by A90 before sorting over t is set up on the
        /// last line.
        /// </summary>
        public void A00() {
                
                    // Column names passed to ColumnHide are labels only, and the Lata label is
                    // given twice. The last argument is true for every column.
                    ColumnHide("p00","Lp",true);
                    ColumnHide("p01","Nazwa zakładu pracy",true);
                    ColumnHide("p02","Miejscowość",true);
                    ColumnHide("p03","Data od ",true);
                    ColumnHide("p04","Data do",true);
                    ColumnHide("p05","Lata",true);
                    ColumnHide("p06","Lata",true);
                    ColumnHide("p07","Miesiące",true);
                    ColumnHide("p08","Dni",true);    
                    raport = "BHR01D1ADRU";
                    A90();
                    Header(raport,91);
                    // The row counter starts at zero so that A01 numbers the first printed row 1.
                    lp = 0;
                    // The totals table is cleared here, so A02 reports only the rows of this run.
                    t2 = SqlZerujT(t2);
                    // Both order and accumulation tables are built with Tabl(0) and passed to
                    // SqlSorti over the table named "t".
                    TOrder = Tabl(0);
                    TKumul = Tabl(0);
                    SqlSorti("t",TOrder,TKumul);
        }
        public void A01() {
            // t[1] is the concatenated surname and first name and t[0] is the employee number.
            // Both are the same on every row, since the query is limited to one person.
            if (flaga)  {
                Draw("STR","Pracownik " + t[1],"Verdana",10,1,0,0,0,10,35,0);
                Draw("STR","Numer ewidencyjny " + t[0],"Verdana",10,1,0,0,0,10,40,0);
                flaga = false;
            }
  // lp numbers the printed rows and goes into the first column of each row.
  lp = lp + 1;
// Prints company, place, both dates, and the years, months and days from t[2] to t[8]. The w_
// columns fetched in t[9] to t[11] are not printed. The whole row is then added into t2, from
// which A02 reads positions 6 to 8.
DruY("p01",lp,t[2],t[3],t[4],t[5],t[6],t[7],t[8]);   t2 = TablSum(t2,t);
        }
        /// <summary>
        /// Carries excess days into months and excess months into years, using 30-day months and
        /// 12-month years. Example: totals of 3 years, 14 months and 65 days give 65/30 = 2, so
        /// months become 16. Years become 3 + 16/12 = 4, months 16 mod 12 = 4, and days 65 mod 30 =
        /// 5.
        /// </summary>
        public void A02() {
            //----- Wydruk sumy koncowej
            t2[6] = t2[6] + ToInt(Podloga((t2[7] + ToInt(Podloga(t2[8] / 30))) / 12));
            // This must run after the years line and before the days line, because both this line
            // and the years line read the unreduced day count in t2[8].
            t2[7] = ToInt(Mod(t2[7] + ToInt(Podloga(t2[8] / 30)), 12));
            // Reduced last, because the two lines above still need the full day count.
            t2[8] = ToInt(Mod(t2[8], 30));
            DruP("p02","","","","",
             "RAZEM",
             t2[6],
             t2[7],
             t2[8]);
        }
        
        /// <summary>
        /// Each Rtf call adds one column format to a row style, in column order. Every style gets
        /// eight columns, matching the eight values passed by DruP and DruY.
        /// </summary>
        public override void Init() {
            // Header widths here match the data columns. The fourth column of p21 is the only
            // header cell set with Right alignment and false.
            Rtf("p21","2X",Fonts.Arial8, Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White); 
            Rtf("p21","36X",Fonts.Arial8, Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p21","28X",Fonts.Arial8, Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White); 
            Rtf("p21","9X",Fonts.Arial8,  Alignment.Right,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p21","9X",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p21","4X",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p21","4X",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p21","4X",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);                                                        
            Rtf("p22","2X",Fonts.Arial8, Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White); 
            Rtf("p22","36X",Fonts.Arial8, Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p22","28X",Fonts.Arial8, Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White); 
            Rtf("p22","9X",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p22","9X",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p22","4X",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p22","4X",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p22","4X",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);                        
            // P00 and p00 are given identical red formats.
            Rtf("P00","2X",Fonts.Arial8, Alignment.Right,true,KnownColor.Red,KnownColor.Red, KnownColor.White); 
            Rtf("P00","36X",Fonts.Arial8, Alignment.Left,true,KnownColor.Red,KnownColor.Red, KnownColor.White);
            Rtf("P00","28X",Fonts.Arial8, Alignment.Right,true,KnownColor.Red,KnownColor.Red, KnownColor.White); 
            Rtf("P00","9X",Fonts.Arial8,  default(Alignment),true,KnownColor.Red,KnownColor.Red, KnownColor.White);
            Rtf("P00","9X",Fonts.Arial8,  default(Alignment),true,KnownColor.Red,KnownColor.Red, KnownColor.White);
            Rtf("P00","4X",Fonts.Arial8,  default(Alignment),true,KnownColor.Red,KnownColor.Red, KnownColor.White);
            Rtf("P00","4X",Fonts.Arial8,  default(Alignment),true,KnownColor.Red,KnownColor.Red, KnownColor.White);
            Rtf("P00","4X",Fonts.Arial8,  default(Alignment),true,KnownColor.Red,KnownColor.Red, KnownColor.White);
            Rtf("p00","2X",Fonts.Arial8, Alignment.Right,true,KnownColor.Red,KnownColor.Red, KnownColor.White); 
            Rtf("p00","36X",Fonts.Arial8, Alignment.Left,true,KnownColor.Red,KnownColor.Red, KnownColor.White);
            Rtf("p00","28X",Fonts.Arial8, Alignment.Right,true,KnownColor.Red,KnownColor.Red, KnownColor.White); 
            Rtf("p00","9X",Fonts.Arial8,  default(Alignment),true,KnownColor.Red,KnownColor.Red, KnownColor.White);
            Rtf("p00","9X",Fonts.Arial8,  default(Alignment),true,KnownColor.Red,KnownColor.Red, KnownColor.White);
            Rtf("p00","4X",Fonts.Arial8,  default(Alignment),true,KnownColor.Red,KnownColor.Red, KnownColor.White);
            Rtf("p00","4X",Fonts.Arial8,  default(Alignment),true,KnownColor.Red,KnownColor.Red, KnownColor.White);
            Rtf("p00","4X",Fonts.Arial8,  default(Alignment),true,KnownColor.Red,KnownColor.Red, KnownColor.White);
            // In p01 the second column uses "36Y" where P01 uses "36X". The two date columns use a
            // day.month.year pattern.
            Rtf("p01","2X",Fonts.Arial8, Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White); 
            Rtf("p01","36Y",Fonts.Arial8, Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p01","28X",Fonts.Arial8, Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White); 
            Rtf("p01","Add.MM.yyyy",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p01","Add.MM.yyyy",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p01","3X",Fonts.Arial8,  Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p01","3X",Fonts.Arial8,  Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p01","3X",Fonts.Arial8,  Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);                                                                        
            Rtf("P01","2X",Fonts.Arial8, Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White); 
            Rtf("P01","36X",Fonts.Arial8, Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("P01","28X",Fonts.Arial8, Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White); 
            Rtf("P01","Add.MM.yyyy",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("P01","Add.MM.yyyy",Fonts.Arial8,  Alignment.Wyr,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("P01","3X",Fonts.Arial8,  Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("P01","3X",Fonts.Arial8,  Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("P01","3X",Fonts.Arial8,  Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);                                                                        
            Rtf("p02","2X",Fonts.Arial8, Alignment.Right,false,KnownColor.Black,KnownColor.Black, KnownColor.White); 
            Rtf("p02","36Y",Fonts.Arial8, Alignment.Left,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p02","28X",Fonts.Arial8, Alignment.Right,false,KnownColor.Black,KnownColor.Black, KnownColor.White); 
            Rtf("p02","Add.MM.yyyy",Fonts.Arial8, Alignment.Wyr,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The fifth total column holds the text "RAZEM" rather than a date, so it gets a plain
            // width format.
            Rtf("p02","10X",Fonts.Arial8, Alignment.Wyr,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p02","3X",Fonts.Arial8,  Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p02","3X",Fonts.Arial8,  Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p02","3X",Fonts.Arial8,  Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            // Page sizing and scale are set after all column formats are registered.
            Rozmiar(0,0);
            Skala(1,100);
            // Turns off the leading column separator for the total row only.
            SeparatorBeforeFirstColumn("p02",false);
            // Each row style gets its own spacing settings. Only the second argument differs
            // between styles, ranging from 0 for P01 to 4 for p02.
            FormatRow("p01",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("P01",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p02",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p01",0,8,0,2,KnownColor.Black);
            BottomBorder("p01",0,8,1,2,0,KnownColor.Black);
            TopBorder("P01",0,8,0,2,KnownColor.Black);
            BottomBorder("P01",0,8,1,2,0,KnownColor.Black);
            TopBorder("p02",0,8,0,2,KnownColor.Black);
            // The total row's bottom border starts at 4 where the others start at 0, so it differs
            // from the detail rows.
            BottomBorder("p02",4,8,1,2,0,KnownColor.Black);
            // Both header rows use 2 in the third border argument, while detail and total rows use
            // 0 or 1.
            TopBorder("p21",0,8,2,2,KnownColor.Black);
            BottomBorder("p21",0,8,2,2,0,KnownColor.Black);
            TopBorder("p22",0,8,2,2,KnownColor.Black);
            BottomBorder("p22",0,8,2,2,0,KnownColor.Black);
       }         
    }
}
