/*
 * Prints a stock-taking sheet for one inventory sheet, selected by the query parameter MI02.id:
 * company data, the sheet header (number, dates, warehouse, committee, kind and method) and its
 * item positions. A00 sets up columns and counters and runs step 90 to open the queries. It stops
 * when the header lookup finds no row; otherwise it runs step 91 to draw the page header and
 * committee block, then passes the position rows to SqlSorti through the row buffer t. A01 prints
 * one position and accumulates the quantity total and the last position number. A02 prints the
 * total, the closing position and the signature block, using row styles defined in Init.
 */
namespace QualaTro.Report.M1.MgInw
{
	 using System.Drawing;
	 using QualaTro.Algor;
	 
	 	public class  MI02DRU02 : ReportBase
	{
		      public  dynamic  lpa0;
		      /// <summary>
		      /// Holds the position number of the most recently printed row; A01 overwrites it per
		      /// row and A02 prints it as the position where the count ended.
		      /// </summary>
		      public  dynamic  lpa1;
		      public  dynamic  lps0;
		      public  dynamic  lps1;
		/// <summary>
		/// Opens three queries in order: company data, the sheet header and the sheet's positions.
		/// The position query is left open for the row loop, so it must run last.
		/// </summary>
		public  void  A90()
		{
		      	// Company row is read into TFirma as an object array indexed by the column order
		      	// of this SELECT.
		      	this.SqlSetCommand( @"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma1 " );
		      	this.SqlOpenQuery( 0 );
		      	this.TFirma = ( object ) ( object[] ) this.ReadSelect( 0 );
		      	// The sheet number is nr_zrodlowy when set, otherwise nr_arkusza as text followed
		      	// by opis_numeru_ark (empty when null), so nr_arkusza 12 with opis 'A' gives
		      	// '12A'. Dates come out as day.month.year followed by ' r.'. TGr indices used by
		      	// A91: 0 number, 1 inventory date, 2/3 count start/end, 4/5 warehouse code and
		      	// name, 6 chairman, 7–9 members, 10 materially responsible person, 11 kind, 12
		      	// method, 13/14 other persons present.
		      	this.s1 = ( object ) @"
            		SELECT coalesce(ark.nr_zrodlowy,ark.nr_arkusza::text|| coalesce(grp.opis_numeru_ark,''),''), 
                        to_char(grp.d_inw, 'dd.MM.yyyy r.'), 
                        to_char(grp.d_spisu_od,'dd.MM.yyyy r.'),
            			to_char(grp.d_spisu_do,'dd.MM.yyyy r.'), 
                        mag.magazyn,
            			mag.nazwa, grp.przewodniczacy, grp.czlonek1, grp.czlonek2, grp.czlonek3,
            			grp.os_materialna,
                          grp.rodzaj,
                          grp.sposob,
                          grp.osoba_obecna1,
                          grp.osoba_obecna2,
                          grp.opis_numeru_ark 
            		FROM mg_asn_bc ark
            		JOIN mg_grupy_inw grp ON ark.id_mg_grupy_inw = grp.id AND ark.id = :MI02.id
            		JOIN mg_magazyny mag ON grp.id_mg_magazyny = mag.id
            	";
		      	this.SqlSetCommand( this.s1 );
		      	this.SqlOpenQuery( 0 );
		      	this.TGr = ( object ) ( object[] ) this.ReadSelect( 0 );
		      	// Without a header row there is nothing to print, so the positions query is never
		      	// opened.
		      	if ( ! ( this.IsSelect ) )
		      	{
		      		return;
		      	}
		      	
		      	// Quantity is coalesced to 0 so the running sum in A01 always adds a number. The
		      	// sort key pads lporz to a fixed eight digits so text order equals numeric order:
		      	// lporz 7 gives '10000007' and 12 gives '10000012', whereas '7' would sort after
		      	// '12' as plain text.
		      	this.s1 = ( object ) @"
            		SELECT ark_poz.lporz, slin.indek, slin.nazwa, jmiar.jmiar, coalesce(ark_poz.ilosc,0),
            			(10000000+lporz)::text as sort
            		FROM v_mg_asn_bc ark
            		JOIN mg_asn_bc_poz ark_poz ON ark_poz.id_mg_asn_bc = ark.id AND ark.id = :MI02.id
            		JOIN mg_slin slin ON ark_poz.id_mg_slin = slin.id
            		JOIN mg_jmiar jmiar ON slin.id_mg_jmiar = jmiar.id
            		ORDER BY sort
            	";
		      	this.SqlSetCommand( this.s1 );
		      	// The result stays open; A00 reads its rows through SqlSorti into t.
		      	this.SqlOpenQuery( 0 );
		}
		
