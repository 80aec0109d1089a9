/*
 * Builds an employment and earnings certificate report: A00 sets defaults, runs algor 90, passes
 * 91 to Header, then hands two new tables to SqlSorti; A91 draws the employer header and the
 * title.
 */
namespace QualaTro.Report.H1.HrZaswiadczenia {
public partial class ZASWPRAC2:QualaTro.Algor.ReportBase
{

/// <summary>
/// Nagłówek lewy z informacjami o pracodawcy
/// </summary>
public void A91() 
	{
	if(IsEmpty(pieczec)) pieczec=true;
	raport_data=true;
	raport_regon=true;
	// An empty pieczec becomes true and selects NAGLOWEKKADR variant 0; false selects variant 1.
	if(pieczec==true){RunAlgor("NAGLOWEKKADR",0);}
			else{RunAlgor("NAGLOWEKKADR",1);}
	if(IsEmpty(tytul)) tytul=true;
	if(tytul==true)
		{

		opis="Zaświadczenie o zatrudnieniu i zarobkach";
		// Centres the title on 105 by subtracting half its measured width.
		x=105-ToInt(LengthText(opis,"Verdana",13,1)/2);
		Draw("STR",opis,"Verdana",13,1,0,0,0,x,45,0);

		}

	LineMove(1,45);
	} // A91

/// <summary>
/// Algor 
/// </summary>
public void A00() 
	{
	if(IsEmpty(datap)) datap=DataNowD();
	lp=0;
	selekcja=true;
	RunAlgor(raportShort,90);
	Header(raportShort,91);

	// Matryce
	TOrder=Tabl(15);
	// Both tables must exist before SqlSorti receives them.
	TKumul=Tabl(130);

	SqlSorti("t",TOrder,TKumul);
	} // A00

}
} //Class
