/*
 * Builds a yearly overtime report per payroll list for the lists registered in the 'DZIAŁ'
 * dictionary. A99 declares the optional list filter. A00 runs A90, which loads company data and
 * opens the overtime query. A00 then walks the sorted rows, with A01 printing each month and A02
 * closing each list with totals and averages. Init defines the column layouts that those DruP
 * calls print into. A91 supplies the page header. The members p, ns, t2 and nazwa carry state
 * between the per-row and per-group steps.
 */
namespace QualaTro.Algor.Koszty.Selveto
{
	public class KEFNADGODROK : ReportBase
    {
        /// <summary>
        /// Sets up the one user parameter: a ComboBox bound to variable kef, whose items come from
        /// the positions of the 'DZIAŁ' dictionary. Every comparison operator string is left empty,
        /// so the value is used as typed and only A90 decides how it filters.
        /// </summary>
        public void A99()
        {
        	choiceList = "";
            dropDownStyle = 0;
        	maskEdit = "";
        	widocznosc = 3;
        	varName = "sli";
        	fieldName = "indek";
        	parName = "kkk";
        	maxLength = 100;
        	numLength = 10;
        	dotLength = 0;
        	foreColor = "0;0;0";
        	backColor1 = "230;232;222";
        	backColor2 = "237;235;224";
        	gradientStyle = 0;
        	oper = "";
        	equal = "";
        	lessThen = "";
        	greaterThen = "";
            // Column v (the position code) is the stored value and k (its description) is the
            // visible text, so kef holds a list code that A90 can match against pl_listy.nr_listy.
            sel_rodzaj = @"select sp.kods as v,sp.opis as k from ka_slownik s  left join ka_slownik_poz sp on sp.id_ka_slownik=s.id where  s.kods='DZIAŁ'"; 

        	WARS("ComboBox", maxLength, numLength, dotLength, 
        	sel_rodzaj, dropDownStyle, maskEdit, 
        	"kef", "", "", 1, "Numer listy (kefirka)", foreColor, backColor1, 
        	backColor2, gradientStyle, oper, equal, 
        	lessThen, greaterThen);
        	
        	ComboRokMc(true);
        }
        
        /// <summary>
        /// Runs first, from A00, and leaves query slot 0 open on the overtime rows that SqlSorti in
        /// A00 then consumes.
        /// </summary>
        public void A90()
        {
        	/* Sterownik raportu 
        	*/
        	
        	// zmienne globalne
        	SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
        	// Company data is read into TFirma right away because slot 0 is reused a few lines
        	// later for the report query.
        	SqlOpenQuery(0);
        	TFirma = ReadSelect(0);

        	// The inner select sums per dictionary description, year and month: nad50 and nad100
        	// divide dane3[6] and dane3[7] by 60 with rounding, so 90 becomes 1.50. The outer
        	// select adds nad50+nad100 and a cost of nad plus 18.71 percent, so nad 1000.00 gives
        	// 1187.10. The sort key zero-pads parametr, or nr_listy when it is null, to ten
        	// characters, so '123' becomes '0000000123' and lists sort in numeric order. Rows
        	// whose list has no dictionary position are dropped by sp.id is not null.
        	s1 = @" 
            	select opis,mc,nad50,nad100,nad50+nad100,nad,nad+round(nad*18.71/100.,2),
            		lpad(coalesce(parametr,nr_listy),10,'0') as sort
            	from (
            		select   sp.opis,b.rok,b.mc,sum(round(dane3[6]/60.00,2)) as nad50,sum(round(dane3[7]/60.00,2)) as nad100,
            		sum(w_zmienne2[4])+sum(w_zmienne2[5])+sum(w_zmienne2[6]) as nad,
            		max(parametr) as parametr,
            		max(nr_listy) as nr_listy
            		from pl_bparch  b
            		left join pl_listy l on b.id_pl_listy=l.id
            		left join ka_slownik s on s.kods='DZIAŁ'
            		left join ka_slownik_poz sp on sp.id_ka_slownik=s.id and l.nr_listy=sp.kods
            		where 1=1 and  b.rok=:r and rodzaj_um='P' and  sp.id is not null
            	group by sp.opis,b.rok,b.mc order by b.mc)
            	 f order by sort,rok,mc
            		";
        
        	// With a list chosen, the placeholder condition becomes a regex prefix match, so kef
        	// '12' keeps lists '12' and '125' alike. Replace hits every "1=1" in the text, so the
        	// query must keep exactly one.
        	if (!IsEmpty(kef))
        	{
        		s1 = Replace(s1, "1=1", " l.nr_listy~('^'||:kef)");
        	}
        
        	SqlSetCommand (s1);
               
            // Only :r is used by the query text. :kef is bound only when the replacement above has
            // put it into the SQL.
            SqlAddParameter("r",rokKala);
            SqlAddParameter("m", mcKala);
            if (!IsEmpty(kef))
            {
                SqlAddParameter("kef", kef);
            }
        
        	SqlOpenQuery(0);

         }
        
        
        /// <summary>
        /// Header step that A00 registers, printing the title, the year, the shared NAGLOWEK0 block
        /// and two column heading rows.
        /// </summary>
        public void A91()
        {
                  raport_nazwa = "Nadgodziny rocznie";
                  raport_nazwa_rm1 = "Rok " + ToString(rokKala);

            Draw("STR" , raport_nazwa,"Verdana" , 11 ,  1 , 0 , 0 , 0 , 87 , 16 , 0);      
            Draw("STR" , raport_nazwa_rm1,"Verdana" , 10 ,  1 , 0 , 0 , 0 , 90 , 23 , 0);      
              RunAlgor("NAGLOWEK0");
              LineMove (1, 30);
              
               // A00 sets selekcja to true, and clearing it here means the selection summary is
               // printed only in the first header drawn, not on later pages.
               if (selekcja)
               {
                 DruSel();
                 selekcja = false;
               }
              // Each call passes six cells, one for each of the six columns Init gives p01 and
              // p02, and the two rows together head the month, 50%, 100%, total, amount and cost
              // columns.
              DruP("p01", "Miesiąc", "     ", "Ilość", "         ", "Koszt        ", "           ");
              DruP("p02", "\t\t ", "50 %", "100%", "Nadgodziny", "Kwota za nad.", "Koszt firma");
         }
        
