/*
 * Builds a production report for a date range that is picked on screen. A99 defines two calendar
 * selection fields, data_od and data_do, both defaulting to the database's current date. A00 stops
 * with a message unless both dates are filled, then calls RunAlgor with step 90 and Header with
 * step 91, and sorts rows into "t" with SqlSorti. The step numbers 90 and 91 match A90 and A91:
 * A90 runs the query, and A91 draws the centred title and the start date. A01 hands the six fields
 * of row "t" to DruP, and Init registers formats for the row styles p00, p21, p01 and p02.
 */
namespace QualaTro.Report.M1.TelnoLin
{
	using System;
	using QualaTro.Algor;
	using System.Drawing;
	using System.Windows.Forms;
	
	/// <summary>
	/// Klasa reprezentuje raport nr 90 RAPORTPRODUKCYJNY (Report)
	/// </summary>
	public class RAPORTPRODUKCYJNY: ReportBase
	{
		/// <summary>RAPORTPRODUKCYJNY - Zapytanie Select do bazy danych M1 </summary>
		public void A90()
		{
			// The start date is always paired with 06:00 and the end date with 22:00, whatever the
			// selection holds. The column list after the alias is needed because PostgreSQL
			// requires one for a function returning untyped records. Its six text columns are what
			// A01 reads as t[0] to t[5].
			this.SqlSetCommand(@" select * from ocynk.raport_produkcji_zmiana( :_data_od :: date, '6:00' ::time, :_data_do :: date, '22:00' ::time ) x (druk text, opis text, zmiana_1 text, zmiana_2 text, zmiana_3 text, razem text);	", 0);
			this.SqlAddParameterT<DateTime>("_data_od", this.data_od);
			this.SqlAddParameterT<DateTime>("_data_do", this.data_do);
			this.SqlOpenQuery(0);
		}
		/// <summary>RAPORTPRODUKCYJNY - Definicja raportu nr 91.</summary>
		public void A91()
		{
			this.raport_strona = false;
			this.RunAlgor("NAGLOWEKDK", 0);
			this.y = 30;
			// Centres the title on a width of 210: a text length of 80 gives x = (210 - 80) / 2 =
			// 65.
			this.x = (210 - this.ToInt(this.LengthText("Raport produkcji", "Verdana", 14, 1) )) / 2.0;
			this.Draw("STR", "Raport produkcji", "Verdana", 14, 1, 0, 0, 0, this.x, this.y, 0);
			// Right-aligns the start date with a margin of 2: a text length of 40 gives x = 210 -
			// 40 - 2 = 168.
			this.x = 210 - this.ToInt(this.LengthText(this.Format(this.data_od, "dd.MM.yyyy") + " r.", "Verdana", 13, 1)) - 2.0;
			// Drawn at y + 7, so the date sits one line below the title at y = 37.
			this.Draw("STR", this.Format(this.data_od, "dd.MM.yyyy") + " r.", "Verdana", 13, 1, 0, 0, 0, this.x, this.y + 7, 0);
			this.LineMove(5, "p01");
		}
		/// <summary>RAPORTPRODUKCYJNY - Definicja raportu nr 90.</summary>
		public void A00()
		{
			// Each missing date shows a message and returns before any query runs, so A90 never
			// gets an empty parameter from this path.
			if (this.IsEmpty(this.data_od))
			{
				this.ShowM("Raport wymaga podania 'Data od' w selekcji", "Komunikat", 
				0, 2);
				return;
			}
			if (this.IsEmpty(this.data_do))
			{
				this.ShowM("Raport wymaga podania 'Data do' w selekcji", "Komunikat", 
				0, 2);
				return;
			}
			this.raport = "RAPORTPRODUKCYJNY";
			this.RunAlgor(this.raportShort, 90);
			this.Header(this.raportShort, 91);
			// TOrder and TKumul both start from Tabl(0) before SqlSorti fills "t".
			this.TOrder = this.Tabl(0);
			this.TKumul = this.Tabl(0);
			this.SqlSorti("t", this.TOrder, this.TKumul);
		}
		/// <summary>RAPORTPRODUKCYJNY - Definicja raportu 90.</summary>
		public void A01()
		{
			// Argument order follows the query's column list: druk, opis, zmiana_1, zmiana_2,
			// zmiana_3, razem.
			this.DruP(this.t[0], this.t[1], this.t[2], this.t[3], this.t[4], this.t[5]);
		}
		/// <summary>RAPORTPRODUKCYJNY - Definicja pól raportu nr 90.</summary>
		public void A99()
		{
			this.choiceList = "";
			this.dropDownStyle = 0;
			this.maskEdit = "";
			this.widocznosc = 3;
			this.varName = "rej";
			this.fieldName = "rej.rejestr";
			this.parName = "naz";
			this.maxLength = 100;
			this.numLength = 10;
			this.dotLength = 0;
			this.foreColor = "0;0;0";
			this.backColor1 = "230;232;222";
			this.backColor2 = "237;235;224";
			this.gradientStyle = 0;
			this.oper = "";
			this.equal = "";
			this.lessThen = "";
			this.greaterThen = "";
			// Today's date comes from the database server rather than the local clock. TData[0] is
			// the default for both fields, so the initial range covers a single day.
			this.SqlSetCommand(" SELECT now()::date ", 0);
			this.SqlOpenQuery(0);
			this.TData = this.ReadSelect(0);
			this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, 
				this.choiceList, this.dropDownStyle, this.maskEdit, "data_od", "", "", 1, "Data od", this.foreColor, 
				this.backColor1, this.backColor2, this.gradientStyle, "=", this.Format(this.TData[0], "yyyy-MM-dd"), 
				this.lessThen, this.greaterThen);
			this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, 
				this.choiceList, this.dropDownStyle, this.maskEdit, "data_do", "", "", 1, "Data do", this.foreColor, 
				this.backColor1, this.backColor2, this.gradientStyle, "=", this.Format(this.TData[0], "yyyy-MM-dd"), 
				this.lessThen, this.greaterThen);
		}
		public override void Init()
		{
			// Each style gets five Rtf entries, built from the width codes "22X", "25X" or "10X",
			// or from a number format.
			this.Rtf("p00", "22X", Fonts.Verdana12, Alignment.left, true, KnownColor.Red, KnownColor.Red, 
				KnownColor.White);
			this.Rtf("p00", "10X", Fonts.Verdana12, Alignment.left, true, KnownColor.Red, KnownColor.Red, 
				KnownColor.White);
			this.Rtf("p00", "10X", Fonts.Verdana12, Alignment.left, true, KnownColor.Red, KnownColor.Red, 
				KnownColor.White);
			this.Rtf("p00", "10X", Fonts.Verdana12, Alignment.left, true, KnownColor.Red, KnownColor.Red, 
				KnownColor.White);
			this.Rtf("p00", "10X", Fonts.Verdana12, Alignment.left, true, KnownColor.Red, KnownColor.Red, 
				KnownColor.White);
			this.Rtf("p21", "25X", Fonts.Verdana12, Alignment.left, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			this.Rtf("p21", "10X", Fonts.Verdana12, Alignment.right, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			this.Rtf("p21", "10X", Fonts.Verdana12, Alignment.right, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			this.Rtf("p21", "10X", Fonts.Verdana12, Alignment.right, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			this.Rtf("p21", "10X", Fonts.Verdana12, Alignment.right, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			this.Rtf("p01", "25X", Fonts.Verdana12, Alignment.left, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			this.Rtf("p01", "10X", Fonts.Verdana12, Alignment.justified, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			this.Rtf("p01", "10X", Fonts.Verdana12, Alignment.justified, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			this.Rtf("p01", "10X", Fonts.Verdana12, Alignment.justified, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			// The format "######0.000#" shows at least three and at most four decimals, so 12.5
			// prints as "12.500" and 1.23456 as "1.2346".
			this.Rtf("p01", "######0.000#", Fonts.Verdana12, Alignment.justified, true, KnownColor.Black, 
				KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "25X", Fonts.Verdana12, Alignment.justified, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			this.Rtf("p02", "10X", Fonts.Verdana12, Alignment.justified, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			this.Rtf("p02", "10X", Fonts.Verdana12, Alignment.justified, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			this.Rtf("p02", "10X", Fonts.Verdana12, Alignment.justified, true, KnownColor.Black, KnownColor.Black, 
				KnownColor.White);
			this.Rtf("p02", "######0.000#", Fonts.Verdana12, Alignment.justified, true, KnownColor.Black, 
				KnownColor.Black, KnownColor.White);
			// The three styles differ only in the first FormatRow argument (4, 2, 0) and in p21's
			// bottom border using 5 where p01 and p02 use 0.
			this.FormatRow("p21", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("p21", 0, 5, 2, 6, KnownColor.Black);
			this.BottomBorder("p21", 0, 5, 2, 6, 0, KnownColor.Black);
			this.FormatRow("p01", 2, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("p01", 0, 5, 2, 6, KnownColor.Black);
			this.BottomBorder("p01", 0, 0, 2, 6, 0, KnownColor.Black);
			this.FormatRow("p02", 0, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("p02", 0, 5, 2, 6, KnownColor.Black);
			this.BottomBorder("p02", 0, 0, 2, 6, 0, KnownColor.Black);
		}
		
#line hidden
	}
}
