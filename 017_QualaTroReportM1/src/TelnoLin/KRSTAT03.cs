/*
 * Builds a production statistics report for a chosen month range, laid out as a table of 19
 * columns. A99 declares the input controls, Init defines the named row layouts and page settings,
 * and A00 drives the printout. A00 calls RunAlgor with 90 and Header with 91, the numbers of A90
 * and A91, and then runs A01. A91 prints a timestamp, a title and two heading rows whose four
 * period labels come from a one-row SQL query. A01 streams the rows of kraty.rap_statystyka_rok
 * and sends each one to one of three row layouts, chosen by the text in its first column.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
	public class KRSTAT03 : ReportBase
	{
		/// <summary>
		/// Sets the shared field x to 1 and does nothing else. A00 passes the number 90 to
		/// RunAlgor.
		/// </summary>
		public void A90()
		{
			x = 1;
		}
		/// <summary>
		/// Prints the report heading. The steps run in a fixed order: timestamp and rule, title,
		/// then the two column-heading rows. Each LineMove advances the position before the next
		/// DruP, so reordering these calls changes the vertical layout.
		/// </summary>
		public void A91()
		{
			// Runs the NAGLOWEKKRA step with 1 before anything of this report is drawn, so
			// whatever it prints comes first.
			RunAlgor("NAGLOWEKKRA",1);
			// Takes the current time in the given .NET-style pattern and stores it in the shared
			// field c, which the next Draw prints.
			c = DataNowS("dd.MM.yyyy r., HH:mm:ss");
			Draw("STR",c,"Verdana",9,0,0,0,0,280,17,0,1);
			Draw("LIN",7,30,287,30,0,0,0,1);
			// Chooses between a one-month title and a range title. Only the month numbers are
			// compared, so a range whose months are equal but whose years differ still gets the
			// one-month form, showing rokKala alone.
			if(mcKala == mcKalb)
			{
				// Pads the month to two digits, so 3 becomes "03". With mcKala = mcKalb = 3, the
				// title ends in "za <rokKala>-03".
				mc_a = PadLeft(ToString(mcKala),2,"0");
				tytul = "Raport produkcji za " + rokKala + "-" + mc_a;
			}
			else
			{
				// Both ends of the range are padded the same way. For months 1 and 6 the title
				// reads "od <rokKala>-01 do <rokKalb>-06".
				mc_a = PadLeft(ToString(mcKala),2,"0");
				mc_b = PadLeft(ToString(mcKalb),2,"0");
				tytul = "Raport produkcji od " + rokKala + "-" + mc_a + " do " + rokKalb + "-" + mc_b;
			}
			LineMove(1,27);
			DruP("p01",tytul);
			LineMove(1,17);
			// Returns one row of four label strings and reads no table. In to_char, FMRN writes
			// the month as a Roman numeral with the padding removed. With _mc_ar = 3, _mc_br = 5
			// and year Y, column 0 reads "MC III-V Y r.", and column 2 repeats it for Y-1. If both
			// months are 3, the range collapses to "MC III". In PostgreSQL, subtraction binds
			// tighter than ||, so :_rok_a-1 yields the previous year before it is concatenated.
			// Only _rok_a is bound, so every label uses the start year.
			s4 = @"		SELECT
            			case when :_mc_ar=:_mc_br then
            				'MC '||to_char(:_mc_ar,'FMRN')||' '||:_rok_a||' r.'
            				else
            				'MC '||to_char(:_mc_ar,'FMRN')||'-'||to_char(:_mc_br,'FMRN')||' '||:_rok_a||' r.' end,
            			'Narastająco '||:_rok_a||' r.',
            			case when :_mc_ar=:_mc_br then
            				'MC '||to_char(:_mc_ar,'FMRN')||' '||:_rok_a-1||' r.'
            				else
            				'MC '||to_char(:_mc_ar,'FMRN')||'-'||to_char(:_mc_br,'FMRN')||' '||:_rok_a-1||' r.' end,
            			'Narastająco '||:_rok_a-1||' r.' ";
			// Parameters are bound after the command is set and before the query opens. The names
			// here have no leading colon, unlike those in A01.
			SqlSetCommand(s4);
			SqlAddParameter("_mc_ar",mcKala);
			SqlAddParameter("_rok_a",rokKala);
			SqlAddParameter("_mc_br",mcKalb);
			// Uses query slot 0. A01 uses slot 1, so the heading query and the data query do not
			// share a reader.
			SqlOpenQuery(0);
			// TR holds the four labels in select order: current range, cumulative current year,
			// same range previous year, cumulative previous year.
			TR = ReadSelect(0);
			// Prints 19 cells, one for each column defined for d01 in Init. Each period label sits
			// in the middle cell of its three-cell group, so it lines up over the kg column of the
			// m2/kg/szt units in d02. If cells are added or removed, the label positions shift.
			DruP("d01","        ","  ",TR[0],"    ","  ",TR[1],"    ","  ",TR[2],"    ","  ",TR[3],"    ","  ","Odchylenie mc %","  ","  ","Odchylenie rok %","");
			// Prints the unit row in the same 19-column grid as the data rows: four m2/kg/szt
			// groups, followed by the two deviation groups. The wide blank strings fill the narrow
			// separator columns defined as "1X" in Init.
			DruP("d02","        ","m2","kg ","szt.","m2","kg ","szt.","m2","kg ","szt.","m2","kg ","szt.","m2","               ","kg","m2","                   ","kg");
		}
		/// <summary>
		/// Entry point of the printout. The header must be printed before A01 streams the data
		/// rows, or the headings would come after the data.
		/// </summary>
		public void A00()
		{
			RunAlgor(raportShort,90);
			Header(raportShort,91);
			A01();
		}
		/// <summary>
		/// Prints the body of the report. Each row returned by kraty.rap_statystyka_rok has 19
		/// columns in the order declared in the column definition list: a label, four groups of m2,
		/// kg and szt values, then two deviation groups, each made of a value, a text and a value.
		/// This order must match the 19 columns of d03, d04 and d05 in Init, because whole rows are
		/// handed to DruT by position.
		/// </summary>
		public void A01()
		{
			// The column definition list after the function call is required in PostgreSQL when a
			// function returns an untyped record set. The ::smallint casts make the bound
			// parameters match the function's argument types.
			s5 = @"
            		SELECT * FROM kraty.rap_statystyka_rok(:_mc_ar::smallint,:_mc_br::smallint,:_rok_a::smallint)
            										  x (rodzaj text,mc numeric(13,2),kg numeric(13,2),szt numeric(13,2),
            									       mc_n numeric(13,2),kg_n numeric(13,2),szt_n numeric(13,2),
            									       mc_o numeric(13,2),kg_o numeric(13,2),szt_o numeric(13,2),
            									       mc_no numeric(13,2),kg_no numeric(13,2),szt_no numeric(13,2),
            										  mc_m2 numeric(13,2),t text,mc_kg numeric(13,2),r_m2 numeric(13,2),t1 text,r_kg numeric(13,2));
                       ";
			SqlSetCommand(s5);
			// These names carry a leading colon, unlike the bare names bound in A91. Both styles
			// are passed to the same SqlAddParameter.
			SqlAddParameter(":_mc_ar",mcKala);
			SqlAddParameter(":_rok_a",rokKala);
			SqlAddParameter(":_mc_br",mcKalb);
			SqlOpenQuery(1);
			// The row is dynamic, so the comparisons below are resolved at run time. When e[0] is
			// a string, they compare by value, case-sensitively and exactly, including any spaces.
			dynamic e;
			// Loops until SqlRead on slot 1 reports no further row. If the function returns
			// nothing, the body is empty and only the heading and the optional signature block
			// print.
			while(SqlRead(1, out e))
			{
				// Three total rows use d04, whose label column uses a bold font. Any label not
				// listed here falls through to d03, including a new total added to the SQL
				// function, until its text is added to these checks.
				if(e[0] == "Razem wciskane")
				{
					DruT("d04",e);
				}
				else if(e[0] == "Razem zgrzewane")
				{
					DruT("d04",e);
				}
				else if(e[0] == "Razem wcis. zgrze.")
				{
					DruT("d04",e);
				}
				else if(e[0] == "Wartość wcis. PLN")
				{
					// The three value rows use d05. In d05, the first and third cells of each
					// group use a format without digit grouping, while the middle cell keeps the
					// grouped format.
					DruT("d05",e);
				}
				else if(e[0] == "Wartość zgrze. PLN")
				{
					DruT("d05",e);
				}
				else if(e[0] == "Wartość PLN")
				{
					DruT("d05",e);
				}
				else
				{
					// Ordinary rows use d03, whose label column is in regular Tahoma.
					DruT("d03",e);
				}
			}
			// d_podpis is the checkbox declared in A99. When it is set, two extra p02 lines print
			// after the table: a closing phrase and a fixed name, separated by the spacing of the
			// LineMove calls.
			if(d_podpis)
			{
				LineMove(1,30);
				DruP("p02","mit freundlichen Grüßen");
				LineMove(1,10);
				DruP("p02","Adam  Nowicki");
			}
		}
		/// <summary>
		/// Declares the report's input controls. The shared fields are set first because WARS reads
		/// several of them as arguments, and both WARS calls reuse them.
		/// </summary>
		public void A99()
		{
			// Empty choice list, no drop-down style and no mask are the defaults passed through to
			// the controls below.
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "rej";
			fieldName = "rej.rejestr";
			parName = "naz";
			maxLength = 100;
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
			// Fills the year list. Each entry is a value from iksys.sl_literalny with kods 'ROK',
			// used both as shown text v and as key k. Only values up to one past rok_kal of module
			// 'F1' are kept, newest first. The ::integer cast fails the whole query if any 'ROK'
			// value is not numeric.
			string text = @"SELECT wartosc as v, wartosc as k 
                            FROM iksys.sl_literalny
            				WHERE kods='ROK' and wartosc::integer <= (SELECT rok_kal + 1 FROM iksys.moduly where modul='F1') 
                            ORDER BY wartosc DESC";
			// Declares the a_rok combo box and passes the list query text as its data source.
			WARS("ComboBox",maxLength,numLength,dotLength,text,1,maskEdit,"a_rok","","",1,"Rok sprawozdania",foreColor,backColor1,backColor2,gradientStyle,"","",lessThen,greaterThen);
			// Declares the d_podpis checkbox that A01 tests. This call passes "=" and "0" where
			// the combo box call passes empty strings.
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"d_podpis","","",1,"Drukować podpis prezesa ?",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);
		}
		/// <summary>
		/// Defines every named row layout, then the page settings, then row formatting and borders.
		/// Each Rtf call for a name adds one column in call order, so d01 to d05 each get 19
		/// columns, matching the 19 cells passed in A91 and the 19 query columns in A01. Adding or
		/// removing a call for one row name misaligns that row against the others.
		/// </summary>
		public override void Init()
		{
			this.Rtf("p00","107X",QualaTro.Algor.Fonts.Tahoma10Bold,QualaTro.Algor.Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p01","86X",QualaTro.Algor.Fonts.Tahoma12Bold,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02","36X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d00","16X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","7X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","7X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","7X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("d00","7X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// In d01, the label cells for the four periods and the two deviation groups are
			// defined with true in the fifth argument. The padding cells around them use false.
			this.Rtf("d01","16X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","10X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","1X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","10X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","10X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","1X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d01","10X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","16X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","8X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","10X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","1X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","10X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","10X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","1X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d02","10X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// In d03, the numeric columns use a three-part pattern with positive, negative and
			// zero sections. The zero section is a single space, so zero values print as blanks.
			this.Rtf("d03","16X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The deviation columns use a shorter pattern without digit grouping. Columns 14 and
			// 17 are "1X" text cells that receive the t and t1 fields of the query.
			this.Rtf("d03","{##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","1X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","1X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d03","{##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// d04 repeats the d03 grid, but its label column uses Tahoma9Bold.
			this.Rtf("d04","16X",QualaTro.Algor.Fonts.Tahoma9Bold,QualaTro.Algor.Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","1X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","1X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d04","{##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// d05 uses the same label font as d04. Within each m2/kg/szt group, the outer cells
			// use the ungrouped pattern and the middle cell uses the grouped one.
			this.Rtf("d05","16X",QualaTro.Algor.Fonts.Tahoma9Bold,QualaTro.Algor.Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{ ##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{ ##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{ ##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{ ##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{ ##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{ ##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{ ##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{## ### ### ##0.00;-## ### ### ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{ ##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","1X",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","1X",QualaTro.Algor.Fonts.Tahoma9,QualaTro.Algor.Alignment.Middle,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("d05","{##0.00;- ##0.00; ",QualaTro.Algor.Fonts.Arial9,QualaTro.Algor.Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Page-wide settings are applied once, after all columns are defined and before the
			// per-row formatting.
			this.Rozmiar(0,0);
			this.Orientacja(true);
			this.Skala(100,100);
			// Turns off the separator before the first column for the one-column title and
			// signature rows, p01 and p02.
			this.SeparatorBeforeFirstColumn("p01",false);
			this.SeparatorBeforeFirstColumn("p02",false);
			this.FormatRow("p01",0,0,0,0,0,QualaTro.Algor.Fonts.CourierNew12,KnownColor.Black);
			this.TopBorder("p01",0,1,1,0,KnownColor.Black);
			this.BottomBorder("p01",0,1,0,0,0,KnownColor.Black);
			this.FormatRow("p02",0,0,0,0,0,QualaTro.Algor.Fonts.CourierNew12,KnownColor.Black);
			this.TopBorder("p02",0,1,1,0,KnownColor.Black);
			this.BottomBorder("p02",0,1,0,0,0,KnownColor.Black);
			// Every table row, d01 to d05, gets the same border calls with 19 and 6. d02 differs
			// from d01 in the first argument of FormatRow and TopBorder, so its formatting can be
			// changed separately.
			this.FormatRow("d01",2,0,0,6,6,QualaTro.Algor.Fonts.CourierNew12,KnownColor.Black);
			this.TopBorder("d01",0,19,1,6,KnownColor.Black);
			this.BottomBorder("d01",0,19,1,6,0,KnownColor.Black);
			this.FormatRow("d02",4,0,0,6,6,QualaTro.Algor.Fonts.CourierNew12,KnownColor.Black);
			this.TopBorder("d02",1,19,1,6,KnownColor.Black);
			this.BottomBorder("d02",0,19,1,6,0,KnownColor.Black);
			this.FormatRow("d03",4,0,0,6,6,QualaTro.Algor.Fonts.CourierNew12,KnownColor.Black);
			this.TopBorder("d03",0,19,1,6,KnownColor.Black);
			this.BottomBorder("d03",0,19,1,6,0,KnownColor.Black);
			this.FormatRow("d04",4,0,0,6,6,QualaTro.Algor.Fonts.CourierNew12,KnownColor.Black);
			this.TopBorder("d04",0,19,1,6,KnownColor.Black);
			this.BottomBorder("d04",0,19,1,6,0,KnownColor.Black);
			this.FormatRow("d05",4,0,0,6,6,QualaTro.Algor.Fonts.CourierNew12,KnownColor.Black);
			this.TopBorder("d05",0,19,1,6,KnownColor.Black);
			this.BottomBorder("d05",0,19,1,6,0,KnownColor.Black);
		}
	}
}
