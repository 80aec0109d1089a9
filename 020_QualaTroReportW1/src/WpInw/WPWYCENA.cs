/*
 * Builds an inventory valuation report. For each inventory group and place of use, it compares the
 * quantity and value held in the records with the quantity and value found in the count. A90 reads
 * the header row of the group that owns the current sheet into TGr, then fetches the row query
 * text from the database function select_string and opens it. A91 sets the titles and prints the
 * two heading rows using the year in TGr, so it must run after A90. A00 drives these steps, A01
 * prints each detail row and adds it into the totals t2, and A02 prints the totals and the
 * signature block.
 */
using QualaTro.Algor;
using System.Drawing;
using System.Linq.Expressions;

namespace QualaTro.Report.W1.WpInw
{
	/// <summary>
	/// Provides the numbered steps A00, A01, A02, A90 and A91 plus the Init layout hook on top of
	/// ReportBase. The fields s1, TGr, SEL, t and t2 are not declared here and carry data from one
	/// step to the next.
	/// </summary>
	public class WPWYCENA: ReportBase

	{
		/// <summary>
		/// Loads the sheet's group header and opens the row query. The order is fixed: TGr must be
		/// read before the four parameters are bound from it, and the text read from cursor 1 must
		/// exist before it becomes the command on cursor 0.
		/// </summary>
		public void A90()
		{

            // The :WI02.id parameter picks one sheet. Joining its group and register gives one
            // header row with fourteen columns, in this order: formatted inventory date, count
            // start and end dates, register symbol and name, chair and three members, responsible
            // person, inventory year and month as integers, register id and the group's year.
            s1 = @"
            		SELECT 	to_char(grp.d_inw, 'dd.MM.yyyy r.'),
            				to_char(grp.d_spisu_od,'dd.MM.yyyy r,'),
            				to_char(grp.d_spisu_do,'dd.MM.yyyy r.'),
            				rej.symbol,
            				rej.nazwa,
            				grp.przewodniczacy,
            				grp.czlonek1,
            				grp.czlonek2,
            				grp.czlonek3,
            				grp.os_materialna,
            				extract (year from grp.d_inw)::int,
            				extract (month from grp.d_inw)::int,
            				grp.id_wp_rejestry,
            				grp.rok
            		FROM wp_arkusze_inw ark
            		JOIN wp_grupy_inw grp ON ark.id_wp_grupy_inw = grp.id AND ark.id = :WI02.id
            		JOIN wp_rejestry rej ON grp.id_wp_rejestry = rej.id
            	";
            SqlSetCommand(s1);
            SqlOpenQuery(0);
            // Only the first row is kept. TGr[10] to TGr[13] are the integer columns that are
            // bound as parameters below and reused by A91 for the title.
            TGr=(object[])ReadSelect(0);
            s1 = @"
            select
            	max(al_g.grupa) as grupa,
            	max(al_r.symbol) as rejestr,
            	max(miejsce) as miejsce,
            	max(al_g.d_inw),
            	coalesce(sum(stan_dok),0),
            	coalesce(sum(wart_ewi*stan_dok),0),
            	coalesce(sum(ilosc_spisana),0),
            	coalesce(sum(wart_spis),0)
            	from (
            	SELECT
            	ewi.id,
            	coalesce((Select g.id from wp_grupy_inw g
            		join wp_rejestry rej on rej.id = g.id_wp_rejestry
            	where g.id_wp_rejestry=ewi.id_wp_rejestry
            	and (g.id_wp_osoby=st.id_wp_osoby or g.id_wp_osoby is null )
            	and (g.id_wp_miejsca=st.id_wp_miejsca or g.id_wp_miejsca is null)
            	and g.rok=:roki
            	 limit 1),ark.id_gr) as id_gr,
            	st.stan_dok,
            	coalesce(ewi.cena +(SELECT coalesce(sum(cena),0.0)
            		FROM wp_dokumenty
            		WHERE id_wp_ewidencja = ewi.id and opera='7' and (rok,mc) <= (:_rok,:_mc)),0) as wart_ewi,
            	ark.ilosc_spisana as ilosc_spisana,
            	ark.wart_spis as wart_spis,
            	coalesce((mie.miejsce||' '||mie.opis),ark.miejsce||' '||ark.opis) as miejsce
            		FROM wp_ewidencja ewi
            		JOIN wp_rejestry rej ON ewi.id_wp_rejestry = rej.id
            		LEFT JOIN wp_jmiar jmiar ON ewi.id_wp_jmiar = jmiar.id
            		LEFT JOIN sl_vat vat ON ewi.id_sl_vat = vat.id
            		JOIN ( SELECT
            					id_wp_ewidencja,
            					id_wp_osoby,
            					id_wp_miejsca,
            					sum(case when opera='1' or opera ='5' then ilosc
            						    when opera='2' or opera = '4' or opera='3' then -ilosc end ) as stan_dok
            	 			FROM wp_dokumenty
            				WHERE (rok,mc) <= (:_rok,:_mc) AND opera <> '7'
            				GROUP BY id_wp_ewidencja, id_wp_osoby, id_wp_miejsca
            				having sum(case when opera='1' or opera ='5' then ilosc
            					    when opera='2' or opera = '4' or opera='3' then -ilosc end ) > 0
            				) st ON st.id_wp_ewidencja = ewi.id
            		LEFT JOIN wp_osoby os ON st.id_wp_osoby = os.id
            		LEFT JOIN wp_miejsca mie ON st.id_wp_miejsca = mie.id
            full join
            	(select
            		poz.id_wp_ewidencja as id,
            		max(gr.id) as id_gr,
            		0.0 as stan_dok,
            		0.0 as wart_ewi,
            		sum(poz.ilosc_spisana) as ilosc_spisana,
            		max(poz.cena*poz.ilosc_spisana) as wart_spis,
            		max(msc.miejsce) as miejsce,
            		max(msc.opis) as opis
            from wp_arkusze_inw ark
            join wp_arkusze_inw_poz poz on poz.id_wp_arkusze_inw = ark.id
            join wp_miejsca msc on msc.id = ark.id_wp_miejsca
            join wp_grupy_inw gr on gr.id = ark.id_wp_grupy_inw
            join wp_rejestry rej on rej.id = gr.id_wp_rejestry
            where gr.rok=:roki
            group by poz.id_wp_ewidencja
            ) ark on ark.id=ewi.id
            ) al
            left join wp_grupy_inw al_g on al_g.id=al.id_gr
            left join wp_rejestry al_r on al_r.id=al_g.id_wp_rejestry
            group by id_gr,miejsce
            order by max(al_g.grupa),miejsce
            	";
            // The stored function select_string receives the report name and an array of four
            // texts and returns the SQL that lists the report rows. Every parameter is cast to
            // text because the array is declared text[].
            SqlSetCommand(@"select public.select_string('WPWYCENA'::text,array[:_rok::text,:_mc::text,:_roki::text,:_rej::text]::text[])");
            // Binding order: _rok gets the inventory year (TGr[10]), _mc the inventory month
            // (TGr[11]), _roki the group year (TGr[13]) and _rej the register id (TGr[12]).
            SqlAddParameter("_rok",TGr[10]);
            SqlAddParameter("_mc",TGr[11]);
            SqlAddParameter("_roki",TGr[13]);
            SqlAddParameter("_rej",TGr[12]);
            SqlOpenQuery(1);
            // SEL[0] is the single column of the function's result, which is the query text that
            // is run next.
            SEL=(object[])ReadSelect(1);
            // The returned text is opened as is on cursor 0, replacing the header query that was
            // read earlier on that cursor. No further parameters are bound before it opens.
            SqlSetCommand(SEL[0]);
            SqlOpenQuery(0);
        }

