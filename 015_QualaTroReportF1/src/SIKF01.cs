/*
 * Builds a report of cash-desk balances, deposits and withdrawals per currency over a chosen date
 * or date range. A00 is the entry point: it checks that the selection value data is filled in,
 * runs A90 to open the query and A91 to print the header, then walks the rows with SqlSorti. A01
 * prints each row and adds it into two running totals, t2 for the current currency and t3 for the
 * whole report. A02 prints and clears the currency subtotal, and A00 prints the grand total at the
 * end. A99 defines the date selection field, and Init defines the row styles the DruP calls print
 * with.
 */
using System.Drawing;
using System.Linq.Expressions;

using QualaTro.Algor;
namespace QualaTro.Report.F1
{
namespace SyreRen{
	/// <summary>
	/// Keeps state in fields shared across methods: the counters lp and lp1, the total arrays t2
	/// and t3, and wal, which holds the currency of the last row seen.
	/// </summary>
	public class SIKF01 : ReportBase {

		/// <summary>
		/// Opens the result set. Each row gives the name in t[0] and the currency in t[1]. Columns
		/// 2–4 are the balance, deposits and withdrawals in zł, and columns 5–7 are the same in the
		/// currency; A01 and A02 read the row by these positions.
		/// </summary>
		public void A90(){   
			// The PostgreSQL function returns untyped records, so the column list after the alias
			// x gives the names and types. The ORDER BY puts PLN first, then other currencies
			// alphabetically, then kods, so rows of one currency come together for the
			// per-currency subtotal.
			s1=@"
            	select nazwa,waluta,saldo_zl,wplaty_zl,wyplaty_zl,
            			 saldo_wal ,wplaty_wal,wyplaty_wal
            	from
            	modulf1.raport_saldo_kb(:data1::date,:data2::date, 'kasa'::text) x
            	(kods text ,nazwa text, waluta text,saldo_zl  numeric,wplaty_zl numeric,wyplaty_zl  numeric,
            			 saldo_wal  numeric ,wplaty_wal  numeric,wyplaty_wal  numeric)
            		order by case when waluta='PLN' then 0 else 1 end,waluta,x.kods
            	";
			// Only the "<=>" operator uses the range data1..data2. Any other operator, "="
			// included, uses data as both bounds, which makes the report cover one day.
			if((dataO=="<=>")){
				_data1=data1;
				_data2=data2;
					}
			else{
				if((dataO=="=")){
					_data1=data;
					_data2=data;
						}
				else{
					_data1=data;
					_data2=data;
				}
			}
			SqlSetCommand(s1);
			SqlAddParameterT("data1",_data1);
			SqlAddParameterT("data2",_data2);
			SqlOpenQuery();
		}
		/// <summary>
		/// Sets the report's header flags and title, runs the NAGLOWEK1 routine, and prints the
		/// column header row p01. Its eight labels follow the eight query columns in the same
		/// order.
		/// </summary>
		public void A91(){   
			raport_strona=false;
			raport_move=true;
			raport_nazwa="Zestawienie sald kas, wpłaty, wypłaty";
			raport_nazwa_rm1="";
			raport_nazwa_rm2="";
			raport_selekcja=true;
			RunAlgor("NAGLOWEK1");
			selekcja=false;
			DruP("p01","Kasa","Waluta","Saldo zł","Wpłaty zł","Wypłaty zł","Saldo $$","Wpłaty $$","Wypłaty $$");
		}
		/// <summary>
		/// lp and lp1 are reset here, not in A01 or A02, so each run of the report counts from
		/// zero.
		/// </summary>
		public void A00(){   
			lp=0;
			lp1=0;
			selekcja=true;
			// Stops before the query is built when no date was chosen, since A90 would then bind
			// an empty value.
			if((IsEmpty(data))){
				ShowM("Należy określić 'Zakres' w selekcji dla raportu Zestawienie sald kas, wpłaty, wypłaty");
				return;
			}
			RunAlgor(raportShort,90);
			Header(raportShort,91);
			// TOrder and TKumul are the order and totalling tables handed to SqlSorti, which loads
			// each row into t.
			TOrder=Tabl(1);
			TKumul=Tabl(3,0);
			SqlSorti("t",TOrder,TKumul);
			// lp1 is raised only in A02, so the grand total is printed only after at least two
			// currency subtotals. With a single currency, the grand total would repeat that
			// subtotal.
			if((lp1>1)){
				// The grand total shows only the zł columns of t3. Its currency columns add
				// amounts in different currencies, so 0 is printed in their place.
				DruP("p03","Razem","",t3[2],t3[3],t3[4],0,0,0);
			}
			// Clears t3 so a later run does not carry over totals.
			t3=SqlZerujT(t3);
		}
		/// <summary>
		/// Prints one data row and adds it into the currency subtotal t2 and the report total t3.
		/// </summary>
		public void A01(){   
			lp=lp+1;
			DruP("p02",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7]);
			// On the first row both totals are copied from the row instead of summed, so they do
			// not depend on what t2 and t3 held before. Later rows are summed. A02 zeroes t2, so
			// each new currency starts again from zero. For example, PLN rows with balances 100
			// and 50 give t2[2] = 150.
			if((lp==1)){
				t2=TablCopy(t);
				t3=TablCopy(t);
			}
			else{
				t2=TablSum(t2,t);
				t3=TablSum(t3,t);
			}
			// Remembered for the label of the next subtotal in A02.
			wal=t[1];
		}
		/// <summary>
		/// Prints the subtotal for the currency in wal, for example "Razem PLN", moves the p01
		/// header line with LineMove(1,"p01"), and zeroes t2 for the next currency.
		/// </summary>
		public void A02(){   
			lp1=lp1+1;
			DruP("p03","Razem "+wal,"",t2[2],t2[3],t2[4],t2[5],t2[6],t2[7]);
			LineMove(1,"p01");
			t2=SqlZerujT(t2);
		}
		/// <summary>
		/// Defines the selection input: a MonthCalendar field named data and labelled "Zakres". Its
		/// default operator is "=" and its default value is today's date in yyyy-MM-dd form, which
		/// A00 checks and A90 binds.
		/// </summary>
		public void A99(){   
			choiceList="";
			dropDownStyle=0;
			maskEdit="";
			widocznosc=3;
			varName="kon";
			fieldName="magazyn";
			parName="kkk";
			maxLength=100;
			numLength=10;
			dotLength=0;
			foreColor="0;0;0";
			backColor1="230;232;222";
			backColor2="237;235;224";
			gradientStyle=0;
			oper="";
			equal="";
			lessThen="";
			greaterThen="";
			dat=Now();
			dd=Format(dat,"yyyy-MM-dd");
			WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"data","","",widocznosc,"Zakres",foreColor,"255;119;81",backColor2,gradientStyle,"=",dd,lessThen,greaterThen);
		}
		/// <summary>
		/// Each Rtf call adds one column to a named row style, in order. The x00–x04 styles have
		/// three columns (37X, 5X, 43X). The p00–p03 styles have eight columns, matching the eight
		/// values each DruP call passes.
		/// </summary>
		public override void Init(){   
			Rtf("x00","37X",Fonts.CourierNew10,Alignment.Left|Alignment.VCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","5X",Fonts.CourierNew10,Alignment.Left|Alignment.VCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","43X",Fonts.CourierNew10,Alignment.Left|Alignment.VCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","37X",Fonts.CourierNew10,Alignment.Center|Alignment.VCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","5X",Fonts.CourierNew10,Alignment.Center|Alignment.VCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","43X",Fonts.CourierNew10,Alignment.Center|Alignment.VCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","37X",Fonts.CourierNew10,Alignment.Right|Alignment.VCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","5X",Fonts.CourierNew10,Alignment.Center|Alignment.VCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","43X",Fonts.CourierNew10,Alignment.Left|Alignment.VCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","37X",Fonts.CourierNew10,Alignment.Right|Alignment.VCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","5X",Fonts.CourierNew10,Alignment.Center|Alignment.VCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","43X",Fonts.CourierNew10,Alignment.Right|Alignment.VCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","37X",Fonts.CourierNew10,Alignment.Right|Alignment.VCenter,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","5X",Fonts.CourierNew10,Alignment.Left|Alignment.VCenter,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","43X",Fonts.CourierNew10,Alignment.Left|Alignment.VCenter,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("p00","28X",Fonts.Arial9,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","7X",Fonts.Arial9,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","13X",Fonts.Arial9,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","13X",Fonts.Arial9,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","13X",Fonts.Arial9,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","13X",Fonts.Arial9,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","13X",Fonts.Arial9,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","13X",Fonts.Arial9,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","28X",Fonts.Arial9Bold,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","7X",Fonts.Arial9Bold,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","13X",Fonts.Arial9Bold,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","13X",Fonts.Arial9Bold,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","13X",Fonts.Arial9Bold,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","13X",Fonts.Arial9Bold,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","13X",Fonts.Arial9Bold,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","13X",Fonts.Arial9Bold,Alignment.Center|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p02 is the data row: two left-aligned text columns (name, currency), then six
			// right-aligned amounts with a two-decimal format that has separate positive and
			// negative sections.
			Rtf("p02","28X",Fonts.Arial9,Alignment.Left|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","7X",Fonts.Arial9,Alignment.Left|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","{######## ### ##0.00;-######## ### ##0.00;}",Fonts.Arial9,Alignment.Right|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","{######## ### ##0.00;-######## ### ##0.00;}",Fonts.Arial9,Alignment.Right|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","{######## ### ##0.00;-######## ### ##0.00;}",Fonts.Arial9,Alignment.Right|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","{######## ### ##0.00;-######## ### ##0.00;}",Fonts.Arial9,Alignment.Right|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","{######## ### ##0.00;-######## ### ##0.00;}",Fonts.Arial9,Alignment.Right|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","{######## ### ##0.00;-######## ### ##0.00;}",Fonts.Arial9,Alignment.Right|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p03 is used for both the currency subtotals and the grand total. It is the bold
			// version of p02 with the same number formats.
			Rtf("p03","28X",Fonts.Arial9Bold,Alignment.Left|Alignment.VCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","7X",Fonts.Arial9Bold,Alignment.Left|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","{######## ### ##0.00;-######## ### ##0.00;}",Fonts.Arial9Bold,Alignment.Right|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","{######## ### ##0.00;-######## ### ##0.00;}",Fonts.Arial9Bold,Alignment.Right|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","{######## ### ##0.00;-######## ### ##0.00;}",Fonts.Arial9Bold,Alignment.Right|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","{######## ### ##0.00;-######## ### ##0.00;}",Fonts.Arial9Bold,Alignment.Right|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","{######## ### ##0.00;-######## ### ##0.00;}",Fonts.Arial9Bold,Alignment.Right|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","{######## ### ##0.00;-######## ### ##0.00;}",Fonts.Arial9Bold,Alignment.Right|Alignment.VCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Orientacja(true);
			Skala(100,100);
			// These calls set the spacing, font and borders of the x01–x04 and p01–p03 rows. The p
			// rows use Courier New 12 in black.
			SeparatorBeforeFirstColumn("x04",false);
			FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
			BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
			FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
			FormatRow("p01",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p02",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p03",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			// The header row p01 gets a thicker top and bottom border than the data and total
			// rows, whose border settings are the same as each other.
			TopBorder("p01",0,8,2,3,KnownColor.Black);
			BottomBorder("p01",0,8,2,3,0,KnownColor.Black);
			TopBorder("p02",0,8,0,3,KnownColor.Black);
			BottomBorder("p02",0,8,0,3,0,KnownColor.Black);
			TopBorder("p03",0,8,0,3,KnownColor.Black);
			BottomBorder("p03",0,8,0,3,0,KnownColor.Black);
		}

	}
}
}