		/// <summary>
		/// Draws the first-page header from TGr, which A90 must have filled, and then the table
		/// heading.
		/// </summary>
		public  void  A91()
		{
		      	// Report flags are set before NAGLOWEK0 runs, so that algorithm sees them.
		      	this.raport_strona = ( object ) true;
		      	this.raport_move = ( object ) true;
		      	this.raport_nazwa = ( object ) "";
		      	this.raport_nazwa_rm1 = ( object ) "";
		      	this.raport_selekcja = ( object ) false;
		      	this.raport_data = ( object ) false;
		      	this.RunAlgor( "NAGLOWEK0" );
		      	this.Draw( "STR" , "Rodzaj inwentaryzacji:" , "Verdana" , 8 , 0 , 0 , 0 , 0 , 160 , 14 , 0 , 1 );
		      	this.Draw( "STR" , "Sposób przeprowadzenia:" , "Verdana" , 8 , 0 , 0 , 0 , 0 , 160 , 19 , 0 , 1 );
		      	// An empty inventory kind prints a dotted line to be filled in by hand; the method
		      	// on the next line works the same way.
		      	if ( ! this.IsEmpty( this.TGr[ 11] ) )
		      	{
		      		this.Draw( "STR" , this.TGr[ 11] , "Verdana" , 8 , 0 , 0 , 0 , 0 , 161 , 14 , 0 , 0 );
		      	}
		      	else
		      	{
		      		this.Draw( "STR" , "..............................." , "Verdana" , 8 , 0 , 0 , 0 , 0 , 161 , 14 , 0 , 0 );
		      	}
		      	if ( ! this.IsEmpty( this.TGr[ 12] ) )
		      	{
		      		this.Draw( "STR" , this.TGr[ 12] , "Verdana" , 8 , 0 , 0 , 0 , 0 , 161 , 19 , 0 , 0 );
		      	}
		      	else
		      	{
		      		this.Draw( "STR" , "..............................." , "Verdana" , 8 , 0 , 0 , 0 , 0 , 161 , 19 , 0 , 0 );
		      	}
		      	// y shifts the three title lines down by 13, so they land at 28, 33 and 38.
		      	this.y = ( object ) 13;
		      	this.Draw( "STR" , "ARKUSZ SPISU Z NATURY NR " + this.ToString( this.TGr[ 0] ) , "Verdana" , 10 , 1 , 0 , 0 , 0 , 70 , 15 + this.y , 0 );
		      	this.Draw( "STR" , "DATA INWENTARYZACJI " + this.TGr[ 1] , "Verdana" , 10 , 1 , 0 , 0 , 0 , 70 , 20 + this.y , 0 );
		      	this.Draw( "STR" , "MAGAZYN: " + this.TGr[ 4] + " - " + this.TGr[ 5] , "Verdana" , 10 , 0 , 0 , 0 , 0 , 70 , 25 + this.y , 0 );
		      	this.LineMove( 1 , 10 );
		      	// Committee block: the left side lists chairman and members, the right side the
		      	// materially responsible person and other persons present, taken from TGr 6–10, 13
		      	// and 14.
		      	this.DruP( "s01" , "" , "Skład komisji inwentaryzacyjnej/ zespołu spisowego" , "" , "Imię i nazwisko osoby materialnie odpowiedzialnej:" );
		      	this.DruP( "s01" , "" , "Przewodniczący:" , this.TGr[ 6] , this.TGr[ 10] , "" );
		      	this.DruP( "s01" , "" , "Członkowie:" , this.TGr[ 7] , "Inne osoby obecne przy spisie:" , "" );
		      	this.DruP( "s01" , "" , " " , this.TGr[ 8] , this.TGr[ 13] , "" );
		      	this.DruP( "s01" , "" , "    " , this.TGr[ 9] , this.TGr[ 14] , "" );
		      	// Start and end dates of the count come from TGr 2 and 3.
		      	this.DruP( "s01" , "" , "Spis rozpoczęto dnia: " + this.TGr[ 2] , "" , "Spis zakończono dnia: " + this.TGr[ 3] , "" );
		      	this.LineMove( 1 , 1 );
		      	// Column heading row p01, followed by an empty p02 row under it.
		      	this.DruP( "p01" , "Lp." , "Indeks" , "Nazwa" , "J.m." , "Ilość" );
		      	this.DruP( "p02" , "   " , "      " , "     " , "    " , "     " );
		}
		