		/// <summary>
		/// Sets report-level flags and titles, then prints the two heading rows. TGr[10] is read
		/// here, so if A90 has not filled TGr first, the ToString call on the title line throws.
		/// </summary>
		public void A91()
		{
			raport_strona=true;
			raport_move=true;
			raport_nazwa="WYCENA INWENTARYZACJI";
		    // The second title line carries the inventory year taken from the header row.
		    raport_nazwa_rm1="WYPOSAŻENIE "+TGr[10].ToString();
		    raport_nazwa_rm2="";
			raport_selekcja=true;
			raport_data=false;
            
			// The shared NAGLOWEK1 algorithm runs before the two heading rows are printed.
			RunAlgor("NAGLOWEK1",0);
			// The two heading rows stack their labels over ten columns: group, register, place of
			// use, inventory date, then quantity and value from the records, quantity and value
			// from the count, and the quantity and value differences. Each call passes ten values,
			// matching the ten Rtf columns that Init defines for p01 and p02.
			DruP("p01","Gr","Rej","Miejsce","Data","Ilość   ","Wartość ","Ilość   ","Wartość ","Różnice","Różnice");
			DruP("p02","  ","   ","użytkowania ","inw.","kartotek","kartotek","ze spisu","ze spisu","ilość","wartość");
		}

