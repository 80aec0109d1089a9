/*
 * Sets the warehouse document report's title and flags, then runs one of two header algorithms
 * depending on pol_str. It prints the document details beside address lines and ends with the item
 * table's column heading.
 */
using QualaTro.Algor;

namespace  QualaTro.Report.M1.MgFakturaWz
{
	public partial class  WZFAKTURA : ReportBase
	{




		public void A91() /*WZ nagłówek*/
		{
			tytRaport=       	 "Dokument magazynowy: "+TKlient[1]+" nr "+ToString(TKlient[5]);
			raport_strona	 =	true;
			raport_move	 =	true;
			raport_nazwa	 =	tytRaport;
			raport_selekcja	 =	false;
			raport_nazwa_rm1 =	orgkop;
			raport_nazwa_rm2 =	"";
			raport_bdo		=	true;
			// Only this branch sets raport_dy, to 147, before NAGLOWEK2 runs.
			if(pol_str)
			{
				raport_dy=147;
				RunAlgor("NAGLOWEK2",0);
			}
			else
			{
				RunAlgor("NAGLOWEK0",0);
			}
			// For any value other than "NIE", each detail line carries a TAdres entry, from
			// TAdres[0] to TAdres[5].
			if(TKlient[15]!="NIE"){
			LineMove(3,"v01");
			DruP("v02","Magazyn:",TKlient[3]+" - "+TKlient[4],TAdres[0]);
			DruP("v02","Data dokumentu: ",TKlient[6],TAdres[1]);
			DruP("v02","Nr kontrahenta:",TKlient[16],TAdres[2]);
			tekst = (Length(TKlient[26]) > 0)? "Nr faktury:" : "";
			DruP("v02",tekst, TKlient[26], TAdres[3]);
			DruP("v02","","",TAdres[4]);
			if (!IsEmpty(TKlient[8])) DruP("v02","Opis:",TKlient[8],TAdres[5]);
			// Without a description, a non-empty TAdres[5] still gets its own line.
			if (IsEmpty(TKlient[8]) && !IsEmpty(TAdres[5])) DruP("v02","","",TAdres[5]);
			} else {
				LineMove(3,"v01");
			DruP("v02","Magazyn:",TKlient[3]+" - "+TKlient[4],"");
			DruP("v02","Data dokumentu: ",TKlient[6],TKlient[10]);
			if (!IsEmpty(TKlient[8])) DruP("v02","Opis:",TKlient[8],"");
			};
            LineMove(1, "p01");
			// Rows p01 and p02 stack, so "Cena" sits above "zakupu".
			DruP("p01","Lp","Indeks","Indeks","Nazwa","Jm","Ilość","Cena  ","Wartość","Nr seryjny","Kod kreskowy");
			DruP("p02","  ","      ","odbiorcy","   ","  ","     ","zakupu","netto  ","          ","            ");
		}
	}
}
