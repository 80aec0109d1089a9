/*
 * Builds a paged report of bonus requests for one year and month, covering the employment
 * contracts picked in a grid or a default id list, optionally under a chosen department. A00 runs
 * first. It resets the totals, works out the department label, year, month and id list, and calls
 * A90 to open the query that lists the contracts in surname order. It then registers A91 as the
 * page header and A02 as the footer, and starts the row loop. For each contract id, A01 calls the
 * database function tortanex_harmon, prints one detail row and adds its amounts to the kw* fields,
 * which A02 prints as the totals row. Init declares the column widths, formats and borders of
 * every row style that DruP uses.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrHarmrzgw
{
   /// <summary>
   /// Report for one period. The inherited ReportBase fields (d, T, D, st, rr, mm, lp, lp1, k, z,
   /// s1 to s3, sm1) carry state between the A* methods, so the call order set up in A00 matters.
   /// </summary>
   public  class HARMRZGW3:ReportBase
	{
         //SPECYFIKACJA WNIOSKOW O PREMIE
        //----------------------------------------------------
        dynamic kw1,kw2,kw21,kw22,kw3 ,kw4,kw5;
       /// <summary>
       /// Opens the query whose rows drive A01. It needs rr, mm and st, so it must run only after
       /// A00 has set them.
       /// </summary>
       public void A90()
		{
			// d is overwritten here, so the "-" separator that A00 stored in it before this call
			// is no longer there afterwards.
			d=Data();
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin " 
                        + "FROM iksys.v_firma ");
			SqlOpenQuery();
			// Company header data (names, address, tax number and so on) is read into TFirma, most
			// likely for the NAGLOWEK1 heading run in A91.
			TFirma = (object[])ReadSelect();

		    // Selects only the contract id from ka_harmbza. The joins to ka_umowy and ka_perso
		    // supply the filter on u.id and the name sort.
		    s1=("\r\n            \tselect\r\n            \t\th.id_ka_umowy\r\n            \tfrom ka_harmbza   h\r\n            \tleft join ka_umowy u on u.id=h.id_ka_umowy\r\n            \tleft join ka_perso p on p.id=u.id_ka_perso\r\n            \t");

			// st is pasted into the IN list as raw text, so it must already be a list the SQL
			// accepts, such as comma-separated ids. An empty st would give "in ()" and the query
			// would fail.
			s2=" WHERE  h.rok=:rr and h.mc=:mm and u.id in (" + st + ")";

            // The sort by surname, then first name, sets the order of the printed rows and of the
            // Lp. numbers.
            s3 = (" order by p.nazwisko,p.imie ");

			SqlSetCommand(s1 + s2 + s3 );
            SqlAddParameterT<short>("rr", rr);
            SqlAddParameterT<short>("mm", mm);
            SqlOpenQuery();
            
        }
        /// <summary>
        /// Page header. It prints the title, the department label, the period and three heading
        /// rows. It reads D, mm and rr, so A00 must set them before the first page.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa="Wnioski premiowe";
            // D[0] is the "code description" text read in A00. When no department is chosen, D
            // comes from Tabl("") instead of a query.
            raport_nazwa_rm1 = "Dla Inspektoratu: " + D[0];
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK1");
            // Prints the period line, built by MiesiacRok from mm and rr.
            Draw("STR", "Za okres: " + MiesiacRok(mm,rr), "Verdana",11,1,0,0,0,110,30,0);
            LineMove(2,2);

            // The three heading rows p01 to p03 stack into one header per column. Their cells line
            // up with the 13 values of the p04 detail row. For example, "Przyznana premia" / "Proc
            // %" sits above z[3], and "Razem" sits above z[4].
            DruP("p01","Lp.","Imię \t ", "Nr prac  ","Podstawa   ", "Przysługująca premia", "     ","Przyznana premia","       ","","","       ","Premia ","    ");
            DruP("p02","   ","Nazwisko" , "          ", "zasadnicza+", "                    ","     ","                ", "       ","Premia","","       ","Samoch.","    ");
            DruP("p03"," ","          ", "\t\t     ", "funk+bryg.      ", "Proc %              ","Kwota","Proc %          ","Praca ", "Chorobowe","Razem","Rezerwa ","Kwota ","Ogółem");

            
        }
        /// <summary>
        /// Footer hook registered in A00. It prints nothing.
        /// </summary>
        public void A92()
        {
        }      
        /// <summary>
        /// Entry point. It prepares the state used by A90, A91, A01 and A02, then starts the loop
        /// over the A90 rows.
        /// </summary>
        public void A00()
		{

            lp = 0;
            lp1 = 0;
            kw1 = 0;
            kw2 = 0;
            kw21= 0;
            kw22 = 0;
            kw3 = 0;
            kw4 = 0;
            kw5 = 0;
            
            // T[2] is read here only to supply the department code. T is read again later for the
            // period and ids.
            T = (object[])ReadField("okr_zatr","id", "dzialy");
            _dzial=GetToolStripValue("HR05V2", "HR05V2_dzial");
            // A toolbar value of "." means no department. The label is then left empty and no
            // dictionary lookup runs.
            if (_dzial == ".")
            {
                _dzial = "";
                D = Tabl("");
            }
            else
            {
                _dzial = T[2];
                // Looks up the chosen department in the dictionary headed 'DZIAŁ' and builds one
                // text value, the code and the description joined by a space. D[0] is used in the
                // page header.
                SqlSetCommand(" select poz.kods||' '||poz.opis as k from ka_slownik " +
                              "\tsl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'  and poz.kods=:_dzial  ");  
                SqlAddParameterT<string>("_dzial", _dzial);
                SqlOpenQuery();
                D = (object[])ReadSelect();
            }
			T = (object[])ReadField("okr_zatr","id");
            d = "-";
            // T[0] holds the period as two numbers joined by "-". Part 0 becomes rr, bound to
            // h.rok, and part 1 becomes mm, bound to h.mc.
            rr = ToInt(Trim(Split(T[0], d, 0)));
            mm = ToInt(Trim(Split(T[0], d, 1)));
            st=GridSelRow();	
            // If no rows are selected in the grid, the id list falls back to T[1].
            if(IsEmpty(st)) st=T[1];
			// Must come after rr, mm and st are set, because the query built in A90 uses all
			// three.
			A90();
			// selekcja is true only while the report's method 91 runs here, and is reset right
			// afterwards.
			selekcja = true;
			RunAlgor("HARMRZGW3", 91);
			selekcja = false;
			// Registers the report's methods 91 and 92 as page header and footer, which matches
			// A91 and A02.
			Header("HARMRZGW3", 91);
			Footer("HARMRZGW3", 92);
            TOrder=Tabl(0);
            TKumul=Tabl(0);

            // Starts the walk over the query rows, with empty order and cumulation tables. t1
            // names the current row: A01 reads t1[0], the contract id selected in A90.
            SqlSorti("t1",TOrder,TKumul);
           
        }
        /// <summary>
        /// Called once per contract row. It fetches that contract's figures, prints one line and
        /// adds to the totals.
        /// </summary>
        public void A01()
        {
            lp1=lp1+1;
            lp = lp + 1;
            // lp1 counts lines on the current page. On the 18th row the page is closed with a
            // signature line and a new page starts. lp1 is then set to 1, because the current row
            // becomes the first on the new page, so each page carries 17 rows. lp keeps running
            // across pages for the Lp. column.
            if(lp1 == 18)
            {
               
                LineMove(2,2);

                DruP("m01","","Podpis kierownika");
                NowaStrona();
                lp1=1;
            }
            // The column definition list must match the record returned by tortanex_harmon in
            // count, order and type, or the query fails; indexes 2, 3, 4, 34 and 40 used below
            // depend on this order.
            s2 = "  select * from \t place.tortanex_harmon(:rr::smallint,:mm::smallint,:idy::text) x" +
            	 "\t\t\t(dzial text,opis text,nazwisko text,imie text, nr_prac text, harm text[], wynmc numeric," +
            	 "\t\t\t    stawka numeric,g_nom  numeric, g_praca numeric,d_praca  int," +
            	 "\t\t         proc_staz int,staz numeric,brygad numeric,wylad numeric," +
            	 "\t\t         nad50 numeric, w_nad50 numeric, nad100 numeric, w_nad100 numeric, noc numeric, w_noc numeric," +
            	 "\t\t         szk1 numeric, w_szk1 numeric,szk2 numeric, w_szk2 numeric,szk3 numeric, w_szk3 numeric,zm2 numeric,w_zm2 numeric," +
            	 "\t\t         swi numeric, w_swi numeric,niedz numeric, w_niedz numeric, sam numeric,w_sam numeric,razem numeric," +
            	 "\t\t         dod1 numeric,dod2 numeric,dod3 numeric,dod4 numeric,premia numeric[])";
            // The year, month and one contract id are passed, the last as text, so each row needs
            // one database call.
            SqlSetCommand(s2);
            SqlAddParameter("rr", rr);
            SqlAddParameter("mm", mm);
            SqlAddParameterT<string>("idy", t1[0]);
            // Opened on query slot 1, apart from the default slot in which the A90 query was
            // opened.
            SqlOpenQuery(1);
            // Only the first record returned is used.
            k=(object[])ReadSelect(1);
            // z is the premia array, column 40 of the list above. Its elements 0 to 6 fill the
            // bonus columns, and the printed row takes them in the order 0, 1, 2, 3, 5, 6, 4.
            z = k[40];
            // The grand total is the car amount w_sam (k[34]) plus the bonus total z[4]. For
            // example, 120.00 plus 500.00 gives 620.00.
            sm1 = ToDecimal(k[34]) + ToDecimal(z[4]);

            // There are 13 values, one per p04 column declared in Init. The reserve column is
            // always 0.0.
            DruP("p04",lp,k[2] + " " + k[3],k[4],z[0],z[1],z[2],z[3],z[5],z[6],z[4],0.0,k[34],sm1);
            kw1 = kw1 + ToDecimal(z[2]);
            kw2 = kw2 + ToDecimal(z[4]);
            kw21 = kw21 + ToDecimal(z[5]);
            kw22 = kw22 + ToDecimal(z[6]);
            // The reserve is always printed as 0.0, so its total is kept at 0 and not summed.
            kw3 = 0;
            kw4 = kw4 + ToDecimal(k[34]);
            kw5 = kw5 + ToDecimal(sm1);
        }
        /// <summary>
        /// Prints the totals row under the last page's data, then the signature line for the trade
        /// union and the manager. The first five cells are blank or a label, so that each kw* total
        /// falls under its detail column.
        /// </summary>
        public void A02()
        {
            DruP("p05","","","Razem", "", "",kw1,"",kw21,kw22,kw2,kw3,kw4,kw5);
            LineMove(2,2);
            DruP("m01","Akceptacja związku zawodowego","Podpis kierownika");
            
            x1=0;
        }

		/// <summary>
		/// Declares every row style used above. Each Rtf call adds one column to the named row: a
		/// width such as "20X" or a numeric format, then the font, alignment, a flag and colours.
		/// The number and order of calls for a row must match the values DruP prints in it.
		/// </summary>
		public override void Init()
		{
		    		   
			Rtf("x00","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00","5X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00","34X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
            
			Rtf("x01","37X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01","34X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02","37X",Fonts.CourierNew10,Alignment.Center_Middle,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02","34X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03","37X",Fonts.CourierNew10,Alignment.Center_Middle,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03","34X",Fonts.CourierNew10,Alignment.Center_Middle,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Center_Middle, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "34X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
           
           	// p00 declares 13 columns in the layout of the data rows. None of the DruP calls shown
           	// uses it.
           	Rtf("p00","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p00","22X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p00","9X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p00","8X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p00","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p00","8X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p00","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p00","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p00","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p00","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p00","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p00","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p01","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p01","19X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p01","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p01","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p01","11X",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p01","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p01","10X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p01","10X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p01","10X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p01","10X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p01","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p01","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8,Alignment.Left, true, KnownColor.Black,KnownColor.Black, KnownColor.White);
          
			Rtf("p02","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p02","19X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p02","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p02","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p02","10X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p02","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p02","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p02","10X",Fonts.Arial8,Alignment.Left,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p02","11X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p02","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p02","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p02","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p02","10X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black, KnownColor.White);

			// p03 declares 14 columns, while A91 passes 13 values for it.
			Rtf("p03","3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03","19X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p03","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p03","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p03","11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03","11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
            // There are 3 text columns (Lp., name, worker number) and 10 amount columns, 13 in
            // all, matching A01's DruP call.
            Rtf("p04","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p04","20X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p04","10X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			// The amount format has a positive, a negative and a zero section. Its zero section is
			// a single space, so under .NET custom-format rules a zero amount, such as the
			// reserve, prints blank.
			Rtf("p04","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p04","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p04","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p04","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p04","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p04","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p04","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p04","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p04","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p04","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);

			// The totals row uses the same 13-column layout as p04, in bold, so the totals line up
			// under the detail amounts.
			Rtf("p05","3X",Fonts.Arial8Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p05","20X",Fonts.Arial8Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p05","10X",Fonts.Arial8Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right_Rastered,true,KnownColor.Black,KnownColor.Black, KnownColor.White);
			
            // m00 and m01 are two wide right-aligned cells. A01 and A02 use m01 for the signature
            // lines.
            Rtf("m00","68X",Fonts.Arial10,Alignment.Right,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("m00","20X",Fonts.Arial10,Alignment.Right,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
            Rtf("m01","68X",Fonts.Arial10,Alignment.Right,false,KnownColor.Black,KnownColor.Black, KnownColor.White);
			Rtf("m01","20X",Fonts.Arial10,Alignment.Right,false,KnownColor.Black,KnownColor.Black, KnownColor.White);

			// Sets the page margins and the orientation. Skala(100,100) sets the report's scale to
			// 100 in both arguments.
			MarginesInit(0,5,0,0);	// ustawienie marginesow dla strony
			Orientacja(true);
			Skala(100,100);

		    SeparatorBeforeFirstColumn("x04",false);
		    FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            TopBorder("x01", 0,3,1, 4, KnownColor.DarkSlateGray); 
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray); 
		    FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
		    FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
		    FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray); 
		    BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray); 

            SeparatorBeforeFirstColumn("m00",false);
            SeparatorBeforeFirstColumn("m01", false);


            FormatRow("p01",2,0,0,6,6,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p02",0,0,0,6,6,Fonts.CourierNew12,KnownColor.Black);
		    FormatRow("p03",1,0,0,6,6,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
		            
            // The outer borders of p01 and p03 enclose the three heading rows as one block. p04
            // and p05 each get their own top and bottom border.
            TopBorder("p01", 0,13,2, 6, KnownColor.Black); 
            BottomBorder("p01", 0, 0, 1, 6, 0, KnownColor.Black); 
            TopBorder("p02", 0, 0, 1, 6, KnownColor.Black);
            BottomBorder("p02", 0, 0, 2, 6, 0, KnownColor.Black); 
            TopBorder("p03", 0, 0, 1, 6, KnownColor.Black);
            BottomBorder("p03", 0, 13, 2, 6, 0, KnownColor.Black); 
            TopBorder("p04", 0, 13, 1, 6, KnownColor.Black);
            BottomBorder("p04", 0, 13, 1, 6, 0, KnownColor.Black); 
            TopBorder("p05", 0, 13, 2, 6, KnownColor.Black);
            BottomBorder("p05", 0, 13, 2, 6, 0, KnownColor.Black);
            
                       
		}
	}
}
