/*
 * Draws the header of a printed equipment transfer document onto a report page. A91 sets the
 * report flags, runs the NAGLOWEK1 algorithm, then draws a title, a subtitle and labelled rows.
 * The value of xx decides which rows appear, and T3[0] being "MM-" decides their wording. A
 * running y value places each row below the one before. It ends by moving the line position and
 * writing a two-line column header through DruP.
 */
namespace QualaTro.Report.W1.WpMelvetec {

	using QualaTro.Algor;


	/* 
	* '' Tytul: @TEX_REPORT@\RW1303\BWP07DRU.cs
	* '' Opis:  Wyposażenie,  dok. przesunięcia (P.7) - druk
	*/
	
	public partial class BWP07DRU : ReportBase 
{	public void A91()
	{	raport_strona = true;
	raport_move = true;
	raport_nazwa = "";
	raport_nazwa_rm1 = " ";
	raport_nazwa_rm2 = "";
	raport_selekcja = true;
	RunAlgor("NAGLOWEK1" , 0);
	Draw("STR"  , "Wyposażenie"  , "Verdana"  , 12  , 1  , 0  , 0  , 0  , 120   , 27 , 0 );
	// Any xx other than A, B or C gets a subtitle built from T3[0], T3[1] and T4[0].
	if( xx == "A" )
	{	Draw("STR"   , "Zmiana osoby odpowiedzialnej" , "Verdana"   ,   12   ,     1   ,  0   ,  0   , 0     , 100   , 32 , 0 );
	}
	else if( xx == "B" )
	{	Draw("STR"  , "Zmiana miejsca użytkowania" , "Verdana"  ,  12   ,   1   ,  0   , 0    , 0    ,  100    , 32 , 0 );
	}
	else if( xx == "C" )
	{	Draw("STR"  , "Zmiana osoby odpowiedzialnej/miejsca użytkowania"  , "Verdana"   , 12   ,    1   ,  0  ,  0  , 0  ,   90  ,  32 , 0 );
	}
	else
	{	Draw("STR"  , T3[0] + "  " + T3[1] + " " + T4[0]  , "Verdana"   , 12   ,    1   ,  0  ,  0  , 0  ,   90  ,  32 , 0 );
	}
	// y starts at 38 and each printed row adds 5, so for xx "C" the person row lands at 38, the
	// place row at 43 and the date at 48, leaving y at 53.
	y = 38;
	if( xx == "A" || xx == "C" )
	{	if( T3[0] == "MM-" )
		{	Draw("STR" , "Przekazane od osoby"  , "Verdana"  , 10  , 1   ,   0   ,  0  ,   0  , 16 ,   y , 0 );
			Draw("STR"  , ":"  , "Verdana"  , 10  , 1    ,  0    , 0   ,  0    , 62  ,  y , 0 );
			Draw("STR"   , TD[0]  , "Verdana"  , 10   ,  1   ,   0   ,  0   ,  0   ,   64  ,  y , 0 );
		}
		else
		{	Draw("STR"  , "Przekazane do osoby"  , "Verdana"  , 10  , 1   ,   0   ,  0 ,   0   , 16  ,   y , 0 );
			Draw("STR"   , ":"  , "Verdana"  , 10   ,  1   ,   0   ,  0 ,   0  ,  62   , y , 0 );
			Draw("STR"  , TD[0]  , "Verdana"  , 10  , 1  ,   0 ,   0  ,  0   ,  64  ,  y , 0 );
		}
		y = y + 5;
	}
	if( xx == "B" || xx == "C" )
	{	if( T3[0] == "MM-" )
		{	Draw("STR" , "Przekazane z miejsca"  , "Verdana"  , 10 , 1 , 0 , 0 ,  0   ,  16   , y , 0 );
			Draw("STR"  , ":"  , "Verdana"  , 10  , 1  ,  0  ,  0  ,  0   , 62   , y , 0 );
			Draw("STR"   , TM[0] , "Verdana"  , 10   ,  1  , 0    , 0  ,  0    , 64  ,  y , 0 );
		}
		else
		{	Draw("STR"  , "Przekazane do miejsca"  , "Verdana"  , 10  , 1    ,  0 ,   0  ,  0  ,  16  ,  y , 0 );
			Draw("STR"   , ":"  , "Verdana"  , 10   ,  1  , 0    , 0   ,  0    , 62 ,   y , 0 );
			Draw("STR"  , TM[0] , "Verdana"  , 10  , 1  ,  0   ,  0   ,  0  ,   64  ,  y , 0 );
		}
		y = y + 5;
	}
	// xx "D" shows only the responsible person from TD[0], with no from/to wording.
	if( xx == "D" )
	{	Draw("STR"  , "Osoba odpowiedzialna", "Verdana"  , 10  , 1  ,  0 ,   0   , 0 ,   16  ,  y , 0 );
		Draw("STR"   , ":"  , "Verdana"  ,10   , 1  , 0 ,   0   , 0,   62  ,  y , 0 );
		Draw("STR"  , TD[0]  , "Verdana"  , 10  , 1  , 0   , 0   , 0  ,  64   , y , 0 );
		y = y + 5;
	}
	Draw("STR"  , "Data dokumentu" , "Verdana" , 10 , 1 , 0 ,  0  , 0 ,   16 ,   y , 0 );
	Draw("STR" , ":" , "Verdana" , 10 , 1 , 0 ,  0 ,  0 ,   62 ,   y , 0 );
	Draw("STR" , Format(T[2], "dd.MM.yyyy"),  "Verdana" , 10 , 1 , 0 ,  0 ,  0,   64,   y , 0 );
	y = y + 5;
	// The label is drawn 2 below y, so for xx "A" the date sits at 43 and this label at 50.
	Draw("STR" , "Specyfikacja:" , "Verdana" , 9 , 0 , 0 , 0 ,  0 ,   12  , y + 2 , 0 );
	// Only xx "C" and "D" pass 29 to LineMove; every other value passes 25.
	if( xx == "C" || xx == "D" )
	{	LineMove(1,  29);
	}
	else 
	{	LineMove(1,  25);
	}
	// Only the last two captions of the first header line differ between the branches; the second
	// line is identical in both.
	if( T3[0] == "MM-" )
	{DruP(new string[] { "p01" , "Lp." , "Numer        " , "Nazwa" , "J.M." , "Ilość" , "Numer      " , "Przekazane do" , "Przekazane do" }) ;
	DruP(new string[] { "p02" , "   " , "Inwentarzowy " , "   " , "      " , "" , "dokumentu " , "osoby odpowiedzialnej            " , "miejsca użytkowania" }) ;}else {
	DruP(new string[] { "p01" , "Lp." , "Numer        " , "Nazwa" , "J.M." , "Ilość" , "Numer      " , "Przejęte od" , "Przejęte z" }) ;
	DruP(new string[] { "p02" , "   " , "Inwentarzowy " , "   " , "      " , "" , "dokumentu " , "osoby odpowiedzialnej            " , "miejsca użytkowania" }) ;}
	}
	}
}