		/// <summary>
		/// Entry step. It registers the five table columns, zeroes the counters and runs steps 90
		/// and 91. It then sorts and walks the position rows.
		/// </summary>
		public  void  A00()
		{
		      	// Five columns p00–p04 match the five values each p01–p04 row carries.
		      	this.ColumnHide( "p00" , "Lp" , true );
		      	this.ColumnHide( "p01" , "Indeks" , true );
		      	this.ColumnHide( "p02" , "Nazwa" , true );
		      	this.ColumnHide( "p03" , "Jednostka miary" , true );
		      	this.ColumnHide( "p04" , "Ilość" , true );
		      	// suma and lpa1 must start at 0 so the total and the closing position number
		      	// reflect only this run.
		      	this.suma = ( object ) 0;
		      	this.lpa0 = ( object ) 0;
		      	this.lps0 = ( object ) 0;
		      	this.lpa1 = ( object ) 0;
		      	this.lps1 = ( object ) 0;
		      	this.p3 = ( object ) 0;
		      	this.p2 = ( object ) 36;
		      	// raport names this report for RunAlgor and Header, which select steps 90 and 91
		      	// by number.
		      	this.raport = ( object ) "MI02DRU02";
		      	this.RunAlgor( this.raport ,  90 );
		      	// IsSelect is tested again so nothing is drawn when the header lookup in step 90
		      	// found no row.
		      	if ( ! ( this.IsSelect ) )
		      	{
		      		return;
		      	}
		      	this.RunAlgor( this.raport ,  91 );
		      	this.Header( this.raport ,  91 );
		      	// Ordering uses column 5 of the position query, the padded sort key, and no column
		      	// is accumulated (Tabl(0)).
		      	this.TOrder = ( object ) this.Tabl( 5 );
		      	this.TKumul = ( object ) this.Tabl( 0 );
		      	this.SqlSorti( "t" , this.TOrder , this.TKumul );
		}
		
		/// <summary>
		/// Prints one position from t: 0 lp, 1 index, 2 name, 3 unit, 4 quantity.
		/// </summary>
		public  void  A01()
		{
		      	// Row counter, reset to 0 in A02 after the summary.
		      	this.p1 = ( object ) ( this.p1 + 1 );
		      	this.DruY( "p03" ,  this.t[ 0] ,  this.t[ 1] ,  this.t[ 2] ,  this.t[ 3] ,  this.t[ 4] );
		      	// Running total of quantities, e.g. 2.5 and 4 give 6.5, printed by A02 in the
		      	// RAZEM row.
		      	this.suma = ( object ) ( this.suma + this.t[ 4] );
		      	this.lpa1 = ( object ) this.t[ 0];
		}
		
		/// <summary>
		/// Closing section: total row, last position number and signature lines.
		/// </summary>
		public  void  A02()
		{
		      	// Total uses style p04, whose quantity column shares the p03 number mask.
		      	this.DruP( "p04" , "" , "" , "RAZEM" , "" , this.suma );
		      	// Prints lpa1, the last lp seen by A01; it stays 0 when no row was printed.
		      	this.DruP( "s01" , "" , "Spis zakończono na pozycji " + this.ToString( this.lpa1 ) , "" , "" , "" );
		      	this.p1 = ( object ) 0;
		      	this.LineMove( 2 , "s01" );
		      	// LineMove and LineMin with style s01 run before the signature rows that use the
		      	// same style.
		      	this.LineMin( 5 , "s01" );
		      	this.DruP( "s01" , "" , "Podpis komisji inwentaryzacyjnej/ zespołu spisowego" , "" , "Podpis osoby materialnie odpowiedzialnej" , "" );
		      	this.DruP( "s01" , "" , "Przewodniczący" , ". . . . . . . . . . . . . . . . . . . ." , ". . . . . . . . . . . . . . . . . . . . ." , " " );
		      	this.DruP( "s01" , "" , "Członkowie    " , ". . . . . . . . . . . . . . . . . . . ." , "" );
		      	this.DruP( "s01" , "" , " " , ". . . . . . . . . . . . . . . . . . . ." , "" );
		      	this.DruP( "s01" , "" , " " , ". . . . . . . . . . . . . . . . . . . ." , "" );
		      	// Counters are zeroed again after the summary.
		      	this.lpa0 = ( object ) 0;
		      	this.lps0 = ( object ) 0;
		}
		
		public  void  A99()
		{
		      	// Sets x to 1; no other work is done in this step.
		      	this.x = ( object ) 1;
		}
		
