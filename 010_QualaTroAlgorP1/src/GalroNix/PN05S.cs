/*
 * Sets up an employee voucher printout by hiding twenty columns, re-showing and retitling those
 * returned by a component query, drawing fixed labels and a separator line, and then calling A03.
 */
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Runtime.Remoting;
using System.Data.SqlClient;
using QualaTro.Algor;



namespace QualaTro.Algor.P1.GalroNix
{
	public partial class PN05S: AlgorBase 
	{
	//Wydruk bonu pracownika
public void A00()	   //Wydruk bonu pracownika
{
	// Any of these columns whose name matches a kodskl value returned by the query below is shown
	// again.
	HideColumn("dodat1",true);
	HideColumn("dodat2",true);
	HideColumn("dodat3",true);
	HideColumn("dodat4",true);
	HideColumn("dodat5",true);
	HideColumn("dodat6",true);
	HideColumn("dodat7",true);
	HideColumn("dodat8",true);
	HideColumn("dodat9",true);
	HideColumn("dodat10",true);
	HideColumn("potr1",true);
	HideColumn("potr2",true);
	HideColumn("potr3",true);
	HideColumn("potr4",true);
	HideColumn("potr5",true);
	HideColumn("potr6",true);
	HideColumn("potr7",true);
	HideColumn("potr8",true);
	HideColumn("potr9",true);
	HideColumn("potr10",true);
	// Each returned kodskl is used as a column name, and its nazskl becomes that column's header.
	SqlSetCommand(@"SELECT kodskl, nazskl FROM pl_skladniki WHERE rodzaj_um='B' AND kodskl<>'w_brutto'");
	SqlOpenQuery(1);
	dynamic row;
	// SqlRead reads rows from query slot 1 until it returns false. An empty result leaves all the
	// columns hidden.
	while(SqlRead(1,out row))
	{
		HideColumn(row[0],false);
		TextColumn(row[0],row[1]);	
	}
	font1=Tabl("Courier New",10,0);
	font2=Tabl("Courier New",10,1);
	color="0;0;0";
	color1="0;0;50";
	color2="255;0;0";
	// The left labels sit at x=10, 20 units apart from y=80 down to y=140, just below the line
	// drawn at y=75.
	DrawString("Brutto:    ","font1",color,10,80);
	DrawString("Potrącenia:","font1",color,10,100);
	DrawString("ROR:       ","font1",color,10,120);
	DrawString("Kasa:      ","font1",color,10,140);
	DrawLine(color,1,10,75,940,75);
	DrawString("Pracownik:","font2",color1, 300,80,1);
	DrawString("Firma:","font2",color1,300,95,1);
	DrawString("Emerytalne:","font1",color,400,80,1);
	DrawString("Emerytalne:","font1",color,400,95,1);
	DrawString("Rentowe:","font1",color,550,80,1);
	DrawString("Rentowe:","font1",color,550,95,1);
	DrawString("Chorobowe:","font1",color,700,80,1);
	DrawString("Wypadkowe:","font1",color,700,95,1);
	DrawString("Zdrowotne:","font1",color,850,80,1);
	DrawString("FP:","font1",color,775,95,1);
	DrawString("FGŚP:","font1",color,855,95,1);
	DrawString("Kod ubezp.:","font2",color1,300,115,1);
	A03();
}
	}
}
