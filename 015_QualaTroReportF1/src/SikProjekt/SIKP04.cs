/*
 * Lists projects with status 5 or higher, ordered by due date, with each project's order amount
 * and average progress, and ends with the total of the amounts. A99 declares two selection fields,
 * for due date and client, whose column expressions use aliases from the query in A90. A90 builds
 * and opens the SQL and splices in the selection text WarSelekt. A91 sets the title and prints the
 * captions. A00 resets the total w, runs steps 90 and 91 and passes the result to SqlSorti as t.
 * A01 prints a row from t and adds to w, and A02 prints w. So w must be cleared in A00 before any
 * A01 call.
 */
namespace QualaTro.Report.F1.SikProjekt {
	using System.Drawing;
	using QualaTro.Algor;

	public class SIKP04 : QualaTro.Algor.ReportBase {
		/// <summary>
		/// Builds the query in s1 and opens it. Its six columns, in order, are project number,
		/// status text, client short name, due date, order amount and average progress, matching
		/// the six cells of styles p01 to p03.
		/// </summary>
		public void A90(){
			// The number is year/register/number.suffix, and lpad turns nr_projekt 7 into 0007.
			// Subquery z sums projekt_srednia_zaawansowania over a project's progress rows and
			// counts them, so a sum of 150 over 2 rows gives 75.00. With no progress rows, the
			// left join gives a null il, null<>0 is not true, and the case yields 0. coalesce
			// turns a missing kwota_zam into 0. Status text comes from the PROSTATUS dictionary,
			// and order by 4 sorts on data_zadana.
			s1="\r\n             \t    select rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2,\r\n                           st.opis,\r\n                           skrot,\r\n               \t\t       data_zadana,\r\n                           coalesce(kwota_zam,0), \r\n                           case when il<>0 then round(z.f_srednia/il,2) else 0 end\r\n            \t    from produkcja.projekt p\r\n            \t    left join ( select id_projekt,\r\n                                       sum( produkcja.projekt_srednia_zaawansowania(id)::numeric ) as f_srednia,\r\n                                       count(*) as il\r\n            \t\t\t        FROM produkcja.projekt_zaawansowanie\r\n            \t\t            group by id_projekt ) z on z.id_projekt=p.id\r\n            \t    join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr\r\n            \t    left join kontr_perso kp on kp.id=p.id_kontr_perso\r\n            \t    left join kontr k on k.id=kp.id_kontr\r\n            \t    left join ( select p.kods,\r\n                                       p.opis\r\n            \t\t            from firma_slownik f\r\n            \t\t            left join firma_slownik_poz p on p.id_firma_slownik=f.id\r\n            \t\t            where f.kods='PROSTATUS' ) st on st.kods::text=p.status::text\r\n            \t    WHERE status>=5\r\n            \t    order by 4\r\n            \t";
// With an empty WarSelekt only the status test applies. Otherwise the condition goes right after
// the outer WHERE, joined by AND, so it must be a full boolean expression over the query's
// aliases. For example, k.id=3 gives WHERE k.id=3 AND status>=5.
if (WarSelekt!="") {
s1=Replace(s1,"WHERE"," WHERE "+WarSelekt+" AND ");
}
SqlSetCommand(s1);
SqlOpenQuery(0,null);
		}
		/// <summary>
		/// Sets the title and page flags, runs NAGLOWEK0, then prints the captions in style p01.
		/// The first array element names the style, and the six captions fill its six cells.
		/// </summary>
		public void A91(){
			raport_strona=true;
			raport_move=true;
			raport_nazwa="Zestawienie projektów  z terminem realizacji na dany dzień ";
			raport_nazwa_rm1="";
			raport_nazwa_rm2="";
			raport_selekcja=true;
			RunAlgor("NAGLOWEK0",0);
			selekcja=true;
			DruP(new[] {"p01","Projekt","Status","Klient","Data zamkniecia","Wartość zam.","% realizacji"});
		}
		/// <summary>
		/// Clears the running total before any row adds to it, runs algorithms 90 and 91 of
		/// raportShort, then hands the result to SqlSorti under the name t with empty order and
		/// cumulation tables.
		/// </summary>
		public void A00(){
			//podsumowanie-A
			w=0;
			selekcja=true;
			RunAlgor(raportShort,90);
			Header(raportShort,91);
		TOrder = Tabl(0);
		TKumul = Tabl(0);
			SqlSorti("t",TOrder,TKumul);
		}
		/// <summary>
		/// Prints one row of t in style p02 and adds its order amount t[4] to w. Because A90
		/// coalesces that column, a project without an amount adds 0.
		/// </summary>
		public void A01(){
			//podsumowanie-B
			DruP("p02",t[0],t[1],t[2],t[3],t[4],t[5]);
			w+=t[4];
		}
		/// <summary>
		/// Prints the closing p03 row: the label in the first cell, and the sum collected by A01 in
		/// the fifth cell, under the amount column.
		/// </summary>
		public void A02(){
			//podsumowanie-C
			DruP("p03","Razem","","","",w,"");
		}
		/// <summary>
		/// Declares the selection fields. Each WARS call takes the control type, sizes, choice
		/// source, three column expressions, visibility, caption, colours and default operators.
		/// </summary>
		public void A99(){
			choiceList="";
			dropDownStyle=0;
			maskEdit="";
			varName="kon";
			fieldName="magazyn";
			parName="kkk";
			maxLength=100;
			numLength=10;
			dotLength=0;
			foreColor ="0;0;0";
			 backColor1 = "230;232;222";
			 backColor2 = "237;235;224";
			 gradientStyle = 0;
			widocznosc=3;
			oper=""; equal=""; lessThen=""; greaterThen="";
			// The calendar starts on the current date as yyyy-MM-dd with operator =, so by default
			// it targets projects due that day. p.data_zadana is the alias used in A90, so
			// renaming it there breaks this field.
			dat=Now();
			dd=Format(dat,"yyyy-MM-dd");
			WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"p.data_zadana","p.data_zadana","p.data_zadana",widocznosc,"Termin realizacji", foreColor ,backColor1, backColor2, gradientStyle, "=",dd,lessThen,greaterThen);
			// The client list takes kontr.id as value v and skrot as text k, sorted by text. It
			// filters on k.id, which A90 reaches through kontr_perso with left joins.
			sel="select id as v,skrot as k from kontr  order by k";
			WARS("ComboBox",maxLength,numLength,dotLength,sel,dropDownStyle,maskEdit,"k.id","k.id","k.id",widocznosc,"Klient", foreColor, backColor1,backColor2, gradientStyle,oper,equal,lessThen,greaterThen);
		}
		/// <summary>
		/// Defines cell formats per row style. x00 to x04 get three cells each, 37, 5 and 43 wide,
		/// and p00 to p03 get six. p02 shows the due date as yyyy-MM-dd, and the amount and
		/// progress right aligned with two decimals. p03 uses a bold font for the total row.
		/// </summary>
		public override void Init(){
Rtf("x00" ,"37X", Fonts.CourierNew10 , Alignment.Center , true , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x00" ,"5X", Fonts.CourierNew10 , Alignment.Center , true , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x00" ,"43X", Fonts.CourierNew10 , Alignment.Center , true , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x01", "37X", Fonts.CourierNew10 , Alignment.Left , true , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x01", "5X", Fonts.CourierNew10 , Alignment.Left , true , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x01", "43X", Fonts.CourierNew10 , Alignment.Left , true , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x02", "37X", Fonts.CourierNew10 , Alignment.Right , true , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x02", "5X", Fonts.CourierNew10 , Alignment.Left , true , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x02", "43X", Fonts.CourierNew10 , Alignment.Center , true , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x03", "37X", Fonts.CourierNew10 , Alignment.Right , true , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x03", "5X", Fonts.CourierNew10 , Alignment.Left , true , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x03", "43X", Fonts.CourierNew10 , Alignment.Right , true , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x04", "37X", Fonts.CourierNew10 , Alignment.Right , false , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x04", "5X", Fonts.CourierNew10 , Alignment.Center , false , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("x04", "43X", Fonts.CourierNew10 , Alignment.Center , false , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White );
Rtf("p00", "11X", Fonts.Arial8 , Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p00", "20X", Fonts.Arial8 , Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p00", "36X", Fonts.Arial8 , Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p00", "11X", Fonts.Arial8 , Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p00", "10X", Fonts.Arial8 , Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p00", "10X", Fonts.Arial8 , Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p01", "10X", Fonts.Arial8 , Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p01", "20X", Fonts.Arial8 , Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p01", "34X", Fonts.Arial8 , Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p01", "11X", Fonts.Arial8 , Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p01", "11X", Fonts.Arial8 , Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p01", "11X", Fonts.Arial8 , Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p02", "10X", Fonts.Arial8 , Alignment.Center , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p02", "20X", Fonts.Arial8 , Alignment.Center , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p02", "36Z", Fonts.Arial8 , Alignment.Center , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p02", "Ayyyy-MM-dd", Fonts.Arial8 , Alignment.Center , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial8 , Alignment.Right , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial8 , Alignment.Right , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
Rtf("p03", "10X", Fonts.Arial8Bold , Alignment.Center , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p03", "20X", Fonts.Arial8Bold, Alignment.Left , false , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p03", "34X", Fonts.Arial8Bold, Alignment.Left , false , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p03", "11X", Fonts.Arial8Bold, Alignment.Left , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial8Bold , Alignment.Right , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White );
Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold , Alignment.Right , true , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
			// After the cells come scale, row padding, fonts and borders per style. The p01
			// caption row gets 2 as the third border argument, where p02 and p03 get 0.
			Skala(100,100);
			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
			TopBorder("x01",0,3,1,4,System.Drawing.KnownColor.DarkSlateGray);
			BottomBorder("x01",0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
			FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
			FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
			FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
			BottomBorder("x04",0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
			FormatRow("p01",4,0,0,3,3,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			FormatRow("p02",4,0,0,3,3,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			FormatRow("p03",4,0,0,3,3,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			TopBorder("p01",0,6,2,3,System.Drawing.KnownColor.Black);
			BottomBorder("p01",0,6,2,3,0,System.Drawing.KnownColor.Black);
			TopBorder("p02",0,6,0,3,System.Drawing.KnownColor.Black);
			BottomBorder("p02",0,6,0,3,0,System.Drawing.KnownColor.Black);
			TopBorder("p03",0,6,0,3,System.Drawing.KnownColor.Black);
			BottomBorder("p03",0,6,0,3,0,System.Drawing.KnownColor.Black);
		}
	}
}