		/// <summary>
		/// Defines row styles used by the print calls. Each style gets one Rtf entry per column,
		/// and the p styles have five entries matching the five columns. Lower- and upper-case
		/// names (p00/P00, p03/P03) are defined as separate styles.
		/// </summary>
		public override void Init()
		{
			      // p00 and P00 use red text on white; the other table styles use black.
			      this.Rtf( "p00" , "4X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "p00" , "17X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "p00" , "45X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "p00" , "5X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "p00" , "15X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "P00" , "4X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "P00" , "17X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "P00" , "45X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "P00" , "5X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "P00" , "15X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "p01" , "4X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p01" , "17X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p01" , "45X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p01" , "5X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p01" , "15X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p02" , "4X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p02" , "17X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p02" , "45X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p02" , "5X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p02" , "15X" , Fonts.Arial9 , Alignment.Left , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p03" , "4X" , Fonts.Arial8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p03" , "17X" , Fonts.Arial8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p03" , "45Y" , Fonts.Arial8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p03" , "5X" , Fonts.Arial8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      // Quantity column of data rows is centered and formatted with a digit mask that
			      // groups digits and shows at least four decimal places.
			      this.Rtf( "p03" , "######## ### ##0.0000#" , Fonts.Arial8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "P03" , "4X" , Fonts.Arial8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "P03" , "17X" , Fonts.Arial8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "P03" , "45X" , Fonts.Arial8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "P03" , "5X" , Fonts.Arial8 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "P03" , "######## ### ##0.0000#" , Fonts.Arial8 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      // In the total row only the second, fourth and fifth entries carry true in this
			      // flag, unlike the data rows.
			      this.Rtf( "p04" , "4X" , Fonts.Arial9 , Alignment.Right , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p04" , "17X" , Fonts.Arial9 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p04" , "45X" , Fonts.Arial9 , Alignment.Right , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p04" , "5X" , Fonts.Arial9 , Alignment.Right , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "p04" , "######## ### ##0.0000#" , Fonts.Arial9 , Alignment.Center , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      // s00 and s01 both have five columns for free-text rows; s01 holds the committee
			      // and signature lines, s00 is red.
			      this.Rtf( "s00" , "3X" , Fonts.Arial9 , Alignment.Left , false , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "s00" , "17X" , Fonts.Arial9 , Alignment.Right , false , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "s00" , "34X" , Fonts.Arial9 , Alignment.Right , false , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "s00" , "17X" , Fonts.Arial9 , Alignment.Right , false , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "s00" , "34X" , Fonts.Arial9 , Alignment.Right , false , KnownColor.Red , KnownColor.Red , KnownColor.White );
			      this.Rtf( "s01" , "4X" , Fonts.Arial9 , Alignment.Left , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "s01" , "17X" , Fonts.Arial9 , Alignment.Right , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "s01" , "34X" , Fonts.Arial9 , Alignment.Right , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "s01" , "17X" , Fonts.Arial9 , Alignment.Right , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      this.Rtf( "s01" , "34X" , Fonts.Arial9 , Alignment.Right , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			      // The total row and the free-text styles are set without a separator before
			      // their first column.
			      this.SeparatorBeforeFirstColumn( "p04" , false );
			      // Row formats and borders for the heading, blank, data and total rows, each
			      // given the same CourierNew12 font and black color.
			      this.FormatRow( "p01" , 2 , 0 , 0 , 2 , 2 , Fonts.CourierNew12 , KnownColor.Black );
			      this.TopBorder( "p01" , 0 , 5 , 2 , 2 , KnownColor.Black );
			      this.BottomBorder( "p01" , 0 , 5 , 2 , 2 , 0 , KnownColor.Black );
			      this.FormatRow( "p02" , 1 , 0 , 0 , 2 , 2 , Fonts.CourierNew12 , KnownColor.Black );
			      this.TopBorder( "p02" , 0 , 5 , 2 , 2 , KnownColor.Black );
			      this.BottomBorder( "p02" , 0 , 5 , 2 , 2 , 0 , KnownColor.Black );
			      this.FormatRow( "p03" , 1 , 0 , 0 , 2 , 2 , Fonts.CourierNew12 , KnownColor.Black );
			      this.TopBorder( "p03" , 0 , 5 , 0 , 2 , KnownColor.Black );
			      this.BottomBorder( "p03" , 0 , 5 , 0 , 2 , 0 , KnownColor.Black );
			      this.FormatRow( "P03" , 0 , 0 , 0 , 2 , 2 , Fonts.CourierNew12 , KnownColor.Black );
			      this.TopBorder( "P03" , 0 , 5 , 0 , 2 , KnownColor.Black );
			      this.BottomBorder( "P03" , 0 , 5 , 0 , 2 , 0 , KnownColor.Black );
			      this.FormatRow( "p04" , 1 , 0 , 0 , 3 , 3 , Fonts.CourierNew12 , KnownColor.Black );
			      this.TopBorder( "p04" , 2 , 5 , 0 , 3 , KnownColor.Black );
			      this.BottomBorder( "p04" , 2 , 5 , 0 , 3 , 0 , KnownColor.Black );
			      this.SeparatorBeforeFirstColumn( "s00" , false );
			      this.SeparatorBeforeFirstColumn( "s01" , false );
			      this.FormatRow( "s01" , 2 , 0 , 0 , 0 , 6 , Fonts.CourierNew12 , KnownColor.Black );
		}
	}
	
}
