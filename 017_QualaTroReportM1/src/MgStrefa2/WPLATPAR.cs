/*
 * Lists parking meter takings between two year/month pairs. A90 selects the payment lines, and A91
 * sets the title and the two header lines. A00 resets the counter and totals before SqlSorti walks
 * the result. A01 prints each line and adds it to the totals, A02 prints the totals, and A99
 * declares the filter fields.
 */
using QualaTro.Report.M1;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa2
{
	public partial class WPLATPAR: ReportBase 
	{

		public void A90() {
			// The row-value BETWEEN compares year first, then month, so a range from 2023/11 to
			// 2024/02 also keeps 2023/12 and 2024/01. The last column joins the company name
			// parts; when nazwa1 is null the concatenation is null, so surname and first name are
			// used instead.
			s1 = @"
            	SELECT
                 	 wpl.data,
            		 parkomat,
            		 spec.numer,
            		 kwota,
            		 kwota_b,
            		 roznica,
            		 coalesce(k.nazwa1||' '||coalesce(k.nazwa2,'')||' '||coalesce(k.nazwa3,''),coalesce(kontp.nazwisko,'')||' '||coalesce(kontp.imie,''))
            	FROM mg_wpl_park wpl
            	JOIN mg_wpl_park_spec spec ON spec.id_mg_wpl_park = wpl.id
            	JOIN mg_parkomaty park ON park.id = spec.id_mg_parkomaty
            	LEFT JOIN kontr_perso kp ON wpl.id_kontr_perso = kp.id
                 LEFT JOIN kontr k ON kp.id_kontr = k.id
                 LEFT JOIN ka_perso kontp ON (kp.id_perso=kontp.id)
            	WHERE (wpl.rok,wpl.mc) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            	ORDER BY wpl.data, spec.lporz
               ";
			// The selection is put in front of the period condition, giving WHERE <selection> AND
			// (wpl.rok,wpl.mc) BETWEEN ... The query contains a single WHERE.
			if (WarSelekt != "") {
				s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
			}
			SqlSetCommand(s1);
			SqlAddParameter("a_rok",arok);
			SqlAddParameter("a_mc",amc);
			SqlAddParameter("b_rok",brok);
			SqlAddParameter("b_mc",bmc);
			SqlOpenQuery(0);
		}
		#region naglowek0
		public void A91() {
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Zestawienie wpływów z parkomatów";
			raport_selekcja = true;
			raport_nazwa_rm1 = MiesiacRok(amc,arok);
			raport_nazwa_rm2 = MiesiacRok(bmc,brok);
			RunAlgor("NAGLOWEK0",0);
			DruP("p21","Lp","Data","Parkomat","Numer kasetki","Kwota z paragonu","Kwota z wpłaty","Różnica");
			DruP("p22","  ","    ","        ","             ","z parkometru    ","do banku","       ");
					}
		#endregion
		#region edytowanie
		public void A00() 
		{

			ColumnHide("p00","Lp", true); // kolumna lp
			ColumnHide("p01","Data", true); // kolumna Data
			ColumnHide("p02","Parkomat", true); // kolumna Parkomat
			ColumnHide("p03","Numer kasetki", true); // kolumna Numer kasetki
			ColumnHide("p04","Kwota z paragonu z parkometru", true); // kolumna Kwota z paragonu z parkometru
			ColumnHide("p05","Kwota z wpłaty do banku", true); // kolumna Kwota z wpłaty do banku
			ColumnHide("p06","Różnica", true); // kolumna Różnica
			selekcja = true; //selekcja
			raport = "WPLATPAR"; // raport
			RunAlgor(raport,90);
			Header(raport,91);
			t = SqlZerujT(t);
			t2 = SqlZerujT(t2);

			// lp restarts at 0, so the first printed line is numbered 1. Because t2 was zeroed
			// above, the SUMA line starts from nothing.
			lp = 0;
			TOrder =Tabl(0);
			TKumul =Tabl(0);
				SqlSorti("t", TOrder, TKumul);

		}
		public void A01() {

			lp = lp + 1;
			DruY("p01",lp,t[0],t[1],t[2],t[3],t[4],t[5]);
			// A02 prints positions 3 to 5 of t2, which hold the accumulated kwota, kwota_b and
			// roznica, following the column order of A90's query.
			t2 = TablSum(t2,t);
		}

		public void A02() {
			DruP("p02","","","","SUMA",t2[3],t2[4],t2[5]);
		}

		#endregion
		#region parametry
		public void A99() {

			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "sli";
			fieldName = "indek";
			parName = "kkk";
			maxLength = 14;
			numLength = 10;
			dotLength = 0;
			foreColor = "0;0;0";
			backColor1 = "230;232;222";
			backColor2 = "237;235;224";
			gradientStyle = 0;
			oper = "";
			equal = "";
			lessThen = "";
			greaterThen = "";
			// The filter fields name wpl.data and parkomat, both columns of A90's query.
			WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"wpl.data","wpl.data","wpl.data",widocznosc,"Data wpłaty (RRRR-MM-DD)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"parkomat","parkomat","parkomat",widocznosc,"Parkomat",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			ComboRokMc(true);
			ComboRokMc2(true);
		}
		#endregion



	}
}
