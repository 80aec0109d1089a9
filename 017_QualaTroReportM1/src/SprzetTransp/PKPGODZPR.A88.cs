/*
 * Reads one row of the monthly daily report for the chosen year and month, then builds a header
 * row from its first three fields, day numbers 1 to 31 and the hours array, plus a 43-slot colour
 * row marking day types.
 */
#pragma warning disable 109
namespace QualaTro.Report.M1.SprzetTransp
{
using System.Linq;
using QualaTro.Algor;
public partial class PKPGODZPR: ReportBase {

public void A88()
{//Rozwiązanie (jak i inne, jw) wyłącznie w języku c#;
  s1 = @"
                    select * from raporty_dzienne(:_rokKal::smallint,:_mcKal::smallint, 1::integer,'true'::text)
                           x( grupa character varying, nazwisko character varying,imie character varying, dni text[], godz text[])
                       ";
  this.SqlSetCommand(s1);
  this.SqlAddParameter("_rokKal",rokKala);
  this.SqlAddParameter("_mcKal",mcKala);
  this.SqlOpenQuery();
	TNagl=(object[])ReadSelect();

	c = ",";
	Tdnimc = TNagl[3];
	Trazem= TNagl[4];

	Tdni = Tabl(1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,
                     22,23,24,25,26,27,28,29,30,31);
	Tnic = Tabl(new object[31]);
	if (analit) {
		// In analytic mode the first field is prefixed with Nr and a backslash.
		TNagl[0] = Nr + @"\" + TNagl[0];
	}
	TTN = Tabl(TNagl[0],TNagl[1],TNagl[2]);
	TTN = TablAddT(TTN,Tdni);
	TTN = TablAddT(TTN,Trazem);
	p01C = Tabl(new object[43]);
	for (int i=0;i < 31;i++)
	{
		// Day columns follow the three name fields, so day 1 maps to p01C[3]; days of type "2" and
		// "3" each get their own colour string.
		if (Tdnimc[i]=="2")
			p01C[i+3]="150;250;150";
		if (Tdnimc[i]=="3")

			p01C[i+3]="250;150;150";
	}
}
}}
