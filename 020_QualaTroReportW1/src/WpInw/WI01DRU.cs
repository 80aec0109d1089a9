/*
 * Prints a blank equipment stock-count sheet for one inventory group. A00 hides the grid columns,
 * runs steps 90 and 91, makes step 91 the header and calls SqlSorti. A90 reads the company data
 * into TFirma and one inventory-group row into TGr. A91 draws the page header from TGr, A01 prints
 * the empty grid and A02 prints the totals and signature block. Init defines the row styles that
 * each DruP call names as its first text: seven columns for p00–p04 and five for s00 and s01, one
 * Rtf call per column.
 */
namespace QualaTro.Report.W1.WpInw
{
	using QualaTro.Algor;
	using System.Drawing;
	/// <summary>
	/// Arkusz spisu z natury
	/// </summary>
	public class WI01DRU:ReportBase
	{
		public void A90( )
		{
			// Company data is read as one row into TFirma, cast to an object array.
			SqlSetCommand
			(
			@"SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma1 ");
			SqlOpenQuery( 0 );
			TFirma = ( object[] ) ReadSelect( 0 );
			// Dates are turned into text in SQL, so A91 can join them straight into labels. A null
			// i_pozycji falls back to 35. TGr indexes are: 0 d_inw, 1 start, 2 end, 3–7 committee
			// and responsible person, 8 item count, 9 rodzaj, 10 sposob, 11–12 other persons
			// present, 13 sheet-number description.
			s2 = @"
            		SELECT to_char(grp.d_inw, 'dd.MM.yyyy r.') as d_inw,
                   		  to_char(grp.d_spisu_od,'dd.MM.yyyy r.') as d_spisu_od,
            			  to_char(grp.d_spisu_do,'dd.MM.yyyy r.') as d_spisu_do,
            			  grp.przewodniczacy,
            			  grp.czlonek1,
            			  grp.czlonek2,
            			  grp.czlonek3,
            			  grp.os_materialna,
            			  coalesce(grp.i_pozycji,35),
                          grp.rodzaj,
                          grp.sposob,
                          grp.osoba_obecna1,
                          grp.osoba_obecna2,
                          grp.opis_numeru_ark 
            		FROM wp_grupy_inw grp where grp.id = :WI01.id
            	";
			SqlSetCommand( s2 );
			SqlOpenQuery( 0 );
			// TGr is a shared field that A91 reads at indexes 1, 2, 9 and 10, so this query must
			// run before A91.
			TGr = ( object[] ) ReadSelect( 0 );
		}
		public void A91( )
		{
			raport_strona = false;
			raport_move = true;
			raport_nazwa = "";
			raport_nazwa_rm1 = "";
			raport_selekcja = false;
			raport_data = false;
			RunAlgor( "NAGLOWEK0" , 0 );
			// The page number is a dotted placeholder to fill in by hand, not a computed count.
			// The type and method labels sit at x 160, on y 14 and 19.
			Draw( "STR" , "Strona ....../......" , "Verdana" , 10 , 0 , 0 , 0 , 0 , 200 , 9 , 0 , 1 );
			Draw( "STR" , "Rodzaj inwentaryzacji:" , "Verdana" , 8 , 0 , 0 , 0 , 0 , 160 , 14 , 0 , 1 );
			Draw( "STR" , "Sposób przeprowadzenia:" , "Verdana" , 8 , 0 , 0 , 0 , 0 , 160 , 19 , 0 , 1 );
			// An empty TGr[9] prints a dotted line to be filled in by hand. Otherwise the value is
			// drawn at x 161, on the same y as its label.
			if( IsEmpty( TGr [ 9 ] ) )
			{
				Draw( "STR" , "..............................." , "Verdana" , 8 , 0 , 0 , 0 , 0 , 161 , 14 , 0 , 0 );
			}
			else
			{
				Draw( "STR" , TGr [ 9 ] , "Verdana" , 8 , 0 , 0 , 0 , 0 , 161 , 14 , 0 , 0 );
			}
			if( IsEmpty( TGr [ 10 ] ) )
			{
				Draw( "STR" , "..............................." , "Verdana" , 8 , 0 , 0 , 0 , 0 , 161 , 19 , 0 , 0 );
			}
			else
			{
				Draw( "STR" , TGr [ 10 ] , "Verdana" , 8 , 0 , 0 , 0 , 0 , 161 , 19 , 0 , 0 );
			}
			// y pushes the title block down. The title lands at 15 + 13 = 28, and the register,
			// person and place lines at 33, 38 and 43.
			y = 13;
			// When idfirm is "PEC", the title uses different wording while its position stays the
			// same.
			if( idfirm != "PEC" )
			{
				Draw( "STR" , "ARKUSZ SPISU WYPOSAŻENIA NR ...... NA DZIEŃ .............." , "Verdana" , 10 , 1 , 0 , 0 , 0 , 50 , 15 + y , 0 );
			}
			else
			{
				Draw( "STR" , "Arkusz spisu z natury-wyposażenie nr ...... na dzień .............." , "Verdana" , 10 , 1 , 0 , 0 , 0 , 50 , 15 + y , 0 );
			}
			Draw( "STR" , "Rejestr                     : ............. - .........................." , "Verdana" , 10 , 0 , 0 , 0 , 0 , 50 , 20 + y , 0 );
			Draw( "STR" , "Osoba odpowiedzialna : ............. - .........................." , "Verdana" , 10 , 0 , 0 , 0 , 0 , 50 , 25 + y , 0 );
			Draw( "STR" , "Miejsce użytkowania   : ............. - .........................." , "Verdana" , 10 , 0 , 0 , 0 , 0 , 50 , 30 + y , 0 );
			LineMove( 1 , 15 );
			if( idfirm != "PEC" )
			{
				// An s01 row carries up to five texts after the style name, for the five s01
				// columns in Init. The first text is empty, so the narrow 4X column stays blank.
				DruP( new string[] { "s01" , "" , "Skład komisji inwentaryzacyjnej/ zespołu spisowego" , "" , "Imię i nazwisko osoby materialnie odpowiedzialnej:" } );
			}
			else
			{
				DruP( new string[] { "s01" , "" , "Skład Zespołu Spisowego" , "" , "Imię i nazwisko osoby materialnie odpowiedzialnej:" } );
			}
			DruP( new string[] { "s01" , "" , "Przewodniczący:" , ". . . . . . . . . . . . . . . . . . . ." , ". . . . . . . . . . . . . . . . . . . . . . . . . . . ." , "" } );
			DruP( new string[] { "s01" , "" , "Członkowie:" , ". . . . . . . . . . . . . . . . . . . ." , "Inne osoby obecne przy spisie:" , "" } );
			DruP( new string[] { "s01" , "" , " " , ". . . . . . . . . . . . . . . . . . . ." , ". . . . . . . . . . . . . . . . . . . . . . . . . . . ." , " " } );
			DruP( new string[] { "s01" , "" , "    " , ". . . . . . . . . . . . . . . . . . . ." , ". . . . . . . . . . . . . . . . . . . . . . . . . . . ." , "" } );
			// This overload takes the style and texts as separate arguments instead of an array. A
			// null date joins as empty text, since C# string concatenation treats null as empty.
			DruP( "s01" , "" , "Spis rozpoczęto dnia: " + TGr [ 1 ] , "" , "Spis zakończono dnia: " + TGr [ 2 ] , "" );
			LineMove( 1 , 2 );
			// p01 holds the seven column headings and p02 a blank second header row. Both use the
			// bordered formats set in Init.
			DruP( new string[] { "p01" , "Lp." , "Numer inw." , "Nazwa" , "J.m." , "Ilość" , "Cena" , "Uwagi" } );
			DruP( new string[] { "p02" , " " , " " , " " , "   " , "      " , "    " , "     " } );
		}
		public void A00( )
		{
			// The seven grid column ids p00–p06 are passed to ColumnHide with true, each with its
			// caption.
			ColumnHide( "p00" , "Lp" , true );
			ColumnHide( "p01" , "Nr inwentarzowy" , true );
			ColumnHide( "p02" , "Nazwa" , true );
			ColumnHide( "p03" , "J.m." , true );
			ColumnHide( "p04" , "Ilość" , true );
			ColumnHide( "p05" , "Cena" , true );
			ColumnHide( "p06" , "Uwagi" , true );
			raport = "WI01DRU";
			// Step 90 comes before 91 because A91 reads TGr, which the query in A90 fills.
			RunAlgor( raport , 90 );
			RunAlgor( raport , 91 );
			Header( raport , 91 );
			// TOrder and TKumul both come from Tabl(0) and are passed to SqlSorti with the source
			// name "t".
			TOrder = Tabl( 0 );
			TKumul = Tabl( 0 );
			SqlSorti( "t" , TOrder , TKumul );
		}
		public void A01( )
		{
			// The count is fixed at 35 rows, whatever TGr[8] holds. Each row passes seven empty
			// texts, one per p03 column, leaving cells to be filled in on paper.
			for( int ds = 0; ds < 35; ds ++ )
			{
				DruP( new string[] { "p03" , "" , "" , "" , "" , "" , "" , "" } );
			}
		}
		public void A02( )
		{
			// RAZEM goes in the third text, the Nazwa column. The quantity and price cells stay
			// blank for handwritten totals.
			DruP( new string[] { "p04" , "" , "" , "RAZEM" , "" , "" , "" , "" } );
			DruP( new string[] { "s01" , "" , "Razem strona nr ......... od poz. ......... do poz.  ........." , "" , "" , "" } );
			DruP( new string[] { "s01" , "" , "Razem arkusz nr ......... od poz. ......... do poz.  ........." , "" , "" , "" } );
			// The same "PEC" wording switch as in A91, here applied to the signature heading.
			if( idfirm != "PEC" )
			{
				DruP( new string[] { "s01" , "" , "Podpis komisji inwentaryzacyjnej/ zespołu spisowego" , "" , "Podpis osoby materialnie odpowiedzialnej" , "" } );
			}
			else
			{
				DruP( new string[] { "s01" , "" , "Podpis Zespołu Spisowego" , "" , "Podpis osoby materialnie odpowiedzialnej" , "" } );
			}
			DruP( new string[] { "s01" , "" , "Przewodniczący" , ". . . . . . . . . . . . . . . . . . . ." , ". . . . . . . . . . . . . . . . . . . . ." , " " } );
			DruP( new string[] { "s01" , "" , "Członkowie    " , ". . . . . . . . . . . . . . . . . . . ." , "" } );
			DruP( new string[] { "s01" , "" , " " , ". . . . . . . . . . . . . . . . . . . ." , "" } );
			DruP( new string[] { "s01" , "" , " " , ". . . . . . . . . . . . . . . . . . . ." , "" } );
		}
		public override void Init( )
		{
			// p00 uses red Arial 8 in seven centred columns, with widths 4X, 15X, 36X, 5X, 11X,
			// 12X and 15X.
			Rtf( "p00" , "4X" , Fonts.Arial8 , Alignment.C , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			Rtf( "p00" , "15X" , Fonts.Arial8 , Alignment.C , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			Rtf( "p00" , "36X" , Fonts.Arial8 , Alignment.C , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			Rtf( "p00" , "5X" , Fonts.Arial8 , Alignment.C , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			Rtf( "p00" , "11X" , Fonts.Arial8 , Alignment.C , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			Rtf( "p00" , "12X" , Fonts.Arial8 , Alignment.C , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			Rtf( "p00" , "15X" , Fonts.Arial8 , Alignment.C , true , KnownColor.Red , KnownColor.Red , KnownColor.White );
			// The p01 and p02 header styles are centred Arial 9. They differ from p00 in a 38X
			// third column and a 16X last column.
			Rtf( "p01" , "4X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p01" , "15X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p01" , "38X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p01" , "5X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p01" , "11X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p01" , "12X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p01" , "16X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p02" , "4X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p02" , "15X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p02" , "38X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p02" , "5X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p02" , "11X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p02" , "12X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p02" , "16X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			// The p03 grid rows left-align the text columns. Lp, number, name and unit get the
			// same widths as the header, so the columns line up.
			Rtf( "p03" , "4X" , Fonts.Arial9 , Alignment.L , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p03" , "15X" , Fonts.Arial9 , Alignment.L , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p03" , "38X" , Fonts.Arial9 , Alignment.L , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p03" , "5X" , Fonts.Arial9 , Alignment.L , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			// Quantity and price are right aligned with a numeric pattern that keeps four decimals
			// after 0 plus an optional fifth digit.
			Rtf( "p03" , "##### ### ##0.0000#" , Fonts.Arial9 , Alignment.R , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p03" , "##### ### ##0.0000#" , Fonts.Arial9 , Alignment.R , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p03" , "16X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			// p04 repeats p03's layout for the totals row. Only the boolean flag differs, set to
			// false on the first and third columns.
			Rtf( "p04" , "4X" , Fonts.Arial9 , Alignment.L , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p04" , "15X" , Fonts.Arial9 , Alignment.L , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p04" , "38X" , Fonts.Arial9 , Alignment.L , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p04" , "5X" , Fonts.Arial9 , Alignment.L , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p04" , "##### ### ##0.0000#" , Fonts.Arial9 , Alignment.R , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p04" , "##### ### ##0.0000#" , Fonts.Arial9 , Alignment.R , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "p04" , "16X" , Fonts.Arial9 , Alignment.C , true , KnownColor.Black , KnownColor.Black , KnownColor.White );
			// s00 and s01 share five columns of 4X, 17X, 34X, 17X and 34X: a narrow blank column,
			// then two label-and-line pairs side by side. s01 uses Arial 8, s00 Arial 9.
			Rtf( "s00" , "4X" , Fonts.Arial9 , Alignment.C , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "s00" , "17X" , Fonts.Arial9 , Alignment.L , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "s00" , "34X" , Fonts.Arial9 , Alignment.L , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "s00" , "17X" , Fonts.Arial9 , Alignment.L , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "s00" , "34X" , Fonts.Arial9 , Alignment.L , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "s01" , "4X" , Fonts.Arial8 , Alignment.C , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "s01" , "17X" , Fonts.Arial8 , Alignment.L , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "s01" , "34X" , Fonts.Arial8 , Alignment.L , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "s01" , "17X" , Fonts.Arial8 , Alignment.L , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			Rtf( "s01" , "34X" , Fonts.Arial8 , Alignment.L , false , KnownColor.Black , KnownColor.Black , KnownColor.White );
			MarginesInit( 0 , 5 , 5 , 2 );
			SeparatorBeforeFirstColumn( "p04" , false );
			// Each p style gets a FormatRow plus top and bottom borders over columns up to 7. p01
			// passes 2 as its second FormatRow argument, while p02–p04 pass 1.
			FormatRow( "p01" , 2 , 0 , 0 , 2 , 2 , Fonts.CourierNew11 , KnownColor.Black );
			TopBorder( "p01" , 0 , 7 , 2 , 2 , KnownColor.Black );
			BottomBorder( "p01" , 0 , 7 , 2 , 2 , 0 , KnownColor.Black );
			FormatRow( "p02" , 1 , 0 , 0 , 2 , 2 , Fonts.CourierNew11 , KnownColor.Black );
			TopBorder( "p02" , 0 , 7 , 2 , 2 , KnownColor.Black );
			BottomBorder( "p02" , 0 , 7 , 2 , 2 , 0 , KnownColor.Black );
			FormatRow( "p03" , 1 , 0 , 0 , 2 , 2 , Fonts.CourierNew11 , KnownColor.Black );
			TopBorder( "p03" , 0 , 7 , 0 , 2 , KnownColor.Black );
			BottomBorder( "p03" , 0 , 7 , 0 , 2 , 0 , KnownColor.Black );
			FormatRow( "p04" , 1 , 0 , 0 , 2 , 2 , Fonts.CourierNew11 , KnownColor.Black );
			// p04 borders are called with 2 as their first argument, where the other p styles use
			// 0.
			TopBorder( "p04" , 2 , 7 , 0 , 2 , KnownColor.Black );
			BottomBorder( "p04" , 2 , 7 , 0 , 2 , 0 , KnownColor.Black );
			SeparatorBeforeFirstColumn( "s00" , false );
			SeparatorBeforeFirstColumn( "s01" , false );
			// s01 has its own row format in CourierNew12, with 6 where the p rows pass 2.
			FormatRow( "s01" , 2 , 0 , 0 , 0 , 6 , Fonts.CourierNew12 , KnownColor.Black );
		}
	}
}