		/// <summary>
		/// Entry step. Steps 90 and 91 run through RunAlgor in that order because 91 reads TGr,
		/// which 90 fills. The header is set up next. t2 is zeroed before any detail row is
		/// printed, because A01 adds every row into it and A02 prints it.
		/// </summary>
		public void A00()
		{
			raport = "WPWYCENA";
			RunAlgor(raport, 90);
			RunAlgor(raport, 91);

			Header(raport, 91);
			t2 = SqlZerujT(t2);
			TOrder= Tabl( 1);
			TKumul= Tabl( 0);
			SqlSorti("t", TOrder, TKumul);
			// These calls touch columns 4, 6 and 8 of p03, p04 and p05, which are the three
			// quantity columns: records, count and difference. The value columns 5, 7 and 9 are
			// not included.
			FormatDot("p03",4,-2);
			FormatDot("p04",4,-2);
			FormatDot("p05",4,-2);
			FormatDot("p03",6,-2);
			FormatDot("p04",6,-2);
			FormatDot("p05",6,-2);
			FormatDot("p03",8,-2);
			FormatDot("p04",8,-2);
			FormatDot("p05",8,-2);
		}

		/// <summary>
		/// Prints one detail row from the current row t and adds it into t2. The first eight values
		/// come straight from t. The last two are computed as count minus records, so a shortage
		/// comes out negative: 10 units on record and 8 counted give -2, and 150.00 on record
		/// against 120.00 counted gives -30.00.
		/// </summary>
		public void A01()
		{
		DruY("p03", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[6]-t[4], t[7]-t[5]);
		// The array returned by TablSum replaces t2, and A02 reads t2[4] to t2[7] from it for the
		// totals row.
		t2=TablSum(t2,t);
		}
		/// <summary>
		/// Closing step that prints the totals row and then the signature block. Only t2[4] to
		/// t2[7] are printed. The two differences are recomputed from these totals the same way A01
		/// does per row, so they equal the sum of the row differences: totals of 1500.00 on record
		/// and 1450.00 counted give -50.00.
		/// </summary>
		public void A02()
		{
			// Group, register and date have no total, so the first four columns carry only the
			// RAZEM label, placed in the place-of-use column.
			DruP("p05","","","RAZEM","",t2[4],t2[5],t2[6],t2[7],t2[6]-t2[4],t2[7]-t2[5]);
			p1=0;
			LineMin(7, "s01");
            LineMove(2, "s01");
			p1=0;
			// The signature caption and a dotted line use the s01 style, which Init defines with
			// five columns.
			DruP("s01","","Podpis osoby rozliczającej","","","","");
			DruP("s01","",". . . . . . . . . . . . . . . . . . . .","","");
		}
        /// <summary>
        /// Defines each row style as an ordered list of column definitions through Rtf calls, then
        /// sets margins, separators, row formatting and borders. Styles p01, p02, p03 and p05 each
        /// get ten Rtf calls, matching the ten values passed by DruP and DruY in A91, A01 and A02.
        /// Adding or removing a printed column means changing both Init and the printing calls.
        /// </summary>
        public override void Init()
        {
            // p00 and P00 define the same ten red column widths. Neither style is printed by the
            // steps in this class.
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "35X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "35X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "30X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "30X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "33Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Quantity columns always show four decimal places and add a fifth only when it is not
            // zero.
            Rtf("p03", "#### ### ##0.0000#", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Value columns use a three-section pattern of positive, negative and zero. The zero
            // section is a single space, so an exact 0 prints blank while 1234.5 and -12 print
            // with two decimals.
            Rtf("p03", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.0000#", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.0000#", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P03 repeats the p03 column definitions. Its FormatRow call below differs from p03's
            // only in the second argument, which is 0 instead of 1.
            Rtf("P03", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "33Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "Add.MM.yyyy", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.0000#", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.0000#", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.0000#", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 and p05 reuse p03's number formats for columns 4 to 9, so the totals row in p05
            // shows quantities and values the same way as the detail rows.
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "30X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "Add.MM.yyyy", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.0000#", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.0000#", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.0000#", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "30X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "Add.MM.yyyy", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "#### ### ##0.0000#", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "#### ### ##0.0000#", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "#### ### ##0.0000#", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // s00 and s01 each define five columns in Arial9. Only s01 is printed by the steps in
            // this class, for the signature lines in A02.
            Rtf("s00", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s01", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            MarginesInit(0, 5, 5, 2);
            Orientacja(true);
            // p05, s00 and s01 are the styles given a separator before the first column.
            SeparatorBeforeFirstColumn("p05");
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p01", 0, 10, 2, 2, KnownColor.Black);
            BottomBorder("p01", 0, 10, 2, 2, 0, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p02", 0, 10, 2, 2, KnownColor.Black);
            BottomBorder("p02", 0, 10, 2, 2, 0, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p03", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 10, 0, 2, 0, KnownColor.Black);
            FormatRow("P03", 0, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("P03", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("P03", 0, 10, 0, 2, 0, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p04", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 10, 0, 2, 0, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p05", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p05", 2, 10, 0, 2, 0, KnownColor.Black);
            SeparatorBeforeFirstColumn("s00");
            SeparatorBeforeFirstColumn("s01");
            // s01 is formatted last, after its separator is set, and is the row style that LineMin
            // and LineMove position in A02.
            FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew11, KnownColor.Black);

        }
    }
}
