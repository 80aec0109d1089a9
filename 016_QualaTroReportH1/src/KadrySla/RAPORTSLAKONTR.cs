/*
 * Builds a contractor listing with identifier, name, address, NIP and up to four bank account
 * numbers per row, shown as a report or written to Excel. A99 registers the selection inputs,
 * including the checkbox bound to nazwa_excel. A00 prepares the columns, passes the report name
 * with 90 and 91 to RunAlgor, and then calls SqlSorti with the row name "t". A90 builds and opens
 * the query, and A91 prints the two header rows. A01 prints one row from t, and the nazwa_excel
 * flag chooses DruY or DruP there and in A90.
 */
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;
using QualaTro.Algor;

namespace QualaTro.Report.H1.KadrySla
{
	public class RAPORTSLAKONTR : ReportBase
	{
		/// <summary>
		/// Fills the shared input defaults (length limits, colours, empty comparison strings) and
		/// then reuses them in three WARS calls. Each call passes its own control type, variable
		/// name, field and caption.
		/// </summary>
		public void A99()
		{
			{
				choiceList = @""; dropDownStyle = 0; maskEdit = @""; varName = "kon"; fieldName = "kontr.nip"; parName = "nip"; 
				widocznosc=1;
				maxLength = 100; numLength = 10; dotLength = 0; 
				foreColor = @"0;0;0"; backColor1 = @"230;232;222";  backColor2 = @"237;235;224";  gradientStyle = 0; 
				oper = @""; equal = @""; lessThen = @""; greaterThen = @"";

			};
			// The checkbox writes to nazwa_excel, which A90, A00 and A01 all read. It is the only
			// input given "=" and "0" as comparison values instead of the shared empty strings.
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,1,maskEdit,"nazwa_excel","kontr.nazwa"," ",1,@"Utworzyć plik excel?",foreColor,backColor1,backColor2,gradientStyle,@"=",@"0",lessThen,greaterThen);
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"identyfikator","identyfikator","identyfikator",1,@"Nr kontrahenta",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwa","nazwa","nazwa",1,@"Nazwa",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
		}
		/// <summary>
		/// Builds the contractor query, adds any user selection, opens it, and optionally opens an
		/// Excel file.
		/// </summary>
		public void A90()
		{
			{
				// Name is nazwa1..3 joined with spaces; coalesce(' '||nazwaN,'') drops a part that
				// is NULL, since concatenating NULL yields NULL. For example 'Abc', NULL, 'Def'
				// gives 'Abc Def', and an all-empty result falls back to skrot. The left join
				// keeps contractors with no account rows, so their nr_konta columns are NULL.
				// Accounts are concatenated per contractor in lp order and split on commas into an
				// array; bank[1]..bank[4] read a 1-based array, and missing positions give NULL.
				// Only rows whose aktyw is false or NULL are kept.
				s1 = @"
            	select * from (
            		select nr_kontr as identyfikator,
            			  case when trim(coalesce(nazwa1,'')||coalesce(' '||nazwa2,'')||coalesce(' '||nazwa3,''))='' then skrot
            					else
            					trim(coalesce(nazwa1,'')||coalesce(' '||nazwa2,'')||coalesce(' '||nazwa3,''))
            				end  as nazwa,
            			  trim(coalesce(ulica,''))||', '||trim(coalesce(kod,'')||' '||coalesce(miejsce,poczta,'')) as adres,
            			  nip,bank[1] as nr_konta1,bank[2] as nr_konta2,bank[3] as nr_konta3,bank[4] as nr_konta4
            			  from kontr kk
            			  left join (select string_to_array(comma_concat(bank1||bank2||bank3 order by lp),',') bank,id_kontr
            					   from ks_rach_bank b
            					   where	coalesce(aktyw,false)=false group by id_kontr) k on id_kontr=kk.id
            			  order by 1
                   ) x
            	WHERE true
            		";
				// The outer query ends in "WHERE true", so inserting the selection after WHERE
				// gives "WHERE cond AND true" and the SQL stays valid. An empty WarSelekt leaves
				// the query unfiltered.
				if ( ( WarSelekt != "") ) s1=Replace(s1,"WHERE","WHERE "+WarSelekt+" AND ");
				SqlSetCommand(s1);
				SqlOpenQuery();
				// Runs after the query is opened, and only when the checkbox was ticked.
				if(nazwa_excel){OpenExcel("kontr1.xls","","");};
			};
		}
		//---------------------------------------------------
		public void A91()
		{
			{
				// Sets the report flags and title before the shared header algorithm NAGLOWEK1
				// runs.
				raport_strona = true;
				raport_move = true;
				raport_nazwa = "Kontrahenci";
				raport_selekcja = true;
				raport_nazwa_rm1 = @"";
				raport_nazwa_rm2 = @"";
				RunAlgor("NAGLOWEK1",0);
				// Passes eight column titles in the same order as the eight query columns and the
				// eight p22 cells defined in Init.
				DruP("p22","Identyfikator","Nazwa","Adres", "NIP", " Numer konta I ", " Numer konta II", " Numer konta III", " Numer konta IV");
				// Prints a second header row of eight blank cells, shaped by the p21 format.
				DruP("p21","    ","        ","     ","", "","","","");
			};
		}
		//---------------------------------------------------
		public void A00()
		{
			{
				// Sets the visibility option for the four account columns. The first two pass true
				// and the last two pass false.
				ColumnHide("p04,P04","Numer konta I",true);
				ColumnHide("p05,P05","Numer konta II",true);
				ColumnHide("p06,P06","Numer konta III",false);
				ColumnHide("p07,P07","Numer konta IV",false);
				Draw("EXCEL","p21,p22","");
				// Gives nazwa_excel a value when the checkbox left it empty. This happens before
				// the query step, so the bool tests in A90 and A01 have a defined flag.
				if (IsEmpty(nazwa_excel)) {
				nazwa_excel= false;
				}
				;
				// The report name is passed to RunAlgor with 90 and then 91, matching the A90
				// query and A91 header methods in this class.
				raport="RAPORTSLAKONTR";
				RunAlgor(raport,90);
				// selekcja is true only around the 91 call and is reset right after it.
				selekcja=true;
				RunAlgor(raport,91);
				selekcja=false;
				Header(raport,91); 
				// TOrder and TKumul are both built with Tabl(0) and passed to SqlSorti with the
				// row name "t", which A01 reads.
				TOrder = Tabl(0);
				TKumul = Tabl(0);
				SqlSorti("t",TOrder,TKumul);
			};
		}
	/// <summary>
	/// t[0]..t[7] follow the query's column order: identifier, name, address, NIP, then accounts
	/// one to four. That matches the eight cells of p01.
	/// </summary>
	public void A01 ()
		{
			{
				// DruY prints when Excel output is off, and DruP prints when it is on. Both use
				// the same p01 row and the same eight values.
				if (!nazwa_excel) {
				DruY("p01",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7]);
				}

				else
				{
				DruP("p01",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7]);
				}
				;
			};
		}

		//====================================================
		//= FORMATY
		//------------------------------------------------
		public override void Init()
		{
			Rtf("x00","37X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x00","5X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x00","43X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x01","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x01","5X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x01","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x02","37X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x02","5X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x02","43X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x03","37X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x03","5X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x03","43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x04","37X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x04","5X",Fonts.CourierNew10,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x04","43X",Fonts.CourierNew10,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","13X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","36X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","38X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","14X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","32X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","32X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","32X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","32X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","13X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","36X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","38X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","14X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","32X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","32X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","32X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","32X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","32X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","34X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","25X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","25X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","25X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","25X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","32X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","34X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","11X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","25X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","25X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","25X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","25X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","13X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","30Y",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","33Y",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","14X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","32X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","32X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","32X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","32X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","13X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","30Y",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","33Y",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","14X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","32X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","32X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","32X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","32X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Sets page orientation and 100/100 scaling for the whole report.
			Orientacja(true);
			Skala(100,100);
			SeparatorBeforeFirstColumn("x04",false);
			// FormatRow and the border calls set spacing, font and lines per row name. Their
			// second numeric argument is 3 for the three-cell x01 and x04 rows and 8 for the
			// eight-cell p21, p22, p01 and P01 rows.
			FormatRow("x01",4,0,5,4,2,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("x01",0,3,1,4,KnownColor.Black);
			BottomBorder("x01",0,3,1,2,0,KnownColor.Black);
			FormatRow("x02",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("x03",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("x04",1,0,5,0,2,Fonts.CourierNew12,KnownColor.Black);
			BottomBorder("x04",0,3,1,2,0,KnownColor.Black);
			FormatRow("p21",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p21",0,8,2,2,KnownColor.Black);
			BottomBorder("p21",0,8,2,2,0,KnownColor.Black);
			FormatRow("p22",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p22",0,8,2,2,KnownColor.Black);
			BottomBorder("p22",0,8,2,2,0,KnownColor.Black);
			FormatRow("p01",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p01",0,8,1,2,KnownColor.Black);
			BottomBorder("p01",0,8,1,2,0,KnownColor.Black);
			FormatRow("P01",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("P01",0,8,1,2,KnownColor.Black);
			BottomBorder("P01",0,8,1,2,0,KnownColor.Black);
		}
	}
}
