/*
 * Builds the "Wyposażenie pracownicze" listing. A91 sets page and selection flags, runs the
 * NAGLOWEK0 algorithm and prints the caption row. A00 registers nine columns, resets counters,
 * runs step 90 of raportShort, emits header 91 and sorts table t. When suma is set, it then
 * appends counts grouped from query s1.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using System.Linq;

using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZestawienia
{
	///<summary>
	///Raport
	///</summary>
	public partial class KADRYWYPOSAZENIE1 : ReportBase
	{
		///<summary>
		///Nagłówek
		///</summary>
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = @"Wyposażenie pracownicze";
			raport_selekcja = true;
			raport_nazwa_rm1 = @"";
			raport_nazwa_rm2 = @"";
			RunAlgor("NAGLOWEK0",0);
			DruP("p01","Lp.","Numer","Nazwisko","Imię  ","Stanowisko","Rodzaj","Informacja","Data wydania","Data do");
		}

		///<summary>
		///Kolumny programu
		///</summary>
		public void A00()
		{
			ColumnHide("p00","Lp",true);
			ColumnHide("p01","Numer",true);
			ColumnHide("p02","Nazwisko",true);
			ColumnHide("p03","Imię",true);
			ColumnHide("p04","Stanowisko",true);
			ColumnHide("p05","Rodzaj",true);
			ColumnHide("p06","Informacja",true);
			ColumnHide("p07","Data wydania",true);
			ColumnHide("p08","Data do",true);
			// An empty suma becomes false so the later if tests a definite boolean; a value
			// already set is kept.
			suma=IsEmpty(suma)?false:suma;
			p=0;
			lp=0;
			selekcja=false;
			RunAlgor(raportShort,90);
			Header(raportShort, 91);
			selekcja=false;
			TOrder=Tabl(0);
			TKumul=Tabl(150);
			SqlSorti("t",TOrder,TKumul);
			DruP("p06","","","","","","","","","");
			if(suma) {
				// Wraps s1 as a subquery and counts rows per opis and parametr1 pair, dropping
				// null opis; three rows sharing one pair give one row with count 3.
				s2=@"select  opis,parametr1,count(*)
			from ("+s1+@") f
			group by opis,parametr1 having opis is not null
			order by opis,parametr1
			";
				SqlSetCommand(s2);
				SqlOpenQuery(1, null);
				dynamic pqrs;
				while(SqlRead(1, out pqrs))
				{
					// opis, parametr1 and the count fill the Rodzaj, Informacja and Data wydania
					// positions of the header row.
					DruP("n07","","","","","",pqrs[0],pqrs[1],pqrs[2],"");
				}
			}
		}
	}
}