          /// <summary>
          /// Resets the shared counters before anything is printed, because A01 and A02 depend on p
          /// and ns starting at zero and false.
          /// </summary>
          public void A00()
        {
        	p = 0;
        	ns = false;
        	selekcja = true;
        	RunAlgor(raportShort, 90);
        	Header (raportShort, 91);
        	// Index 7 is the zero-padded sort column of the query, counting opis as 0, so groups
        	// follow list order.
        	TOrder = Tabl(7);
        	TKumul = Tabl(10) ;   
          
        	// Rows are read into t with t[0] as description, t[1] month, t[2] to t[6] the five
        	// amounts; A01 and A02 consume t in that shape.
        	SqlSorti( "t", TOrder, TKumul);

        	// After all lists, a new page collects the DTV tables filled in A01: RAZEM rows keyed
        	// by month and one SUMA row.
        	NowaStrona ();
        	Draw("STR" , "Kefirki razem","Verdana" , 11 ,  1 , 0 , 0 , 0 , 20 , 35 , 0);
              
        	// tm selects columns 1 to 6 of each DTV row for printing in the p03 layout.
        	tm = Tabl(1, 2, 3, 4, 5, 6);
        	DTVDru("RAZEM", "p03", "tm");
        	tm = Tabl(-1, 2, 3, 4, 5, 6);
        	DTVDru("SUMA", "p04", "tm");
        	DTVRemove("Razem");
        	DTVRemove("SUMA");
         }        
        /// <summary>
        /// Handles one query row: it prints the month line, feeds both DTV tables and adds the row
        /// into the running group total t2.
        /// </summary>
        public void A01()
        {
        	Draw ("STR", "", "Verdana", 10, 1, 0, 0, 0, 90, 30, 0) ;
        	// ns is set by A02, so every list after the first starts on a fresh page while the
        	// first shares the header page.
        	if (ns)
        	{
        		NowaStrona ();
        		ns = false;
        	}
              
        	p = p + 1;
        	DruP("p03", t[1], t[2], t[3], t[4], t[5], t[6]);
              
        	// RAZEM uses the month as its key, while SUMA uses one fixed key for every row.
        	DTVAdd("RAZEM", ToString(t[1]), t[2], t[3], t[4], t[5], t[6]);  
        	DTVAdd("SUMA", "SUMA", t[2], t[3], t[4], t[5], t[6]);  
               
        	// The first row of a group copies t instead of adding to it, which drops whatever t2
        	// held from the previous group; this relies on A02 resetting p to 0.
        	if (p == 1)
        	{
        	   t2 = TablCopy(t);
        	} else  {
        	   t2 = TablSum(t2, t); 
        	}

        	// Kept so A02 can print the description of the group it closes, as t may already hold
        	// the next row when A02 runs.
        	nazwa = t[0];
         }
        /// <summary>
        /// Closes a group by printing its description, column totals and per-row averages, then
        /// resetting p and setting ns for the next group.
        /// </summary>
        public void A02()
        {
        	Draw("STR" , nazwa, "Verdana" , 11 ,  1 , 0 , 0 , 0 , 20 , 35 , 0);
        	DruP("p04", "Razem", t2[2], t2[3], t2[4], t2[5], t2[6]);  
                // Averages divide by p, the number of rows in the group, not by twelve; a list
                // with rows for three months and 30.00 in column 2 gets ToInt(30.00/3).
                DruP("p04", "Średnia", ToInt(t2[2]/p), ToInt(t2[3]/p), ToInt(t2[4]/p), ToInt(t2[5]/p), ToInt(t2[6]/p));  
              
            ns = true;        
            p = 0;
         }        
        
        /// <summary>
        /// Declares the print layouts: each Rtf call appends one column to the named row format,
        /// and FormatRow and the border calls style those rows afterwards.
        /// </summary>
        public override void Init()
        {
            Rtf("x00", "52X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "36X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "52X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "36X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "52X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "36X", Fonts.CourierNew10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "52X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "36X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "52X", Fonts.CourierNew10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "36X", Fonts.CourierNew10, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // p00 gets six columns in red, a text column followed by five number masks.
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // p01 and p02 each get six right-aligned columns to hold the two heading rows printed
            // in A91.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p03 holds the month lines from A01 and the RAZEM table, with a text column and five
            // number masks.
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p04 repeats the p03 shape in bold for the group totals, averages and SUMA line.
            Rtf("p04", "4X", Fonts.Arial8Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "#### ### ###", Fonts.Arial8Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "#### ### ###", Fonts.Arial8Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "#### ### ###", Fonts.Arial8Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "#### ### ###", Fonts.Arial8Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "#### ### ###", Fonts.Arial8Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rozmiar(0, 0);
            Skala(1, 96);
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow and the border calls refer to the row names declared above, so they must
            // come after the Rtf calls that create those rows.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p01", 0, 6, 2, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 6, 2, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 6, 2, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 6, 2, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p03", 0, 6, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 6, 0, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p04", 0, 6, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p04", 0, 6, 0, 3, 0, System.Drawing.KnownColor.Black);
        }
    }
}
