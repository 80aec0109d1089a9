/*
 * Sets up fonts, colours and a number format, then draws a column of fixed labels with aligned
 * colons before handing off to A03.
 */
namespace QualaTro.Algor.P1.AvKadry
{
public partial class HB04 : AlgorBase
{
public void A00()
{

font = Tabl( "Verdana", 12,0 );
font1 = Tabl( "Tahoma", 9,0 );
font2 = Tabl( "Tahoma", 9,0 );
font3 = Tabl( "Tahoma", 9,0 );
color= "0;0;0";

color1= "0;0;139";
color1= "0;0;0";
color2= "120;28;16";
colorgr= "0;128;0";
colored="240;0;0";
// The three semicolon-separated sections give the positive, negative and zero formats, so a zero
// value prints as 0.00.
f= "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";

// Labels sit at x 20 with colons at x 190, in rows 20 apart, while Bilans drops to y 140, leaving
// a wider gap.
DrawString( "Urlop", "font1", color1, 20,30 );
DrawString( ":", "font1", color1, 190,30 );
DrawString( "Postój", "font1", color1, 20,50 );
DrawString( ":", "font1", color1, 190,50 );
DrawString( "Godziny nadl.", "font1", color1, 20,70 );
DrawString( ":", "font1", color1, 190,70 );
DrawString( "Nadgodziny", "font1", color1, 20,90 );
DrawString( ":", "font1", color1, 190,90 );
DrawString( "Godziny ", "font1", color1, 280,90 );
DrawString( ":", "font1", color1, 325,90 );
DrawString( "Bilans poprzedniego mc", "font1", color1, 20,110 );
DrawString( ":", "font1", color1, 190,110 );
DrawString( "Bilans", "font1", color1, 20,140 );
DrawString( ":", "font1", color1, 190,140 );
A03();
}



}
}
